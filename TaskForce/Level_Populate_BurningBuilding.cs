/*
 * Builds the burning-building rooftop fight by filling the shared fightscene. Scene flags,
 * repeated background tiles, rows of permanent fire traps, parallax layers and boundary rectangles
 * are added first. EntryPoint then picks one of two setups: a full run from the left edge through
 * several enemy groups, or a later start at x 1165 that places only the final group and its boss.
 * Enemy and player y positions are offsets from Boundaries[0].y, so the boundaries must exist
 * before any Person is built. Both branches queue cutscene events that wake the final group. The
 * method ends by recording 1165 as the save line and the fight type for continues.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        #region Variables
        
       
        
        #endregion

        #region Burning Building Rooftop
        /// <summary>
        /// Works on the fightscene, level and content members of Level_Populate and mostly appends
        /// to the scene's lists, so running it twice on one fightscene would add a second copy of
        /// every background image, layer, boundary and Person.
        /// </summary>
        public void BurningBuildingRooftop()
        {
            fightscene.BossCompletesLevel = false; //this shows the boss image, but does not end the level when defeated...
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.Background_Name = "none";

            fightscene.ExperienceMultiplier = 2.25f;

            fightscene.CameraBoundMovesRight = true;

            //fire in middle
            BackgroundImage bi;
            // Window strip: i runs 0, 27, …, 2484, which gives 93 window images at y 130. Each
            // image is paired with a permafire trap 9 units to its right at y 160. The loop stops
            // short of 2500, so the last tile starts at 2484.
            for (float i = 0; i < 2500; i += 27)
            {
                bi = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Hospital/Window",
                new Vector2(i, 130), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 37, 100), Color.White,
                0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f); ;
                fightscene.BackgroundImages.Add(bi);

                fightscene.AddTrap(new Vector2((float)(i + 9), 160), TrapType.permafire);
            }

            //rooftop
            for (float j = 0; j < 2900; j += 213)
            {
                // j runs 0, 213, …, 2769, which gives 14 rooftop tiles at y 23 spanning the
                // 2900-wide boundary area. bi can be reused because each image is added to the
                // list before the variable is overwritten.
                bi = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Burning Building/Rooftop2",
                new Vector2(j, 23), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 300, 142), Color.White,
                0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f); ;
                fightscene.BackgroundImages.Add(bi);
            }

            //buildings
            bi = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Burning Building/blue building",
           new Vector2(1450, -3), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 165), Color.White,
           0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            // The last argument of this image is 9999.1 where every other image here uses 9999.0.
            fightscene.BackgroundImages.Add(bi);
            // The door to the next level at (1480, 95) lies over the blue building image placed at
            // x 1450.
            fightscene.AddDoorToNewLevel(new Vector2(1480, 95), 108, 89, 0, true);

            // Second fire row: j goes from 0 to 1991 in steps of 11, giving 182 permafire traps at
            // y 120. Each is shifted 5 left, so the first sits at x -5 and the last at 1986.
            for (float j = 0; j < 2000; j += 11) 
            {
                fightscene.AddTrap(new Vector2((float)j - 5, 120), TrapType.permafire);
            }


            //Layers
            Layer lay = new Layer(content, @"Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true);
            // Three parallax layers; only the sky gradient passes true as its final argument, and
            // the two numeric arguments grow from 0.2/0.95 to 0.4/0.97 across the three.
            fightscene.Layers.Add(lay);
            Layer lay2 = new Layer(content, @"Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.White, 0, 20, false);
            fightscene.Layers.Add(lay2);
            Layer lay3 = new Layer(content, @"Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.97f, Color.White, 0, 43, false);
            fightscene.Layers.Add(lay3);

            //boundaries
            Boundary boundary = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(2900 * fightscene.Backgroundzoom), 1);
            // Index 0 is the horizontal edge at 65 × Backgroundzoom. Every Person and player start
            // below reads Boundaries[0].y, so inserting another boundary ahead of this one would
            // shift all of them.
            fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int)(159 * fightscene.Backgroundzoom), (int)(2900 * fightscene.Backgroundzoom), 1);
            // A second 1-tall edge at 159 × Backgroundzoom, spanning the same 2900 × zoom width as
            // the first.
            fightscene.Boundaries.Add(boundary2);
            Boundary boundary3 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), 1, (int)(95 * fightscene.Backgroundzoom));
            // Index 2 is a 1-wide strip at x 0, starting at y 65 and 95 tall (both times zoom).
            // The later-entry branch moves this one by its index.
            fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(1936 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(90 * fightscene.Backgroundzoom), (int)(90 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            // A 90 by 90 block at x 1936 with the downtop slope type and an extra true flag; it is
            // the only sloped boundary in this level.
            fightscene.Boundaries.Add(boundary4);

            //levels
            //Normal start
            if (fightscene.EntryPoint == 0)
            {
                // Staggered fire wall behind the players: 20 columns at x -20 down to -229 in
                // steps of 11. Column 0 has only the y 105 trap, column 1 adds y 90, column 2 adds
                // y 75, and columns 3 to 19 have all four, for 74 traps in total.
                for (int i = 0; i < 20; i++)
                {
                    fightscene.AddTrap(new Vector2((float)(-20 - (i * 11)), 105), TrapType.fireline);
                    if (i > 0) fightscene.AddTrap(new Vector2((float)(-20 - (i * 11)), 90), TrapType.fireline);
                    if (i > 1) fightscene.AddTrap(new Vector2((float)(-20 - (i * 11)), 75), TrapType.fireline);
                    if (i > 2) fightscene.AddTrap(new Vector2((float)(-20 - (i * 11)), 60), TrapType.fireline);
                }

                //1 - 400
                Person p = new Person(level, fightscene, new Vector2(210, fightscene.Boundaries[0].y + 15), 44, 399, false);
                // Positions are offsets below Boundaries[0].y. The fifth argument, 399 here, is
                // one less than the 400 in the section heading and in ProgressList. The same
                // pairing holds for 649, 899 and 1149 below.
                Person p2 = new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 40), 44, 399, false);
                Person p3 = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 65), 44, 399, false);
                Person p4 = new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 55), 50, 399, false);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);
                fightscene.Persons.Add(p4);

                // p, p2 and p3 are reassigned for each new group after the previous objects are
                // added, so only their last assignment is what the cutscene events further down
                // refer to. These three use the shorter constructor without the fifth, sixth and
                // state arguments.
                p = new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 25), 44);
                p2 = new Person(level, fightscene, new Vector2(260, fightscene.Boundaries[0].y + 60), 44);
                p3 = new Person(level, fightscene, new Vector2(250, fightscene.Boundaries[0].y + 45), 44);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                p = new Person(level, fightscene, new Vector2(70, fightscene.Boundaries[0].y + 25), 49, 349, false);
                p2 = new Person(level, fightscene, new Vector2(55, fightscene.Boundaries[0].y + 30), 50, 349, false);
                p3 = new Person(level, fightscene, new Vector2(65, fightscene.Boundaries[0].y + 45), 49, 349, false);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //2 - 650
                p = new Person(level, fightscene, new Vector2(610, fightscene.Boundaries[0].y + 25), 49, 649, false, PersonState.waitforrange);
                // This group and several later ones pass PersonState.waitforrange as the starting
                // state. Groups without it use the overload that takes no state.
                p2 = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 30), 44, 649, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 45), 44, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                p = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 25), 44, 649, false);
                p2 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 30), 50, 649, false);
                p3 = new Person(level, fightscene, new Vector2(525, fightscene.Boundaries[0].y + 45), 44, 649, false);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //3 - 900
                p = new Person(level, fightscene, new Vector2(710, fightscene.Boundaries[0].y + 25), 44, 899, false);
                p2 = new Person(level, fightscene, new Vector2(790, fightscene.Boundaries[0].y + 30), 44, 899, false);
                p3 = new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 45), 44, 899, false);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                p = new Person(level, fightscene, new Vector2(860, fightscene.Boundaries[0].y + 15), 49, 899, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(830, fightscene.Boundaries[0].y + 30), 50, 899, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(855, fightscene.Boundaries[0].y + 55), 49, 899, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //4 - 1150
                p = new Person(level, fightscene, new Vector2(1120, fightscene.Boundaries[0].y + 15), 49, 1149, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 30), 50, 1149, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(1120, fightscene.Boundaries[0].y + 50), 49, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                // These three, together with p4b, p5 and p6, carry 1449 instead of a value paired
                // with 1150. They are what p, p2 and p3 still hold when the cutscene events are
                // built, so they are the guards the wakeup events target.
                p = new Person(level, fightscene, new Vector2(1382, fightscene.Boundaries[0].y + 25), 49, 1449, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 30), 49, 1449, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(1382, fightscene.Boundaries[0].y + 45), 49, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);
                // Named p4b because p4 is already declared in this branch for the first group.
                Person p4b = new Person(level, fightscene, new Vector2(1420, fightscene.Boundaries[0].y + 15), 50, 1449, false, PersonState.waitforrange);
                Person p5 = new Person(level, fightscene, new Vector2(1430, fightscene.Boundaries[0].y + 30), 50, 1449, false, PersonState.waitforrange);
                Person p6 = new Person(level, fightscene, new Vector2(1420, fightscene.Boundaries[0].y + 55), 50, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p4b);
                fightscene.Persons.Add(p5);
                fightscene.Persons.Add(p6);

                //bigger guy
                Person p7 = new Person(level, fightscene, new Vector2(1350, fightscene.Boundaries[0].y + 35), 52, 1449, true);
                fightscene.Persons.Add(p7);
                // The sixth argument is true only for this Person, and the scene's BossName is
                // copied from it.
                fightscene.BossName = p7.Name;

                //user defined events
                fightscene.ProgressList = new int[] { 400, 650, 900, 1150, 1500, 2400, 3000 };			
                // ProgressList has seven stops ending at 3000. The first cutscene trigger, 1160,
                // comes just after the 1150 stop, and 9999 is larger than any x used in this
                // level.
                fightscene.CutSceneTriggerList = new int[] { 1160, 9999 };
                
                // The event list reads in order: move to (1245, 80), fade the music, conversation
                // 232 with p7, wake p7 and then the six guards with PersonState.attack and 10,
                // start the boss music, and two identical endcutscene entries at (1000, 105).
                CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245, 80), false);
                fightscene.CutSceneEvents.Add(cse);
                // fadeoutmusic and startbossmusic both receive p, which at this point is the guard
                // at (1382, y + 25).
                cse = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, p, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 232, p7);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p7, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p4b, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p5, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p6, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, p, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);

                //starting positions
                fightscene.Player1Start = new Vector2(125, fightscene.Boundaries[0].y + 35);
                // Player starts sit left of the first group at x 100 to 175, again as offsets from
                // Boundaries[0].y.
                fightscene.Player2Start = new Vector2(175, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(100, fightscene.Boundaries[0].y + 55);
                fightscene.Player4Start = new Vector2(150, fightscene.Boundaries[0].y + 50);

                // The tutorial arrays are parallel with two entries each, so edits must keep them
                // aligned by index. Entry 0 is placed at x 150 and 20 below BottomOfHUDYPos(),
                // with trigger x 210. Entry 1 has trigger x 9999, beyond anything placed here.
                int ypos = BottomOfHUDYPos();
                fightscene.TutorialTriggerList = new int[] { 28, 0 };
                fightscene.TutorialIsLocked = new bool[] { false, false };
                fightscene.TutorialXPosList = new int[] { 150, 0 };
                fightscene.TutorialYPosList = new int[] { ypos + 20, 0 };
                fightscene.TutorialTriggerXPosList = new int[] { 210, 9999 };
                fightscene.TutorialDisplayTimeList = new float[] { 5, 5 };
            }

            else //start at 1165
            {
                // The later entry rebuilds the same staggered 74-trap wall, but from x 900 down to
                // 691, so it stands to the left of the 1165 start instead of at the left edge.
                for (int i = 0; i < 20; i++)
                {
                    fightscene.AddTrap(new Vector2((float)(900 - (i * 11)), 105), TrapType.fireline);
                    if (i > 0) fightscene.AddTrap(new Vector2((float)(900 - (i * 11)), 90), TrapType.fireline);
                    if (i > 1) fightscene.AddTrap(new Vector2((float)(900 - (i * 11)), 75), TrapType.fireline);
                    if (i > 2) fightscene.AddTrap(new Vector2((float)(900 - (i * 11)), 60), TrapType.fireline);
                }
                // Moves the x 0 strip added third (index 2) to 920, just right of the fire wall.
                // The value is set directly rather than multiplied by Backgroundzoom, and it
                // depends on that strip staying at index 2.
                fightscene.Boundaries[2].x = 920;
                //2 - 1450
                Person p = new Person(level, fightscene, new Vector2(1382, fightscene.Boundaries[0].y + 25), 49, 1449, false, PersonState.waitforrange);
                // Only the final group and boss are placed, with the same positions and values as
                // in the normal start, so both branches end in the same encounter.
                Person p2 = new Person(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 30), 49, 1449, false, PersonState.waitforrange);
                Person p3 = new Person(level, fightscene, new Vector2(1382, fightscene.Boundaries[0].y + 45), 49, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);
                Person p4 = new Person(level, fightscene, new Vector2(1420, fightscene.Boundaries[0].y + 15), 50, 1449, false, PersonState.waitforrange);
                Person p5 = new Person(level, fightscene, new Vector2(1430, fightscene.Boundaries[0].y + 30), 50, 1449, false, PersonState.waitforrange);
                Person p6 = new Person(level, fightscene, new Vector2(1420, fightscene.Boundaries[0].y + 55), 50, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p4);
                fightscene.Persons.Add(p5);
                fightscene.Persons.Add(p6);

                //bigger guy
                Person p7 = new Person(level, fightscene, new Vector2(1350, fightscene.Boundaries[0].y + 35), 52, 1449, true);
                fightscene.Persons.Add(p7);
                fightscene.BossName = p7.Name;

                //user defined events
                fightscene.ProgressList = new int[] { 1500, 2400, 3000 };
                // ProgressList keeps only the last three stops, and the first cutscene trigger
                // drops to 0, below the 1165 start.
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

                // Same sequence as the normal start, but without the fadeoutmusic and
                // startbossmusic entries.
                CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245, 80), false);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 232, p7);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p7, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p5, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p6, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);

                //starting positions
                fightscene.Player1Start = new Vector2(1165, fightscene.Boundaries[0].y + 35);
                // The other three players are offset 20 units down, left, or both from player 1 at
                // x 1165.
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }

            // SaveLine is 1165 in both branches, the same x the later-entry branch uses for player
            // 1; the scene's Type is then stored globally as the fight to continue.
            fightscene.SaveLine = 1165;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion Burning Bulding Rooftop
    }
}
