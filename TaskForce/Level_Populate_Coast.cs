/*
 * Fills the shared fightscene for each coastal level in one pattern: scene values, background
 * images (plus two Layers in Cliffs), four boundaries with the top edge first, persons placed at
 * offsets from Boundaries[0].y, a boss whose Name becomes BossName, and a SaveLine. Five of the
 * six methods test for entry point 0: only then are the first two gangs of three created, and
 * otherwise ProgressList keeps just its last three entries and the four players are placed by hand
 * in a 2×2 block at x 1030–1050, the same 1050 used as SaveLine. Yacht tests for −1 instead,
 * starts at 900, and builds its deck crew in a loop of three-person groups after nine persons
 * placed beyond the right wall.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The coast: the wharf, the piers, the beaches, the cliffs and the yacht, laid out with the sky, sea and
        // beach of SurvivalNudeBeach and the cliffs of BikeChase1. Each is a map level: entry point 0 starts at the
        // left end (the Wharf is also where MeditationIntro's door and a new campaign lead, with entry point 0),
        // any other (a continue once the save line is crossed) starts before the last gang; killing its boss
        // completes the level (the Yacht's opens the door to Miss Russia's cell, which completes it).

        #region Wharf
        public void Wharf()
        {
            // An experience multiplier of 1.0 is the lowest on the coast; the others rise through
            // 1.25, 1.5 and 2 to 2.25 on the Yacht.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.0f;
            level.FreeZoom = 5.0f;

            // The sky is a 2000×80 rectangle from the top with a 1×1 source and depth 9998,
            // against 9999 for the horizon tiles and 9999.05 for the boardwalk.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // 400 × 0.75 = 300, so stepping by 300 makes the horizon tiles meet exactly; x runs 0
            // to 1800, seven tiles that reach 2100.
            for (float x = 0; x < 2000; x += 300)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 30), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }
            //the boardwalk
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 2000, 160), new Rectangle(0, 0, 1, 1), Color.SaddleBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
            // The crates below fall at x 150, 410, 670, 930 and 1190 with y 150, five in all,
            // every one left of the boss at 1280.
            fightscene.BackgroundImages.Add(backimage);
            //contraband crates
            for (float x = 150; x < 1300; x += 260)
                fightscene.AddObject(new Vector2(x, 150), (int)ObjectType.crate1);

            // These are Downtown's boundaries: the top edge at y 110, the bottom edge at y 222,
            // and walls at x 0 and 2048. Boundaries[0] must stay the top edge, because every
            // person's y is an offset from it.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //smugglers on the wharf
            if (fightscene.EntryPoint == 0)
            {
                // The first three use the short constructor with no trigger value and no state,
                // unlike the waitforrange gang at x 700–740 with 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 1));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 1));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 4));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 3, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 1, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 43, 749, false, PersonState.waitforrange));
                // 750 is one above the second gang's 749, and 1300 one above the last gang's 1299.
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // Without the first two gangs the list keeps 1300, 2400 and 3000. Player 1 goes to
                // (1050, top + 25), player 2 is 20 lower, player 3 is 20 to the left, and player 4
                // is 20 left and 20 lower: (1050, +45), (1030, +25) and (1030, +45).
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The last gang and the boss are added on every entry, at x 1230–1280, right of the
            // 1050 continue start.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 5, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 43, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 30, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // SaveLine equals the continue start x, 1050; ContinueFightIndex stores this scene's
            // Type in the static Global class.
            fightscene.SaveLine = 1050;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Pleasure Point
        public void PleasurePoint()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.25f;
            level.FreeZoom = 5.0f;

            // Here the sky is 100 tall and drawn at depth 9999, against 80 and 9998 on the Wharf,
            // and the horizon is lowered to y 40 with depth 9999.1.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 100), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 2000; x += 300)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Each beach tile is 250 × 0.75 = 187.5 wide and stepped by 180, so it overlaps the
            // next by 7.5; x runs 0 to 1980, twelve pairs of strips.
            for (float x = 0; x < 2000; x += 180)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(x, 85f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 250, 85), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
                fightscene.BackgroundImages.Add(backimage);
                // The lower strip takes source rows 35–84 of the tile (a rectangle starting at y
                // 35, 50 tall), flips them vertically and shifts them 10 to the left, drawn at y
                // 145 with a depth 0.01 above the upper strip.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(x - 10, 145f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 35, 250, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipVertically, 9999.21f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The umbrella and the towel use scale 1 and depth 19999.3, far above the 9999-range
            // background; the towel is tinted yellow.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/umbrella2", new Vector2(205, 55), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 48, 43), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/green towel", new Vector2(795, 89), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 42, 8), Color.Yellow, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(backimage);

            // The beach is walkable lower and deeper than the Wharf: the top edge is at y 125, the
            // bottom edge at y 250, and both walls are 250 tall from 125, reaching 375 at a zoom
            // of 1.
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(250 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(250 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(250 * fightscene.Backgroundzoom)));

            //gang members harassing the beach
            if (fightscene.EntryPoint == 0)
            {
                // This first gang passes 399 with no state, where the Wharf's first gang passed
                // neither.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 43, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 45, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 43, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 239, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 43, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 45, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // The same continue setup as the Wharf: the list starts at 1300, and the players
                // stand in the 2×2 block at x 1030–1050.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 45, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 239, 1299, false, PersonState.waitforrange));
            // The boss is type 38 and carries 1299 like its gang; SaveLine is again the 1050
            // start.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 38, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region The Cliffs
        public void Cliffs()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.LightSteelBlue, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // There are two copies of the cliff horizon Layer, the second offset by 1125; Layer
            // takes the content manager, where BackgroundImage takes fightscene.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 0, 0, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 1125, 0, false));
            //the ice plant slopes
            for (float x = -150; x < 2000; x += 112)
            {
                // The ice plant is a grid: 150 × 0.75 = 112.5, so columns run from x −150 every
                // 112 up to 1978, twenty of them; y takes 110, 147 and 184 and is drawn at 37 + y,
                // giving rows at 147, 184 and 221, 37 apart against 50 × 0.75 = 37.5.
                for (float y = 110; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, 37 + y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.DarkSeaGreen, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            // The boundaries reach 2200; the top edge is at y 115, but both walls begin at 105,
            // the left one 135 tall (to 240) and the right one 155 tall (to 260).
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //junkies lurking in the ice plant
            if (fightscene.EntryPoint == 0)
            {
                // The junkies are mostly type 23, with one type 1 in the second gang.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 23, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 23, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 23, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 23, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 1, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 23, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 23, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 23, 1299, false, PersonState.waitforrange));
            // The boss is type 35 at x 1280, with 1299 like its last gang.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 35, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Lost Pier
        public void LostPier()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.SlateGray, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 2000; x += 300)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 30), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.LightSlateGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }
            //the old planks of the pier
            for (float x = 0; x < 2000; x += 60)
            {
                // The planks are 80×40 tiles, which at 0.75 become 60×30, matching both steps; 34
                // columns (x 0–1980) by 6 rows (y 80–230) give 204 images, running below the
                // bottom edge at 222.
                for (float y = 80; y < 240; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.SaddleBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //the shark men come up from the water
            if (fightscene.EntryPoint == 0)
            {
                // Types 116 and 184 make up the first gang; type 234 leads the second gang and the
                // last one.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 116, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 116, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 184, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 234, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 116, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 184, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 234, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 116, 1299, false, PersonState.waitforrange));
            // The boss is type 230, with 1299 like the gang beside it.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 230, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Nude Beach
        public void NudeBeach()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            level.FreeZoom = 5.0f;

            // The sky, horizon and beach layout are PleasurePoint's; only the props differ, with
            // the towel untinted at (250, 90) and umbrella1 at (750, 55).
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 100), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 2000; x += 300)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }
            for (float x = 0; x < 2000; x += 180)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(x, 85f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 250, 85), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
                fightscene.BackgroundImages.Add(backimage);
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(x - 10, 145f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 35, 250, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipVertically, 9999.21f);
                fightscene.BackgroundImages.Add(backimage);
            }
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/green towel", new Vector2(250, 90), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 42, 8), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/umbrella1", new Vector2(750, 55), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 48, 45), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(backimage);

            // The same deep beach boundaries as PleasurePoint: the top edge at y 125, the bottom
            // edge at y 250, and walls 250 tall.
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(250 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(250 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(250 * fightscene.Backgroundzoom)));

            //the creepy naked dudes
            if (fightscene.EntryPoint == 0)
            {
                // Every person here is type 76 except one type 77 in the second gang and the type
                // 77 that leads the last gang.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 76, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 76, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 76, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 76, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 77, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 76, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 77, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 76, 1299, false, PersonState.waitforrange));
            // The boss is type 173 at x 1280, with the shared 1299.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 173, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Yacht
        public void Yacht()
        {
            fightscene.Background_Name = "none";
            // An experience multiplier of 2.25 is the highest on the coast.
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 2000; x += 300)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 30), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }
            //the deck of the SS FatCat
            for (float x = 0; x < 1600; x += 60)
            {
                // The deck uses the pier's 60×30 tiles, laid in 27 columns (x 0–1560) by 6 rows (y
                // 80–230), 162 tiles in all.
                for (float y = 80; y < 240; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.Wheat, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            // The boundaries are 1800 wide, so the nine boat persons at x 2100–2200 start beyond
            // the right wall.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1800 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1800 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //Miss Russia's cell (MissRussiaRoom, level 86): the boss's death opens its door
            fightscene.BossCompletesLevel = false;
            // The door to level 86 uses entry point 0 and stands at x 1300, right of the boss at x
            // 1120.
            fightscene.AddDoorToNewLevel(new Vector2(1300, 86), 108, 86, 0, true);

            //Miss Fist Puncher's captors. Persons 0-8 wait in their boats beyond the stern and jump onto the yacht
            //three at a time (FightScene.TestProgress, Person.JumpOntoYacht, which moves them 1000 to the left)
            //after 21, 24 and 27 kills, or after 9, 12 and 15 after a continue (entry point -1, from 900): the
            //deck's crew (persons 9 on) are those first kills
            for (int i = 0; i < 9; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(2100 + 50 * (i / 3), fightscene.Boundaries[0].y + 15 + 30 * (i % 3)), 81 + i % 2, 9999, false, PersonState.waitforrange));
            // The nine boat persons above stand at x 2100, 2150 and 2200 for i / 3 = 0, 1 and 2,
            // with y offsets 15, 45 and 75 for i % 3, types alternating between 81 and 82 with i %
            // 2, and the value 9999.
            int firstgroup = 0;
            // Entry point −1 is the continue; any other entry point, 0 included, takes the full
            // eight-entry list and all seven groups.
            if (fightscene.EntryPoint == -1)
            {
                // Starting at group 4 keeps groups 4, 5 and 6, nine persons, and drops the first
                // four; the list keeps 1000 and 1150, one above those groups' 999 and 1149.
                firstgroup = 4;
                fightscene.ProgressList = new int[] { 1000, 1150, 2400, 3000 };
                fightscene.Player1Start = new Vector2(900, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            else
                fightscene.ProgressList = new int[] { 400, 550, 700, 850, 1000, 1150, 2400, 3000 };
            // Groups sit at x = 320 + 150 × min(group, 5): 320, 470, 620, 770, 920, 1070, and 1070
            // again for group 6, because the cap puts groups 5 and 6 on one spot. The trigger x +
            // 79 gives 399, 549, 699, 849, 999, 1149 and 1149, each one below a ProgressList
            // entry. Seven groups of three make 21 deck persons; three groups make 9.
            for (int group = firstgroup; group < 7; group++)
            {
                float x = 320 + 150 * Math.Min(group, 5);
                PersonState state = PersonState.waitforrange;
                // Only the first group built, group 0 or group 4, gets wait instead of
                // waitforrange.
                if (group == firstgroup)
                    state = PersonState.wait;
                // Within a group each person stands 25 further right and 15 lower, and type 81 +
                // (group + i) % 2 alternates within the group, with each group starting on the
                // other type from the group before.
                for (int i = 0; i < 3; i++)
                    fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x + 25 * i, fightscene.Boundaries[0].y + 15 + 15 * i), 81 + (group + i) % 2, x + 79, false, state));
            }
            // The boss stands at x 1120 with 1149, the same value as groups 5 and 6; 1150 is the
            // last ProgressList entry before 2400.
            Person boss = new Person(level, fightscene, new Vector2(1120, fightscene.Boundaries[0].y + 30), 91, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // SaveLine 900 equals the continue start x set in the −1 branch.
            fightscene.SaveLine = 900;
        }
        #endregion
    }
}
