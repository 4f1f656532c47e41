/*
 * Builds an auto-scrolling chase stage by filling the shared fightscene and level members: sound,
 * zoom and scroll settings, parallax layers, collision lines, a pair of linked objects, barrel
 * walls, loot, tutorial data, enemy persons and player start points. A single scroll speed,
 * myAutoScrollSpeed, is stored on the scene and passed to the street layers. Near the end it is
 * also pushed onto every loot item and trap through SetAutoScroll, once all of them have been
 * added. Boundaries are added before any person or player start, because those positions are
 * offsets from Boundaries[0].y. The method only adds to and assigns scene members and returns
 * nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Takes no arguments and works only on the fightscene, level and content members of the
        /// partial class, so those must be set before it is called.
        /// </summary>
        public void BikeChase2()
        {
            fightscene.backgroundsoundindex1 = 10;
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.Background_Name = "none";
            fightscene.LayerScrollSpeed = 1f;
            // Auto scroll is switched on here; the speed it uses is assigned a few lines down from
            // myAutoScrollSpeed.
            fightscene.IsAutoScroll = true;
            Color myDefaultColor = Color.White;
            // FreeZoom is set on level, while the boundaries below scale by
            // fightscene.Backgroundzoom instead.
            level.FreeZoom = 4f;
            // 180 - .00003f evaluates to a float just under 180. The same value drives the scene
            // speed, the two street layers and, at the end of the method, every loot item and
            // trap, so changing it here keeps them all moving together.
            float myAutoScrollSpeed = 180-.00003f;
            fightscene.autoscrollspeed = myAutoScrollSpeed;
            // Fixed strip cut from the street scroll image by the two source rectangles: 500 by 50
            // at y 150 and 500 by 3 at y 127. It is drawn at depth 0.97, the same depth the street
            // layers below use.
            BackgroundImage myBack = new BackgroundImage(fightscene, "Graphics/Backgrounds/street scroll", new Vector2(0, 0), new Rectangle(0, 150, 500, 50), new Rectangle(0, 127, 500, 3), myDefaultColor, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f);
            fightscene.BackgroundImages.Add(myBack);
            Layer myLayer;
            // Building layers pass fraction / myFPS as their last argument, which is fraction *
            // 60: .7 gives 42, .8 gives 48 and .9 gives 54. These are all well below the roughly
            // 180 that the street layers pass in the same slot.
            float myFPS = 1f / 60f;
            // Each image is added twice with x offsets 1125 apart, so two copies sit side by side:
            // -200 and 925 here, 0 and 1125 for the next two pairs, and -335 and 790 for the
            // street.
            myLayer = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", .1f, .9f, Color.White, -200, 0, false, (.7f/myFPS));
            fightscene.Layers.Add(myLayer);
            myLayer = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", .1f, .9f, Color.White, 925, 0, false, (.7f/myFPS));
            fightscene.Layers.Add(myLayer);
            myLayer = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", .2f, .95f, Color.White, 0, 30, false, (.8f/myFPS));
            fightscene.Layers.Add(myLayer);
            myLayer = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", .2f, .95f, Color.White, 1125, 30, false, (.8f / myFPS));
            fightscene.Layers.Add(myLayer);
            // Nearest building row, at depth .96 and value 54, sits between the rear rows and the
            // street at .97.
            Layer myLayer2 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", .25f, .96f, Color.White, 0, 50, false, (.9f/myFPS));
            fightscene.Layers.Add(myLayer2);
            myLayer2 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", .25f, .96f, Color.White, 1125, 50, false, (.9f / myFPS));
            fightscene.Layers.Add(myLayer2);
            // Street layers take myAutoScrollSpeed directly, so the road uses the scene's own auto
            // scroll speed rather than a fraction * 60 value.
            myLayer2 = new Layer(content, "Graphics/Backgrounds/street scroll", .25f, .97f, myDefaultColor, -335, 45, false, myAutoScrollSpeed);
            fightscene.Layers.Add(myLayer2);
            myLayer2 = new Layer(content, "Graphics/Backgrounds/street scroll", .25f, .97f, myDefaultColor, 790, 45, false, myAutoScrollSpeed);
            fightscene.Layers.Add(myLayer2);

            //lower bumper
            Boundary myBoundary = new Boundary(
                 0, (int)(127 * fightscene.Backgroundzoom)
                 , (int)(575 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(myBoundary);

            //upper bumper
            myBoundary = new Boundary(
                0, (int)(248 * fightscene.Backgroundzoom),
                (int)(575 * fightscene.Backgroundzoom), 1);
            // Second horizontal line at y 248 * Backgroundzoom with the same width, forming a band
            // with the line above.
            fightscene.Boundaries.Add(myBoundary);

            // Two vertical lines, 1 wide and 190 * Backgroundzoom tall, start at y 117 *
            // Backgroundzoom. Their x values, 0 and 200, are not scaled by the zoom, unlike every
            // y and length here.
            myBoundary = new Boundary(
                0, (int)(117 * fightscene.Backgroundzoom),
                1, (int)(190 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(myBoundary);

            myBoundary = new Boundary(
                200, (int)(117 * fightscene.Backgroundzoom),
                1, (int)(190 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(myBoundary);

            // Adds a scene object by number at (500, 150); no scroll speed is applied to it in
            // this method.
            fightscene.AddObject(new Vector2(500, 150), 196);

            // Two objects are built with numbers 199 and 200, at (0, 101) and (1000, -101). The
            // first gets a reference to the second through ControlsThisObject, so both must exist
            // before that link is set.
            Object myControlObject = new Object(level, fightscene, new Vector2(0, 101), 199);
            fightscene.Objects.Add(myControlObject);
            Object myControlledObject = new Object(level, fightscene, new Vector2(1000, -101), 200);
            fightscene.Objects.Add(myControlledObject);
            myControlObject.ControlsThisObject = myControlledObject;
            
            //barrel wall
            int starting = 1000;
            // Each wall loop steps index through 105, 115, ... 195, giving ten rows. Each x is
            // starting - index / 10 with integer division, so row 105 lands at 990 and row 195 at
            // 981, a slight lean. Skipping rows 145, 155 and 165 leaves a gap and places seven
            // barrels.
            int index = 105;
            for (; index < 205; index+=10)
            {
                if (index == 155
                    || index == 145
                    || index == 165
                    )
                {
                    // do nothing
                }
                else
                {
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                }
            }

            // Second wall at 1350, with its gap in rows 115 to 135 at the low-y end of the range.
            starting = 1350;
            index = 105;
            for (; index < 205; index+=10)
            {
                if (index == 115
                    || index == 125
                    || index == 135
                    )
                {
                    // do nothing
                }
                else
                {
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                }
            }

            starting = 1700;
            index = 105;
            // This loop stops at index < 200 rather than 205, but stepping by 10 from 105 it still
            // reaches the same last row, 195.
            for (; index < 200; index += 10)
            {
                if (index == 175
                    || index == 185
                    || index == 165
                    )
                {
                    // do nothing
                }
                else
                {
                    // Each kept row gets two barrels 20 apart, making the wall two columns thick;
                    // rows 165 to 185 are left open.
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 20, index), TrapType.barrel);
                }
            }
            
            // Wall at 2000 skips no rows, so all ten rows get a barrel and there is no gap.
            starting = 2000;
            index = 105;
            for (; index < 200; index += 10)
            {
                fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
            }

            starting = 2350;
            index = 105;
            for (; index < 205; index += 10)
            {
                if (index != 156 &&
                    index != 146
                    )
                {
                    // Two columns, 20 apart, for each row the condition above lets through.
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 20, index), TrapType.barrel);
                }
            }
            
            starting = 2700;
            index = 105;
            for (; index < 205; index += 10)
            {
                if (index == 165
                    || index == 175
                    || index == 155
                    )
                {
                    // do nothing
                }
                else
                {
                    // Three columns at +0, +20 and +40 for the seven kept rows, giving 21 barrels
                    // in this wall.
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 20, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 40, index), TrapType.barrel);
                }
            }

            starting = 3050;
            index = 105;
            for (; index < 205; index += 10)
            {
                if (index == 115
                    || index == 125
                    || index == 135
                    )
                {
                    // do nothing
                }
                else
                {
                    // Same three-column layout as the wall before, with the gap moved to rows 115
                    // to 135.
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 20, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 40, index), TrapType.barrel);
                }
            }

            starting = 3400;
            index = 105;
            for (; index < 205; index += 10)
            {
                if (index == 116
                    || index == 126
                    || index == 136
                    )
                {
                    // do nothing
                }
                else
                {
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 20, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 40, index), TrapType.barrel);
                }
            }

            starting = 3750;
            index = 105;
            for (; index < 205; index += 10)
            {
                if (index == 155
                    || index == 145
                    || index == 135
                    )
                {
                    // do nothing
                }
                else
                {
                    // Widest wall: ten columns from -40 to +140 in steps of 20 around starting -
                    // index / 10, so row 105 covers x 3700 to 3880. Rows 135, 145 and 155 stay
                    // open, leaving 70 barrels.
                    fightscene.AddTrap(new Vector2(starting - index / 10, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 20, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 40, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 60, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 80, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 100, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 120, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 + 140, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 - 20, index), TrapType.barrel);
                    fightscene.AddTrap(new Vector2(starting - index / 10 - 40, index), TrapType.barrel);
                }
            }


            // Loot
            int randY = fightscene.GetRandom() + 85;
            // Runs with starting at 5000, 10000, 15000 and 20000. Each pass adds item 13 at
            // starting + 2000 and item 5 at starting, so loot lands at 5000, 7000, 10000, 12000
            // and so on up to 22000. Each y is a fresh GetRandom() + 95.
            for (starting = 5000; starting < 25000; starting += 5000)
            {
                randY = fightscene.GetRandom() + 95;
                fightscene.AddLoot(new Vector2(starting + 2000, randY), 13, 0f, 1, 9999);
                randY = fightscene.GetRandom() + 95;
                fightscene.AddLoot(new Vector2(starting, randY), 5, 0f, 1, 9999);
            }
            // Runs after the last AddLoot, so each item then in the list gets the scene scroll
            // speed; loot added after this point would not.
            foreach (Loot myLoot in fightscene.Loot)
                myLoot.SetAutoScroll(myAutoScrollSpeed);



            int tutorialypos;
            // Tutorial text is placed 20 below the bottom of the HUD as reported by
            // BottomOfHUDYPos.
            tutorialypos = BottomOfHUDYPos() + 20;
            Person myPerson, myPerson2, myPerson3;

            // The six tutorial arrays line up by index with two entries each. Entry 0 has trigger
            // 5, x 150, y tutorialypos, trigger x 100 and display time 5.0; entry 1 has trigger 0,
            // trigger x 9999 and display time 5.0. Adding an entry means extending all six arrays.
            fightscene.TutorialTriggerList = new int[] { 5, 0 };
            fightscene.TutorialIsLocked = new bool[] { false, false };
            fightscene.TutorialXPosList = new int[] { 150, 0 };
            fightscene.TutorialYPosList = new int[] { tutorialypos, 0 };
            fightscene.TutorialTriggerXPosList = new int[] { 100, 9999 };
            fightscene.TutorialDisplayTimeList = new float[] { 5.0f, 5.0f };

            //1st wave
            myPerson = new Person(level, fightscene, new Vector2(7500,
                (fightscene.Boundaries[0].y + 25)), 106, 399f, false, PersonState.ridingmotorcycle);
            // First wave: three persons in PersonState.ridingmotorcycle at x 7500, 7020 and 6450,
            // offset by 25, 30 and 45 from Boundaries[0].y.
            myPerson2 = new Person(level, fightscene, new Vector2(7020,
                (fightscene.Boundaries[0].y + 30)), 106, 399f, false, PersonState.ridingmotorcycle);
            myPerson3 = new Person(level, fightscene, new Vector2(6450,
                (fightscene.Boundaries[0].y + 45)), 106, 399f, false, PersonState.ridingmotorcycle);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            //2nd wave
            myPerson = new Person(level, fightscene, new Vector2(10000,
                (fightscene.Boundaries[0].y + 10)), 94, 399f, false, PersonState.ridingmotorcycle);
            // Second wave is a diagonal of nine: x rises by 10 from 10000 to 10080 while the y
            // offset rises by 10 from +10 to +90. The three variables are reused, and each group
            // is added to Persons before they are reassigned, so no person is dropped.
            myPerson2 = new Person(level, fightscene, new Vector2(10010,
                (fightscene.Boundaries[0].y + 20)), 94, 399f, false, PersonState.ridingmotorcycle);
            myPerson3 = new Person(level, fightscene, new Vector2(10020,
                (fightscene.Boundaries[0].y + 30)), 94, 399f, false, PersonState.ridingmotorcycle);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(10030,
                (fightscene.Boundaries[0].y + 40)), 94, 399f, false, PersonState.ridingmotorcycle);
            myPerson2 = new Person(level, fightscene, new Vector2(10040,
                (fightscene.Boundaries[0].y + 50)), 94, 399f, false, PersonState.ridingmotorcycle);
            myPerson3 = new Person(level, fightscene, new Vector2(10050,
                (fightscene.Boundaries[0].y + 60)), 94, 399f, false, PersonState.ridingmotorcycle);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(10060,
                (fightscene.Boundaries[0].y + 70)), 94, 399f, false, PersonState.ridingmotorcycle);
            myPerson2 = new Person(level, fightscene, new Vector2(10070,
                (fightscene.Boundaries[0].y + 80)), 94, 399f, false, PersonState.ridingmotorcycle);
            myPerson3 = new Person(level, fightscene, new Vector2(10080,
                (fightscene.Boundaries[0].y + 90)), 94, 399f, false, PersonState.ridingmotorcycle);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            //3rd wave
            myPerson = new Person(level, fightscene, new Vector2(2000,
                (fightscene.Boundaries[0].y + 11)), 94, 399f, false, PersonState.waitforrange);
            // Third wave repeats the diagonal at x 2000 to 2080 with offsets +11 to +91, this time
            // in PersonState.waitforrange.
            myPerson2 = new Person(level, fightscene, new Vector2(2010,
                (fightscene.Boundaries[0].y + 21)), 94, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(2020,
                (fightscene.Boundaries[0].y + 31)), 94, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(2030,
                (fightscene.Boundaries[0].y + 41)), 94, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(2040,
                (fightscene.Boundaries[0].y + 51)), 94, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(2050,
                (fightscene.Boundaries[0].y + 61)), 94, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(2060,
                (fightscene.Boundaries[0].y + 71)), 94, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(2070,
                (fightscene.Boundaries[0].y + 81)), 94, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(2080,
                (fightscene.Boundaries[0].y + 91)), 94, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            //4th wave
            myPerson = new Person(level, fightscene, new Vector2(1060,
                (fightscene.Boundaries[0].y + 32)), 106, 399f, false, PersonState.waitforrange);
            // Fourth wave has five groups of three between x 1060 and 1580. The 1060–1080 and
            // 1560–1580 groups each appear twice with different y offsets, so several persons
            // share an x at different heights.
            myPerson2 = new Person(level, fightscene, new Vector2(1070,
                (fightscene.Boundaries[0].y + 52)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(1080,
                (fightscene.Boundaries[0].y + 72)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(1560,
                (fightscene.Boundaries[0].y + 22)), 106, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(1570,
                (fightscene.Boundaries[0].y + 52)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(1580,
                (fightscene.Boundaries[0].y + 87)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(1060,
                (fightscene.Boundaries[0].y + 12)), 106, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(1070,
                (fightscene.Boundaries[0].y + 42)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(1080,
                (fightscene.Boundaries[0].y + 89)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(1360,
                (fightscene.Boundaries[0].y + 32)), 106, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(1370,
                (fightscene.Boundaries[0].y + 52)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(1380,
                (fightscene.Boundaries[0].y + 72)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(1560,
                (fightscene.Boundaries[0].y + 23)), 106, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(1570,
                (fightscene.Boundaries[0].y + 53)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(1580,
                (fightscene.Boundaries[0].y + 83)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            //5th wave
            myPerson = new Person(level, fightscene, new Vector2(3060,
                (fightscene.Boundaries[0].y + 12)), 106, 399f, false, PersonState.waitforrange);
            // Fifth wave groups sit at 3060, 2360 and 3560 and are added in that order, not in x
            // order.
            myPerson2 = new Person(level, fightscene, new Vector2(3070,
                (fightscene.Boundaries[0].y + 42)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(3080,
                (fightscene.Boundaries[0].y + 89)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(2360,
                (fightscene.Boundaries[0].y + 32)), 106, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(2370,
                (fightscene.Boundaries[0].y + 52)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(2380,
                (fightscene.Boundaries[0].y + 72)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);

            myPerson = new Person(level, fightscene, new Vector2(3560,
                (fightscene.Boundaries[0].y + 23)), 106, 399f, false, PersonState.waitforrange);
            myPerson2 = new Person(level, fightscene, new Vector2(3570,
                (fightscene.Boundaries[0].y + 53)), 106, 399f, false, PersonState.waitforrange);
            myPerson3 = new Person(level, fightscene, new Vector2(3580,
                (fightscene.Boundaries[0].y + 83)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);
            fightscene.Persons.Add(myPerson2);
            fightscene.Persons.Add(myPerson3);



            // Single person at x 91300, far beyond every other placement, at offset +10 from
            // Boundaries[0].y.
            myPerson = new Person(level, fightscene, new Vector2(91300,
               (fightscene.Boundaries[0].y + 10)), 106, 399f, false, PersonState.waitforrange);
            fightscene.Persons.Add(myPerson);

            // Progress values and cut scene triggers are set once all persons exist, and the
            // countdown starts with 79 as one of the last setup steps.
            fightscene.ProgressList = new int[] { 450, 900, 1100, 2400, 3000 };
            fightscene.CutSceneTriggerList = new int[] { 9960, 9999 };
            fightscene.StartCountdownTimer(79);

            // Must run after the last AddTrap so every barrel from the walls above moves at
            // myAutoScrollSpeed; the numbered object from AddObject and the persons get no such
            // call here.
            foreach (Trap myTrap in fightscene.Traps)
                myTrap.SetAutoScroll(myAutoScrollSpeed);


            // Start points step 25 in x and 20 in y: x 50, 75, 100 and 125 at offsets +20, +40,
            // +60 and +80 from Boundaries[0].y. Player3 takes the second point and Player2 the
            // third, as assigned here.
            fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(75, fightscene.Boundaries[0].y + 40);
            fightscene.Player2Start = new Vector2(100, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(125, fightscene.Boundaries[0].y + 80);
            // Rain is added with 320 as the final setup step.
            fightscene.AddRain(320);

        }
    }
}
