/*
 * Sets up three crypt areas by filling the shared fightscene (and, for the rooms, the level) with
 * background images, doors, collision boundaries, persons, cutscene and progress tables, and
 * player start points chosen from fightscene.EntryPoint. The corridor builds four locked doors,
 * each opened when any active player holds the matching crypt key or when debug mode is on. Which
 * doors opened then decides whether a two-step tutorial is queued. The two room methods build the
 * same small sealed room with two exits; the boss room adds a boss and an intro cutscene, and the
 * empty room adds no persons. Many Y positions are read from Boundaries[0].y, so boundaries must
 * be added before persons and start points are placed.
 */
namespace TaskForce
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;

    internal partial class Level_Populate
    {
        /// <summary>
        /// Builds the long corridor. The steps depend on their order: boundaries come before
        /// anything that reads Boundaries[0].y, persons come before the cutscene events that hold
        /// references to them, and the four door flags are set before the tutorial check that reads
        /// them.
        /// </summary>
        public void CryptCorridorLevel()
        {
            this.fightscene.CarryOverTime = true;
            this.fightscene.backgroundsoundindex1 = 11;
            this.fightscene.Background_Name = "none";
            this.fightscene.ExperienceMultiplier = 1.5f;
            this.fightscene.CameraOffsetY = -100f;
            // i takes the values 0, 337, 674, 1011, 1348 and 1685; the next step, 2022, fails i <
            // 2000, so six tiles are added. The step of 337 is 450 × 0.75 = 337.5 rounded down,
            // matching the 450-wide source slice and the 0.75 factor passed to each tile.
            for (float i = 0f; i < 2000f; i += 337f)
            {
                // The last argument differs between layers: 9999 for the two strips, 9999.1 for
                // these tiles and 9999.21 for the props. Changing these values changes how the
                // layers order against one another.
                BackgroundImage image = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stone Corridor/brick corridor 2", new Vector2(i, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 450, 110), Color.DarkGray, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999.1f);
                this.fightscene.BackgroundImages.Add(image);
            }
            // Unlike the tiles, which pass an empty rectangle, the two strips pass a 2000×150
            // rectangle, at y 80 and y 110, together with a 450×3 source slice. This spreads a
            // thin band of the brick image along the whole corridor; the second strip uses a
            // different source row and is tinted black.
            BackgroundImage item = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stone Corridor/brick corridor 2", new Vector2(0f, 0f), new Rectangle(0, 80, 2000, 150), new Rectangle(0, 0x6b, 450, 3), Color.DarkGray, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999f);
            this.fightscene.BackgroundImages.Add(item);
            item = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stone Corridor/brick corridor 2", new Vector2(0f, 0f), new Rectangle(0, 110, 2000, 150), new Rectangle(0, 0xcf, 450, 3), Color.Black, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999f);
            this.fightscene.BackgroundImages.Add(item);
            // The same prop region of the cemetery sheet is placed twice, at x 507 and x 1180.
            item = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Cemetery/cemetery props", new Vector2(507f, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 5, 0x30, 0x62), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999.21f);
            this.fightscene.BackgroundImages.Add(item);
            item = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Cemetery/cemetery props", new Vector2(1180f, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 5, 0x30, 0x62), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999.21f);
            this.fightscene.BackgroundImages.Add(item);
            // The exit at x 1400 stacks two objects and a door to a new level at the same spot. It
            // uses object id 0x69, the same id the four locked doors are built with below.
            this.fightscene.AddObject(new Vector2(1400f, 20f), 0x43);
            this.fightscene.AddObject(new Vector2(1400f, 71f), 0x6a);
            this.fightscene.AddDoorToNewLevel(new Vector2(1400f, 71f), 0x69, -1, 0, false);
            // An 0x6a object is placed at x 353, 690, 1027 and 1325, where the four locked doors
            // stand, and also at the exit at 1400. All of them sit at y 71.
            this.fightscene.AddObject(new Vector2(53f, 71f), 0x66);
            this.fightscene.AddObject(new Vector2(353f, 71f), 0x6a);
            this.fightscene.AddObject(new Vector2(690f, 71f), 0x6a);
            this.fightscene.AddObject(new Vector2(1027f, 71f), 0x6a);
            this.fightscene.AddObject(new Vector2(1325f, 71f), 0x6a);
            // These flags record which doors were opened. They are read only by the tutorial check
            // near the end of the method.
            bool firstDoorUnlocked = false;
            bool secondDoorUnlocked = false;
            bool thirdDoorUnlocked = false;
            bool fourthDoorUnlocked = false;
            // Each locked door is constructed directly rather than through AddObject, so the
            // method keeps a reference it can pass to UnlockDoor or ShowPlayerLockedDoor.
            TaskForce.Object firstDoor = new TaskForce.Object(this.level, this.fightscene, new Vector2(353f, 71f), 0x69, null, null, 0x6d, 0, true);
            this.fightscene.Objects.Add(firstDoor);
            // Each door gets its own object at y 25 above it, with ids 250, 0xfb, 0xfc and 0xfd
            // for the four doors in turn.
            this.fightscene.AddObject(new Vector2(353f, 25f), 250);
            // A player slot counts only if it is active and its Items entry for Black_Crypt_Key is
            // above zero. For example, if slot 0 is inactive but holds the key and slot 2 is
            // active with a count of 1, the door unlocks. A key held in an inactive slot never
            // counts, and DebugMode unlocks the door regardless of items.
            if (((Global.playerisactive[0] && (Global.playerglobals[0].Items[(int)LootNames.Black_Crypt_Key] > 0)) || (Global.playerisactive[1] && (Global.playerglobals[1].Items[(int)LootNames.Black_Crypt_Key] > 0))) || ((Global.playerisactive[2] && (Global.playerglobals[2].Items[(int)LootNames.Black_Crypt_Key] > 0)) || (Global.playerisactive[3] && (Global.playerglobals[3].Items[(int)LootNames.Black_Crypt_Key] > 0))) || Global.DebugMode)
            {
                firstDoor.UnlockDoor();
                firstDoorUnlocked = true;
            }
            else
            {
                // A door that stays locked calls ShowPlayerLockedDoor instead, and its flag stays
                // false.
                firstDoor.ShowPlayerLockedDoor();
            }
            // Same pattern as the first door, checking Purple_Crypt_Key at x 690, which is 337
            // further along.
            TaskForce.Object secondDoor = new TaskForce.Object(this.level, this.fightscene, new Vector2(690f, 71f), 0x69, null, null, 0x6e, 0, true);
            this.fightscene.Objects.Add(secondDoor);
            this.fightscene.AddObject(new Vector2(690f, 25f), 0xfb);
            if (((Global.playerisactive[0] && (Global.playerglobals[0].Items[(int)LootNames.Purple_Crypt_Key] > 0)) || (Global.playerisactive[1] && (Global.playerglobals[1].Items[(int)LootNames.Purple_Crypt_Key] > 0))) || ((Global.playerisactive[2] && (Global.playerglobals[2].Items[(int)LootNames.Purple_Crypt_Key] > 0)) || (Global.playerisactive[3] && (Global.playerglobals[3].Items[(int)LootNames.Purple_Crypt_Key] > 0))) || Global.DebugMode)
            {
                secondDoor.UnlockDoor();
                secondDoorUnlocked = true;
            }
            else
            {
                secondDoor.ShowPlayerLockedDoor();
            }
            // Same pattern at x 1027 with Blue_Crypt_Key.
            TaskForce.Object thirdDoor = new TaskForce.Object(this.level, this.fightscene, new Vector2(1027f, 71f), 0x69, null, null, 0x66, 0, true);
            this.fightscene.Objects.Add(thirdDoor);
            this.fightscene.AddObject(new Vector2(1027f, 25f), 0xfc);
            if (((Global.playerisactive[0] && (Global.playerglobals[0].Items[(int)LootNames.Blue_Crypt_Key] > 0)) || (Global.playerisactive[1] && (Global.playerglobals[1].Items[(int)LootNames.Blue_Crypt_Key] > 0))) || ((Global.playerisactive[2] && (Global.playerglobals[2].Items[(int)LootNames.Blue_Crypt_Key] > 0)) || (Global.playerisactive[3] && (Global.playerglobals[3].Items[(int)LootNames.Blue_Crypt_Key] > 0))) || Global.DebugMode)
            {
                thirdDoor.UnlockDoor();
                thirdDoorUnlocked = true;
            }
            else
            {
                thirdDoor.ShowPlayerLockedDoor();
            }
            // Same pattern at x 1325 with Orange_Crypt_Key; this gap is 298 rather than 337.
            TaskForce.Object fourthDoor = new TaskForce.Object(this.level, this.fightscene, new Vector2(1325f, 71f), 0x69, null, null, 0x67, 0, true);
            this.fightscene.Objects.Add(fourthDoor);
            this.fightscene.AddObject(new Vector2(1325f, 25f), 0xfd);
            if (((Global.playerisactive[0] && (Global.playerglobals[0].Items[(int)LootNames.Orange_Crypt_Key] > 0)) || (Global.playerisactive[1] && (Global.playerglobals[1].Items[(int)LootNames.Orange_Crypt_Key] > 0))) || ((Global.playerisactive[2] && (Global.playerglobals[2].Items[(int)LootNames.Orange_Crypt_Key] > 0)) || (Global.playerisactive[3] && (Global.playerglobals[3].Items[(int)LootNames.Orange_Crypt_Key] > 0))) || Global.DebugMode)
            {
                fourthDoor.UnlockDoor();
                fourthDoorUnlocked = true;
            }
            else
            {
                fourthDoor.ShowPlayerLockedDoor();
            }
            // Backgroundzoom is not set in this method, so every product uses the value the
            // fightscene already holds. The int casts truncate: at a zoom of 0.75, 95 × 0.75 =
            // 71.25 becomes 71. The first two boundaries are 1-high strips at y 95 and 146
            // spanning a width of 2000.
            Boundary boundary = new Boundary(0, (int) (95f * this.fightscene.Backgroundzoom), (int) (2000f * this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int) (146f * this.fightscene.Backgroundzoom), (int) (2000f * this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary2);
            // The last two are 1-wide walls at x 0 and x 2000 × zoom, starting at y 40 with a
            // height of 265.
            Boundary boundary3 = new Boundary(0, (int) (40f * this.fightscene.Backgroundzoom), 1, (int) (265f * this.fightscene.Backgroundzoom));
            this.fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int) (2000f * this.fightscene.Backgroundzoom), (int) (40f * this.fightscene.Backgroundzoom), 1, (int) (265f * this.fightscene.Backgroundzoom));
            this.fightscene.Boundaries.Add(boundary4);
            // If Boundaries was empty when the method began, Boundaries[0] is the strip at 95 ×
            // zoom. At zoom 1 this person is placed at y 95 + 25 = 120.
            Person person = new Person(this.level, this.fightscene, new Vector2(200f, (float) (this.fightscene.Boundaries[0].y + 0x19)), 0x76, 1f, false, PersonState.waitforrange);
            Person person2 = new Person(this.level, this.fightscene, new Vector2(210f, (float) (this.fightscene.Boundaries[0].y + 0x23)), 0x76, 1f, false, PersonState.waitforrange);
            Person person3 = new Person(this.level, this.fightscene, new Vector2(200f, (float) (this.fightscene.Boundaries[0].y + 15)), 0x76, 1f, false, PersonState.waitforrange);
            this.fightscene.Persons.Add(person);
            this.fightscene.Persons.Add(person2);
            this.fightscene.Persons.Add(person3);
            // Reassigning person, person2 and person3 drops the local references to the first
            // group. Those persons stay in the Persons list.
            person = new Person(this.level, this.fightscene, new Vector2(500f, (float) (this.fightscene.Boundaries[0].y + 0x19)), 0x76, 649f, false, PersonState.waitforrange);
            person2 = new Person(this.level, this.fightscene, new Vector2(550f, (float) (this.fightscene.Boundaries[0].y + 0x1e)), 0x76, 649f, false, PersonState.waitforrange);
            person3 = new Person(this.level, this.fightscene, new Vector2(525f, (float) (this.fightscene.Boundaries[0].y + 15)), 0x76, 649f, false, PersonState.waitforrange);
            this.fightscene.Persons.Add(person);
            this.fightscene.Persons.Add(person2);
            this.fightscene.Persons.Add(person3);
            // These are the final values of person, person2 and person3, so the wakeup events
            // below target this group near the exit, not the two earlier groups.
            person = new Person(this.level, this.fightscene, new Vector2(1382f, (float) (this.fightscene.Boundaries[0].y + 10)), 0x76, 1449f, false, PersonState.waitforrange);
            person2 = new Person(this.level, this.fightscene, new Vector2(1400f, (float) (this.fightscene.Boundaries[0].y + 15)), 0x76, 1449f, false, PersonState.waitforrange);
            person3 = new Person(this.level, this.fightscene, new Vector2(1382f, (float) (this.fightscene.Boundaries[0].y + 20)), 0x76, 1449f, false, PersonState.waitforrange);
            this.fightscene.Persons.Add(person);
            this.fightscene.Persons.Add(person2);
            this.fightscene.Persons.Add(person3);
            // This group uses separate variables so it can also receive wakeup events. The first
            // two groups have no wakeup event in the list below.
            Person person4 = new Person(this.level, this.fightscene, new Vector2(1082f, (float) (this.fightscene.Boundaries[0].y + 10)), 0x76, 1449f, false, PersonState.waitforrange);
            Person person5 = new Person(this.level, this.fightscene, new Vector2(1000f, (float) (this.fightscene.Boundaries[0].y + 15)), 0x76, 1449f, false, PersonState.waitforrange);
            Person person6 = new Person(this.level, this.fightscene, new Vector2(1082f, (float) (this.fightscene.Boundaries[0].y + 20)), 0x76, 1449f, false, PersonState.waitforrange);
            this.fightscene.Persons.Add(person4);
            this.fightscene.Persons.Add(person5);
            this.fightscene.Persons.Add(person6);
            // The boss is constructed with the same arguments as the other persons, apart from its
            // position. It becomes the boss only because its Name is copied into BossName.
            Person boss = new Person(this.level, this.fightscene, new Vector2(1350f, (float) (this.fightscene.Boundaries[0].y + 30)), 0x76, 1449f, false, PersonState.waitforrange);
            this.fightscene.Persons.Add(boss);
            this.fightscene.BossName = boss.Name;
            this.fightscene.ProgressList = new int[] { 0x5dc, 0x5dc, 0xbb8 };
            this.fightscene.CutSceneTriggerList = new int[] { 0x270f };
            // Events are added in the order they are listed: a move to (1245, 115), conversation
            // 0xbf with the boss, then the boss and six persons are set to PersonState.attack with
            // 10, followed by the closing events.
            CutSceneEvent cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.movetoposition, new Vector2(1245f, 115f), false);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.conversation, 0xbf, boss);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person5, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person6, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            // Entry points -1 and 0 share the start at the left end of the corridor. Entry points
            // 1 to 4 also set CarryOverLife, and any other value assigns no start positions.
            switch (this.fightscene.EntryPoint)
            {
                case -1:
                case 0:
                    this.fightscene.Player1Start = new Vector2(80f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player2Start = new Vector2(130f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player3Start = new Vector2(55f, (float) (this.fightscene.Boundaries[0].y + 0x23));
                    this.fightscene.Player4Start = new Vector2(105f, (float) (this.fightscene.Boundaries[0].y + 0x23));
                    break;

                // Each case from 1 to 4 places the players in a 2×2 grid: slots 4 and 1 at one x
                // and slots 3 and 2 at x + 30, at y + 10 and y + 20. The base x values 427, 764,
                // 1101 and 1438 are 337 apart.
                case 1:
                    this.fightscene.CarryOverLife = true;
                    this.fightscene.Player4Start = new Vector2(427f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player1Start = new Vector2(427f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player3Start = new Vector2(457f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player2Start = new Vector2(457f, (float) (this.fightscene.Boundaries[0].y + 20));
                    break;

                case 2:
                    this.fightscene.CarryOverLife = true;
                    this.fightscene.Player4Start = new Vector2(764f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player1Start = new Vector2(764f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player3Start = new Vector2(794f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player2Start = new Vector2(794f, (float) (this.fightscene.Boundaries[0].y + 20));
                    break;

                case 3:
                    this.fightscene.CarryOverLife = true;
                    this.fightscene.Player4Start = new Vector2(1101f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player1Start = new Vector2(1101f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player3Start = new Vector2(1131f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player2Start = new Vector2(1131f, (float) (this.fightscene.Boundaries[0].y + 20));
                    break;

                case 4:
                    this.fightscene.CarryOverLife = true;
                    this.fightscene.Player4Start = new Vector2(1438f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player1Start = new Vector2(1438f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player3Start = new Vector2(1468f, (float) (this.fightscene.Boundaries[0].y + 10));
                    this.fightscene.Player2Start = new Vector2(1468f, (float) (this.fightscene.Boundaries[0].y + 20));
                    break;
            }
            // The tutorial is queued only when EntryPoint is exactly 0 (not -1) and at least one
            // of the four doors is still locked. With DebugMode on, all four doors unlock, so no
            // tutorial is queued.
            if ((this.fightscene.EntryPoint == 0) && !(((firstDoorUnlocked && secondDoorUnlocked) && thirdDoorUnlocked) && fourthDoorUnlocked))
            {
                // The tutorial tables are parallel two-entry arrays. The first entry is placed at
                // x 150 and 20 below the HUD bottom, triggers at x 300, and uses a display time of
                // 5f. The second entry's positions are left at zero.
                int hudBottom = this.BottomOfHUDYPos();
                this.fightscene.TutorialTriggerList = new int[] { 0x16, 0 };
                // new bool[2] starts as { false, false }, so neither tutorial entry begins locked.
                this.fightscene.TutorialIsLocked = new bool[2];
                this.fightscene.TutorialXPosList = new int[] { 150, 0 };
                this.fightscene.TutorialYPosList = new int[] { hudBottom + 20, 0 };
                this.fightscene.TutorialTriggerXPosList = new int[] { 300, 0x270f };
                this.fightscene.TutorialDisplayTimeList = new float[] { 5f, 5f };
            }
            // Runs once the layout is complete. SaveLine is reset to 0, and the global
            // ContinueFightIndex is set to this fightscene's Type.
            this.fightscene.StartSwinging(20f, 1f);
            this.ChanceofFlys();
            this.fightscene.SaveLine = 0;
            Global.ContinueFightIndex = this.fightscene.Type;
        }

        /// <summary>
        /// Builds a sealed single-screen room with a boss, a short intro cutscene and two exits.
        /// BossCompletesLevel is false here. Backgroundzoom is set to 1 before the boundaries are
        /// built, so every zoom product below equals its literal value.
        /// </summary>
        public void CryptBossRoom1()
        {
            this.fightscene.CarryOverTime = true;
            this.fightscene.BossCompletesLevel = false;
            this.fightscene.CarryOverLife = true;
            this.fightscene.IsSealedRoom = true;
            this.level.FreeZoom = 5f;
            this.fightscene.ExperienceMultiplier = 1.5f;
            this.fightscene.backgroundsoundindex1 = 11;
            this.fightscene.Background_Name = "none";
            this.fightscene.Backgroundzoom = 1f;
            this.fightscene.CameraOffsetY = 0f;
            // Two slices of interiors1 are drawn, the second at x 104 with depth 9998.1, so they
            // overlap to form one wall.
            BackgroundImage item = new BackgroundImage(this.fightscene, "interiors1", new Vector2(0f, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0x541, 0, 320, 200), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9998f);
            this.fightscene.BackgroundImages.Add(item);
            item = new BackgroundImage(this.fightscene, "interiors1", new Vector2(104f, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0x609, 0, 320, 200), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9998.1f);
            this.fightscene.BackgroundImages.Add(item);
            // The left door, at x 30, passes 0x6d and 1. The right door's target is chosen from
            // slot 0's LevelsBeaten entry 0x8c: a zero picks 0x8c, and any other value picks 0x90.
            // Only player slot 0 is consulted.
            this.fightscene.AddDoorToNewLevel(new Vector2(30f, 110f), 0x72, 0x6d, 1, true);
            if (Global.playerglobals[0].LevelsBeaten[0x8c] == 0)
            {
                this.fightscene.AddDoorToNewLevel(new Vector2(229f, 110f), 0x73, 0x8c, 0, true);
            }
            else
            {
                this.fightscene.AddDoorToNewLevel(new Vector2(229f, 110f), 0x73, 0x90, 0, true);
            }
            // The floor band runs between strips at y 70 and y 150. 60×60 sloped corners sit at x
            // 0 (uptop) and x 204 (downtop), and full-height walls sit at x 256 and x 0.
            Boundary boundary = new Boundary(0, (int) (70f * this.fightscene.Backgroundzoom), (int) (2500f * this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int) (150f * this.fightscene.Backgroundzoom), (int) (2500f * this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary2);
            Boundary boundary3 = new Boundary(0, (int) (65f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            this.fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int) (204f * this.fightscene.Backgroundzoom), (int) (65f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            this.fightscene.Boundaries.Add(boundary4);
            Boundary boundary5 = new Boundary((int) (256f * this.fightscene.Backgroundzoom), (int) (0f * this.fightscene.Backgroundzoom), (int) (1f * this.fightscene.Backgroundzoom), (int) (300f * this.fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            this.fightscene.Boundaries.Add(boundary5);
            boundary5 = new Boundary((int) (0f * this.fightscene.Backgroundzoom), (int) (0f * this.fightscene.Backgroundzoom), (int) (1f * this.fightscene.Backgroundzoom), (int) (300f * this.fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            this.fightscene.Boundaries.Add(boundary5);
            // With zoom at 1 and Boundaries[0] at y 70 (when the list started empty), the boss
            // stands at y 95. The sixth argument is true here, where the corridor persons pass
            // false.
            Person boss = new Person(this.level, this.fightscene, new Vector2(200f, (float) (this.fightscene.Boundaries[0].y + 0x19)), 15, 1f, true, PersonState.waitforrange);
            this.fightscene.Persons.Add(boss);
            this.fightscene.BossName = boss.Name;
            // This table has three entries, the first being 0, where the corridor uses a single
            // entry.
            this.fightscene.CutSceneTriggerList = new int[] { 0, 0x270f, 0x270f };
            // The camera or players move to x 95 at the boss's own y (70 + 25 = 95), ahead of the
            // conversation and wakeup events.
            CutSceneEvent cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.movetoposition, new Vector2(95f, (float) (this.fightscene.Boundaries[0].y + 0x19)), false);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.conversation, 0x194, boss);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            cutSceneEvent = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
            this.fightscene.CutSceneEvents.Add(cutSceneEvent);
            this.fightscene.ProgressList = new int[] { 0x100, 0x100, 0x960, 0xbb8 };
            // Entry points -1 and 0 stagger the four players diagonally from x 60 down to 30, with
            // y offsets of +20 to +50. Entry point 1 mirrors this at x 264 to 294 and sets
            // PlayersStartFacingLeft.
            switch (this.fightscene.EntryPoint)
            {
                case -1:
                case 0:
                    this.fightscene.Player3Start = new Vector2(60f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player1Start = new Vector2(50f, (float) (this.fightscene.Boundaries[0].y + 30));
                    this.fightscene.Player2Start = new Vector2(40f, (float) (this.fightscene.Boundaries[0].y + 40));
                    this.fightscene.Player4Start = new Vector2(30f, (float) (this.fightscene.Boundaries[0].y + 50));
                    break;

                case 1:
                    this.fightscene.Player3Start = new Vector2(264f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player1Start = new Vector2(274f, (float) (this.fightscene.Boundaries[0].y + 30));
                    this.fightscene.Player2Start = new Vector2(284f, (float) (this.fightscene.Boundaries[0].y + 40));
                    this.fightscene.Player4Start = new Vector2(294f, (float) (this.fightscene.Boundaries[0].y + 50));
                    this.fightscene.PlayersStartFacingLeft = true;
                    break;
            }
            this.fightscene.SaveLine = 0;
            Global.ContinueFightIndex = this.fightscene.Type;
        }

        /// <summary>
        /// Builds the same room as CryptBossRoom1, with the same settings, background, boundaries
        /// and progress table, but adds no persons or cutscene events. Its left door passes 100 and
        /// 0, and its right door passes 0x63 and 0 with false as the last argument, where the boss
        /// room passes true.
        /// </summary>
        public void CryptEmptyHostageRoom()
        {
            this.fightscene.CarryOverTime = true;
            this.fightscene.BossCompletesLevel = false;
            this.fightscene.CarryOverLife = true;
            this.fightscene.IsSealedRoom = true;
            this.level.FreeZoom = 5f;
            this.fightscene.ExperienceMultiplier = 1.5f;
            this.fightscene.backgroundsoundindex1 = 11;
            this.fightscene.Background_Name = "none";
            this.fightscene.Backgroundzoom = 1f;
            this.fightscene.CameraOffsetY = 0f;
            BackgroundImage item = new BackgroundImage(this.fightscene, "interiors1", new Vector2(0f, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0x541, 0, 320, 200), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9998f);
            this.fightscene.BackgroundImages.Add(item);
            item = new BackgroundImage(this.fightscene, "interiors1", new Vector2(104f, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0x609, 0, 320, 200), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9998.1f);
            this.fightscene.BackgroundImages.Add(item);
            this.fightscene.AddDoorToNewLevel(new Vector2(30f, 110f), 0x72, 100, 0, true);
            this.fightscene.AddDoorToNewLevel(new Vector2(229f, 110f), 0x73, 0x63, 0, false);
            Boundary boundary = new Boundary(0, (int) (70f * this.fightscene.Backgroundzoom), (int) (2500f * this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int) (150f * this.fightscene.Backgroundzoom), (int) (2500f * this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary2);
            Boundary boundary3 = new Boundary(0, (int) (65f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            this.fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int) (204f * this.fightscene.Backgroundzoom), (int) (65f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), (int) (60f * this.fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            this.fightscene.Boundaries.Add(boundary4);
            Boundary boundary5 = new Boundary((int) (256f * this.fightscene.Backgroundzoom), (int) (0f * this.fightscene.Backgroundzoom), (int) (1f * this.fightscene.Backgroundzoom), (int) (300f * this.fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            this.fightscene.Boundaries.Add(boundary5);
            boundary5 = new Boundary((int) (0f * this.fightscene.Backgroundzoom), (int) (0f * this.fightscene.Backgroundzoom), (int) (1f * this.fightscene.Backgroundzoom), (int) (300f * this.fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            this.fightscene.Boundaries.Add(boundary5);
            this.fightscene.ProgressList = new int[] { 0x100, 0x100, 0x960, 0xbb8 };
            // Only entry points 0 and 1 are handled here. An EntryPoint of -1 or any other value
            // assigns no start positions in this method.
            switch (this.fightscene.EntryPoint)
            {
                case 0:
                    this.fightscene.Player3Start = new Vector2(60f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player1Start = new Vector2(50f, (float) (this.fightscene.Boundaries[0].y + 30));
                    this.fightscene.Player2Start = new Vector2(40f, (float) (this.fightscene.Boundaries[0].y + 40));
                    this.fightscene.Player4Start = new Vector2(30f, (float) (this.fightscene.Boundaries[0].y + 50));
                    break;

                case 1:
                    this.fightscene.Player3Start = new Vector2(264f, (float) (this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player1Start = new Vector2(274f, (float) (this.fightscene.Boundaries[0].y + 30));
                    this.fightscene.Player2Start = new Vector2(284f, (float) (this.fightscene.Boundaries[0].y + 40));
                    this.fightscene.Player4Start = new Vector2(294f, (float) (this.fightscene.Boundaries[0].y + 50));
                    this.fightscene.PlayersStartFacingLeft = true;
                    break;
            }
        }
    }
}
