/*
 * Builds five fight scenes on one recipe: background layers or images, four Boundaries, enemy
 * groups whose number sits just under a ProgressList stop in most cases, then a boss group and a
 * SaveLine. fightscene.EntryPoint picks the branch: 0 adds the early waves with the full
 * ProgressList, and any other value drops both and puts the four players on the save line. The
 * boss group at the end is added on both branches. Every enemy's y is an offset from
 * Boundaries[0].y, so boundaries always come before people.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The chemical plant, the Dracogen lab and the slaughterhouse, laid out like the hospital's corridors
        // (whose clean room layers are the chemical plant's) and the Warehouse. The lab is a map level whose
        // boss completes it; the plant's boss opens the door to Miss Japan's cell (87), which completes it. The
        // Slaughter House (map point 44) goes on through doors: its Giant Butcher's death opens the door to the
        // killing floor (45), whose Head Butcher's death opens the door to the robot room (46), whose boss opens
        // the door to Miss UK's cell (88), which completes the Slaughter House.
        // Entry point 0 starts at the left, any other (a continue once the save line is crossed) before the boss.

        #region Chemical Plant
        public void ChemicalPlant()
        {
            fightscene.Background_Name = "none";
            // The rate is 2.25 in the plant, the lab, the Slaughter House and its killing floor;
            // the robot room raises it to 2.5.
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // The two clean room layers share 0.96; the second adds 0.001, so the pair never sit
            // on the same value.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", 0.6f, 0.96f, Color.LightBlue, 0, 18, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom1", 0.7f, 0.96f + 0.001f, Color.LightBlue, 203, 0, false));
            BackgroundImage backimage;
            // Tiles the floor: at scale 0.75 an 80 by 40 source cell covers 60 by 30, exactly the
            // loop steps, so the tiles meet edge to edge. x runs from 0 to 2280 (39 columns) and y
            // from 70.5 to 280.5 (8 rows), 312 tiles in all, reaching past the 2000 wall.
            for (float x = 0; x < 2300; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.LightSteelBlue, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            // Boundaries[0]: its y (95 times Backgroundzoom) is the base for every person's
            // position below, so it must stay first in the list.
            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            // The last two stand at x 0 and x 2000 times Backgroundzoom, both from y 40, closing
            // each end of the floor.
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //Miss Japan's cell (MissJapanRoom, level 87): the boss's death opens its door
            fightscene.BossCompletesLevel = false;
            // Added on every entry point, so a continue still has the cell door; it sits at x
            // 1420, past the boss at 1280.
            fightscene.AddDoorToNewLevel(new Vector2(1420, 71.25f), 108, 87, 0, true);

            //the plant's workers in their radiation suits
            if (fightscene.EntryPoint == 0)
            {
                // The first wave has no state argument, unlike the later groups, which wait with
                // PersonState.waitforrange; its 399 sits one under the first stop of 400.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 18, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 19, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 18, 399, false));
                // The second wave stands at x 700 to 740 with 749, one under the 750 stop.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 19, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 18, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 19, 749, false, PersonState.waitforrange));
                // Five stops when starting from the left: 400 and 750 pair with the 399 and 749
                // waves, then 1300, 2400 and 3000.
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // On a continue, the 400 and 750 stops are dropped along with the waves that pair
                // with them, leaving 1300, 2400 and 3000.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                // Player 1 starts at x 1050, the same as SaveLine below. The others form a 2 by 2
                // block around it: with y as Boundaries[0].y, P2 is at (1050, y+45), P3 at (1030,
                // y+25) and P4 at (1030, y+45).
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // Added on both branches: two guards at 1230 and 1250 and the boss at 1280, all with
            // 1299, one under the 1300 stop.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 18, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 19, 1299, false, PersonState.waitforrange));
            // The only Person in this scene built with true in that slot; its Name is copied into
            // BossName.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 40, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Matches the continue branch's Player1Start x of 1050, so the two values should be
            // changed together.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Dracogen Lab
        /// <summary>
        /// Uses the same boundaries, waves, stops, save line and player block as ChemicalPlant,
        /// with one untinted clean room layer, white tiles and other Person types. It adds no door
        /// and does not set BossCompletesLevel.
        /// </summary>
        public void Lab()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom1", 0.6f, 0.96f, Color.White, 0, 18, false));
            BackgroundImage backimage;
            // The same grid as the plant, 39 by 8 = 312 tiles, untinted here.
            for (float x = 0; x < 2300; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            // The same four boundaries as the plant, with Boundaries[0] again the base for every
            // person's y.
            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //the lab's technicians and their robots
            if (fightscene.EntryPoint == 0)
            {
                // The first wave mixes types 79 and 127 with 399; the second, from x 700, mixes
                // 128, 79 and 127 with 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 79, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 127, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 79, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 128, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 79, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 127, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // Same continue stops as the plant, and again the start sits on SaveLine 1050 with
                // the same 2 by 2 player block.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 128, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 129, 1299, false, PersonState.waitforrange));
            // Boss type 130 with 1299, behind guards of types 128 and 129.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 130, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Slaughter House
        public void Slaughterhouse()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;
            fightscene.BossCompletesLevel = false; //the Giant Butcher opens the door to the killing floor

            BackgroundImage backimage;
            // Five warehouse images, at x 0, 457, 914, 1371 and 1828. At scale 0.75 the 700-wide
            // source cut is 525 wide, so each image overlaps the next by 68, and the last ends at
            // 2353, past the 2000 wall.
            for (float x = 0; x < 2000; x += 457)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.RosyBrown, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.95f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The door to 45 stands at x 1420, y 81, where the other scenes' doors use 71.25. It
            // is added before the branch, so every entry point has it.
            fightscene.AddDoorToNewLevel(new Vector2(1420, 81), 105, 45, 0, true);

            // The floor band here runs from 108 to 228, 120 deep, and the end walls start at 108
            // with 120 as their last argument, unlike the 40 and 265 used in the clean room
            // scenes.
            fightscene.Boundaries.Add(new Boundary(0, (int)(108 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(228 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(108 * fightscene.Backgroundzoom), 1, (int)(120 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(108 * fightscene.Backgroundzoom), 1, (int)(120 * fightscene.Backgroundzoom)));

            //the butchers
            if (fightscene.EntryPoint == 0)
            {
                // Only types 84 and 58 here; the two waves again carry 399 and 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 84, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 84, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 58, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 84, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 58, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 84, 749, false, PersonState.waitforrange));
                // The third stop is 1500 here, though the boss group below still carries 1299.
                fightscene.ProgressList = new int[] { 400, 750, 1500, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1500, 2400, 3000 };
                // The continue start is again on SaveLine 1050, with the same 2 by 2 player block.
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 84, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 84, 1299, false, PersonState.waitforrange));
            // Boss type 85, which the killing floor also uses for an ordinary Person in its first
            // wave.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 85, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Slaughter House - Killing Floor
        public void Slaughterhouse2()
        {
            // Only the two scenes behind the Slaughter House's doors set both carry-over flags;
            // the Slaughter House, the plant and the lab do not.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;
            fightscene.BossCompletesLevel = false; //the Head Butcher opens the door to the robot room

            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", 0.6f, 0.96f, Color.IndianRed, 0, 18, false));
            BackgroundImage backimage;
            // x stops below 2000 this time: 34 columns by 8 rows, 272 tiles, over a floor 1600
            // wide.
            for (float x = 0; x < 2000; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.Firebrick, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            // The door to 46 stands at x 1120, past the boss at 1070.
            fightscene.AddDoorToNewLevel(new Vector2(1120, 71.25f), 105, 46, 0, true);

            // The same 95/195 lines and 40/265 end walls as the plant, shortened to 1600.
            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            // Both branches place the player block here, where the plant, lab and Slaughter House
            // set it only on a continue; entry 0 starts at x 60, near the left wall.
            if (fightscene.EntryPoint == 0)
            {
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 25), 84, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 85, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(650, fightscene.Boundaries[0].y + 15), 84, 699, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 35), 84, 699, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(690, fightscene.Boundaries[0].y + 55), 84, 699, false, PersonState.waitforrange));
                // 400 and 700 pair with the 399 and 699 waves; 1200 lies above the boss group's
                // 1099.
                fightscene.ProgressList = new int[] { 400, 700, 1200, 2400, 3000 };
                fightscene.Player1Start = new Vector2(60, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            else
            {
                fightscene.ProgressList = new int[] { 1200, 2400, 3000 };
                // The continue start is on SaveLine 850: P2 at (850, y+45), P3 at (830, y+25), P4
                // at (830, y+45).
                fightscene.Player1Start = new Vector2(850, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1030, fightscene.Boundaries[0].y + 15), 84, 1099, false, PersonState.waitforrange));
            // Boss type 192, 40 to the right of its single guard at 1030.
            Person boss = new Person(level, fightscene, new Vector2(1070, fightscene.Boundaries[0].y + 35), 192, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 850;
            // Copies Type into Global.ContinueFightIndex, as LeakerHouse and the robot room do.
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Slaughter House - Robot Room
        public void SlaughterhouseRobotRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            // This is the only scene here that adds to UnlockLevels; it adds 44 each time the
            // scene is built.
            fightscene.UnlockLevels.Add(44);
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;
            level.FreeZoom = 5.0f;

            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom1", 0.6f, 0.96f, Color.DarkGray, 0, 18, false));
            BackgroundImage backimage;
            // 24 columns (0 to 1380) by 8 rows, 192 tiles, over a floor 1200 wide.
            for (float x = 0; x < 1400; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.Gray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(1200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(1200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //Miss UK's cell (MissUKRoom, level 88), which beats the Slaughter House: the boss's death opens its door
            fightscene.BossCompletesLevel = false;
            // The cell door stands at x 860, 40 to the right of the boss at 820, and is added on
            // every entry point.
            fightscene.AddDoorToNewLevel(new Vector2(860, 71.25f), 108, 88, 0, true);

            //the slaughterhouse's robots
            if (fightscene.EntryPoint == 0)
            {
                // Only robot types 127, 128 and 129 appear here, in two waves of two.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 25), 127, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 128, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 15), 129, 549, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(520, fightscene.Boundaries[0].y + 55), 127, 549, false, PersonState.waitforrange));
                // Four stops, 400, 550, 850 and 3000, pairing with 399, 549 and the 849 boss
                // group; there is no 2400 stop here.
                fightscene.ProgressList = new int[] { 400, 550, 850, 3000 };
                fightscene.Player1Start = new Vector2(60, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            else
            {
                // A continue keeps only 850 and 3000, matching the boss group that is added on
                // both branches.
                fightscene.ProgressList = new int[] { 850, 3000 };
                // The start is at x 600, the same as SaveLine below, with the same 2 by 2 player
                // block.
                fightscene.Player1Start = new Vector2(600, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(790, fightscene.Boundaries[0].y + 15), 128, 849, false, PersonState.waitforrange));
            // Boss type 177 at y+40, with one guard of type 128 at x 790.
            Person boss = new Person(level, fightscene, new Vector2(820, fightscene.Boundaries[0].y + 40), 177, 849, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 600;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion
    }
}
