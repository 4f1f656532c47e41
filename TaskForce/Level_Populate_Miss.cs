using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The cells of the kidnapped Miss Fist Puncher contestants (levels 83-91; Level.EnterDoorToLevel plays
        // their music when a door leads in). Each is behind the locked door (108) that the boss of a Miss Fist
        // Puncher level opens when he dies, as the Prison's door to 91 and the Burning Building Rooftop's door
        // to 89 (the hospital's). Her captors guard her, held (PersonState.captured); a player who reaches her
        // frees her (Person.Free), which completes the level and so beats the map level she was taken to
        // (UnlockLevels; PlayerGlobals.CheckIfFirstEightMissFistPunchersFreed counts them for Colt Tower).
        // Each cell and the level whose boss opens its door:
        //   83 China: cult catacombs (22, CultMissFistPuncherRoom)   84 Canada: Pacific Mall (58, DogShow)
        //   85 France: Hitler's Birthday Party (42)   86 Russia: Yacht (48)   87 Japan: Chemical Plant (31)
        //   88 UK: Slaughterhouse (44, its robot room 46)   89 USA: Hospital (12, Burning Building Rooftop 26)
        //   90 Mexico: The Crimson Shiv (57)   91 Brazil: State Prison (30)

        #region Miss Fist Puncher Cells
        public void MissChinaRoom()
        {
            // Each room passes a person type, a wall tint and the level numbers that freeing her
            // adds to UnlockLevels.
            MissFistPuncherCell(161, Color.IndianRed, 22);
        }

        public void MissCanadaRoom()
        {
            MissFistPuncherCell(162, Color.Tan, 58);
        }

        public void MissFranceRoom()
        {
            MissFistPuncherCell(163, Color.LightSteelBlue, 42);
        }

        public void MissRussiaRoom()
        {
            MissFistPuncherCell(164, Color.LightBlue, 48);
        }

        public void MissJapanRoom()
        {
            MissFistPuncherCell(165, Color.LightGreen, 31);
        }

        public void MissUKRoom()
        {
            // UK and USA each pass two level numbers, and every one of them goes into
            // UnlockLevels.
            MissFistPuncherCell(166, Color.LightGray, 44, 46);
        }

        public void MissUSARoom()
        {
            MissFistPuncherCell(167, Color.White, 12, 26);
        }

        public void MissMexicoRoom()
        {
            // Mexico takes person type 169 and Brazil 168, so the types do not follow the order of
            // the countries in this region.
            MissFistPuncherCell(169, Color.SandyBrown, 57);
        }

        public void MissBrazilRoom()
        {
            MissFistPuncherCell(168, Color.PaleGoldenrod, 30);
        }

        /// <summary>
        /// A cell like the hospital rooms: the contestant of this person type held at the back, three
        /// evil contestants in front of her; freeing her beats "levels".
        /// </summary>
        void MissFistPuncherCell(int misstype, Color tint, params int[] levels)
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // With an empty "levels" nothing is added to UnlockLevels; every room above passes at
            // least one number.
            foreach (int levelnumber in levels)
                fightscene.UnlockLevels.Add(levelnumber);
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), tint);

            // The boundaries must exist before the persons below, because each of them is placed
            // from Boundaries[0].y.
            AddRoomBoundaries(144);
            Person miss = new Person(level, fightscene, new Vector2(215, fightscene.Boundaries[0].y + 30), misstype, 1f, false, PersonState.captured);
            fightscene.Persons.Add(miss);
            // The three type 104 guards stand 20 apart in depth, at 15, 35 and 55 below the top
            // boundary, left of her at x 215.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 15), 104, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 35), 104, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 55), 104, 1f, false, PersonState.waitforrange));

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion
    }
}
