/*
 * Builds the interior fight scenes: each public method fills the shared `fightscene` (plus
 * `level.FreeZoom`) with tiled background sprites, boundary lines that fence a walkable band,
 * enemies, a boss and the progress thresholds. Nothing is passed in or returned; each method only
 * mutates those two objects, so it must run on a freshly prepared scene. Order inside a method
 * matters: `Backgroundzoom` is read by every boundary size, and `Boundaries[0]` (the band's top
 * line) must be added before any person or player start, since their Y is computed from it. Most
 * methods branch on `fightscene.EntryPoint`: zero places the early waves and the full progress
 * list, while any other value skips to the stages from 1300 and starts the players at x 1050, the
 * same value as `SaveLine`.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // Rooms and halls: Paranoid Parker's room (laid out like HospitalRoom1), the storage (like Warehouse),
        // the training wing (like the Dojo of EmptyDojo) and the halls drawn from "interiors1" like the cult rooms.
        // Entry point 0 starts at the left, any other (a continue once the save line is crossed) before the boss;
        // killing the boss completes the level, or at the Crimson Shiv and the birthday party opens the door to
        // the cell of Miss Mexico (90) or Miss France (85), which completes it.

        #region Paranoid Room
        public void ParanoidRoom()
        {
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2f;
            fightscene.Background_Name = "none";
            // Backgroundzoom is set to 1 before the boundaries read it, so each (int)(n *
            // Backgroundzoom) below just yields n; for example, the top line stays at y 70.
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            Color tint = Color.LightGray;
            // Each 320-wide source slice drawn at scale .75 is 240 wide. The second is placed at
            // 160 * .65 = 104, so the two cover x 0 to 344 and overlap from 104 to 240. The depths
            // 9998 and 9998.1 keep them on distinct layers.
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            // The band runs between the line at y 70 and the line at y 133. This top line must
            // stay at index 0, because every person and player start below adds its offset to
            // Boundaries[0].y.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            // Two 60x60 sloped pieces at y 65 sit at the band's left (x 0) and right (x 204) ends,
            // one uptop and one downtop.
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            // Full-height walls at x 256 and x 0 close the room, so the whole fight happens in a
            // 256-wide space.
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //Paranoid Parker and his bodyguards
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 20), 4, 1, false, PersonState.waitforrange));
            // The two bodyguards and the boss all use 1 as the fifth argument, unlike the staged
            // levels below, where it is one less than a progress entry.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 50), 5, 1, false, PersonState.waitforrange));
            // The boss is constructed first and then added, so its Name can be copied into
            // BossName.
            Person boss = new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 35), 107, 1, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            // A single stage, equal to the right wall's x, so the room has no later waves.
            fightscene.ProgressList = new int[] { 256 };

            // With the top line at 70, the starts sit at y 100, 115, 130 and 130. All are inside
            // the band, whose bottom is 133.
            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Bill's Storage
        public void BillsStorage()
        {
            // Backgroundzoom is not assigned in this method, so the boundary sizes below scale by
            // whatever value the scene already holds.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage;
            // Tiles land at x 0, 457, 914, 1371 and 1828. Each 700-wide source at scale .75 is 525
            // wide, so neighbours overlap by 68 and the last tile ends at 2353, past the 2000
            // wall.
            for (float x = 0; x < 2000; x += 457)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.LightSlateGray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.95f);
                fightscene.BackgroundImages.Add(backimage);
            }
            //the storage units' crates and boxes
            for (float x = 40; x < 1500; x += 126)
            {
                // The loop runs 12 times (x = 40 to 1426), adding a box and then a crate 63 to its
                // right. The 24 objects sit every 63 px from 40 to 1489.
                fightscene.AddObject(new Vector2(x, 84), (int)ObjectType.box2);
                fightscene.AddObject(new Vector2(x + 63, 83), (int)ObjectType.crate1);
            }

            // This uses the four-argument Boundary form with no slope type. The band is y 108 to
            // 228, and each end wall starts at 108 with height 120, so it spans exactly the band.
            fightscene.Boundaries.Add(new Boundary(0, (int)(108 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(228 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(108 * fightscene.Backgroundzoom), 1, (int)(120 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(108 * fightscene.Backgroundzoom), 1, (int)(120 * fightscene.Backgroundzoom)));

            //Bill's gunmen
            if (fightscene.EntryPoint == 0)
            {
                // Fresh-start waves: three gunmen near x 320 to 370 tied to 399, and three near
                // 700 to 740 tied to 749. Each value is one below the ProgressList entries 400 and
                // 750. Only the second trio is given waitforrange.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 32, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 1, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 32, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 33, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 32, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 4, 749, false, PersonState.waitforrange));
                // Five stages. The last two, 2400 and 3000, lie beyond the 2000 wall.
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // A continue drops the 400 and 750 stages together with the six early gunmen, so
                // play resumes at the 1300 stage.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                // The other three starts are offset from player 1 to form a 2x2 block: (1050, y),
                // (1050, y+20), (1030, y) and (1030, y+20).
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // These two guards and the boss are added on both entry paths, all tied to 1299, just
            // before the 1300 stage.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 34, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 33, 1299, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 190, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // 1050 is the same X that the continue branch uses for Player1Start.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Mason Lodge
        public void MasonLodge()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;
            // Backgroundzoom is forced to 1 here, so the boundary numbers below are literal pixel
            // values.
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            BackgroundImage backimage;
            // Eight tiles at x 0 to 1400, each 240 wide at scale .75. Neighbours overlap by 40 and
            // the last ends at 1640.
            for (float x = 0; x < 1500; x += 200)
            {
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(585, 0, 320, 200), Color.Goldenrod, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The band runs from y 70 to 144. The walls at x 0 and 1500 are 300 tall, covering the
            // whole band.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1500 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the masked men of the lodge
            if (fightscene.EntryPoint == 0)
            {
                // Types 81 and 82 are mixed through both early trios. The 399 trio has no state
                // argument, while the 749 trio waits for range.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 82, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 81, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 50), 82, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 81, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 82, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 50), 82, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                // The continue start is the same 2x2 block around x 1050, staggered 20 px.
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 81, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 82, 1299, false, PersonState.waitforrange));
            // Type 83 is the boss, flanked by one 81 and one 82, all tied to 1299.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 83, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Training Gym
        public void TrainingGym()
        {
            // A multiplier of 1.0 is the lowest in this file; the others use 1.5 to 2.25.
            fightscene.ExperienceMultiplier = 1.0f;
            fightscene.Background_Name = "none";
            level.FreeZoom = 5.0f;
            // The camera offset is +20 here, against -50 in the scenes that use the interiors1
            // sheet. Backgroundzoom is left as the scene holds it.
            fightscene.CameraOffsetY = 20.0f;

            BackgroundImage backimage;
            // Tiles sit at x -450, 108, 666, 1224 and 1782. Each is 558 wide at scale 1, so they
            // abut exactly and cover -450 to 2340.
            for (float x = -450; x < 2000; x += 558)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Dojo/dojo4", new Vector2(x, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 558, 200), Color.Wheat, 0.0f, new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // With Backgroundzoom 1, the top line is at y 151 and the bottom at 196. The left wall
            // starts at 175 with height 130, and the right wall starts at 151 with height 180.
            fightscene.Boundaries.Add(new Boundary(0, (int)((119.0f + 32) * fightscene.Backgroundzoom), (int)(2000f * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)((64.0f + 132) * fightscene.Backgroundzoom), (int)(2000f * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)((43.0f + 132) * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)((119.0f + 32) * fightscene.Backgroundzoom), 1, (int)(180 * fightscene.Backgroundzoom)));

            //the trainers of the training wing, then the Dojo Master himself
            if (fightscene.EntryPoint == 0)
            {
                // Every trainer is type 134: two tied to 399, then three tied to 749 that wait for
                // range.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 10), 134, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 25), 134, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 10), 134, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 20), 134, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 30), 134, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                // The stagger is 15 rather than 20, so the lower starts (y 166 and 181 above a 151
                // top line) stay inside the band, which is only 45 deep.
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 15);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 15);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 15);
            }
            // The boss, type 133, is the only enemy placed on both paths. There are no guards
            // beside it.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 15), 133, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Wrestling Ring
        public void WrestlingRing()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            BackgroundImage backimage;
            // Five tiles at x 0 to 800. The last one ends at 1040, just past the 1000 wall.
            for (float x = 0; x < 1000; x += 200)
            {
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), Color.SlateGray, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The band runs from y 70 to 144, closed by walls at x 0 and x 1000.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1000 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the battle royal (FightScene.TestProgress): four wrestlers in the ring, then persons 4-7, 8-10, 11-16
            //and 17-19 drop into it (1000 to the left of where they wait, beyond the wall) after 4, 8, 11 and 17
            //kills, and after 20 Decapitan (aicharacters[0]), whose defeat completes the ring
            int[] wrestlers = { 21, 22, 21, 22, 21, 22, 61, 22, 21, 54, 22, 21, 61, 22, 21, 22, 54, 21, 22, 54 };
            for (int i = 0; i < wrestlers.Length; i++)
            {
                // For example, i = 0 to 3 give x 300, 400, 500 and 600, inside the ring. From i =
                // 4 the x is shifted by 1000: i = 4 gives 1700, i = 5 gives 1300, and i = 9 gives
                // 1700. This keeps every later wrestler waiting beyond the 1000 wall.
                float x = 300 + 100 * (i % 5);
                if (i >= 4)
                    x += 1000;
                // Y cycles through 85, 97, 109 and 121 (top 70 + 15 + 12 * (i % 4)). Every
                // wrestler gets 1f as its fifth argument, whatever its wave.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 15 + 12 * (i % 4)), wrestlers[i], 1f, false, PersonState.waitforrange));
            }
            // Decapitan also waits beyond the wall, at x 1600. It is an AICharacter rather than a
            // Person, so IsBossPerson is cleared and BossName is set as a literal instead of being
            // taken from a Person's Name.
            AICharacter decapitan = new AICharacter(level, fightscene, new Vector2(1600, fightscene.Boundaries[0].y + 30), TaskForceMember.decapitan, LogicalGamerIndex.One);
            fightscene.AICharacters.Add(decapitan);
            fightscene.WhoIsBossAICharacter = decapitan;
            fightscene.IsBossPerson = false;
            fightscene.BossName = "Decapitan";
            // Two stages: 1000, equal to the ring's right wall, then 3000.
            fightscene.ProgressList = new int[] { 1000, 3000 };
            // Player starts come from SetPlayersStart here, and this method sets no SaveLine and
            // has no EntryPoint branch.
            SetPlayersStart(80, false);
        }
        #endregion

        #region Biker Bar
        public void BikerBar()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.5f;
            level.FreeZoom = 5.0f;
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            //the Crimson Shiv, its walls hung with the gang's crests
            BackgroundImage backimage;
            // Eight IndianRed tiles at x 0 to 1400, each 240 wide at scale .75.
            for (float x = 0; x < 1500; x += 200)
            {
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(640, 200, 320, 200), Color.IndianRed, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }
            string[] crests = { @"Graphics/Backgrounds/Biker Bar/crest1", @"Graphics/Backgrounds/Biker Bar/crest4", @"Graphics/Backgrounds/Biker Bar/crest7" };
            for (int i = 0; i < 7; i++)
            {
                // There are 7 crests and 3 paths, so i % 3 cycles crest1, crest4, crest7 and back
                // (i = 6 is crest1 again). They sit at x 80, 280, … 1280, y 10. Each uses a 15x26
                // source at scale 1 and depth 99999.96, apart from the walls' 9998.
                backimage = new BackgroundImage(fightscene, crests[i % crests.Length], new Vector2(80 + i * 200, 10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 99999.96f);
                fightscene.BackgroundImages.Add(backimage);
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1500 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //Miss Mexico's cell (MissMexicoRoom, level 90): the boss's death opens its door
            fightscene.BossCompletesLevel = false;
            // The door is placed at x 1420, inside the 1500 wall, and y 71, one below the top line
            // at 70.
            fightscene.AddDoorToNewLevel(new Vector2(1420, 71), 108, 90, 0, true);

            //the bikers at the bar (persons 0-11), then the riders (persons 12-44, FightScene.TestProgress) who
            //ride in from beyond the end of the bar as the kills add up: 3 after 2 kills, 9 after 7, then 3, 3,
            //6, 6 and 3 after 13, 18, 24, 30 and 36
            int[] bikers = { 57, 98, 102, 97, 98, 57, 93, 98, 57, 102, 97, 98 };
            // This array runs parallel to bikers by index: each triple shares one threshold (399,
            // 749, 1049, 1299). The threshold gives both the biker's fifth argument and its spawn
            // X.
            int[] progress = { 399, 399, 399, 749, 749, 749, 1049, 1049, 1049, 1299, 1299, 1299 };
            // `first` is the lowest index into progress that any biker may use. It is 0 on a fresh
            // start.
            int first = 0;
            // Unlike the other scenes, the fresh-start list includes 1050, matching the third
            // biker triple tied to 1049.
            if (fightscene.EntryPoint == 0)
                fightscene.ProgressList = new int[] { 400, 750, 1050, 1300, 2400, 3000 };
            else
            {
                // With first = 9, bikers 0 to 8 all borrow progress[9] = 1299, so they join the
                // last triple at the 1300 stage.
                first = 9;
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // X is progress - 80 + 20 * (i % 3). On a fresh start, i = 4 gives 749 - 80 + 20 =
            // 689. After a continue, i = 4 gives 1299 - 80 + 20 = 1239.
            for (int i = 0; i < bikers.Length; i++)
            {
                //after a continue (from 1050) the first nine wait at the end of the bar
                float x = progress[Math.Max(i, first)] - 80 + 20 * (i % 3);
                // Only the first three bikers on a fresh start get wait. After a continue, and for
                // every later biker, the state is waitforrange.
                PersonState state = PersonState.waitforrange;
                if (i < 3 && first == 0)
                    state = PersonState.wait;
                // Y cycles through 85, 102 and 119 (top 70 + 15 + 17 * (i % 3)). The fifth
                // argument is the same borrowed progress value used for X.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 15 + 17 * (i % 3)), bikers[i], progress[Math.Max(i, first)], false, state));
            }
            // The 33 riders spawn beyond the 1500 wall at x 1560 to 1680. Their fifth argument,
            // 9999, exceeds every ProgressList entry, and they start in the ridingmotorcycle
            // state.
            for (int i = 0; i < 33; i++)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1560 + 40 * (i % 4), fightscene.Boundaries[0].y + 15 + 15 * (i % 5)), (int)PersonType.BikerOnMotorcycle, 9999, false, PersonState.ridingmotorcycle));
            // The boss is added after both loops, so the bikers stay at Persons indices 0 to 11
            // and the riders at 12 to 44. Any Person inserted before these loops shifts those
            // indices.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 92, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // 1050 is the X the continue branch uses for Player1Start.
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Hitler's Birthday Party
        public void HitlersBirthday()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            BackgroundImage backimage;
            for (float x = 0; x < 1500; x += 200)
            {
                // Source (385, 0) with a Wheat tint gives this party room its own wall section.
                // HitlersBirthdayGermany uses the same section.
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(385, 0, 320, 200), Color.Wheat, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1500 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //Miss France's cell (MissFranceRoom, level 85): the boss's death opens its door
            fightscene.BossCompletesLevel = false;
            // Identical to the bar's door apart from the level argument, 85 instead of 90.
            fightscene.AddDoorToNewLevel(new Vector2(1420, 71), 108, 85, 0, true);

            //the party guests
            if (fightscene.EntryPoint == 0)
            {
                // Guest types are 80, 78 and 172 tied to 399, then 103, 172 and 78 tied to 749.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 80, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 78, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 50), 172, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 103, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 172, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 50), 78, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 80, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 103, 1299, false, PersonState.waitforrange));
            // The boss is type 174, with an 80 and a 103 as guards, all tied to 1299.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 174, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion

        #region Racist Birthday Party (German version)
        // The same party for the German version ("Racist Birthday Party" on the map): the guests dress
        // themselves for it (their Initiate methods test GERMANVERSION); no Klansmen, skinheads instead.
        public void HitlersBirthdayGermany()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            level.FreeZoom = 5.0f;
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            BackgroundImage backimage;
            for (float x = 0; x < 1500; x += 200)
            {
                // The background, boundaries, door, stages and start positions are line for line
                // those of HitlersBirthday.
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(385, 0, 320, 200), Color.Wheat, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1500 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //Miss France's cell (MissFranceRoom, level 85): the boss's death opens its door
            fightscene.BossCompletesLevel = false;
            fightscene.AddDoorToNewLevel(new Vector2(1420, 71), 108, 85, 0, true);

            //the party guests
            if (fightscene.EntryPoint == 0)
            {
                // The only difference from HitlersBirthday is in the guest types: both slots that
                // use 172 there (x 350 and x 720) use 80 here.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 80, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 78, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 50), 80, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 103, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 80, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 50), 78, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 80, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 50), 103, 1299, false, PersonState.waitforrange));
            // The boss type (174) and its two guards match the other party exactly.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 174, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion
    }
}
