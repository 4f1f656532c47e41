/*
 * Builds two sealed survival arenas by filling the shared fightscene with sky, tiled scenery and
 * props, then its four boundary edges, then people, wave counts, closing cut-scene events, scroll
 * limits and player starts. Scenery images are added with layer values in bands, such as 9998 to
 * about 10001 for ground and 19999.3 for clouds and props. People, cut-scene targets and player
 * starts are placed relative to Boundaries[0] and Boundaries[3]. Those indexes are the top edge
 * and the right wall only when the list was empty before these four are added, so the boundaries
 * must come first and in this order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Builds the beach survival arena: a 760-by-305 box scaled by Backgroundzoom, twelve
        /// people in four groups of three, and two waves of six enemies. Unlike the cult arena, the
        /// camera is pinned at position 200 and locked.
        /// </summary>
        public void SurvivalNudeBeach()
        {
            fightscene.Background_Name = "Graphics/Backgrounds/Lost Pier/Sky";
            fightscene.backgroundsoundindex1 = 1;
            fightscene.ExperienceMultiplier = 0.0f;
            level.FreeZoom = 3.0f;
            fightscene.IsSealedRoom = true;
            fightscene.CameraPosition = 200;
            fightscene.CameraLocked = true;
            // Only the sky images pass a non-empty first rectangle, here 1500 by 100, with a
            // 1-by-1 second rectangle. Every other image leaves the first rectangle empty and
            // gives its sprite size in the second.
            BackgroundImage bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1500, 100), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(bg);
            // Pleasure Point
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(0, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bg);
            // A 400-wide horizon drawn at scale 0.75 is 300 wide, so this copy at x 300 starts
            // exactly where the copy at x 0 ends.
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(300, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bg);
            // j lifts the layer value of each column of beach strips by 1, so a later column never
            // shares a layer value with an earlier one.
            float xpos = 0;
            float j = 0;
            // xpos takes the values 0, 180 and 360 and stops at 540, so this loop makes three
            // columns of four strips, twelve images in all.
            while (xpos < 400)
            {
                // The top strip uses the whole 250-by-85 sprite. At scale 0.75 it is 187.5 wide,
                // so the 180 step below overlaps neighbours by 7.5 and leaves no gap.
                bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(xpos, 85f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 250, 85), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f + j);
                fightscene.BackgroundImages.Add(bg);
                // The three lower strips take only rows 35 to 85 of the sprite, a band 50 tall.
                // They alternate vertical and horizontal flips so the repeated band does not look
                // the same in each row. This one is also shifted 10 to the left.
                bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(xpos - 10, 145f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 35, 250, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipVertically, 9999.21f + j);
                fightscene.BackgroundImages.Add(bg);
                bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(xpos, 180f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 35, 250, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipHorizontally, 9999.22f + j);
                fightscene.BackgroundImages.Add(bg);
                bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(xpos, 215f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 35, 250, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipVertically, 9999.23f + j);
                fightscene.BackgroundImages.Add(bg);
                // With j rising by 1 each time, the second column's strips get layer values
                // 10000.2 to 10000.23 and the third column's 10001.2 to 10001.23.
                xpos += 180;
                j += 1;

            }
            // Clouds
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/cloud1", new Vector2(100, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 11), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/cloud2", new Vector2(250, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 55, 11), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/cloud3", new Vector2(400, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 87, 11), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);

            fightscene.BackgroundImages.Add(bg);
            fightscene.AddObject(new Vector2(1022, 111), 11);
            // Towels
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/green towel", new Vector2(250, 90), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 42, 8), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            // This reuses the green towel sprite with a yellow tint instead of white, so one
            // texture gives two towel colours.
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/green towel", new Vector2(795, 89), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 42, 8), Color.Yellow, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            //Umbrellas
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/umbrella2", new Vector2(205, 55), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 48, 43), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/umbrella1", new Vector2(750, 55), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 48, 45), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/umbrella2", new Vector2(1070, 56), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 48, 43), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(bg);
            // Boundaries - Created Last
            Boundary b1 = new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(760 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b1);
            Boundary b2 = new Boundary(0, (int)(305 * fightscene.Backgroundzoom), (int)(760 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b2);
            // b3 and b4 are one-unit-wide walls from the top edge down, 305 times Backgroundzoom
            // tall. b4 sits at the right end of the box, which is why the right-hand people read
            // Boundaries[3].x.
            Boundary b3 = new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(305 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(b3);
            Boundary b4 = new Boundary((int)(760 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(305 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(b4);
            // People
            Person p = new Person(level, fightscene, new Vector2(fightscene.Boundaries[0].x + 20, fightscene.Boundaries[0].y + 25), 76);
            Person p2 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[0].x + 20, fightscene.Boundaries[0].y + 30), 76);
            Person p3 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[0].x + 20, fightscene.Boundaries[0].y + 45), 76);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            // The right group is placed relative to the right wall. With a Backgroundzoom of 1,
            // the wall is at 760, so these stand at x 740.
            p = new Person(level, fightscene, new Vector2(fightscene.Boundaries[3].x - 20, fightscene.Boundaries[0].y + 15), 76);
            p2 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[3].x - 20, fightscene.Boundaries[0].y + 30), 76);
            p3 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[3].x - 20, fightscene.Boundaries[0].y + 40), 76);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            // The type 77 groups stand 10 units further from each wall than the type 76 groups and
            // start in PersonState.attack. The 9999f and false arguments are passed through
            // unchanged.
            p = new Person(level, fightscene, new Vector2(fightscene.Boundaries[0].x + 30, fightscene.Boundaries[0].y + 25), 77, 9999f, false, PersonState.attack);
            p2 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[0].x + 30, fightscene.Boundaries[0].y + 30), 77, 9999f, false, PersonState.attack);
            p3 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[0].x + 30, fightscene.Boundaries[0].y + 45), 77, 9999f, false, PersonState.attack);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            p = new Person(level, fightscene, new Vector2(fightscene.Boundaries[3].x - 30, fightscene.Boundaries[0].y + 15), 77, 9999f, false, PersonState.attack);
            p2 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[3].x - 30, fightscene.Boundaries[0].y + 30), 77, 9999f, false, PersonState.attack);
            p3 = new Person(level, fightscene, new Vector2(fightscene.Boundaries[3].x - 30, fightscene.Boundaries[0].y + 40), 77, 9999f, false, PersonState.attack);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            // Two iterations, each listed with 6 enemies, add up to the twelve people added above.
            fightscene.SurvivalIterations = 2;
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            // The counter starts at the first wave's size, matching the first entry of
            // EnemiesAtSurvivalIteration.
            fightscene.EnemiesUntilNextSurvivalIteration = 6;
            // Both arenas add object 208 at the same point (250, -100), at a negative y.
            fightscene.AddObject(new Vector2(250, -100), 208);
            // the cut scene FightScene.UpdateSurvivalEnemies starts after the last wave: the survival is won
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(330, fightscene.Boundaries[0].y + 80), false));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.levelcomplete, new Vector2(330, fightscene.Boundaries[0].y + 80), false));
            fightscene.ProgressList = new int[] { 9999 };// Don't Delete - Management Of How Far You Can Scroll Level After Check Point
            // The four starts sit between x 255 and 325, 80 or 95 below the top edge, so all
            // players begin inside the box near its left half.
            fightscene.Player1Start = new Vector2(275, fightscene.Boundaries[0].y + 80);
            fightscene.Player2Start = new Vector2(300, fightscene.Boundaries[0].y + 80);
            fightscene.Player3Start = new Vector2(255, fightscene.Boundaries[0].y + 95);
            fightscene.Player4Start = new Vector2(325, fightscene.Boundaries[0].y + 95);

        }

        /// <summary>
        /// Builds the cult survival arena: an orchard backdrop, tiled sand, random cherry trees,
        /// three rows of grave objects, six crows, a 560-wide sealed box and nine type 6 people.
        /// The camera is left free, with no CameraPosition or CameraLocked set.
        /// </summary>
        public void SurvivalCult()
        {
            fightscene.backgroundsoundindex1 = 4;
            // No named background is set. The sky is drawn as a 1500-by-1 BackgroundImage at layer
            // 9998, one below the 9999 band used by all other scenery here.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 0.0f;
            level.FreeZoom = 3.0f;
            fightscene.IsSealedRoom = true;
            // BackGround
            Layer layer1 = new Layer(content, "Graphics/Backgrounds/Orchard/OrchardLayer1", 0.7f, 0.96f, Color.White, 0, 0, false);
            fightscene.Layers.Add(layer1);
            layer1 = new Layer(content, "Graphics/Backgrounds/Orchard/OrchardLayer1", 0.7f, 0.96f, Color.White, 1500, 0, false);
            BackgroundImage bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1500, 1), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(bg);
            // Orchard2
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(0, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(bg);
            // Orchard2 is 1175 wide at scale 0.75, which is 881.25. Copies at 0, 881.25 and 1762.5
            // therefore abut and cover up to 2643.75.
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(1175 * 0.75f, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(bg);
            bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(1175 * 1.5f, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(bg);
            // The sand grid steps x by 112 from 0 to 1904, giving 18 columns. In each column y
            // takes 110 and 184, and each pass draws a second tile 37 lower. Each column therefore
            // gets tiles at y 110, 147, 184 and 221, 72 images in all.
            float ypos = 110;
            float xpos = 0;
            while (xpos < 2000)
            {
                while (ypos < 200)
                {
                    // A 150-by-50 sand tile at scale 0.75 is 112.5 by 37.5, so the 112 and 37
                    // steps overlap by half a unit and leave no seams.
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(xpos, ypos), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(bg);
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(xpos, ypos + 37), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipHorizontally, 9999f);
                    fightscene.BackgroundImages.Add(bg);
                    ypos += 74;
                }
                xpos += 112;
                // ypos must be reset here. Otherwise the inner loop would see 258 on every later
                // column and draw no more sand.
                ypos = 110;
            }
            // Cherry Trees
            xpos = 0;
            while (xpos < 2000f)
            {
                // The random value picks one of three tree sprites at thresholds 33 and 66. Only
                // cherrytree1 is drawn unflipped. For example, a value of 50 picks cherrytree2,
                // flipped horizontally.
                float r = level.GetRandom();
                if (r < 33f)
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree1", new Vector2(xpos, 20f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                else if (r < 66f)
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree2", new Vector2(xpos, 20f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipHorizontally, 9999f);
                else
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree3", new Vector2(xpos, 20f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipHorizontally, 9999f);

                fightscene.BackgroundImages.Add(bg);
                // A fresh random value picks the second, smaller tree at scale 0.5, set 15 right
                // and 3 down from the first.
                r = level.GetRandom();
                if (r < 33f)
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree1", new Vector2(xpos + 15f, 23f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 9999f);
                else if (r < 66f)
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree2", new Vector2(xpos + 15f, 23f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.FlipHorizontally, 9999f);
                else
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree3", new Vector2(xpos + 15f, 23f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.FlipHorizontally, 9999f);

                fightscene.BackgroundImages.Add(bg);
                xpos += 30f;
            }
            // Graves
            Random r3 = new Random();
            xpos = -25;
            int rand;
            while (xpos < 1800)
            {
                // Next(6) returns 0 to 5, so rand shifts each grave by 1 to 6 units.
                rand = r3.Next(6) + 1;
                // Each step places three graves in rows at y 80, 90 and 300, offset by 0, 10 and
                // 20 units to the right.
                fightscene.AddObject(new Vector2(xpos + rand, 80), 35);
                fightscene.AddObject(new Vector2(xpos + 20 + rand, 300), 35);
                fightscene.AddObject(new Vector2(xpos + 10 + rand, 90), 35);
                // xpos runs from -25 to 1775, giving 46 steps and 138 grave objects.
                xpos += 40;
            }
            // Crows
            Projectile proj = new Projectile(level, fightscene, new Vector2(50, 35), new Vector2(0, 0), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.WakeCrow();
            fightscene.Projectiles.Add(proj);
            proj = new Projectile(level, fightscene, new Vector2(100, 30), new Vector2(0, 0), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.WakeCrow();
            fightscene.Projectiles.Add(proj);
            proj = new Projectile(level, fightscene, new Vector2(150, 43), new Vector2(0, 0), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.WakeCrow();
            fightscene.Projectiles.Add(proj);
            proj = new Projectile(level, fightscene, new Vector2(200, 36), new Vector2(0, 0), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.WakeCrow();
            fightscene.Projectiles.Add(proj);
            proj = new Projectile(level, fightscene, new Vector2(250, 30), new Vector2(0, 0), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.WakeCrow();
            fightscene.Projectiles.Add(proj);
            proj = new Projectile(level, fightscene, new Vector2(300, 38), new Vector2(0, 0), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.WakeCrow();
            fightscene.Projectiles.Add(proj);
            // Boundaries - Created Last
            Boundary b1 = new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b1);
            Boundary b2 = new Boundary(0, (int)(305 * fightscene.Backgroundzoom), (int)(560 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b2);
            Boundary b3 = new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(305 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(b3);
            Boundary b4 = new Boundary((int)(560 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(305 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(b4);
            // People
            Person p = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 6);
            Person p2 = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 6);
            Person p3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 6);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            p = new Person(level, fightscene, new Vector2(50, fightscene.Boundaries[0].y + 45), 6);
            p2 = new Person(level, fightscene, new Vector2(70, fightscene.Boundaries[0].y + 30), 6);
            p3 = new Person(level, fightscene, new Vector2(90, fightscene.Boundaries[0].y + 45), 6);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            p = new Person(level, fightscene, new Vector2(390, fightscene.Boundaries[0].y + 15), 6);
            p2 = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 6);
            p3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 40), 6);
            fightscene.Persons.Add(p);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            fightscene.AddObject(new Vector2(250, -100), 208);
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            fightscene.EnemiesAtSurvivalIteration.Add(6);
            // its nine cultists fight at once (one wave); when they are down the survival is won
            fightscene.SurvivalIterations = 1;
            fightscene.EnemiesUntilNextSurvivalIteration = 9;
            // The cut-scene target (215, 135 below the top edge) is the same point as
            // Player1Start, so the move ends where player one began.
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(215, fightscene.Boundaries[0].y + 135), false));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.levelcomplete, new Vector2(215, fightscene.Boundaries[0].y + 135), false));
            // This arena has two progress entries, 420 and then 9999, where the beach has only
            // 9999.
            fightscene.ProgressList = new int[] { 420, 9999 };// Don't Delete - Management Of How Far You Can Scroll Level After Check Point
            // The four starts cluster between x 175 and 215 and between 125 and 155 below the top
            // edge.
            fightscene.Player1Start = new Vector2(215, fightscene.Boundaries[0].y + 135);
            fightscene.Player2Start = new Vector2(195, fightscene.Boundaries[0].y + 125);
            fightscene.Player3Start = new Vector2(200, fightscene.Boundaries[0].y + 155);
            fightscene.Player4Start = new Vector2(175, fightscene.Boundaries[0].y + 150);

        }
    }
}
