/*
 * Builds two versions of a hospital corridor stage by filling the shared fightscene and level
 * fields of the partial Level_Populate class. Each version sets scene flags, a backdrop layer,
 * tiled floor and corridor wall images, doors and props, four boundary strips, persons, and
 * progress and cutscene lists. Hospital picks its persons, start positions and tutorial lists from
 * fightscene.EntryPoint, and gates a middle door on two hospital keys held across active players.
 * HospitalOld has no EntryPoint handling: it uses three plain doors and a boss encounter. In both
 * methods the boundaries are added before any Person, because spawn heights are read from
 * Boundaries[0].y, which is the upper horizontal strip when the list starts empty.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Level_Populate
    {
        #region Hospital

        /// <summary>
        /// Lays out the lobby in a fixed order: scene flags, visuals, doors and props, the
        /// key-gated middle door, boundaries, then entry-specific content. Only EntryPoint values
        /// 0, 1 and 2 add persons, progress lists or start positions; any other value leaves just
        /// the shared setup.
        /// </summary>
        public void Hospital()
        {
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5.0F;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25F;

            Layer newlayer = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2",
                                       0.6F, 0.96F, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(newlayer);
          
            BackgroundImage bgi;
            // Floor tiles: an 80x40 source cell drawn at 0.75 scale covers 60x30, which is why x
            // steps by 60 and y by 30. Rows run 70.5, 100.5 … 280.5, eight rows, since 310.5 fails
            // the test. Columns run 0 to 2280, 39 columns, giving 312 tiles.
            float xcounter = 000.0F;
            float ycounter = 070.5F;

            while (xcounter < 2300)
            {
                while (ycounter < 300)
                {
                    bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles",
                          new Vector2(xcounter, ycounter), new Rectangle(0, 0, 0, 0),
                          new Rectangle(0, 0, 80, 40), Color.CornflowerBlue, 0.0F,
                          new Vector2(0, 0), 0.75F, SpriteEffects.None, 9999.1F);
                    fightscene.BackgroundImages.Add(bgi);
                    ycounter += 30.0F;
                }
                xcounter += 60;
                // Resetting ycounter is required: without it the inner loop would fail at once for
                // every column after the first, and only one column of tiles would be placed.
                ycounter = 070.5F;
            }

            // Corridor wall panels: a 220x110 source drawn at 0.75 is 165 wide, matching the 165
            // step, so panels sit edge to edge along the top at y 0.
            xcounter = 000.0F;

            // This loop places corridor1 at x 0, 165 and 330, leaving xcounter at 495.
            while (xcounter < 400)
            {
                // Panels use depth 9999.11 and floor tiles 9999.1, so the two sets sort apart.
                bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1",
                      new Vector2(xcounter, 000.0F), new Rectangle(0, 0, 0, 0),
                      new Rectangle(0, 0, 220, 110), Color.White, 0.0F,
                      new Vector2(0, 0), 0.75F, SpriteEffects.None, 9999.11F);
                fightscene.BackgroundImages.Add(bgi);

                xcounter += 165;
            }

            // xcounter is not reset, so corridor2 panels continue from 495 in steps of 165 up to
            // 2145, eleven panels. Resetting it here would stack corridor2 over the first three
            // panels.
            while (xcounter < 2300)
            {
                bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2",
                      new Vector2(xcounter, 000.0F), new Rectangle(0, 0, 0, 0),
                      new Rectangle(0, 0, 220, 110), Color.White, 0.0F,
                      new Vector2(0, 0), 0.75F, SpriteEffects.None, 9999.11F);
                fightscene.BackgroundImages.Add(bgi);

                xcounter += 165;
            }
            
            // The two doors to other levels lie 165 on either side of the middle door at 773.75,
            // one corridor panel width apart.
            fightscene.AddDoorToNewLevel(new Vector2(608.75F, 071.25F), 105, 15);
            fightscene.AddDoorToNewLevel(new Vector2(938.75F, 071.25F), 105, 14);

            // The middle door is an Object kept in o, rather than added through AddObject, because
            // it is locked or unlocked below from the key check.
            Object o = new Object(level, fightscene, new Vector2(773.75F, 071.25F), 105, null, null, 26);
            fightscene.Objects.Add(o);

            // True when a participating player holds at least one of this key. Player 0 is tested
            // without a playerisactive check. For players 1 to 3, the && tests playerisactive
            // first, so items of inactive slots are never read.
            bool hasitem104 = Global.playerglobals[0].Items[(int)LootNames.SkyBlue_Hospital_Key] > 0 || (Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.SkyBlue_Hospital_Key] > 0) || (Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.SkyBlue_Hospital_Key] > 0) || (Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.SkyBlue_Hospital_Key] > 0);
            // Same test for the second key. Both results are reused in each EntryPoint branch to
            // decide whether the tutorial lists are set.
            bool hasitem105 = Global.playerglobals[0].Items[(int)LootNames.White_Hospital_Key] > 0 || (Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.White_Hospital_Key] > 0) || (Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.White_Hospital_Key] > 0) || (Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.White_Hospital_Key] > 0);

            // Both keys are needed, in any split between players, so one player may hold one key
            // and another player the other; DebugMode bypasses the check. The tutorial blocks test
            // the keys alone, so in DebugMode without keys the door opens but the tutorial lists
            // are still set.
            if ((hasitem104 && hasitem105) || Global.DebugMode)
            {
                o.UnlockDoor();
            }
            else
            {
                o.ShowPlayerLockedDoor();
            }

            // The first three props sit at y 23.75, directly above the x of the two doors and the
            // middle door. The four objects numbered 102 repeat every 165 along the corridor from
            // 1103.75.
            fightscene.AddObject(new Vector2(608.75F, 023.75F), 75);
            fightscene.AddObject(new Vector2(773.75F, 023.75F), 76);
            fightscene.AddObject(new Vector2(938.75F, 023.75F), 74);
            fightscene.AddObject(new Vector2(196.50F, 040.00F), 73);
            fightscene.AddObject(new Vector2(1103.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(1268.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(1433.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(1598.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(150, 080), 230);
            fightscene.AddObject(new Vector2(380, 140), 231);
            fightscene.AddObject(new Vector2(680, 130), 232);
            fightscene.AddObject(new Vector2(440, 080), 233);
            fightscene.AddObject(new Vector2(210, 090), 236);
            fightscene.AddObject(new Vector2(280, 140), 234);
            fightscene.AddObject(new Vector2(550, 140), 240);
            fightscene.AddObject(new Vector2(740, 080), 238);
            fightscene.AddObject(new Vector2(850, 090), 235);
            fightscene.AddObject(new Vector2(640, 150), 237);
            fightscene.AddObject(new Vector2(990, 110), 239);
            fightscene.AddObject(new Vector2(480, 080), 234);

            // Four boundary strips, each coordinate multiplied by Backgroundzoom and truncated by
            // the int cast. The first two are 2800 wide and 1 high at y 95 and 195; the last two
            // are 1 wide and 265 high at x 0 and 2800, starting at y 40. With a Backgroundzoom of
            // 2, the first strip's y becomes 190. Leading zeros such as 095 and 040 are plain
            // decimal in C#. Prop positions above are not scaled this way, but person heights
            // below follow the zoom through Boundaries[0].y.
            Boundary newboundary = new Boundary(0, (int)(095 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary(0, (int)(040 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(040 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);

            // Entry 0 is the full layout, with an opening group, the hostage and a cutscene.
            // Entries 1 and 2 leave those out and set start positions beside a door instead.
            if(fightscene.EntryPoint == 0)
            {
                // Spawn heights add offsets of 10 to 55 to the first strip's y, so they shift with
                // Backgroundzoom. This opening group is built with no PersonState and with 399 as
                // the fifth argument, while later groups pass 699 and waitforrange.
                Person p = new Person(level, fightscene, new Vector2(300, (float)fightscene.Boundaries[0].y + 55), 49, 399, false);
                Person q = new Person(level, fightscene, new Vector2(350, (float)fightscene.Boundaries[0].y + 10), 49, 399, false);
                Person r = new Person(level, fightscene, new Vector2(350, (float)fightscene.Boundaries[0].y + 45), 49, 399, false);
                Person s = new Person(level, fightscene, new Vector2(340, (float)fightscene.Boundaries[0].y + 25), 44, 399, false);
                // s is added to Persons before p, q and r, so the list order differs from the
                // construction order.
                fightscene.Persons.Add(s);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);
                // The hostage is kept in its own variable because the cutscene events below refer
                // to it. Its Name is assigned after the Add call.
                Person hostage = new Person(level, fightscene, new Vector2(560, (float)fightscene.Boundaries[0].y + 25), 137, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(hostage);
                hostage.Name = "Scared Doctor";
      
                // p, q and r are reused. Each Person is added before the variables are reassigned,
                // so the earlier ones stay in the list.
                p = new Person(level, fightscene, new Vector2(690, (float)fightscene.Boundaries[0].y + 55), 49, 699, false, PersonState.waitforrange);
                q = new Person(level, fightscene, new Vector2(650, (float)fightscene.Boundaries[0].y + 10), 44, 699, false, PersonState.waitforrange);
                r = new Person(level, fightscene, new Vector2(650, (float)fightscene.Boundaries[0].y + 45), 49, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);
      
                p = new Person(level, fightscene, new Vector2(800, (float)fightscene.Boundaries[0].y + 55), 44, 699, false, PersonState.waitforrange);
                q = new Person(level, fightscene, new Vector2(850, (float)fightscene.Boundaries[0].y + 30), 49, 699, false, PersonState.waitforrange);
                r = new Person(level, fightscene, new Vector2(850, (float)fightscene.Boundaries[0].y + 45), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);
      
                r = new Person(level, fightscene, new Vector2(9225, (float)fightscene.Boundaries[0].y + 15), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(r);
          
                // Every branch of this method ends these lists with 9999. The cutscene trigger 410
                // is just past the first progress value, 400.
                fightscene.ProgressList = new int[] { 400, 1050, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 410, 9999 };

                // Tutorial data is set only when at least one key is missing. The six arrays are
                // parallel, with two entries each, and this block is identical in all three
                // branches.
                if (!hasitem104 || !hasitem105)
                {
                    // The first tutorial's y is 20 past the value BottomOfHUDYPos returns, so it
                    // follows the HUD layout.
                    int playergoalsystemypos = BottomOfHUDYPos();
                    fightscene.TutorialTriggerList = new int[] { 20, 0 };
                    fightscene.TutorialIsLocked = new bool[] { false, false };
                    fightscene.TutorialXPosList = new int[] { 400, 0 };
                    fightscene.TutorialYPosList = new int[] { playergoalsystemypos + 20, 0 };
                    fightscene.TutorialTriggerXPosList = new int[] { 600, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[] { 5.0F, 5.0F };
                }

                // The events name hostage directly, so the hostage must be built before them. In
                // the order added, they move to x 455, run conversation 92 with the hostage, wake
                // the hostage into flee with 20, then add two identical endcutscene events at
                // (1000, 105).
                CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455.0F, (float)fightscene.Boundaries[0].y + 25), false);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 092, hostage);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, hostage, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);
            }
            else if (fightscene.EntryPoint == 1)
            {
                // CarryOverLife is set only for entries 1 and 2; entry 0 leaves it as it was.
                fightscene.CarryOverLife = true;

                // Entry 1 places its first group at x 500 to 550, nearer the start than in entry
                // 0, and has no opening group or hostage.
                Person p = new Person(level, fightscene, new Vector2(550, (float)fightscene.Boundaries[0].y + 55), 49, 699, false, PersonState.waitforrange);
                Person q = new Person(level, fightscene, new Vector2(500, (float)fightscene.Boundaries[0].y + 10), 44, 699, false, PersonState.waitforrange);
                Person r = new Person(level, fightscene, new Vector2(500, (float)fightscene.Boundaries[0].y + 45), 49, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);

                p = new Person(level, fightscene, new Vector2(800, (float)fightscene.Boundaries[0].y + 55), 44, 699, false, PersonState.waitforrange);
                q = new Person(level, fightscene, new Vector2(850, (float)fightscene.Boundaries[0].y + 30), 49, 699, false, PersonState.waitforrange);
                r = new Person(level, fightscene, new Vector2(850, (float)fightscene.Boundaries[0].y + 45), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);

                r = new Person(level, fightscene, new Vector2(9225, (float)fightscene.Boundaries[0].y + 15), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(r);

                // Without the opening group and hostage, the first progress value 400 and the
                // cutscene trigger 410 are dropped.
                fightscene.ProgressList = new int[] { 1050, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 9999 };

                if (!hasitem104 || !hasitem105)
                {
                    int playergoalsystemypos = BottomOfHUDYPos();
                    fightscene.TutorialTriggerList = new int[] { 20, 0 };
                    fightscene.TutorialIsLocked = new bool[] { false, false };
                    fightscene.TutorialXPosList = new int[] { 400, 0 };
                    fightscene.TutorialYPosList = new int[] { playergoalsystemypos + 20, 0 };
                    fightscene.TutorialTriggerXPosList = new int[] { 600, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[] { 5.0F, 5.0F };
                }

                // Players 2 to 4 are placed from Player1Start, so it must be assigned first. With
                // Player1Start at (620, y + 10), player 2 is at (620, y + 30), player 3 at (600, y
                // + 10) and player 4 at (600, y + 30), where y is Boundaries[0].y.
                fightscene.Player1Start = new Vector2(620, (float)fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            else if (fightscene.EntryPoint == 2)
            {
                // Entry 2 matches entry 1, except that its first group sits at 650 to 690 as in
                // entry 0.
                fightscene.CarryOverLife = true;

                Person p = new Person(level, fightscene, new Vector2(690, (float)fightscene.Boundaries[0].y + 55), 49, 699, false, PersonState.waitforrange);
                Person q = new Person(level, fightscene, new Vector2(650, (float)fightscene.Boundaries[0].y + 10), 44, 699, false, PersonState.waitforrange);
                Person r = new Person(level, fightscene, new Vector2(650, (float)fightscene.Boundaries[0].y + 45), 49, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);

                p = new Person(level, fightscene, new Vector2(800, (float)fightscene.Boundaries[0].y + 55), 44, 699, false, PersonState.waitforrange);
                q = new Person(level, fightscene, new Vector2(850, (float)fightscene.Boundaries[0].y + 30), 49, 699, false, PersonState.waitforrange);
                r = new Person(level, fightscene, new Vector2(850, (float)fightscene.Boundaries[0].y + 45), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(q);
                fightscene.Persons.Add(r);

                r = new Person(level, fightscene, new Vector2(9225, (float)fightscene.Boundaries[0].y + 15), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(r);

                fightscene.ProgressList = new int[] { 1050, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 9999 };

                if (!hasitem104 || !hasitem105)
                {
                    int playergoalsystemypos = BottomOfHUDYPos();
                    fightscene.TutorialTriggerList = new int[] { 20, 0 };
                    fightscene.TutorialIsLocked = new bool[] { false, false };
                    fightscene.TutorialXPosList = new int[] { 400, 0 };
                    fightscene.TutorialYPosList = new int[] { playergoalsystemypos + 20, 0 };
                    fightscene.TutorialTriggerXPosList = new int[] { 600, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[] { 5.0F, 5.0F };
                }

                // Same offset pattern as entry 1, placed around x 950, just past the door at
                // 938.75.
                fightscene.Player1Start = new Vector2(950, (float)fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
    
}

        #endregion

        #region Hospital Old
      
        /// <summary>
        /// Builds the same corridor visuals and flags as Hospital, with no EntryPoint handling and
        /// no key check. All three door positions lead to other levels, the lower strip sits at
        /// 275, and a boss fight is placed at the far end.
        /// </summary>
        public void HospitalOld()
        {
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5.0F;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25F;

            Layer newlayer = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2",
                                       0.6F, 0.96F, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(newlayer);
          
            BackgroundImage bgi;
            float xcounter = 000.0F;
            float ycounter = 070.5F;

            while (xcounter < 2300)
            {
                while (ycounter < 300)
                {
                    bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles",
                          new Vector2(xcounter, ycounter), new Rectangle(0, 0, 0, 0),
                          new Rectangle(0, 0, 80, 40), Color.CornflowerBlue, 0.0F,
                          new Vector2(0, 0), 0.75F, SpriteEffects.None, 9999.1F);
                    fightscene.BackgroundImages.Add(bgi);
                    ycounter += 30.0F;
                }
                xcounter += 60;
                ycounter = 070.5F;
            }

            xcounter = 000.0F;

            while (xcounter < 400)
            {
                bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1",
                      new Vector2(xcounter, 000.0F), new Rectangle(0, 0, 0, 0),
                      new Rectangle(0, 0, 220, 110), Color.White, 0.0F,
                      new Vector2(0, 0), 0.75F, SpriteEffects.None, 9999.11F);
                fightscene.BackgroundImages.Add(bgi);

                xcounter += 165;
            }

            while (xcounter < 2300)
            {
                bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2",
                      new Vector2(xcounter, 000.0F), new Rectangle(0, 0, 0, 0),
                      new Rectangle(0, 0, 220, 110), Color.White, 0.0F,
                      new Vector2(0, 0), 0.75F, SpriteEffects.None, 9999.11F);
                fightscene.BackgroundImages.Add(bgi);

                xcounter += 165;
            }

            // Here the middle position is a plain door to another level, and no Object is created
            // for it.
            fightscene.AddDoorToNewLevel(new Vector2(608.75F, 071.25F), 105, 14);
            fightscene.AddDoorToNewLevel(new Vector2(773.75F, 071.25F), 105, 15);
            fightscene.AddDoorToNewLevel(new Vector2(938.75F, 071.25F), 105, 26);

            // The props above the doors carry different numbers than in Hospital: 74, 75, 76 from
            // left to right instead of 75, 76, 74.
            fightscene.AddObject(new Vector2(608.75F, 023.75F), 74);
            fightscene.AddObject(new Vector2(773.75F, 023.75F), 75);
            fightscene.AddObject(new Vector2(938.75F, 023.75F), 76);
            fightscene.AddObject(new Vector2(196.50F, 040.00F), 78);
            fightscene.AddObject(new Vector2(1103.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(1268.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(1433.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(1598.75F, 071.25F), 102);
            fightscene.AddObject(new Vector2(150, 080), 230);
            fightscene.AddObject(new Vector2(380, 140), 231);
            fightscene.AddObject(new Vector2(650, 140), 232);
            fightscene.AddObject(new Vector2(440, 080), 233);
            fightscene.AddObject(new Vector2(210, 090), 236);
            fightscene.AddObject(new Vector2(280, 140), 234);
            fightscene.AddObject(new Vector2(550, 140), 240);
            fightscene.AddObject(new Vector2(740, 080), 238);
            fightscene.AddObject(new Vector2(850, 090), 235);
            fightscene.AddObject(new Vector2(620, 100), 237);
            fightscene.AddObject(new Vector2(950, 110), 239);
            fightscene.AddObject(new Vector2(480, 080), 234);

            Boundary newboundary = new Boundary(0, (int)(095 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(newboundary);
            // The second strip sits at 275 instead of 195, so the two horizontal strips are 180
            // apart here instead of 100, before Backgroundzoom.
            newboundary = new Boundary(0, (int)(275 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary(0, (int)(040 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(040 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);

            // The fifth arguments 379, 549, 1299 and 1499 are each one less than the ProgressList
            // entries 380, 550, 1300 and 1500.
            Person p = new Person(level, fightscene, new Vector2(300, (float)fightscene.Boundaries[0].y + 55), 49, 379, false);
            Person q = new Person(level, fightscene, new Vector2(350, (float)fightscene.Boundaries[0].y + 10), 49, 379, false);
            Person r = new Person(level, fightscene, new Vector2(350, (float)fightscene.Boundaries[0].y + 45), 49, 379, false);
            Person s = new Person(level, fightscene, new Vector2(340, (float)fightscene.Boundaries[0].y + 25), 44, 379, false);
            fightscene.Persons.Add(s);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(q);
            fightscene.Persons.Add(r);

            p = new Person(level, fightscene, new Vector2(500, (float)fightscene.Boundaries[0].y + 55), 49, 549, false);
            q = new Person(level, fightscene, new Vector2(530, (float)fightscene.Boundaries[0].y + 10), 44, 549, false, PersonState.waitforrange);
            r = new Person(level, fightscene, new Vector2(530, (float)fightscene.Boundaries[0].y + 45), 49, 549, false);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(q);
            fightscene.Persons.Add(r);

            p = new Person(level, fightscene, new Vector2(900, (float)fightscene.Boundaries[0].y + 55), 44, 999, false);
            q = new Person(level, fightscene, new Vector2(950, (float)fightscene.Boundaries[0].y + 30), 49, 999, false, PersonState.waitforrange);
            r = new Person(level, fightscene, new Vector2(950, (float)fightscene.Boundaries[0].y + 45), 44, 999, false, PersonState.waitforrange);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(q);
            fightscene.Persons.Add(r);

            p = new Person(level, fightscene, new Vector2(1200, (float)fightscene.Boundaries[0].y + 55), 44, 1299, false);
            q = new Person(level, fightscene, new Vector2(1250, (float)fightscene.Boundaries[0].y + 30), 49, 1299, false);
            r = new Person(level, fightscene, new Vector2(1225, (float)fightscene.Boundaries[0].y + 15), 44, 1299, false);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(q);
            fightscene.Persons.Add(r);

            r = new Person(level, fightscene, new Vector2(9225, (float)fightscene.Boundaries[0].y + 15), 44, 1499, false);
            fightscene.Persons.Add(r);
            // boss3 passes true where every other person passes false. It uses an absolute y of
            // 115 rather than an offset from Boundaries[0].y, so its height does not follow
            // Backgroundzoom.
            Person boss3 = new Person(level, fightscene, new Vector2(1450, 115), 51, 1499, true);
            fightscene.Persons.Add(boss3);
            // BossName takes the value boss3.Name has at this point, so boss3 must be constructed
            // before this line.
            fightscene.BossName = boss3.Name;

            // p, q and r are reassigned to this last group. The wakeup events below use whatever
            // the variables hold when the events are built, so moving those events above these
            // lines would wake an earlier group instead.
            p = new Person(level, fightscene, new Vector2(1485, (float)fightscene.Boundaries[0].y + 55), 10, 1499, false, PersonState.waitforrange);
            q = new Person(level, fightscene, new Vector2(1480, (float)fightscene.Boundaries[0].y + 30), 10, 1499, false, PersonState.waitforrange);
            r = new Person(level, fightscene, new Vector2(1485, (float)fightscene.Boundaries[0].y + 15), 10, 1499, false, PersonState.waitforrange);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(q);
            fightscene.Persons.Add(r);

            // Seven progress values. The cutscene trigger 1310 follows 1300, and the cutscene
            // moves to x 1345, short of the boss at 1450.
            fightscene.ProgressList = new int[] { 380, 550, 1050, 1300, 1500, 2400, 3000 };
            fightscene.CutSceneTriggerList = new int[] { 1310, 9999 };

            CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1345, 115), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 91, boss3);
            fightscene.CutSceneEvents.Add(cse);
            // The boss and the three persons of the last group are each woken into attack with the
            // same value, 10.
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss3, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, q, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, r, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);
        }
#endregion
    }
}
