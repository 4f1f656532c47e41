/*
 * Builds the fight scenes of eight long side-scrolling map levels on the shared fightscene and
 * level, and each method keeps the same order: scene settings, tiled background images or layers,
 * four boundaries with the back wall first, then the enemy groups and the boss. Every person and
 * player start is placed at an offset below Boundaries[0].y, so the boundaries must exist before
 * anyone is placed. Most enemy groups carry a number one below a ProgressList stop (399 with 400,
 * 1299 with 1300), and the continue branch drops both the early stops and the groups tied to them.
 * Each SaveLine equals the x where the continue branch puts player 1.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The city's streets, overpasses and rooftops, laid out like PacificAvenue, AnarchyWay and the
        // rooftops of the hospital and the burning building. Each is a map level: entry point 0 starts at the
        // left end, any other (a continue once the save line is crossed) starts before the last gang;
        // killing its boss completes the level.

        #region Theater Rooftop
        public void Rooftop()
        {
            // No named background is used; the scene's look comes from the window strip, the
            // rooftop panels and the three layers added below.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage;
            // Window tiles every 27 units: the 37 wide source at the 0.75 scale passed in is 27.75
            // wide, so neighbours overlap by 0.75 and leave no seam. x runs 0 to 1998, which gives
            // 75 tiles, reaching past the right wall at 1900 with a Backgroundzoom of 1.
            for (float x = 0; x < 2000; x += 27)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/Window", new Vector2(x, 130), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 37, 100), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Rooftop panels: the 300 wide source at 0.75 is 225 wide, laid every 213, so each
            // overlaps the next by 12. x = 0, 213, … 1917 gives 10 panels.
            for (float x = 0; x < 2000; x += 213)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Burning Building/Rooftop2", new Vector2(x, 23), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 300, 142), Color.Wheat, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.White, 0, 20, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.97f, Color.White, 0, 43, false));

            // Back wall at y 65 and front wall at 159, each 1900 wide and 1 high, then side walls
            // 1 wide at x 0 and 1900, 95 high from y 65, so they reach 160 and close both corners.
            // All values scale by Backgroundzoom, which this method leaves as the scene holds it.
            // The back wall must stay first, because every Boundaries[0].y below reads it.
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(1900 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(159 * fightscene.Backgroundzoom), (int)(1900 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), 1, (int)(95 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1900 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), 1, (int)(95 * fightscene.Backgroundzoom)));

            //anarchists on the roof of the theater
            if (fightscene.EntryPoint == 0)
            {
                // The first gang is built without a PersonState, unlike the later groups that wait
                // for range; its 399 sits one below the first stop, 400. With the back wall at 65,
                // these three stand at y 80, 105 and 125.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(210, fightscene.Boundaries[0].y + 15), 41, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 40), 41, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(230, fightscene.Boundaries[0].y + 60), 42, 399, false));
                // The second group, at x 560-620, is tied to 649, one below the 650 stop.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(560, fightscene.Boundaries[0].y + 20), 43, 649, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(590, fightscene.Boundaries[0].y + 45), 42, 649, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(620, fightscene.Boundaries[0].y + 30), 41, 649, false, PersonState.waitforrange));
                // Entry point 0 keeps all four stops; 1100 is the stop whose 1099 the boss group
                // shares.
                fightscene.ProgressList = new int[] { 400, 650, 1100, 3000 };
            }
            else
            {
                // A continue keeps only the stops from 1100 on and never creates the two early
                // gangs, so the players meet only the boss group.
                fightscene.ProgressList = new int[] { 1100, 3000 };
                // Players start in a 2 by 2 block at the save line: players 1 and 2 at x 900,
                // players 3 and 4 at 880, in rows at the back wall plus 25 and plus 45. Entry
                // point 0 sets no starts here, so the scene keeps the ones it already holds.
                fightscene.Player1Start = new Vector2(900, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // Added for both entry points: the last two guards and the boss, at x 1030-1080, all
            // tied to 1099 so they share the 1100 stop.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1030, fightscene.Boundaries[0].y + 20), 42, 1099, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 50), 41, 1099, false, PersonState.waitforrange));
            // In every method, only the boss passes true here. BossName is read from boss.Name
            // after construction, so the Person constructor must already have filled Name.
            Person boss = new Person(level, fightscene, new Vector2(1080, fightscene.Boundaries[0].y + 35), 189, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Equals the continue start x above; move both together, or a continue would start the
            // players away from the save line.
            fightscene.SaveLine = 900;
        }
        #endregion

        #region King Street
        public void KingStreet()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.25f;
            level.FreeZoom = 5.0f;

            // A DarkGray ground fill: the 1 by 1 source is given with the rectangle from y 86,
            // 2000 wide and 150 high. Its depth is 9999.0, the brick fronts use 9999.01 and the
            // sidewalks 9999.1, so the three backdrop layers never tie.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DarkGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // Brick fronts: the 237 wide source at 0.75 is 177.75 wide, stepped by 177. x runs 0
            // to 1947, which gives 12 fronts, the last ending near 2125.
            for (float x = 0; x < 2000; x += 177)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.01f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Sidewalk strips at y 86: the 293 wide source at 0.75 is 219.75 wide, stepped by 219.
            // x runs 0 to 1971, which gives 10 strips.
            for (float x = 0; x < 2000; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Two objects of kind 2, at x 580 and 1040, are added for either entry point; the one
            // at 1040 lies just before the continue start at 1050.
            fightscene.AddObject(new Vector2(580f, 160f), 2);
            fightscene.AddObject(new Vector2(1040f, 160f), 2);

            // The street's back wall is at y 110 and its front wall at 222, both 2048 wide. The
            // side walls start at 110 and are 145 high, so they reach 255, past the front wall.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //the motorcycle gang that took over the street: three bikers in front of the players, then the
            //riders (persons 3-26, FightScene.TestProgress) ride in from beyond the end of the street as the
            //kills add up (2, 3, 3, 5, 5 and 6 of them after 2, 4, 6, 8, 12 and 17 kills)
            float startx = 320;
            // Entry point 0 keeps five stops; a continue keeps only 1300, 2400 and 3000.
            if (fightscene.EntryPoint == 0)
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            else
            {
                // A continue moves the three lead bikers up to x 1080, 30 units ahead of the
                // players' start at 1050.
                startx = 1080;
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The three lead bikers take Persons indices 0-2 on either entry. Their number, startx
            // + 79, is 399 at entry 0, one below the 400 stop, and 1159 when startx is 1080.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(startx, fightscene.Boundaries[0].y + 25), 57, startx + 79, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(startx + 50, fightscene.Boundaries[0].y + 30), 97, startx + 79, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(startx + 30, fightscene.Boundaries[0].y + 45), 98, startx + 79, false));
            // The 24 riders hold indices 3-26 only because they come right after the three lead
            // bikers, so adding any person before this loop would shift them. They start at x
            // 2100-2220, beyond the 2048 right wall, with 9999, which is above every stop. x =
            // 2100 + 40 * (i % 4) and y = back wall + 15 + 15 * (i % 5), so i = 7 gives x 2220 and
            // offset 45. Because 4 and 5 share no factor, i 0-19 take 20 distinct spots, and i
            // 20-23 repeat the spots of i 0-3.
            for (int i = 0; i < 24; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(2100 + 40 * (i % 4), fightscene.Boundaries[0].y + 15 + 15 * (i % 5)), (int)PersonType.BikerOnMotorcycle, 9999, false, PersonState.ridingmotorcycle));
            if (fightscene.EntryPoint == 0)
            {
                // The middle group, tied to 749 for the 750 stop, is created only on entry 0 and
                // after the riders, so the rider indices stay the same on both entries.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 57, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 102, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 97, 749, false, PersonState.waitforrange));
            }
            // The last two guards and the boss are tied to 1299, sharing the 1300 stop that both
            // entry points keep.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 98, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 102, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 56, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Matches player 1's continue start at x 1050.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Stripper District
        public void StripperDistrict()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;

            string[] shops = { "Graphics/Backgrounds/Shop Blocks/spokeeasy", "Graphics/Backgrounds/Shop Blocks/lemon store 2", "Graphics/Backgrounds/Shop Blocks/brick" };
            // The same ground fill as King Street, tinted DimGray instead of DarkGray.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DimGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // The loop counts fronts instead of stepping x: i * 177 < 2000 runs i from 0 to 11, so
            // there are 12 fronts. shops[i % 3] cycles them, so i = 0 is spokeeasy, 1 lemon store
            // 2, 2 brick and 3 spokeeasy again, and each texture appears four times; all are
            // tinted HotPink.
            for (int i = 0; i * 177 < 2000; i++)
            {
                backimage = new BackgroundImage(fightscene, shops[i % shops.Length], new Vector2(i * 177, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.HotPink, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.01f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Ten sidewalk strips, 219.75 wide on a 219 step, laid the same way as King Street's.
            for (float x = 0; x < 2000; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The same two kind 2 objects as King Street, at 580 and 1040, for both entry points.
            fightscene.AddObject(new Vector2(580f, 160f), 2);
            fightscene.AddObject(new Vector2(1040f, 160f), 2);

            // The same street geometry as King Street: back wall at 110, front at 222, 2048 wide,
            // side walls 145 high.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //the strippers of Stripper Town
            if (fightscene.EntryPoint == 0)
            {
                // The first three are built without a state and are tied to 399; like all of this
                // branch, they exist only when the run starts at the left end.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 187, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 196, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 176, 399, false));
                // The second trio, at x 700-740, waits for range and is tied to 749, one below the
                // 750 stop.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 187, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 176, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 196, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // A continue skips the 400 and 750 stops and starts the 2 by 2 player block at x
                // 1050 and 1030.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The guards and the boss are added on every entry, tied to 1299.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 187, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 196, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 188, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Equal to the continue start at 1050.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Sixth Street Overpass
        public void SixthStreetOverpass()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            level.FreeZoom = 5.0f;

            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.4f, 0.96f, Color.White, 0, 0, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.8f, 0.97f, Color.White, 0, 3, false));
            // Road fill from y 86, 150 high, under lane stripes at depth 9999.1.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DarkGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // Lane stripes at y 146: the 234 wide source at 0.75 is 175.5 wide, laid every 175. x
            // runs 0 to 1925, which gives 12 stripes.
            for (float x = 0; x < 2000; x += 175)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/stripe1", new Vector2(x, 146), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 234, 6), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The overpass is 2200 wide, with its back wall at 115 and its front wall at 222. Its
            // side walls start at y 105, above the back wall: the left one is 135 high and reaches
            // 240, the right one is 155 high and reaches 260, so both pass the front wall.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //the riot police blockade on the overpass
            if (fightscene.EntryPoint == 0)
            {
                // The blockade mixes person types 10 and 139; this first trio has no state and is
                // tied to 399.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 10, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 139, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 10, 399, false));
                // The second trio waits for range and is tied to 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 139, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 10, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 139, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // A continue keeps the stops from 1300 on and places the players at 1050 and 1030,
                // as on the streets.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The final pair and the boss (type 51) are tied to 1299 for both entry points.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 10, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 139, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 51, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Matches player 1's continue x.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Dry Viaduct
        public void DryViaduct()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;

            // Only two layers here, the second one tinted Tan, compared with the overpass's three.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.96f, Color.Tan, 0, 0, false));
            //the dry concrete bed of the viaduct
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 2000, 160), new Rectangle(0, 0, 1, 1), Color.Tan, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            // The Tan fill starts at y 80 and is 160 high, taller than the street fills that start
            // at 86.
            fightscene.BackgroundImages.Add(backimage);
            // Edge strips at y 81 take rows 1-21 of the sidewalk2gray source; at 0.75 each is
            // 219.75 wide on a 219 step, which gives 10 strips.
            for (float x = 0; x < 2000; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalk2gray", new Vector2(x, 81), new Rectangle(0, 0, 0, 0), new Rectangle(0, 1, 293, 21), Color.Wheat, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The same 2200 wide geometry as the overpass, with a back wall at 115 and side walls
            // from 105.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //thugs and cocktail throwers hiding in the viaduct
            if (fightscene.EntryPoint == 0)
            {
                // Opening trio of types 1, 4 and 5, without a state, tied to 399.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 1, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 4, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 5, 399, false));
                // The second trio of types 17, 3 and 17 waits for range and is tied to 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 17, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 3, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 17, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // On a continue, neither trio above exists, and only the stops from 1300 on
                // remain.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The guards and the boss (type 87) are tied to 1299 on every entry.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 17, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 4, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 87, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Matches player 1's continue x.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Streets of Outrage
        public void StreetsofOutrage()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            level.FreeZoom = 5.0f;

            // Ground fill from y 86, as on the other streets.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DarkGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // Twelve office fronts at x 0 to 1947, tinted LightSlateGray, each 177.75 wide on a
            // 177 step.
            for (float x = 0; x < 2000; x += 177)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.LightSlateGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.01f);
                fightscene.BackgroundImages.Add(backimage);
            }
            for (float x = 0; x < 2000; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The two kind 2 objects at 580 and 1040, as on the other streets.
            fightscene.AddObject(new Vector2(580f, 160f), 2);
            fightscene.AddObject(new Vector2(1040f, 160f), 2);

            // The 2048 wide street geometry with its back wall at 110.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //street thugs of every kind
            if (fightscene.EntryPoint == 0)
            {
                // Opening trio of types 1, 2 and 43, without a state, tied to 399.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 1, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 2, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 43, 399, false));
                // The second trio of types 3, 4 and 5 waits for range and is tied to 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 3, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 4, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 5, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // A continue skips both trios and starts the players at 1050 and 1030.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The guards and the boss (type 46) share 1299 for both entry points.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 43, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 5, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 46, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Matches player 1's continue x.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Eyewear District
        public void EyewearDistrict()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // Five front textures cycled by i % 5.
            string[] shops = { "Graphics/Backgrounds/Shop Blocks/shop3", "Graphics/Backgrounds/Shop Blocks/shop4", "Graphics/Backgrounds/Shop Blocks/shop5", "Graphics/Backgrounds/Shop Blocks/shop6", "Graphics/Backgrounds/Shop Blocks/shop8" };
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DarkGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // i runs 0 to 11, so shop3 and shop4 appear three times each (i 0, 5, 10 and 1, 6,
            // 11), while shop5, shop6 and shop8 appear twice each; i = 7 gives shop5.
            for (int i = 0; i * 177 < 2000; i++)
            {
                backimage = new BackgroundImage(fightscene, shops[i % shops.Length], new Vector2(i * 177, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.01f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Ten sidewalk strips at y 86, the same as on the other streets.
            for (float x = 0; x < 2000; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The kind 2 objects at 580 and 1040 again.
            fightscene.AddObject(new Vector2(580f, 160f), 2);
            fightscene.AddObject(new Vector2(1040f, 160f), 2);

            // The 2048 wide street geometry with its back wall at 110.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //the goggles gang
            if (fightscene.EntryPoint == 0)
            {
                // The gang alternates types 71 and 72; this trio has no state and is tied to 399.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 71, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 72, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 71, 399, false));
                // The second trio waits for range and is tied to 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 72, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 71, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 72, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // A continue keeps 1300, 2400 and 3000 and starts the players at 1050 and 1030.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The guards and the boss (type 73) are tied to 1299 on every entry.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 71, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 72, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 73, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Matches player 1's continue x.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Desert Gas Station
        public void DesertGasStation()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;
            level.FreeZoom = 5.0f;

            // Two layers, a sunset and a sun, replace the city layers used by the overpass and
            // viaduct.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.White, 0, 230, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/sunlayer", 0.5f, 0.971f, Color.White, 0, 63, false));
            //desert sand, the road and Ray's station
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 2000, 160), new Rectangle(0, 0, 1, 1), Color.SandyBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            // The sand fill, at y 80 and 160 high, sits at depth 9999.0.
            fightscene.BackgroundImages.Add(backimage);
            // The road strip from y 150 to 190 uses depth 9999.05, between the sand at 9999.0 and
            // the building at 9999.1, so the three never tie.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 150, 2000, 40), new Rectangle(0, 0, 1, 1), Color.DimGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
            fightscene.BackgroundImages.Add(backimage);
            // The building's 125 by 174 source is about 94 by 131 at 0.75; it sits at x 1150,
            // between the continue start at 1050 and the boss at 1280.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/beige building", new Vector2(1150, -10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 174), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);

            // The same 2200 wide geometry as the overpass and the viaduct.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //luchadors stopping for gas
            if (fightscene.EntryPoint == 0)
            {
                // The opening trio alternates types 22 and 61, without a state, tied to 399.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 22, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 61, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 22, 399, false));
                // The second trio waits for range and is tied to 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 61, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 22, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 61, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // A continue keeps only the 1300, 2400 and 3000 stops and starts the players in
                // front of the building at 1050.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The final pair and the boss (type 54) are added for both entry points, tied to 1299.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 22, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 61, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 54, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Equal to player 1's continue start at 1050.
            fightscene.SaveLine = 1050;
        }
        #endregion
    }
}
