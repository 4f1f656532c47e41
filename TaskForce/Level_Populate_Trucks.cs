/*
 * Builds the four food-truck fight scenes, each as one public method that fills the shared
 * fightscene, along with level's zoom, in the same order. The steps are: lock the camera, add the
 * sky, scrolling layers and road, draw the truck from tinted squares, and close the roof in a
 * rectangle of boundaries. Then come the enemies, either on the roof or parked to its right, the
 * boss added last, one loot item and four player starts. Boundaries must be added before any
 * person or loot, because every spawn height is read from Boundaries[0].y. Persons go into the
 * list in the order they will reach the roof.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The four food trucks of the map (146 Popcorn, 159 Soda, 160 Dracogen, 161 Burger), laid out alike: the
        // fight is on the roof of the moving truck, the camera held on it as in the survival rooms, the city
        // scrolling past. The FightScene makes them truck levels and, as the kills add up, throws the next
        // persons of the list onto the truck (FightScene.TestProgress, Person.JumpOntoTruck, which moves them
        // 1000 to the left): those wait off the truck until then. The last of them is the boss, whose death
        // completes the level.

        #region Popcorn Truck
        public void PopcornTruck()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 3.0f;
            // CameraPosition 0 with CameraLocked keeps the view at the left end, where the truck's
            // boundary box runs from 0 to 560.
            fightscene.CameraPosition = 0;
            fightscene.CameraLocked = true;

            //the beach road rushes past
            float movefaster = 1.0f / 60.0f;
            // The sky sits at depth 9998, the road at 9999.0 and the truck at 9999.1, so the three
            // are kept apart by depth value.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1000, 100), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // 0.8f / movefaster is 0.8 * 60 = 48, the last argument of both copies of the strip;
            // the second copy starts 1125 to the right of the first.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 0, 0, false, (0.8f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 1125, 0, false, (0.8f / movefaster)));
            // The road band spans y 150 to 250, below the truck box, which ends at 180.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 150, 1000, 100), new Rectangle(0, 0, 1, 1), Color.DimGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            //the truck's box, whose roof is the floor, and its cab
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 420, 100), new Rectangle(0, 0, 1, 1), Color.Yellow, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);
            // The cab spans x 425 to 495, 5 past the box's right edge at 420, and shares its
            // bottom: 80 + 100 = 180 for the box, 115 + 65 = 180 for the cab.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(425, 115, 70, 65), new Rectangle(0, 0, 1, 1), Color.Red, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);

            // Four one-unit-thick lines close the roof: two horizontal at 120 and 225, 560 long,
            // and two vertical at x 0 and 560. Each value is multiplied by Backgroundzoom and
            // truncated by the int cast. The spawn code below treats Boundaries[0] as the top
            // edge, which holds only if the list was empty on entry.
            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(225 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            // The vertical sides are 105 tall, exactly 225 - 120, so their ends meet both
            // horizontal lines.
            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(560 * fightscene.Backgroundzoom), (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));

            //the bikers hijacking the truck: one at first, then 2, 3, 4 and 5 jumping on at 1, 3, 6 and 10 kills
            int[] bikers = { 57, 97, 98, 57, 102, 97, 98, 57, 102, 97, 57, 98, 102, 97 };
            // Only bikers[0] starts on the roof, at x 300, 30 below the top line.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 30), bikers[0], 399, false));
            // Entries 1 to 13 wait in a block from x 1150; e.g. i = 1 gives x 1150 + 1 * 40 = 1190
            // and y top + 10 + 1 * 25 = top + 35, while i = 4 gives x 1150 and y top + 35. Their
            // place in the array is their place in the arrival order.
            for (int i = 1; i < bikers.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150 + (i % 4) * 40, fightscene.Boundaries[0].y + 10 + (i % 3) * 25), bikers[i], 9999, false, PersonState.waitforrange));
            // The boss is added after every biker, so it is the last person in the list; moved
            // 1000 to the left, its x of 1300 lands at 300.
            Person boss = new Person(level, fightscene, new Vector2(1300, fightscene.Boundaries[0].y + 40), 93, 9999, true);
            fightscene.Persons.Add(boss);
            // BossName takes the name the Person constructor gave the boss, so it must be set
            // after the boss is created.
            fightscene.BossName = boss.Name;

            // The corn lies at x 200, between the players (70 to 110) and the first biker at 300.
            fightscene.AddLoot(new Vector2(200, fightscene.Boundaries[0].y + 50), (int)LootNames.Corn, 0, 1, 9999);
            fightscene.ProgressList = new int[] { 9999 };
            // The players start near the left end of the roof: x 70 to 110, and 20 to 60 below the
            // top line.
            fightscene.Player1Start = new Vector2(110, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(90, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 45);
            fightscene.Player4Start = new Vector2(90, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Soda Truck
        /// <summary>
        /// Same build as PopcornTruck, with the north-side strip at y 20, a red box and white cab,
        /// an experience multiplier of 2, six enemies already on the roof and Hans as boss. The
        /// players start 30 further left because the nearest enemy now stands at x 220.
        /// </summary>
        public void SodaTruck()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 3.0f;
            fightscene.CameraPosition = 0;
            fightscene.CameraLocked = true;

            //the north side's streets rush past
            float movefaster = 1.0f / 60.0f;
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1000, 100), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // The building strip uses 0.96 and y 20 where the cliffs used 0.94 and 0; the 48
            // argument is the same.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.White, 0, 20, false, (0.8f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.White, 1125, 20, false, (0.8f / movefaster)));
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 150, 1000, 100), new Rectangle(0, 0, 1, 1), Color.DimGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            //the truck's box, whose roof is the floor, and its cab
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 420, 100), new Rectangle(0, 0, 1, 1), Color.Red, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(425, 115, 70, 65), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);

            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(225 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(560 * fightscene.Backgroundzoom), (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));

            //the racists from the birthday party: six on the truck, then three more at 3, 6 and 8 kills
            int[] racists = { 80, 78, 80, 172, 80, 78, 172, 80, 78, 80, 172, 78, 80, 172 };
            // The first six form a 3 by 2 grid: i % 3 picks x 220, 270 or 320, and i % 2 picks 10
            // or 50 below the top. i = 0 to 5 gives (220,10), (270,50), (320,10), (220,50),
            // (270,10), (320,50), six distinct cells.
            for (int i = 0; i < 6; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(220 + (i % 3) * 50, fightscene.Boundaries[0].y + 10 + (i % 2) * 40), racists[i], 399, false));
            // Indices 6 to 13, eight persons, wait off the truck; i = 6 gives x 1150 + 2 * 40 =
            // 1230, y top + 10.
            for (int i = 6; i < racists.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150 + (i % 4) * 40, fightscene.Boundaries[0].y + 10 + (i % 3) * 25), racists[i], 9999, false, PersonState.waitforrange));
            // The boss type comes from the PersonType enum, cast to int, where PopcornTruck passes
            // a plain number.
            Person boss = new Person(level, fightscene, new Vector2(1300, fightscene.Boundaries[0].y + 40), (int)PersonType.Hans, 9999, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            // The soda lies at x 180, between the players (x 40 to 80) and the nearest enemy at
            // 220.
            fightscene.AddLoot(new Vector2(180, fightscene.Boundaries[0].y + 50), (int)LootNames.Yellow_Soda, 0, 1, 9999);
            fightscene.ProgressList = new int[] { 9999 };
            fightscene.Player1Start = new Vector2(80, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(40, fightscene.Boundaries[0].y + 45);
            fightscene.Player4Start = new Vector2(60, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Dracogen Truck
        /// <summary>
        /// Same build as SodaTruck, with a light-gray sky, the second building strip lower at y 43,
        /// a lime-green box and BigRobot as boss.
        /// </summary>
        public void DracogenTruck()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 3.0f;
            fightscene.CameraPosition = 0;
            fightscene.CameraLocked = true;

            //the west side's streets rush past
            float movefaster = 1.0f / 60.0f;
            // The sky is tinted LightGray here, where the other levels with a sky use White.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1000, 100), new Rectangle(0, 0, 1, 1), Color.LightGray, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // The strip is placed at y 43 where buildings1 uses 20.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.2f, 0.96f, Color.White, 0, 43, false, (0.8f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.2f, 0.96f, Color.White, 1125, 43, false, (0.8f / movefaster)));
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 150, 1000, 100), new Rectangle(0, 0, 1, 1), Color.DimGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            //the truck's box, whose roof is the floor, and its cab
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 420, 100), new Rectangle(0, 0, 1, 1), Color.LimeGreen, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(425, 115, 70, 65), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);

            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(225 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(560 * fightscene.Backgroundzoom), (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));

            //Dracogen's lab technicians and robots: six on the truck, then three more at 3, 6 and 8 kills
            int[] dracogen = { 79, 127, 79, 128, 127, 79, 128, 127, 129, 79, 128, 127, 129, 128 };
            // The same 3 by 2 grid as in SodaTruck, filled from dracogen[0] to dracogen[5].
            for (int i = 0; i < 6; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(220 + (i % 3) * 50, fightscene.Boundaries[0].y + 10 + (i % 2) * 40), dracogen[i], 399, false));
            // Eight wait off the truck, indices 6 to 13, in the same block as the other levels.
            for (int i = 6; i < dracogen.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150 + (i % 4) * 40, fightscene.Boundaries[0].y + 10 + (i % 3) * 25), dracogen[i], 9999, false, PersonState.waitforrange));
            // BigRobot comes in last, after every technician and robot.
            Person boss = new Person(level, fightscene, new Vector2(1300, fightscene.Boundaries[0].y + 40), (int)PersonType.BigRobot, 9999, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            // The hotdog sits at x 180 like the soda, within reach of the players before the first
            // enemy at 220.
            fightscene.AddLoot(new Vector2(180, fightscene.Boundaries[0].y + 50), (int)LootNames.Hotdog, 0, 1, 9999);
            fightscene.ProgressList = new int[] { 9999 };
            fightscene.Player1Start = new Vector2(80, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(40, fightscene.Boundaries[0].y + 45);
            fightscene.Player4Start = new Vector2(60, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Burger Truck
        /// <summary>
        /// Same build as SodaTruck, but with an orange sunset instead of the sky image, the
        /// building strip tinted red, an orange box, seventeen gang members and Hammer as boss, at
        /// the highest multiplier, 2.5.
        /// </summary>
        public void BurgerTruck()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 3.0f;
            fightscene.CameraPosition = 0;
            fightscene.CameraLocked = true;

            //the road out to the prison rushes past
            float movefaster = 1.0f / 60.0f;
            // The sunset layer is built without the speed argument and with true in place of
            // false. Since there is no sky image, backimage is first declared at the road.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.White, 0, 230, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.Red, 0, 20, false, (0.8f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.Red, 1125, 20, false, (0.8f / movefaster)));
            // The road is the first BackgroundImage here, still at depth 9999.0, under the truck's
            // 9999.1.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 150, 1000, 100), new Rectangle(0, 0, 1, 1), Color.DimGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            //the truck's box, whose roof is the floor, and its cab
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 420, 100), new Rectangle(0, 0, 1, 1), Color.Orange, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(425, 115, 70, 65), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);

            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(225 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(560 * fightscene.Backgroundzoom), (int)(120 * fightscene.Backgroundzoom), 1, (int)(105 * fightscene.Backgroundzoom)));

            //construction workers and escaped prisoners: six on the truck, then three more at 3, 6, 8 and 9 kills
            int[] gang = { 193, 9, 193, 9, 193, 28, 9, 193, 9, 193, 28, 9, 193, 9, 28, 193, 9 };
            // The first six stand on the roof in the same 3 by 2 grid, taken from gang[0] to
            // gang[5].
            for (int i = 0; i < 6; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(220 + (i % 3) * 50, fightscene.Boundaries[0].y + 10 + (i % 2) * 40), gang[i], 399, false));
            // Indices 6 to 16, eleven persons, wait off the truck. The block still has only four
            // columns and three rows, so i = 6 and i = 18 would share a spot; with 17 entries, i =
            // 8 and i = 16 both land at x 1150, y top + 35.
            for (int i = 6; i < gang.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150 + (i % 4) * 40, fightscene.Boundaries[0].y + 10 + (i % 3) * 25), gang[i], 9999, false, PersonState.waitforrange));
            // Hammer is added after all seventeen, so it arrives last.
            Person boss = new Person(level, fightscene, new Vector2(1300, fightscene.Boundaries[0].y + 40), (int)PersonType.Hammer, 9999, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            // The hamburger lies at x 180, between the players and the first enemy at 220.
            fightscene.AddLoot(new Vector2(180, fightscene.Boundaries[0].y + 50), (int)LootNames.Hamburger, 0, 1, 9999);
            // Every truck level sets the same single-entry ProgressList.
            fightscene.ProgressList = new int[] { 9999 };
            fightscene.Player1Start = new Vector2(80, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(40, fightscene.Boundaries[0].y + 45);
            // The player starts are the same as in the Soda and Dracogen trucks: x 40 to 80.
            fightscene.Player4Start = new Vector2(60, fightscene.Boundaries[0].y + 60);
        }
        #endregion
    }
}
