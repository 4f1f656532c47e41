/*
 * Builds the auto-scrolling bike chase stage by filling the shared fightscene and level fields
 * with settings, a background strip, paired parallax layers, boundaries, bikes, barrel traps,
 * loot, tutorial data, enemies, countdown data and player start points. Order matters here: the
 * boundaries are added before any Person, because every enemy and player y is measured from
 * Boundaries[0].y. Traps and loot must already be in their lists when the SetAutoScroll loops run,
 * so anything added after those loops will not get the scroll speed. The single autoScrollSpeed
 * value is shared by the scene, the front street layers, the loot and the traps, so they all move
 * in step.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace TaskForce
{
    partial class Level_Populate
    {
        #region Bike Chase 1

        public void BikeChase1()
        {
            // music, stats, sound
            #region set initial properties
            fightscene.backgroundsoundindex1 = 10;
            fightscene.ExperienceMultiplier = 1.25f;
            fightscene.Background_Name = "none";
            fightscene.LayerScrollSpeed = 1.0f;
            fightscene.IsAutoScroll = true;
            // White tint shared by the cliff and street layers below, so changing c recolours both
            // at once.
            Color c = Color.White;
            level.FreeZoom = 4.0f;
            #endregion

            // scroll
            float autoScrollSpeed = 180.0f - 0.00003f;
            // The scene speed is computed once, just under 180, and the same value is reused for
            // the street layers, loot and traps so they stay in step with the scroll.
            fightscene.autoscrollspeed = autoScrollSpeed;

            #region back

            #region background image with boundaries

            // strip backgrounds must be repeated throughout the level.
            // Each strip must fill the gap until the character has walked half way across the strip.

            // Background 1
            BackgroundImage bgi1 = new BackgroundImage(fightscene, "Graphics/Backgrounds/street scroll",
                new Vector2(0.0f, 0.0f), new Rectangle(0, 150, 500, 50), new Rectangle(0, 127, 500, 3), Color.White, 0.0f, new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 0.97f);
            // The second rectangle starts at y 127, the same 127 that the lower boundary below
            // scales by Backgroundzoom.
            fightscene.BackgroundImages.Add(bgi1);

            #endregion

            #region Layers

            #region backmost layer must be zoomed most so it looks not much different to the front.
            
            // Dividing by movefaster multiplies by 60, so the last Layer arguments work out to 0.8
            // → 48, 0.9 → 54 and 0.5 → 30. All of these are well under the roughly 180 used by the
            // street layers, so the distant layers drift more slowly than the front.
            float movefaster = 1.0f / 60.0f;
            // Each background layer is added twice, at x 0 and x 1125, so two copies sit side by
            // side with the same depth and speed.
            Layer l1 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.95f, Color.White, 0, 20, false, (0.8f / movefaster));
            fightscene.Layers.Add(l1);
            l1 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.95f, Color.White, 1125, 20, false, (0.8f / movefaster));
            fightscene.Layers.Add(l1);

            // The buildings2 layers sit at depth 0.96 with speed 54, just in front of buildings1
            // (0.95, 48).
            Layer l2 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.25f, 0.96f, Color.White, 0, 40, false, (0.9f / movefaster));
            fightscene.Layers.Add(l2);
            l2 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.25f, 0.96f, Color.White, 1125, 40, false, (0.9f / movefaster));
            fightscene.Layers.Add(l2);

            // The cliffs layers get the slowest speed (30) and the lowest depth value (0.94).
            Layer l3 = new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, c, 0, 0, false, (0.5f / movefaster));
            fightscene.Layers.Add(l3);
            l3 = new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, c, 1125, 0, false, (0.5f / movefaster));
            fightscene.Layers.Add(l3);
            #endregion

            // The front street strip scrolls at autoScrollSpeed itself; its two copies at -335 and
            // 790 are also 1125 apart.
            Layer lf = new Layer(content, "Graphics/Backgrounds/street scroll", 0.25f, 0.97f, c, -335, 45, false, autoScrollSpeed);
            fightscene.Layers.Add(lf);
            lf = new Layer(content, "Graphics/Backgrounds/street scroll", 0.25f, 0.97f, c, 790, 45, false, autoScrollSpeed);
            fightscene.Layers.Add(lf);

            #endregion

            #region Boundary for ladders
            
            // Level Boundary for relative stuff and cutscenes
            Boundary lowerbound = new Boundary(0, (int)(127f * fightscene.Backgroundzoom), (int)(575f * fightscene.Backgroundzoom), 1);
            // This must stay the first boundary added: every Person and player start below reads
            // Boundaries[0].y. With a Backgroundzoom of 1, y is 127 and the width is 575.
            fightscene.Boundaries.Add(lowerbound);

            // Top Ladder Boundary
            Boundary backbound = new Boundary(0, (int)(248f * fightscene.Backgroundzoom), (int)(575f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(backbound);
            // The left and right bounds are 1 unit wide and 190×zoom tall, placed at x 0 and x
            // 200, both starting at y 117×zoom.
            Boundary leftbound = new Boundary(0, (int)(117f * fightscene.Backgroundzoom), 1, (int)(190f * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(leftbound);
            Boundary rightbound = new Boundary(200, (int)(117f * fightscene.Backgroundzoom), 1, (int)(190f * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(rightbound);

            #endregion

            #endregion

            #region front

            // A type-196 object is added at x 500, y 150 through AddObject, not through the
            // Objects list used for the bikes.
            fightscene.AddObject(new Vector2(500f, 150.0f), 196);

            // bikes
            Object o1 = new Object(level, fightscene, new Vector2(0f, 101.0f), 199);
            fightscene.Objects.Add(o1);
            // The second bike starts 1000 units ahead, at the mirrored y of -101.
            Object o2 = new Object(level, fightscene, new Vector2(1000f, -101.0f), 200);
            fightscene.Objects.Add(o2);
            // Links the first bike to the second through ControlsThisObject; the two must both
            // exist before this assignment.
            o1.ControlsThisObject = o2;

            // barrels 1
            int barrelx = 1000;
            // Each barrel loop walks y from 105 to 195 in steps of 10 and places a barrel at x =
            // barrelx - barrely/10 using integer division, so the column leans. For example, y 105
            // gives 1000 - 10 = 990, and y 195 gives 1000 - 19 = 981.
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // The empty branch skips rows 145, 155, 165 and 175, leaving a four-row gap in the
                // column to pass through.
                if (barrely >= 145 && barrely <= 175) { }
                else fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
            }

            // barrels 2
            barrelx = 1350;
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // This skips rows 115 through 155, so barrels remain only at y 105 and from 165 to
                // 195.
                if (barrely >= 115 && barrely <= 155) { }
                else fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
            }

            // barrels 3
            barrelx = 1700;
            // Stopping at 200 rather than 205 gives the same last row, 195, because y steps up
            // from 105 by 10.
            for (int barrely = 105; barrely < 200; barrely += 10)
            {
                // This skips rows 155, 165 and 175, leaving the gap lower down than in the second
                // set.
                if (barrely >= 155 && barrely <= 175) { }
                else
                {
                    fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
                }
            }

            // barrels 4
            barrelx = 2350;
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // This skips rows 125 through 165; every remaining row gets two barrels, 20 units
                // apart.
                if (barrely >= 125 && barrely <= 165) { }
                else
                {
                    fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 20.0f, barrely), TrapType.barrel);
                }
            }

            // barrels 5
            barrelx = 2700;
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // Written as inequalities, this skips the same three rows (155, 165 and 175) that
                // a 155–175 range would.
                if (barrely != 165 && barrely != 175 && barrely != 155)
                {
                    fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 20.0f, barrely), TrapType.barrel);
                }
            }

            // barrels 6
            barrelx = 3050;
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // This skips six rows (115 through 165), leaving barrels only at 105, 175, 185 and
                // 195.
                if (barrely >= 115 && barrely <= 165) { }
                else
                {
                    fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 20.0f, barrely), TrapType.barrel);
                }
            }

            // barrels 7
            barrelx = 3400;
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // This skips rows 115, 125 and 135, so the gap is near the top of the column.
                if (barrely != 115 && barrely != 125 && barrely != 135)
                {
                    fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
                }
            }

            // barrels 8
            barrelx = 3750;
            for (int barrely = 105; barrely < 205; barrely += 10)
            {
                // This skips rows 135 through 175; rows 105, 115, 125, 185 and 195 each get six
                // barrels spaced 20 apart, a wall that spans 100 units.
                if (barrely >= 135 && barrely <= 175) { }
                else
                {
                    fightscene.AddTrap(new Vector2(barrelx - barrely / 10, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 20.0f, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 40.0f, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 60.0f, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 80.0f, barrely), TrapType.barrel);
                    fightscene.AddTrap(new Vector2((barrelx - barrely / 10) + 100.0f, barrely), TrapType.barrel);
                }
            }

            // loot
            int pos = 5000;
            // Each loot y is GetRandom() plus an offset, so the vertical placement can differ on
            // every build of the level.
            int rand = fightscene.GetRandom() + 85;
            // The loop runs for pos 5000, 10000, 15000 and 20000, four times in all, adding a
            // type-13 loot at pos+2000 (7000, 12000 and so on) and a type-5 loot at pos.
            for (; pos < 25000; pos += 5000)
            {
                rand = fightscene.GetRandom() + 95;
                fightscene.AddLoot(new Vector2(pos + 2000, rand), 13, 0.0f, 1, 9999);
                rand = fightscene.GetRandom() + 95;
                fightscene.AddLoot(new Vector2(pos, rand), 5, 0.0f, 1, 9999);
            }

            // Applies the scroll speed to every loot in the list at this point; loot added later
            // would not be covered.
            foreach (Loot l in fightscene.Loot) l.SetAutoScroll(autoScrollSpeed);

            #endregion

            #region Tutorials

            // set Y values
            int tutYPos = BottomOfHUDYPos();

            // Each of these arrays holds two entries, with index 0 and index 1 lined up across
            // them, so any new tutorial entry needs a value added to every array.
            fightscene.TutorialTriggerList = new int[] { 5, 0 };
            fightscene.TutorialIsLocked = new bool[] { false, false };
            fightscene.TutorialXPosList = new int[] { 150, 0 };
            // The first tutorial is drawn 20 below the y that BottomOfHUDYPos returns.
            fightscene.TutorialYPosList = new int[] { (tutYPos + 20), 0 };
            fightscene.TutorialTriggerXPosList = new int[] { 100, 9999 };
            fightscene.TutorialDisplayTimeList = new float[] { 5.0f, 5.0f };

            #endregion

            #region Monsters

            #region Motorcycle

            // Three enemies start in the ridingmotorcycle state between x 6450 and 7500, offset 25
            // to 45 below the lower boundary line.
            Person np1 = new Person(level, fightscene, new Vector2(7500.0f, fightscene.Boundaries[0].y + 25), 106, 399.0f, false, PersonState.ridingmotorcycle);
            Person np2 = new Person(level, fightscene, new Vector2(7020.0f, fightscene.Boundaries[0].y + 30), 106, 399.0f, false, PersonState.ridingmotorcycle);
            Person np3 = new Person(level, fightscene, new Vector2(6450.0f, fightscene.Boundaries[0].y + 45), 106, 399.0f, false, PersonState.ridingmotorcycle);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            #endregion

            #region start

            // Enemies in the waitforrange state are placed in groups of three, each with a y
            // offset from Boundaries[0].y.
            np1 = new Person(level, fightscene, new Vector2(2500.0f, fightscene.Boundaries[0].y + 15), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(2020.0f, fightscene.Boundaries[0].y + 25), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(2450.0f, fightscene.Boundaries[0].y + 60), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            #endregion

            #endregion

            #region Cut Scene

            np1 = new Person(level, fightscene, new Vector2(1500.0f, fightscene.Boundaries[0].y + 15), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(1020.0f, fightscene.Boundaries[0].y + 75), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(1450.0f, fightscene.Boundaries[0].y + 40), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            np1 = new Person(level, fightscene, new Vector2(3500.0f, fightscene.Boundaries[0].y + 20), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(3020.0f, fightscene.Boundaries[0].y + 50), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(3450.0f, fightscene.Boundaries[0].y + 75), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            // These three share their x values with the earlier 2500/2020/2450 group; only the
            // third enemy's y offset differs (40 instead of 60).
            np1 = new Person(level, fightscene, new Vector2(2500.0f, fightscene.Boundaries[0].y + 15), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(2020.0f, fightscene.Boundaries[0].y + 25), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(2450.0f, fightscene.Boundaries[0].y + 40), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            np1 = new Person(level, fightscene, new Vector2(2700.0f, fightscene.Boundaries[0].y + 15), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(2320.0f, fightscene.Boundaries[0].y + 55), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(2850.0f, fightscene.Boundaries[0].y + 60), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            np1 = new Person(level, fightscene, new Vector2(3200.0f, fightscene.Boundaries[0].y + 20), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(3020.0f, fightscene.Boundaries[0].y + 50), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(3150.0f, fightscene.Boundaries[0].y + 75), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            // bottom area
            np1 = new Person(level, fightscene, new Vector2(1900.0f, fightscene.Boundaries[0].y + 15), 106, 399.0f, false, PersonState.waitforrange);
            np2 = new Person(level, fightscene, new Vector2(2020.0f, fightscene.Boundaries[0].y + 75), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(1750.0f, fightscene.Boundaries[0].y + 40), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            // last few area
            np1 = new Person(level, fightscene, new Vector2(1300.0f, fightscene.Boundaries[0].y + 10), 106, 399.0f, false, PersonState.waitforrange);
            // The three enemies in this group share x 1300 and are stacked at offsets 10, 40 and
            // 70.
            np2 = new Person(level, fightscene, new Vector2(1300.0f, fightscene.Boundaries[0].y + 40), 106, 399.0f, false, PersonState.waitforrange);
            np3 = new Person(level, fightscene, new Vector2(1300.0f, fightscene.Boundaries[0].y + 70), 106, 399.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(np1);
            fightscene.Persons.Add(np2);
            fightscene.Persons.Add(np3);

            // fall behind
            np1 = new Person(level, fightscene, new Vector2(91300.0f, fightscene.Boundaries[0].y + 10), 106, 399.0f, false, PersonState.waitforrange);
            // This lone enemy sits at x 91300, far beyond every other placement in the level.
            fightscene.Persons.Add(np1);

            #endregion

            // countdown
            fightscene.ProgressList = new int[] { 450, 900, 1100, 2400, 3000 };
            // The progress values rise from 450 to 3000, and the cut scene triggers are set at
            // 9960 and 9999.
            fightscene.CutSceneTriggerList = new int[] { 9960, 9999 };
            // The countdown timer is started with 79.
            fightscene.StartCountdownTimer(79);
			// Runs after every barrel has been added, so each trap in the list scrolls at the
			// shared speed.
			foreach (Trap t in fightscene.Traps) t.SetAutoScroll(autoScrollSpeed);

            // chars
            fightscene.Player1Start = new Vector2(50.0f, fightscene.Boundaries[0].y + 20);
            // Starts are staggered 25 apart in x and 20 apart in y: Player1 at 50/+20, Player3 at
            // 75/+40, Player2 at 100/+60 and Player4 at 125/+80.
            fightscene.Player3Start = new Vector2(75.0f, fightscene.Boundaries[0].y + 40);
            fightscene.Player2Start = new Vector2(100.0f, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(125.0f, fightscene.Boundaries[0].y + 80);

        }

        #endregion
    }
}
