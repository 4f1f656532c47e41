using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The shops behind the doors of the Pacific Mall (AnarchyMall, 58) and of Pacific Avenue (2), sealed rooms
        // like the hospital rooms. The mall's entry points are at its doors: 2 in front of the batting cage (59),
        // 3 in front of the dog show (115) and Barkers (158); Pacific Avenue's entry point 1 is at its shop door
        // (to 171, which the fight switch's default turns into RandomShops, as any level it has no case for).

        #region Batting Cage
        // The batting cage has its own scoreboard and sixty second timer (FightScene: type 59).
        public void BattingCage()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.YellowGreen);
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 58, (int)EntryPoints.AnarchyMallEntry, true);

            // AddRoomBoundaries must run before the loot below, which is placed from
            // Boundaries[0].y.
            AddRoomBoundaries(144);
            //thugs with bats from the cage
            AddRoomEnemies(3, 150, 190, 40);
            fightscene.AddLoot(new Vector2(225, fightscene.Boundaries[0].y + 35), (int)LootNames.Green_Dogshow_Ticket, 0, 1, 999);

            // All three shops use the same progress marks: 256, 256, 2400, 3000.
            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Dog Show
        // The green dog show ticket opens the mall's door to it. The giant anarchist who runs it holds Miss Canada
        // in the room behind (MissCanadaRoom, level 84): his death opens its door.
        public void DogShow()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // His death opens the door to level 84, so it must not also end the level.
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.Tan);
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 58, (int)EntryPoints.AnarchyMallA, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 108, 84, 0, true);

            // The spawns, the boss and the cut scene position below are all placed from
            // Boundaries[0].y, so the boundaries must come first.
            AddRoomBoundaries(150);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(120, fightscene.Boundaries[0].y + 5), 156, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), 41, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 55), 42, 1f, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 35), 189, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            AddBossCutScene(new Vector2(95, fightscene.Boundaries[0].y + 30), 1002, boss);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // The first trigger is 0, at the very start of the room.
            fightscene.CutSceneTriggerList = new int[] { 0, 9999, 9999 };
            SetRoomStart();
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Random Shops
        // A shop whose wall, tint and shoplifters are drawn at random, as CryptLootRoom draws its own: Barkers
        // (158, the mall's door opened by the red key) and whatever level the fight switch has no case for.
        public void RandomShops()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            Rectangle wall = new Rectangle(960, 200, 320, 200);
            int persontype = 41;
            // Wall and tint come from two separate draws, so they vary independently. Below 33
            // gives the wall at (385, 0) with type 1. From 33 to 65 gives the default wall with
            // type 43. From 66 on gives the default wall with type 41.
            int chance = fightscene.GetRandom();
            if (chance < 33)
            {
                wall = new Rectangle(385, 0, 320, 200);
                persontype = 1;
            }
            else if (chance < 66)
                persontype = 43;
            Color tint = Color.White;
            // Four bands of 25: pink, yellow, cyan, and white from 75 up.
            chance = fightscene.GetRandom();
            if (chance < 25)
                tint = Color.LightPink;
            else if (chance < 50)
                tint = Color.LightGoldenrodYellow;
            else if (chance < 75)
                tint = Color.LightCyan;
            AddRoomWall(wall, tint);

            //back to the mall, or to Pacific Avenue
            if (fightscene.Type == (int)FightSceneType.Barkers)
                fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 58, (int)EntryPoints.AnarchyMallA, true);
            else
                fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 2, 1, true);

            AddRoomBoundaries(144);
            AddRoomEnemies(persontype, 150, 190, 40);
            // Three drops, at x 200, 215 and 230.
            for (int x = 200; x < 240; x += 15)
                fightscene.AddLoot(new Vector2(x, fightscene.Boundaries[0].y + 10), -1, 0, 1, 99);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion
    }
}
