/*
 * Builds each of the six Hizbollia fight scenes by filling the shared fightscene and level objects
 * with scene settings, scenery, walls, enemies, a boss and player start points. Every chapter
 * method follows the same order: settings, then background layers and tiled images, then four
 * Boundaries, then Persons, then ProgressList and the four player starts. Person and start
 * positions read Boundaries[0].y, so the walls must be added before anyone is placed. Nothing here
 * clears the collections first; if Boundaries already held entries, Boundaries[0] would be an
 * earlier wall rather than the one added here. Chapters are linked only through NextLevel, which
 * runs 164, 166, 165, 167, 168 in the order the methods appear.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // Escape From Hizbollia: the six chapters the Hizbollia load screen (Level.DrawLoadScreenHizbollia) tells of:
        // 163 WATER (the desert), 164 STORM (the sand storm,
        // up to the abandoned ship), 166 CAVES (the smuggling caves under it), 165 GHOSTS (the moonlit graveyard
        // where Hassan would raise Mullah Doom), 167 RUINS and 168 CONFRONTATION (the city, Mullah Doom).
        // Killing a chapter's boss completes it; in Hizbollia mode the fade NextArcadeLevel shows the
        // LevelCompleteScreen, then loads NextLevel; after 168 that screen leads to LevelCompleteGameOverScreen.

        #region Chapter 1: Water
        public void HizbolliaDesert()
        {
            // NextLevel is the only link to the following chapter, so changing this number
            // reroutes the campaign. ExperienceMultiplier rises by 0.25 per chapter, from 1.5 here
            // to 2.5 in the ruins, then jumps to 3 in the final chapter.
            fightscene.NextLevel = 164; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            // FreeZoom is set on the level, not the fightscene, and every chapter sets it to the
            // same 5.0.
            level.FreeZoom = 5.0f;

            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.LightGoldenrodYellow, 0, 230, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/sunlayer", 0.5f, 0.971f, Color.White, 0, 63, false));
            BackgroundImage backimage;
            // Tiles the ground with a grid of sand images. The steps of 112 and 37 are the 150×50
            // rectangle times the 0.75 argument, rounded down (112.5 and 37.5). x runs -150, -38,
            // …, 1754, giving 18 columns. y runs 75, 112, 149, 186, giving 4 rows. That makes 72
            // tiles, starting left of zero and reaching past the 1800 wall.
            for (float x = -150; x < 1800; x += 112)
            {
                for (float y = 75; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.SandyBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            // Four walls, given in unscaled units and each multiplied by Backgroundzoom and
            // truncated to int. The first two are long, thin strips at y 115 and 222. The last two
            // are thin strips at x 0 and 1800, starting at y 105. With a Backgroundzoom of 2, for
            // example, 115 would become 230 and 1800 would become 3600. Boundaries[0] must stay
            // first, because every spawn below adds its offset to its y.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //raiders and wanderers of the desert
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 205, 399, false));
            // Enemies come in three groups, with x near 320–360, 700–750 and 1230–1280, and y
            // offsets of 15 to 60 below the top wall. Each group's fifth argument (399, 749, 1249)
            // is one less than the matching ProgressList entry set below. The first group is built
            // without a PersonState; the later two start in waitforrange.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 207, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 60), 209, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 208, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 205, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 209, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 207, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 205, 1249, false, PersonState.waitforrange));
            // The boss is kept in a local so its Name can be copied into BossName after it is
            // added. It is the only Person built with true and shares the third group's 1249
            // value.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 200, 1249, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Four progress thresholds. The first three sit one above the enemy groups' values
            // (399, 749, 1249). The last, 3000, is larger than the 1800 width used for the walls
            // and tiles.
            fightscene.ProgressList = new int[] { 400, 750, 1250, 3000 };

            //the water they came for
            fightscene.AddLoot(new Vector2(1000, fightscene.Boundaries[0].y + 30), 4, 0, 1, 9999);
            // Two loot drops at x 1000 and 1020, between the second and third enemy groups. They
            // are placed relative to Boundaries[0].y like the Persons.
            fightscene.AddLoot(new Vector2(1020, fightscene.Boundaries[0].y + 50), 17, 0, 1, 9999);

            // All four player slots are set, at x 70 to 105 and well left of the first enemy group
            // at 320. Their y offsets are 25 to 55 below the top wall.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Chapter 2: Storm
        /// <summary>
        /// Same skeleton as the desert: identical walls, enemy positions, progress values and
        /// starts. It differs in the sky layer, the Tan tint, the stranded-ship block, the enemy
        /// type numbers and the boss type 201.
        /// </summary>
        public void HizbolliaSandStorm()
        {
            // 166 is the caves chapter, so level numbers are not in play order. The chain goes 164
            // → 166 → 165 → 167 → 168.
            fightscene.NextLevel = 166; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            // One step up from the desert's 1.5.
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 5.0f;

            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.Tan, 0, 40, true));
            BackgroundImage backimage;
            // Same 18×4 sand grid as the desert, with a Tan tint in place of SandyBrown.
            for (float x = -150; x < 1800; x += 112)
            {
                for (float y = 75; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.Tan, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            //the abandoned ship stranded in the sand
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(1250, 10, 500, 75), new Rectangle(0, 0, 1, 1), Color.SaddleBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            // The ship is one tinted block whose extent comes from the rectangle argument, x 1250
            // to 1750 and y 10 to 85, paired with a 1×1 rectangle. The position is left at (0,0).
            // Its depth value of 9999.1 differs from the ground tiles' 9999, and it spans the x
            // range of the third enemy group and the boss.
            fightscene.BackgroundImages.Add(backimage);

            // These walls match the desert chapter value for value.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //gunmen and bombers in the storm
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 218, 399, false));
            // Positions, x values and waitforrange states repeat the desert layout exactly; only
            // the type numbers change (218, 205, 212, 206).
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 205, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 60), 212, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 206, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 218, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 212, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 206, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 218, 1249, false, PersonState.waitforrange));
            // Boss type 201, one above the desert boss's 200.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 201, 1249, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1250, 3000 };

            // Player starts are identical to the desert chapter.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Chapter 3: Caves
        /// <summary>
        /// The caves drop the Layers list and build the scene from corridor images instead. They
        /// add two obstacles and use a shallower walkable band than the open-air chapters. The
        /// enemy group x positions and the progress values still match the rest.
        /// </summary>
        public void HizbolliaCave()
        {
            fightscene.NextLevel = 165; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            // Sound index 5. The desert, storm and ruins use 11, and the graveyard uses 4.
            fightscene.backgroundsoundindex1 = 5;
            level.FreeZoom = 5.0f;

            //the smugglers' caves
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stone Corridor/corridor", new Vector2(0, 0), new Rectangle(0, 80, 1800, 150), new Rectangle(0, 107, 450, 3), Color.SaddleBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);
            // Wall tiles step by 337, which is the 450 width times 0.75 rounded down (337.5). x
            // runs 0, 337, 674, 1011, 1348, 1685, giving 6 tiles. The last one reaches past 1800.
            for (float x = 0; x < 1800; x += 337)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stone Corridor/corridor", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 450, 110), Color.SaddleBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Two obstacles at x 600 and 1050, one ahead of the second enemy group and one ahead
            // of the third. Their y values are fixed numbers, not offsets from Boundaries[0].
            fightscene.AddObject(new Vector2(600, 100), (int)ObjectType.crate1);
            fightscene.AddObject(new Vector2(1050, 140), (int)ObjectType.box1);

            // The floor line is at 200 rather than 222, and the side walls are 115 rather than 135
            // in the last argument. At a Backgroundzoom of 1, the band between the top and floor
            // lines is 85 units, against 107 in the desert.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));

            //wraiths and skeletons in the dark, and the smugglers' sheiks
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 210, 399, false));
            // The first group's y offsets are 10 less than in the other chapters (15, 35, 50
            // rather than 25, 45, 60), keeping them inside the shallower band.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 35), 215, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 50), 211, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 216, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 210, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 215, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 214, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 211, 1249, false, PersonState.waitforrange));
            // Boss type 213 comes from the same 210–216 range as this chapter's other enemies. The
            // other chapters' bosses use 200 to 203 or the MULLAHDOOM enum.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 213, 1249, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1250, 3000 };

            // Each start's y offset is 10 less than in the other chapters (25, 15, 45, 40),
            // matching the shallower cave band.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 25);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 15);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 45);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 40);
        }
        #endregion

        #region Chapter 4: Ghosts
        /// <summary>
        /// The graveyard uses a single night-sky image instead of Layers, a sand grid shifted down,
        /// and a row of graves each paired with an object. Its enemies are drawn from type numbers
        /// 217 to 226.
        /// </summary>
        public void HizbolliaGraveyard()
        {
            fightscene.NextLevel = 167; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            // Sound index 4 is used only by this chapter.
            fightscene.backgroundsoundindex1 = 4;
            level.FreeZoom = 5.0f;

            // The sky image is the only one here with scale 1.0 and depth 9998. Every ground and
            // prop image uses 0.75 and depth 9999 or 9999.1.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/night sky", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 50), Color.White, 0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 9998.0f);
            fightscene.BackgroundImages.Add(backimage);
            // y starts at 110 and is drawn at 37 + y, so rows land at 147, 184 and 221, giving 3
            // rows rather than 4. The same 18 columns as the desert give 54 tiles, leaving the top
            // of the scene to the sky.
            for (float x = -150; x < 1800; x += 112)
            {
                for (float y = 110; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, 37 + y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.DarkKhaki, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            //the graves in the moonlight
            for (float x = 60; x < 1800; x += 150)
            {
                // Graves step by 150 from x 60, giving 12 of them (60, 210, …, 1710). Each is
                // paired with an object of type 35 placed 40 to the right at y 90. The number is
                // passed raw here, while the caves cast from ObjectType.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/cemetery props", new Vector2(x, 20), new Rectangle(0, 0, 0, 0), new Rectangle(0, 5, 48, 98), Color.LightSteelBlue, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
                fightscene.AddObject(new Vector2(x + 40, 90), 35);
            }

            // The top and bottom lines and the left wall match the desert. The right wall's last
            // argument is 155 rather than 135.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //the risen dead of Hizbollia
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 220, 399, false));
            // Same positions, x values and states as the desert layout, with type numbers between
            // 217 and 226.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 217, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 60), 222, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 221, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 223, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 224, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 226, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 220, 1249, false, PersonState.waitforrange));
            // Boss type 202 continues the 200, 201 sequence of the first two open-air chapters.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 202, 1249, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1250, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Chapter 5: Ruins
        /// <summary>
        /// The ruins reuse the desert's sunset layer and 18×4 sand grid. They add a row of building
        /// images and a fresh mix of enemy types, and NextLevel 168 leads to the final chapter.
        /// </summary>
        public void HizbolliaRuins()
        {
            fightscene.NextLevel = 168; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 5.0f;

            // The same sunset texture and arguments as the desert, but tinted White rather than
            // LightGoldenrodYellow, and with no sun layer after it.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.White, 0, 230, true));
            BackgroundImage backimage;
            for (float x = -150; x < 1800; x += 112)
            {
                for (float y = 75; y < 200; y += 37)
                {
                    // The sand grid is tinted BurlyWood; the grid spacing and count match the
                    // desert's 72 tiles.
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.BurlyWood, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            //cities built upon cities, all fallen
            for (float x = 100; x < 1800; x += 260)
            {
                // Buildings step by 260 from x 100, giving 7 of them (100, 360, …, 1660). Each is
                // drawn at y -30 so it rises above the top of the ground grid, and uses depth
                // 9999.1 like the other props.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/beige building", new Vector2(x, -30), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 174), Color.Wheat, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // These walls match the desert chapter value for value.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //berets and raiders holding the ruins
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 211, 399, false));
            // Same layout as the desert, with types 211, 205, 218, 219, 212 and 206.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 205, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 60), 218, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 219, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 211, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 212, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 219, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 206, 1249, false, PersonState.waitforrange));
            // Boss type 203 completes the 200–203 run used by the open-air bosses.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 203, 1249, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1250, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Chapter 6: Confrontation
        /// <summary>
        /// The final chapter assigns neither NextLevel nor backgroundsoundindex1, unlike the other
        /// five. It stacks three sky and building layers and lays a ground slab with a sidewalk
        /// row. Its walls are raised to 110.
        /// </summary>
        public void HizbolliaCity()
        {
            fightscene.Background_Name = "none";
            // The multiplier jumps by 0.5 here, compared with 0.25 between earlier chapters.
            fightscene.ExperienceMultiplier = 3f;
            level.FreeZoom = 5.0f;

            //the great city left in rubble
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true));
            // Two building layers follow the sky gradient. Their second and third arguments rise
            // (0.2 and 0.96, then 0.4 and 0.97), and they are tinted SandyBrown and Tan.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.SandyBrown, 0, 20, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.97f, Color.Tan, 0, 43, false));
            // A single tinted block spans the full 1800 width from y 86 to 236, paired with a 1×1
            // rectangle like the storm's ship.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 1800, 150), new Rectangle(0, 0, 1, 1), Color.Tan, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // Sidewalk tiles step by 219, which is the 293 width times 0.75 rounded down (219.75).
            // x runs 0, 219, …, 1752, giving 9 tiles, all at y 81 just above the slab.
            for (float x = 0; x < 1800; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 81), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.Wheat, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The top line and side walls start at 110 rather than 115, and the side walls are 145
            // long. Because every spawn reads Boundaries[0].y, the whole cast and the player
            // starts move up with this line without any change to their offsets.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //Mullah Doom's guard: his sheiks and his faithful
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 205, 399, false));
            // Same positions and states as the other chapters, with types 205, 211, 209, 213, 218,
            // 206, 214 and 226.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 211, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 60), 209, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 213, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 218, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 206, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 214, 1249, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 226, 1249, false, PersonState.waitforrange));
            // This is the only boss given through the PersonType enum, cast to int, rather than as
            // a raw number. It still shares the third group's 1249 value.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), (int)PersonType.MULLAHDOOM, 1249, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1250, 3000 };

            // Player starts use the same offsets as the desert, but they sit 5 units higher in
            // unscaled terms because the top wall is at 110.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion
    }
}
