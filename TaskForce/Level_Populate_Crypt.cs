using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The crypt rooms under the cemetery that the other crypt rooms' doors name, laid out like CryptLootRoom,
        // CryptBossRoom1 and CryptEmptyHostageRoom (doors 114 on the left, 115 on the right; entry point 0 at the
        // left door, 1 at the right one; the corridor's entry points 1-4 are at its doors to 109, 110, 102, 103).
        //   corridor -(blue key)-> 102 loot room: left to 106 passage room (back to the corridor), right to the
        //      111 dead end (the orange key: 103 dark room -> 105 -> 101 -> 143 hostage 4, who has the purple key),
        //      whose far door leads to 107 the casket room (back to the corridor) -> 104
        //   corridor -(purple key)-> 110 shadow boss room: left to 170 the second NPC (the black key: 109 -> 100
        //      -> 140 hostage 1), right to 141 hostage 2
        //   104 centre piece room -> 169 the first NPC -> 108 giants' room -> 142 hostage 3
        // Freeing a hostage (crypthostage1free-4free) beats its room; the boss room's door then leads to the empty
        // hostage room (144) instead, and the four together beat the Cemetery.

        #region Crypt Passage Room
        public void CryptPassageRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(1345, 0, 320, 200), Color.DarkSlateGray);
            // Entry 3 is the corridor's door to the loot room (102), and the right door arrives at
            // the loot room's left door (entry 0), which leads back here. Each door and its
            // partner on the other side must be changed together.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 99, 3, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 102, 0, true);

            // The people and loot below are placed relative to Boundaries[0].y, so they must be
            // added after this call.
            AddRoomBoundaries(150);
            AddRoomEnemies(118, 130, 130, 20);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(180, fightscene.Boundaries[0].y + 30), 120, 1f, false, PersonState.waitforrange));
            fightscene.AddLoot(new Vector2(200, fightscene.Boundaries[0].y + 40), (int)LootNames.Garlic, 0, 1, 99);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
            ChanceofFlys();
        }
        #endregion

        #region Crypt Dead End Room
        public void CryptDeadEndRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(1345, 0, 320, 200), Color.DarkSalmon);
            //back to the loot room, and on to the casket room (107), whose door leads back to the corridor: the
            //way to the centre piece room (104) and hostage 3, which no other door reaches
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 102, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 107, 0, true);

            AddRoomBoundaries(150);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 25), 125, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 50), 125, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 35), 122, 1f, false, PersonState.waitforrange));
            //the orange key, to the corridor's door to the dark room
            fightscene.AddLoot(new Vector2(225, fightscene.Boundaries[0].y + 35), (int)LootNames.Orange_Crypt_Key, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
            ChanceofFlys();
        }
        #endregion

        #region Crypt NPC Rooms
        // Someone lost in the crypt between two of its rooms: the first rewards the players as the hostages do
        // (crypthostage5free), once; the second gives them the black key.
        public void CryptNPC1Room()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(1345, 0, 320, 200), Color.DarkTurquoise);
            // Entry 1 is the centre piece room's right door, and entry 0 is the giants' room's
            // left door, so this room sits between 104 and 108.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 104, 1, false);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 108, 0, false);

            AddRoomBoundaries(150);
            Person npc = new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 30), 136, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(npc);
            // Only the first player's record is checked. Once this room counts as beaten there,
            // the cutscene and its crypthostage5free reward are no longer added, so the reward is
            // given at most once.
            if (Global.playerglobals[0].LevelsBeaten[fightscene.Type] == 0)
            {
                fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(100, fightscene.Boundaries[0].y + 30), false));
                fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.conversation, 406, npc));
                fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.crypthostage5free, npc, PersonState.wait, 0));
                fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
                fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };
            }

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }

        public void CryptNPC2Room()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(1345, 0, 320, 200), Color.DarkSlateBlue);
            // Entry 2 is the corridor's door to the shadow boss room (110). The right door opens
            // onto that same room's left door (entry 0), so both ways out lead to the shadow.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 99, 2, false);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 110, 0, false);

            AddRoomBoundaries(150);
            Person npc = new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 30), 136, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(npc);
            //the black key, to the corridor's door to the altar room
            fightscene.AddLoot(new Vector2(150, fightscene.Boundaries[0].y + 35), (int)LootNames.Black_Crypt_Key, 0, 1, 999);
            // Unlike CryptNPC1Room, this cutscene is not gated by LevelsBeaten, so it is set up on
            // every visit. The key is added regardless of the cutscene.
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(180, fightscene.Boundaries[0].y + 30), false));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.conversation, 407, npc));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
            fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Crypt Hostage Rooms
        // The room behind each crypt boss room (levels 100, 110, 108, 101): its hostage thanks the players
        // (crypthostage1free-4free: defense, special, speed, points) and runs off; the door on the right leads
        // back to the corridor, as in CryptEmptyHostageRoom.
        public void CryptHostage1Room()
        {
            CryptHostageRoom(100, CutSceneEventType.crypthostage1free, Color.DarkSeaGreen);
        }

        public void CryptHostage2Room()
        {
            CryptHostageRoom(110, CutSceneEventType.crypthostage2free, Color.DarkSlateBlue);
        }

        public void CryptHostage3Room()
        {
            CryptHostageRoom(108, CutSceneEventType.crypthostage3free, Color.BurlyWood);
        }

        public void CryptHostage4Room()
        {
            // This must run first, because CryptHostageRoom calls AddRoomBoundaries and the key's
            // position reads Boundaries[0].
            CryptHostageRoom(101, CutSceneEventType.crypthostage4free, Color.Ivory);
            //the purple key, to the corridor's door to the shadow's room
            fightscene.AddLoot(new Vector2(200, fightscene.Boundaries[0].y + 35), (int)LootNames.Purple_Crypt_Key, 0, 1, 999);
        }

        /// <summary>
        /// This is the shared setup for the four hostage rooms. bossroom is the level the left door
        /// returns to, arriving at that room's right door (entry 1). reward is the event that frees
        /// this hostage.
        /// </summary>
        void CryptHostageRoom(int bossroom, CutSceneEventType reward, Color tint)
        {
            fightscene.CarryOverTime = true;
            // Of these rooms, only the hostage rooms clear this flag.
            fightscene.BossCompletesLevel = false;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(1345, 0, 320, 200), tint);
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, bossroom, 1, true);
            // Every hostage room's right door returns to the corridor at entry 0, whichever boss
            // room it sits behind.
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 99, 0, false);

            AddRoomBoundaries(150);
            Person hostage = new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 30), 136, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(hostage);
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(125, fightscene.Boundaries[0].y + 30), false));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.conversation, 408, hostage));
            // The reward comes after the conversation and while the hostage is held in wait. Only
            // then does the wakeup event send it fleeing, so moving the flee earlier would start
            // the hostage running before it is thanked.
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, reward, hostage, PersonState.wait, 0));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.wakeup, hostage, PersonState.flee, 20));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
            fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion
    }
}
