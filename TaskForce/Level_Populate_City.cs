/*
 * Sets up the city's fight scenes by filling the shared fightscene and level fields, one public
 * method per scene. Each method sets scene values first, then scenery and doors, then boundaries,
 * and only after them the persons, waiting fighters and loot, because each of those is placed at
 * an offset from Boundaries[0].y. A door carries a target level and an entry point, and the target
 * method reads fightscene.EntryPoint back: Downtown starts the players at 774 for any non-zero
 * entry, and WrestlingStreet builds a different, unsealed scene for entry point 1. The three rooms
 * share one fixed order: settings, wall, doors, AddRoomBoundaries, occupants, ProgressList and
 * SetRoomStart.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // Levels of the city and the rooms behind their doors:
        //   Downtown (City Center, map point 77), a street like Pacific Avenue, whose door leads to Brian and the
        //      Mayor's room (81, Steve and Ash: back to Downtown's entry point 1);
        //   the arcade (92) behind Hoentown's door that the yellow arcade ticket opens (back to Hoentown's entry
        //      point 1), whose back room is Zotmeister's (93: back to the arcade's entry point 1);
        //   the wrestling temple street (Battle Royal, map point 96), whose door leads to the wrestling ring (37);
        //      the ring sends the winners back to its entry point 1, where Decapitan joins them;
        //   the hangar (94) behind the Final Battle's door.
        // The fighters met in 81, 93 and 96 join the task force (characterunlocked) and so complete their level.

        #region Downtown
        public void Downtown()
        {
            // Downtown does not set Backgroundzoom, so the boundary lengths below follow whatever
            // value the scene already holds, unlike the rooms, which fix it at 1.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 4;
            fightscene.CameraOffsetY = -50;
            // The gray ground is given as a 2000×150 rectangle starting at y 86 with a 1×1 source,
            // while the shop strip takes a position and its full 2048×114 source, the same 2048
            // that the boundaries below use.
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DarkGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f));
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/DowntownSC/dtshops", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 2048, 114), Color.LightGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f));
            // The step 219 is the 293-pixel sidewalk source times the 0.75 scale (219.75), rounded
            // down, so neighbouring tiles overlap by under a pixel and leave no gap; x runs 0, 219
            // … 1971, ten tiles per row, the last reaching about 2190.
            for (float x = 0; x < 2000; x += 219)
            {
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f));
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 186), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f));
            }
            // The same rule applies to the lane stripe: 234 × 0.75 = 175.5, stepped by 175, which
            // gives twelve stripes from x 0 to 1925 at y 146.
            for (float x = 0; x < 2000; x += 175)
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/stripe1", new Vector2(x, 146), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 234, 6), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f));
            //city hall
            fightscene.AddObject(new Vector2(796.9f, 87.349f), 106);
            // Level 81 is entered with entry point 0; the room's own door returns to 77 with entry
            // point 1, which the EntryPoint test below sends to its else branch, starting the
            // players at 774, just left of this door at 796.9.
            fightscene.AddDoorToNewLevel(new Vector2(796.9f, 87.35f), 105, 81, 0, false);

            // The four boundaries are the top edge (y 110), the bottom edge (y 222), the left wall
            // and the right wall at x 2048, each length scaled by Backgroundzoom; at a zoom of 1
            // the walls run from 110 down to 255. Boundaries[0] must stay the top edge, because
            // every person below is placed at an offset from its y.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            // Entry point 0 starts at the left end with all gangs; any other value, such as 1 from
            // the city hall door, skips the first two gangs and the two ProgressList entries that
            // go with them.
            if (fightscene.EntryPoint == 0)
            {
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 13, 349, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 13, 349, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 43, 349, false));
                // From this gang on, the fifth Person argument sits just below a ProgressList
                // entry: 649 against 700, 1249 against 1250, and 1549 against 1550.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 15), 32, 649, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(620, fightscene.Boundaries[0].y + 30), 13, 649, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(640, fightscene.Boundaries[0].y + 50), 43, 649, false, PersonState.waitforrange));
                // The list has one entry per gang followed by 2400 and 3000; the else branch keeps
                // the same last four values.
                fightscene.ProgressList = new int[] { 400, 700, 1250, 1550, 2400, 3000 };
                SetPlayersStart(50, false);
            }
            else
            {
                fightscene.ProgressList = new int[] { 1250, 1550, 2400, 3000 };
                // Players who come back through the door, or enter with any non-zero entry point,
                // start at 774, between the door and the gang at 1100–1150.
                SetPlayersStart(774, false);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 13, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 45), 33, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1450, fightscene.Boundaries[0].y + 20), 32, 1549, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1470, fightscene.Boundaries[0].y + 50), 13, 1549, false, PersonState.waitforrange));
            // The final true marks the boss, and its Name is copied into BossName only after the
            // Person is built.
            Person boss = new Person(level, fightscene, new Vector2(1500, fightscene.Boundaries[0].y + 35), 46, 1549, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // SaveLine 1265 lies just past the 1250 progress entry; ContinueFightIndex stores this
            // scene's Type in the static Global class, outside this scene.
            fightscene.SaveLine = 1265;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Steve and Ash Room
        // Brian and the Mayor's office at city hall: the kidnappers hold Steve and Ash at the back.
        public void SteveandAshRoom()
        {
            // The opening settings are the same in all three rooms, which differ only in wall
            // colour, doors and occupants; Backgroundzoom is fixed at 1 here before anything is
            // placed.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.LightSteelBlue);
            // This door goes back to level 77 with entry point 1, which sends Downtown down its
            // later-start branch.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 77, 1, true);

            // AddRoomBoundaries must come before the guards, which are placed from
            // Boundaries[0].y; the three guards at x 120–160 stand between the door at x 30 and
            // the captives at x 220–230.
            AddRoomBoundaries(144);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(120, fightscene.Boundaries[0].y + 20), 81, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 50), 81, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 35), 83, 1f, false, PersonState.waitforrange));
            // Only steve's AICharacter is kept and handed to the cut scene at x 190 with 514; the
            // value that AddWaitingCharacter returns for ash is dropped.
            AICharacter steve = AddWaitingCharacter(new Vector2(220, fightscene.Boundaries[0].y + 20), TaskForceMember.steve);
            AddWaitingCharacter(new Vector2(230, fightscene.Boundaries[0].y + 45), TaskForceMember.ash);
            AddCharacterJoinsCutScene(new Vector2(190, fightscene.Boundaries[0].y + 30), 514, steve);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // The first trigger, 175, lies between the last guard at x 160 and the cut scene at x
            // 190; the second, 9999, lies far beyond the room.
            fightscene.CutSceneTriggerList = new int[] { 175, 9999 };
            SetRoomStart();
        }
        #endregion

        #region Arcade
        public void Arcade()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.MediumOrchid);
            // There are two doors: the exit at x 30 with entry point 1, and the back-room door at
            // x 229 to level 93 with entry point 0, whose own exit returns here with entry point
            // 1.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 47, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 108, 93, 0, true);

            AddRoomBoundaries(144);
            AddRoomEnemies(1, 130, 130, 20);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(180, fightscene.Boundaries[0].y + 25), 47, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 50), 47, 1f, false, PersonState.waitforrange));
            // The lollipop at x 225 sits just left of the back-room door at x 229 and past the two
            // guards at x 180–190.
            fightscene.AddLoot(new Vector2(225, fightscene.Boundaries[0].y + 35), (int)LootNames.Lollipop, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Zotmeister Room
        // The arcade's back room, where Zotmeister, seeker of Zen purity, waits behind the red ninjas.
        public void ZotmeisterRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.DarkViolet);
            // Back to the arcade, level 92, with entry point 1, paired with the arcade's door into
            // this room, which uses entry point 0.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 92, 1, true);

            AddRoomBoundaries(144);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(120, fightscene.Boundaries[0].y + 20), 47, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 50), 47, 1f, false, PersonState.waitforrange));
            // The guard of type 117 joins two of type 47, the same type as the arcade's guards;
            // all three stand left of the cut scene at x 195 and of Zotmeister at x 225.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 35), 117, 1f, false, PersonState.waitforrange));
            AICharacter zotmeister = AddWaitingCharacter(new Vector2(225, fightscene.Boundaries[0].y + 30), TaskForceMember.zotmeister);
            AddCharacterJoinsCutScene(new Vector2(195, fightscene.Boundaries[0].y + 30), 515, zotmeister);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // The same triggers as the Steve and Ash room: 175 lies left of the cut scene at x
            // 195.
            fightscene.CutSceneTriggerList = new int[] { 175, 9999 };
            SetRoomStart();
        }
        #endregion

        #region Wrestling Street
        // FightScene.TestProgress for this level drops persons 4-6 into the street after 3 kills and 7-10 after
        // 5, and unlocks objects[1], the door to the ring, after 11: so the door is the second object, added
        // before any person (each person adds objects of its own), and the droppers wait 1000 to the right.
        public void WrestlingStreet()
        {
            // Only CarryOverTime is set here, not CarryOverLife, and IsSealedRoom is set further
            // down, after the return for entry point 1, so the street is sealed only when the
            // fight is built.
            fightscene.CarryOverTime = true;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5f;
            // The door frame at x 580.9 goes in first through AddObject; the door itself is
            // constructed directly, with target 37 and entry point 0, and added straight to
            // Objects rather than through AddDoorToNewLevel.
            fightscene.AddObject(new Vector2(580.9f, 85.349f), 106);
            Object ringdoor = new Object(level, fightscene, new Vector2(580.9f, 85.35f), 105, null, null, 37, 0, true);
            fightscene.Objects.Add(ringdoor);

            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 800, 150), new Rectangle(0, 0, 1, 1), Color.Tan, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f));
            // The brick step 177 is 237 × 0.75 = 177.75 rounded down, giving five tiles (x 0–708)
            // across the 800-wide street; the sidewalk below uses Downtown's step and gives four
            // tiles (x 0–657).
            for (float x = 0; x < 800; x += 177)
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f));
            for (float x = 0; x < 800; x += 219)
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.Tan, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f));

            // These are Downtown's four boundaries narrowed to 800, so the right wall stands at x
            // 800.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(800 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            // The list is set before the branch, so both the fight and the return from the ring
            // use it.
            fightscene.ProgressList = new int[] { 800, 800, 2400, 3000 };
            // On entry point 1, Decapitan is placed at x 620, right of the ring door at x 580.9,
            // and the cut scene at x 560; the method returns before any ring fighter or the seal
            // is added, with the players starting at x 520.
            if (fightscene.EntryPoint == 1)
            {
                //back from the ring, winners: Decapitan is waiting for them at its door
                AICharacter decapitan = AddWaitingCharacter(new Vector2(620, fightscene.Boundaries[0].y + 30), TaskForceMember.decapitan);
                AddCharacterJoinsCutScene(new Vector2(560, fightscene.Boundaries[0].y + 30), 516, decapitan);
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };
                SetPlayersStart(520, false);
                return;
            }

            fightscene.IsSealedRoom = true;
            // There are eleven types, one per fighter, and their order is the order of persons
            // 0–10.
            int[] types = new int[] { 21, 22, 21, 54, 22, 21, 61, 22, 21, 54, 22 };
            for (int i = 0; i < types.Length; i++)
            {
                // x cycles through 250, 310, 370 and 430 with i % 4, and the y offsets cycle
                // through 20, 45 and 70 with i % 3; from i = 4 on, 1000 is added, so i = 4 gives
                // (1250, +45), i = 8 gives (1250, +70) and i = 10 gives (1370, +45). Only persons
                // 0–3 start inside the 800-wide street.
                float x = 250 + 60 * (i % 4);
                if (i >= 4)
                    x += 1000;
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 20 + 25 * (i % 3)), types[i], 1f, false, PersonState.waitforrange));
            }
            // The fight start at x 50 lies left of the first four fighters at x 250–430.
            SetPlayersStart(50, false);
        }
        #endregion

        #region Hangar
        // Behind the Final Battle's door: the hangar of ArcadeHangar, its soldiers and their giant.
        public void Hangar()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            // Adds level 82 to UnlockLevels and sets backgroundsoundindex1 to 5; the experience
            // multiplier is 3, against 2 in the other city scenes.
            fightscene.UnlockLevels.Add(82);
            fightscene.backgroundsoundindex1 = 5;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 3f;
            level.FreeZoom = 4f;
            fightscene.CameraOffsetY = 90;
            // x runs −448, 110 and 668, giving three 558-wide hangar tiles at scale 1 that cover x
            // −448 to 1226, past the right wall at 1200.
            for (float x = -448; x < 1200; x += 558)
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 558, 200), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9999f));
            // The origin (20, 93) is the bottom centre of the 40×93 source, so (354, 118) is where
            // the rocket's base is drawn.
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/rocket3", new Vector2(354, 118), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 40, 93), Color.White, 0f, new Vector2(20, 93), 1f, SpriteEffects.None, 9999.1f));

            // At a zoom of 1 the top edge is at y 151 and the bottom edge at y 270; the left wall
            // is 130 tall (151–281) and the right wall 180 tall (151–331).
            fightscene.Boundaries.Add(new Boundary(0, (int)(151 * fightscene.Backgroundzoom), (int)(1200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(270 * fightscene.Backgroundzoom), (int)(1200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(151 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1200 * fightscene.Backgroundzoom), (int)(151 * fightscene.Backgroundzoom), 1, (int)(180 * fightscene.Backgroundzoom)));

            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 67, 399, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(380, fightscene.Boundaries[0].y + 60), 68, 399, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(650, fightscene.Boundaries[0].y + 30), 68, 699, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 70), 67, 699, false, PersonState.waitforrange));
            // The gangs' 399 and 699 sit one below the 400 and 700 entries, while the boss's 899
            // comes before the 1000 entry.
            Person boss = new Person(level, fightscene, new Vector2(850, fightscene.Boundaries[0].y + 45), 88, 899, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            fightscene.ProgressList = new int[] { 400, 700, 1000, 2400, 3000 };
            // Nothing here reads EntryPoint, so every entry starts the players at x 60; SaveLine
            // is 0.
            SetPlayersStart(60, false);
            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion
    }
}
