using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // Colt Tower, inside: Tower Street (95) opens its door to the lobby (78) once the first eight Miss Fist
        // Punchers are free and its boss is dead; the lobby's lift goes up to the sky hotel's hall of doors (97,
        // TowerHallOfDoors: back to the lobby's entry point 1), whose doors lead to the pleasure centre penthouse
        // (79) and to Tarean's slaughter room (80), each back to the hall's entry point at its door (1 and 2).
        // Each room's boss completes it; the slaughter room's beats the tower and the rooms on the way up.
        // Sealed halls with the floor of the slaughterhouse's robot room and the walls of the hospital rooms.

        #region Tower Lobby
        public void TowerLobby()
        {
            // The lobby, penthouse and slaughter room share this opening block. The street also
            // sets CarryOverTime, but it sets neither CarryOverLife nor IsSealedRoom.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;
            level.FreeZoom = 5.0f;
            // AddTowerHall adds the hall's boundaries, so it has to run before any Person below
            // reads Boundaries[0].y.
            AddTowerHall(600, Color.SandyBrown);
            //back to the street, before its boss; the lift
            fightscene.AddDoorToNewLevel(new Vector2(60, 71), 104, 95, 1, false);
            fightscene.AddDoorToNewLevel(new Vector2(540, 71), 104, 97, 0, true);

            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(110, fightscene.Boundaries[0].y + 10), 170, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 25), 13, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 60), 13, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(420, fightscene.Boundaries[0].y + 20), 32, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(440, fightscene.Boundaries[0].y + 50), 32, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(480, fightscene.Boundaries[0].y + 35), 16, 1f, false, PersonState.waitforrange));

            // The first two entries equal the hall width of 600 passed to AddTowerHall.
            fightscene.ProgressList = new int[] { 600, 600, 2400, 3000 };
            // Entry point 1 is where the hall of doors sends players back down, so they start at
            // 500 beside the lift door at 540. Any other entry starts them at 50, by the street
            // door at 60. The lobby leaves Global.ContinueFightIndex as it was.
            if (fightscene.EntryPoint == 1)
                SetPlayersStart(500, true);
            else
                SetPlayersStart(50, false);
        }
        #endregion

        #region Tower Penthouse
        // The pleasure centre and its naked giant.
        public void TowerPenthouse()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;
            level.FreeZoom = 5.0f;
            AddTowerHall(500, Color.HotPink);
            fightscene.AddDoorToNewLevel(new Vector2(60, 71), 104, 97, 1, true);

            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(220, fightscene.Boundaries[0].y + 20), 187, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 55), 196, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(330, fightscene.Boundaries[0].y + 30), 188, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 65), 188, 1f, false, PersonState.waitforrange));
            // The true flag marks the boss. BossName is read from the person only after it is
            // built.
            Person boss = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 40), 173, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            AddBossCutScene(new Vector2(300, fightscene.Boundaries[0].y + 40), 512, boss);

            fightscene.ProgressList = new int[] { 500, 500, 2400, 3000 };
            // The first trigger at x 180 lies between the players' start at 50 and the boss at
            // 400.
            fightscene.CutSceneTriggerList = new int[] { 180, 9999, 9999 };
            SetPlayersStart(50, false);
            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Tarean Slaughter Room
        // Tarean's slaughter room: its boss's death beats the tower and the rooms on the way up.
        public void TareanSlaughterRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // The penthouse (79) is not in this list.
            fightscene.UnlockLevels.Add(95);
            fightscene.UnlockLevels.Add(78);
            fightscene.UnlockLevels.Add(97);
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.75f;
            level.FreeZoom = 5.0f;
            AddTowerHall(500, Color.DarkRed);
            fightscene.AddDoorToNewLevel(new Vector2(60, 71), 104, 97, 2, true);

            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(220, fightscene.Boundaries[0].y + 20), 84, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 55), 84, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(330, fightscene.Boundaries[0].y + 35), 85, 1f, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 40), 114, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            AddBossCutScene(new Vector2(300, fightscene.Boundaries[0].y + 40), 513, boss);

            fightscene.ProgressList = new int[] { 500, 500, 2400, 3000 };
            fightscene.CutSceneTriggerList = new int[] { 180, 9999, 9999 };
            SetPlayersStart(50, false);
            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }

        /// <summary>
        /// A hall of the tower: the hospital rooms' wall along the back, tiled floor, the hall's walls.
        /// </summary>
        void AddTowerHall(int width, Color tint)
        {
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            // Each wall piece is 320 × 0.75 = 240 wide but is placed every 200, so neighbours
            // overlap by 40. A width of 600 gives pieces at 0, 200 and 400.
            for (float x = 0; x < width; x += 200)
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(x, -30), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f));
            for (float x = 0; x < width; x += 60)
            {
                // Tiles are 80×40 at scale 0.75, which is 60×30 and matches both loop steps. Rows
                // fall at y 95, 125, 155 and 185, so the floor reaches 215.
                for (float y = 95; y < 200; y += 30)
                    fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.Gray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f));
            }
            // Added last; callers place their persons against Boundaries[0], which this call
            // provides.
            AddHallBoundaries(width);
        }
        #endregion
    }
}
