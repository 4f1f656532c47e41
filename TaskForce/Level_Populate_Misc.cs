/*
 * Fills the shared fightscene and level objects for ten levels, one method per level, roughly in
 * the same order each time: flags, zoom and experience first, then images and layers, boundaries,
 * people, doors, loot and objects, and last the progress list and player starts. People and starts
 * are placed from Boundaries[0].y, so the top boundary must be added before any person. The
 * scrolling levels branch on fightscene.EntryPoint: entry 0 adds the early enemy groups, and any
 * other entry starts the players at the save line's x with a shorter progress list. Each enemy's
 * float sits one below its progress stop (399 against 400). The survival level queues all of its
 * enemies at once and gives the wave sizes to the survival counters.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // Levels of the later campaign and the horror survival: the survival graveyard (laid out like
        // SurvivalNudeBeach and SurvivalCult), the golf course of the map and the stand-alone streets and rooms
        // (laid out like the map levels: entry point 0 starts at the left, any other before the boss; killing the
        // boss completes the level), the anger management shop behind Anarchy Mall's door, the hall of doors of
        // Colt Tower and the chemical passage and boss room of the catacombs (laid out like MilkBotPassage and
        // the cult rooms: doors that open once the room is cleared).

        #region Survival Graveyard
        public void SurvivalGraveyard()
        {
            // A single fixed arena. The camera is set to 200 and locked, the room is sealed and
            // the experience multiplier is zero. FreeZoom is 3 here, against 4 or 5 in the other
            // levels of this file.
            fightscene.Background_Name = "none";
            fightscene.backgroundsoundindex1 = 4;
            fightscene.ExperienceMultiplier = 0.0f;
            level.FreeZoom = 3.0f;
            fightscene.IsSealedRoom = true;
            fightscene.CameraPosition = 200;
            fightscene.CameraLocked = true;

            // The empty first rectangle and 1000 by 50 second rectangle follow the same pattern as
            // the sand tiles below, but at depth 9998 against their 9999.
            BackgroundImage bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/night sky", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 50), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(bg);
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.4f, 0.96f, Color.DimGray, 0, 0, false));
            // Columns run at x -50, 62, ... 734 (eight, 112 apart) and rows at y 80, 117, 154, 191
            // and 228 (five, 37 apart), for 40 sand images. At scale 0.75 a 150 by 50 source is
            // 112.5 by 37.5, which is where the 112 and 37 steps come from, so the tiles meet edge
            // to edge.
            for (float xpos = -50; xpos < 800; xpos += 112)
            {
                for (float ypos = 80; ypos < 250; ypos += 37)
                {
                    bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(xpos, ypos), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.DarkOliveGreen, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(bg);
                }
            }
            // Graves
            for (float xpos = -25; xpos < 800; xpos += 40)
            {
                // xpos steps -25, 15, ... 775, which is 21 passes and 42 objects of kind 35. One
                // row sits at y 80 near the top and the other at y 300 near the bottom, shifted 20
                // to the right so the two rows do not line up.
                fightscene.AddObject(new Vector2(xpos, 80), 35);
                fightscene.AddObject(new Vector2(xpos + 20, 300), 35);
            }
            // Boundaries - Created Last
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(760 * fightscene.Backgroundzoom), 1));
            // The arguments follow x, y, width, height. The first two boundaries are full-width
            // lines at y 125 and 305, and the last two are one-unit uprights at x 0 and 760
            // running 305 down from 125. The spawn code below takes the top from Boundaries[0] and
            // the right wall from Boundaries[3], so this order must not change.
            fightscene.Boundaries.Add(new Boundary(0, (int)(305 * fightscene.Backgroundzoom), (int)(760 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(305 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(760 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(305 * fightscene.Backgroundzoom)));

            // the dead rise in three waves: zombies, then soldiers and skulls, then vampires and the werewolf
            int[] wave1 = { 118, 122, 118, 122, 118, 118 };
            // Each array lists the person types of one wave. The wave sizes given to
            // EnemiesAtSurvivalIteration are taken from the Length of these arrays, so adding or
            // removing an entry keeps the spawn loops and the counters in step without further
            // edits.
            int[] wave2 = { 121, 120, 121, 125, 118, 122 };
            int[] wave3 = { 119, 119, 121, 123 };
            // Wave one alternates sides by index: even i spawns 20 inside the left wall, odd i 20
            // inside the right wall, and each step moves 8 lower. For i = 3 with a zoom of 1, that
            // is x = 760 - 20 = 740 and y = 125 + 25 + 24 = 174.
            for (int i = 0; i < wave1.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2((i % 2 == 0) ? fightscene.Boundaries[0].x + 20 : fightscene.Boundaries[3].x - 20, fightscene.Boundaries[0].y + 25 + i * 8), wave1[i]));
            // Waves two and three use the longer constructor with 9999 and PersonState.attack,
            // where wave one uses the short form. They stand 30 in from the walls rather than 20,
            // and wave three starts 15 lower. All sixteen persons are added to Persons now, in
            // wave order.
            for (int i = 0; i < wave2.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2((i % 2 == 0) ? fightscene.Boundaries[0].x + 30 : fightscene.Boundaries[3].x - 30, fightscene.Boundaries[0].y + 25 + i * 8), wave2[i], 9999f, false, PersonState.attack));
            for (int i = 0; i < wave3.Length; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2((i % 2 == 0) ? fightscene.Boundaries[0].x + 30 : fightscene.Boundaries[3].x - 30, fightscene.Boundaries[0].y + 40 + i * 8), wave3[i], 9999f, false, PersonState.attack));
            // Three iterations, with sizes 6, 6 and 4 added in the same order the waves went into
            // Persons. EnemiesUntilNextSurvivalIteration is primed with the first wave's 6. If the
            // waves above are reordered, these Add calls must be reordered to match.
            fightscene.SurvivalIterations = 3;
            fightscene.EnemiesAtSurvivalIteration.Add(wave1.Length);
            fightscene.EnemiesAtSurvivalIteration.Add(wave2.Length);
            fightscene.EnemiesAtSurvivalIteration.Add(wave3.Length);
            fightscene.EnemiesUntilNextSurvivalIteration = wave1.Length;
            fightscene.AddObject(new Vector2(250, -100), 208);

            // once the last wave is down the survivors gather in the middle and the survival is won
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(330, fightscene.Boundaries[0].y + 80), false));
            // The two events are queued in order: first a move to (330, top + 80), then
            // levelcomplete at the same point. That is the same height as players one and two
            // start at.
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.levelcomplete, new Vector2(330, fightscene.Boundaries[0].y + 80), false));

            // The single stop at 9999 lies far past the right wall at 760, so no stop falls inside
            // the arena.
            fightscene.ProgressList = new int[] { 9999 };// Don't Delete - Management Of How Far You Can Scroll Level After Check Point
            // The starts sit at x 255 to 325. Players one and two are at top + 80, and three and
            // four are 15 lower and further out to each side.
            fightscene.Player1Start = new Vector2(275, fightscene.Boundaries[0].y + 80);
            fightscene.Player2Start = new Vector2(300, fightscene.Boundaries[0].y + 80);
            fightscene.Player3Start = new Vector2(255, fightscene.Boundaries[0].y + 95);
            fightscene.Player4Start = new Vector2(325, fightscene.Boundaries[0].y + 95);
        }
        #endregion

        #region Ninja Golf Course
        public void GolfCourse()
        {
            // A scrolling level 2200 wide. It sets neither Backgroundzoom nor CameraOffsetY, so
            // the boundaries below are scaled by whatever Backgroundzoom already holds.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            fightscene.backgroundsoundindex1 = 4;
            level.FreeZoom = 5.0f;

            // Unlike the sand tiles, the sky gives its size in the first rectangle (2000 by 80)
            // with a 1 by 1 second rectangle, the same pattern TrainRoof uses for its car roofs.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // Two copies of the cliff horizon layer, the second offset 1125 on x. The tram and
            // train levels use the same spacing for their building layers.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 0, 0, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 1125, 0, false));
            //the fairway and its sand traps
            for (float x = -150; x < 2200; x += 112)
            {
                // x runs from -150 in steps of 112 up to 2090, giving 21 columns. y takes 75, 112,
                // 149 and 186, so 84 tiles cover the fairway. The steps match a 150 by 50 source
                // at scale 0.75.
                for (float y = 75; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.YellowGreen, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            // Four traps at x 500, 950, 1400 and 1850, drawn at half scale in khaki. Their depth
            // of 9999.01 differs from the fairway's 9999, which fixes their draw order against the
            // fairway tiles.
            for (float x = 500; x < 2000; x += 450)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, 150), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.Khaki, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 9999.01f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The top line is at 115 and the bottom at 222. The end walls start at 105 and run 135
            // down to 240, so they reach past both lines.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //the ninjas on the links, some of them in golf carts
            if (fightscene.EntryPoint == 0)
            {
                // Entry 0 adds the two early groups. Three stand at 320 to 370 on 399, and three
                // at 740 to 1050 on 749, two of them in PersonState.ridingmotorcycle. The matching
                // stops 400 and 750 lead the progress list.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.NINJA, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 27, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), (int)PersonType.NINJA, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1000, fightscene.Boundaries[0].y + 15), 175, 749, false, PersonState.ridingmotorcycle));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 45), 175, 749, false, PersonState.ridingmotorcycle));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 30), (int)PersonType.RedNinja, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // Any other entry skips both early groups and starts at x 1050, the SaveLine's x,
                // with the list starting at 1300. Players two to four are placed from player one:
                // 20 lower, 20 to the left, and both. With a zoom of 1, player one is at (1050,
                // 140) and player four at (1030, 160).
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The last group and the boss are added whichever branch ran, all on 1299, just below
            // the 1300 stop. The boss is marked by the true argument, and its Name is copied into
            // BossName.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), (int)PersonType.RedNinja, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 27, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), (int)PersonType.RedNinja2, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Anger Management
        public void AngerManagement()
        {
            // Uses the same flags as the mall rooms BattingCage and DogShow, but builds its wall,
            // boundaries and starts by hand instead of calling AddRoomWall, AddRoomBoundaries and
            // SetRoomStart.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            //the anger management class at the back of the mall
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), Color.PaleGoldenrod, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // The second panel is placed at 160 * .65 = 104, takes its source 200 further right at
            // 1160, and draws at depth 9998.1 against the first panel's 9998. At scale .75 the
            // first 320-wide panel spans 240, so the two overlap from 104 onward.
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), Color.PaleGoldenrod, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            //the shop's door back to Anarchy Mall, in front of this shop (EntryPoints.ElevatorShaft); it opens once the class is calmed down
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 58, (int)EntryPoints.ElevatorShaft, true);

            // The walkable band runs from y 70 to 133. The third and fourth boundaries are 60 by
            // 60 sloped blocks starting at y 65, uptop at x 0 and downtop at x 204. The last two
            // are walls at x 256 and 0, and the 256 wall matches the single progress stop below.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the angry patients
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), (int)PersonType.FatWifeBeater, 1, false, PersonState.waitforrange));
            // Four patients stand between x 140 and 200. Each has 1 as its float and
            // PersonState.waitforrange, the same values the chemical passage gives its workers.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 40), (int)PersonType.ThugTougher, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(180, fightscene.Boundaries[0].y + 20), (int)PersonType.ThugRockThrower, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 35), (int)PersonType.FatWifeBeater, 1, false, PersonState.waitforrange));

            //the red key that opens the mall's second locked shop (Items[36])
            fightscene.AddLoot(new Vector2(190, fightscene.Boundaries[0].y + 30), (int)LootNames.RedRoof_Key, 0, 1, 999);

            // One stop, at 256, the right wall's x.
            fightscene.ProgressList = new int[] { 256 };

            // Players one to three each step 5 back and 15 down, from (65, top + 30) to (55, top +
            // 60). Player four stands to the right at x 95.
            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Convent
        public void Convent()
        {
            // A scrolling level with walls at 0 and 1500. BoyBand, SkyTram and TrainRoof share
            // this frame: early groups only on entry 0, a last group and boss on 1099 below the
            // 1100 stop, and a SaveLine of 900 that equals the other entry's start x.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            //the convent's cloister
            BackgroundImage backimage;
            // x runs 0, 200, ... 1400, giving eight copies of the same interiors1 panel. At .75 a
            // 320-wide source spans 240, so each copy overlaps the next by 40.
            for (float x = 0; x < 1500; x += 200)
            {
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(385, 0, 320, 200), Color.Lavender, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The band runs from y 70 to 144. The two walls start at y 0 and are 300 high.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1500 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the sisters of the convent
            if (fightscene.EntryPoint == 0)
            {
                // Entry 0 puts two at 320 and 350 on 399, then three at 700 to 740 on 749 in
                // PersonState.waitforrange. The stops are 400, 750 and 1100, then 3000.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 20), 176, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 176, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 176, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 40), (int)PersonType.CultistBrown, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 25), 176, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1100, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1100, 3000 };
                // Other entries start player one at x 900 with the list cut to 1100 and 3000.
                // Players two to four are placed from player one: 20 lower, 20 to the left, or
                // both.
                fightscene.Player1Start = new Vector2(900, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // Added in both branches, so the last group and boss are the same however the level is
            // entered.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 15), 176, 1099, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1070, fightscene.Boundaries[0].y + 45), (int)PersonType.CultistBrown, 1099, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 30), 176, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 900;
        }
        #endregion

        #region Boy Band Assembly
        public void BoyBand()
        {
            // Same boundaries, progress stops, x-900 start and SaveLine as Convent. Only the
            // panels, people and boss type differ, and entry 0 here adds six persons rather than
            // five.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            //the school hall where the boy band plays
            BackgroundImage backimage;
            for (float x = 0; x < 1500; x += 200)
            {
                // Only the source rectangle (640, 200) and the tint differ from Convent's panels,
                // so the overlap of 40 between copies is the same.
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(640, 200, 320, 200), Color.LightSkyBlue, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1500 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the screaming fans and the band's crew
            if (fightscene.EntryPoint == 0)
            {
                // Three stand on 399 at 320 to 370, and three more on 749 at 700 to 740.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 20), 194, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 194, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 191, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 187, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 40), 194, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 25), 191, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1100, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1100, 3000 };
                fightscene.Player1Start = new Vector2(900, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            //the band itself
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 15), 187, 1099, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1070, fightscene.Boundaries[0].y + 45), 187, 1099, false, PersonState.waitforrange));
            // The boss is type 112, set between two of type 187, all on 1099.
            Person boss = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 30), 112, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 900;
        }
        #endregion

        #region Sky Tram
        public void SkyTram()
        {
            // CameraOffsetY is +50 here, where the rooms in this file use -50.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5f;
            fightscene.CameraOffsetY = 50f;

            //the city passes below the tram's windows
            float movefaster = 1.0f / 60.0f;
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.LightBlue, 0, 40, true));
            // movefaster is 1/60, so 0.4f / movefaster passes about 24 as the last Layer argument.
            // Both buildings2 copies, at x 0 and 1125, get the same value, and the sky gradient
            // layer passes none.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.2f, 0.96f, Color.White, 0, 60, false, (0.4f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.2f, 0.96f, Color.White, 1125, 60, false, (0.4f / movefaster)));
            BackgroundImage background;
            for (float pos = 0; pos < 1600; pos += 268)
            {
                // pos runs 0, 268, ... 1340, giving six car images. A 358-wide source at scale
                // 0.75 spans 268.5, which is why the step is 268 and the cars meet end to end.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), Color.HotPink, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
            }

            // The band runs from y 137 to 200. The walls at x 0 and 1600 run from y 40 down 265 to
            // 305.
            fightscene.Boundaries.Add(new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //the Stripper Town crowd riding up the hill
            if (fightscene.EntryPoint == 0)
            {
                // Entry 0 adds three on 399 and two on 749, ahead of the stops 400, 750, 1100 and
                // 3000.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 187, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 196, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 187, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 176, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 196, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1100, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1100, 3000 };
                // Here each start is written out in full: x 900, 880, 860 and 840, with y
                // alternating between top + 10 and top + 25, instead of being derived from player
                // one.
                fightscene.Player1Start = new Vector2(900, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(880, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(860, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(840, fightscene.Boundaries[0].y + 25);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1030, fightscene.Boundaries[0].y + 15), 187, 1099, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 30), 196, 1099, false, PersonState.waitforrange));
            // The last group and the boss are added in both branches, on 1099 just below the 1100
            // stop. The boss is type 188.
            Person boss = new Person(level, fightscene, new Vector2(1080, fightscene.Boundaries[0].y + 20), 188, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 900;
        }
        #endregion

        #region Train Roof
        public void TrainRoof()
        {
            // Uses sound index 11 and a 2.25 multiplier. Otherwise it is laid out like SkyTram,
            // with a band from 140 to 205.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.backgroundsoundindex1 = 11;
            level.FreeZoom = 5f;

            //the city rushes past the roof of the train
            float movefaster = 1.0f / 60.0f;
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true));
            // The layer speed arguments come from dividing by movefaster (1/60). The two
            // buildings1 copies, at x 0 and 1125, pass 0.8 / (1/60), about 48. The buildings2
            // layer passes 1.2 / (1/60), about 72, and also uses 0.4 rather than 0.2 as its third
            // argument and a y of 43.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.White, 0, 20, false, (0.8f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.White, 1125, 20, false, (0.8f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.97f, Color.White, 0, 43, false, (1.2f / movefaster)));
            //the roofs of the cars
            BackgroundImage background;
            for (float pos = 0; pos < 1600; pos += 268)
            {
                // The car roofs are plain gray squares tinted orange. Each gets a rectangle of
                // (pos, 100, 260, 60) and a 1 by 1 second rectangle. With pos stepping 268, six
                // roofs from 0 to 1340 leave an 8-unit gap between cars.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle((int)pos, 100, 260, 60), new Rectangle(0, 0, 1, 1), Color.Orange, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
            }

            // The band runs from 140 to 205, five lower at each edge than the tram's.
            fightscene.Boundaries.Add(new Boundary(0, (int)(140 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(205 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //the thugs who climbed out of the cars
            if (fightscene.EntryPoint == 0)
            {
                // Entry 0 adds two on 399 and three on 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 191, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 14, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 60, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 191, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 20), 14, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1100, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1100, 3000 };
                // The starts are written out as in SkyTram: x 900 down to 840, alternating top +
                // 10 and top + 25.
                fightscene.Player1Start = new Vector2(900, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(880, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(860, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(840, fightscene.Boundaries[0].y + 25);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1030, fightscene.Boundaries[0].y + 15), 60, 1099, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 30), 191, 1099, false, PersonState.waitforrange));
            // The boss is type 16, the same type as the hall of doors' boss, set among types 60
            // and 191 on 1099.
            Person boss = new Person(level, fightscene, new Vector2(1080, fightscene.Boundaries[0].y + 20), 16, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 900;
        }
        #endregion

        #region Colt Tower: Hall Of Doors
        public void TowerHallOfDoors()
        {
            // Carries time and life over, and turns BossCompletesLevel off as DogShow does. It is
            // the only one of the map levels here to do so.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.5f;

            //the sky hotel's corridor
            BackgroundImage backimage;
            // Floor tiles: x from 0 to 1560 in steps of 60 and y from 70.5 to 280.5 in steps of
            // 30, so 27 by 8 = 216 tiles. An 80 by 40 source at .75 is exactly 60 by 30, so the
            // steps butt the tiles together.
            for (float x = 0; x < 1600; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.DarkRed, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            // Ten corridor panels at 0, 165, ... 1485. 220 at .75 is 165, so they meet edge to
            // edge, at depth 9999.11 against the tiles' 9999.1.
            for (float x = 0; x < 1600; x += 165)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 220, 110), Color.Goldenrod, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(backimage);
            }

            //the lift down to the lobby, and the doors to the penthouse and to the slaughter room,
            //locked until the hall's guard is beaten
            bool walklock = fightscene.EntryPoint == 0;
            // walklock is true only when entering at 0. The door to level 78 at entry 1 always
            // passes false, while the doors to 79 and 80 pass walklock in the place where the
            // sealed rooms' doors pass true. Entries 1 and any other start the players under those
            // very doors, and there the flag is false.
            fightscene.AddDoorToNewLevel(new Vector2(113, 71.25f), 105, 78, 1, false);
            fightscene.AddDoorToNewLevel(new Vector2(938.75f, 71.25f), 105, 79, 0, walklock);
            fightscene.AddDoorToNewLevel(new Vector2(1268.75f, 71.25f), 105, 80, 0, walklock);

            // The boundaries reach 1900, while the tiles and panels stop at 1600. The band runs
            // from y 95 to 195.
            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(1900 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(1900 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1900 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            // Case 0 fills the hall and adds a boss. Case 1 starts player one at x 938, under the
            // door to level 79, and every other value at 1268, under the door to 80. Both of those
            // cases leave the hall empty with a single 9999 stop.
            switch (fightscene.EntryPoint)
            {
                case 0:
                    //the tower's security men in the hall
                    fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 13, 359, false));
                    fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 32, 359, false));
                    fightscene.Persons.Add(new Person(level, fightscene, new Vector2(650, fightscene.Boundaries[0].y + 15), 13, 649, false, PersonState.waitforrange));
                    fightscene.Persons.Add(new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 45), (int)PersonType.SuicideBomber, 649, false, PersonState.waitforrange));
                    fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1120, fightscene.Boundaries[0].y + 45), 32, 1099, false, PersonState.waitforrange));
                    Person boss = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 16, 1099, true);
                    fightscene.Persons.Add(boss);
                    fightscene.BossName = boss.Name;
                    // The floats 359, 649 and 1099 sit one below the stops 360, 650 and 1100. The
                    // last stop, 9999, is past the 1900 wall.
                    fightscene.ProgressList = new int[] { 360, 650, 1100, 9999 };
                    fightscene.Player1Start = new Vector2(150, fightscene.Boundaries[0].y + 25);
                    break;
                case 1:
                    fightscene.ProgressList = new int[] { 9999 };
                    fightscene.Player1Start = new Vector2(938, fightscene.Boundaries[0].y + 10);
                    break;
                default:
                    fightscene.ProgressList = new int[] { 9999 };
                    fightscene.Player1Start = new Vector2(1268, fightscene.Boundaries[0].y + 10);
                    break;
            }
            // These run after the switch and read Player1Start, so every case must set it first.
            // They place players 10 right and 15 down, 30 right, and 40 right and 15 down. For
            // case 1 that puts player four at (978, top + 25).
            fightscene.Player2Start = new Vector2(fightscene.Player1Start.X + 10, fightscene.Player1Start.Y + 15);
            fightscene.Player3Start = new Vector2(fightscene.Player1Start.X + 30, fightscene.Player1Start.Y);
            fightscene.Player4Start = new Vector2(fightscene.Player1Start.X + 40, fightscene.Player1Start.Y + 15);
        }
        #endregion

        #region Chemical Passage
        public void ChemicalPassageRoom()
        {
            // A sealed room with the same slope and wall layout as AngerManagement, but its band
            // runs to 144. It sets none of the carry-over flags that the boss room beyond it sets.
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 2f;
            fightscene.backgroundsoundindex1 = 5;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = -50;

            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(385, 0, 320, 200), Color.YellowGreen, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // The second panel sits at 104, the same offset AngerManagement gets from 160 * .65.
            // Its source moves 200 right to 585, and it draws at depth 9998.1.
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0), new Rectangle(0, 0, 0, 0), new Rectangle(585, 0, 320, 200), Color.YellowGreen, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);
            //back to the catacombs' passage, on to the chemical boss's room: both open once the room is cleared
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 22, 4, true);
            // The left door at 30 leads to level 22 at entry 4, and the right one at 229 to level
            // 138 at entry 0. Both pass true as the last argument, as the mall rooms' doors do.
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 138, 0, true);

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the chemical boss's workers in their radiation suits
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(120, fightscene.Boundaries[0].y + 25), (int)PersonType.RadiationSuitLightBlue, 1.0f, false, PersonState.waitforrange));
            // Four workers stand between x 120 and 180, alternating suit types. Each is on 1.0 and
            // PersonState.waitforrange.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 45), (int)PersonType.RadiationSuitYellow, 1.0f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 30), (int)PersonType.RadiationSuitLightBlue, 1.0f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(180, fightscene.Boundaries[0].y + 20), (int)PersonType.RadiationSuitYellow, 1.0f, false, PersonState.waitforrange));

            // The same list as the mall rooms: 256, the right wall's x, twice, then 2400 and 3000.
            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // Player3Start is set first, but none of the four starts reads another, so the order
            // of these lines does not matter. They step 10 left and 10 down each, from player
            // three at (60, top + 20) to player four at (30, top + 50).
            fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
            fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Chemical Boss Room
        public void ChemicalBossRoom()
        {
            // Carries time and life over like the hall of doors. The zoom is 4, and the multiplier
            // of 3 is the highest in this file.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            level.FreeZoom = 4f;
            fightscene.ExperienceMultiplier = 3f;
            fightscene.backgroundsoundindex1 = 5;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = -50;

            //the gas chamber: its vents fill the room with green smoke that wears the fighters down
            BackgroundImage backimage;
            for (float x = 0; x < 480; x += 240)
            {
                // Two panels at x 0 and 240. The depth 9998 + x / 1000 gives 9998 and 9998.24, and
                // because x is a float the division keeps the fraction. At .75 a 320-wide source
                // spans 240, so the second panel begins where the first ends.
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(640, 200, 320, 200), Color.LimeGreen, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f + x / 1000);
                fightscene.BackgroundImages.Add(backimage);
            }
            // i takes 48, 144, 240 and 336, placing four objects of kind 242 at x 88, 184, 280 and
            // 376 along y 76, 96 apart and inside the 450 wall.
            for (int i = 48; i < 420; i += 96)
                fightscene.AddObject(new Vector2(i + 40, 76), 242);

            // The band runs from 70 to 150 between walls at 0 and 450. There are no slope blocks,
            // unlike the passage.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(150 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary((int)(450 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the chemical boss and his men; his death completes the level
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(250, fightscene.Boundaries[0].y + 20), (int)PersonType.RadiationSuitYellow, 1.0f, false, PersonState.waitforrange));
            // Two workers at 250 and 260 stand in front of the boss at 320. The boss uses the
            // constructor with true and no PersonState.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(260, fightscene.Boundaries[0].y + 55), (int)PersonType.RadiationSuitLightBlue, 1.0f, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 40), (int)PersonType.CHEMICALBOSS, 1.0f, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            // Stops at 450, the right wall's x, and then 3000. The starts repeat the passage's,
            // and SaveLine is 0.
            fightscene.ProgressList = new int[] { 450, 3000 };
            fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
            fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
            fightscene.SaveLine = 0;
            // Stores this fight's Type in Global.ContinueFightIndex, as DogShow does.
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion
    }
}
