/*
 * Builds four fight scenes, one per public method, each filling the shared fightscene and level in
 * much the same order: settings, background images, four boundaries, persons and objects, then
 * progress, cut scene and save data. AddTarmac is the one helper, laying the runway strips for
 * Helicopters and Airport. Boundaries go in before persons, because every person and every player
 * start is placed from Boundaries[0].y, the top band. Three methods branch on
 * fightscene.EntryPoint: with 0 they add the opening soldiers and a full ProgressList, otherwise
 * they start the players further in and keep only the tail of that list, so both branches must be
 * kept in step when either changes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The last stretch of the map: Helicopters (38), the Airfield point whose fight is the Helicopter
        // Interior (50), the Airport it crashes into (29), and Kony's camp (39). They are laid out like
        // FinalBattle (the airport's night sky, buildings and runway), ArcadeHangar (the hangar walls) and
        // Orchard (the trees). The game then leads from the Airport through the "Airport Passage" (156) to the
        // Control Room (149) and the Final Battle (82): Level.EnterDoorToLevel marks 50, 29, 156 and 149 beaten
        // when the players leave them through their door or NextLevel.

        #region Tarmac
        /// <summary>
        /// The tarmac the players fight on, as FinalBattle lays it: two rows of the hospital rooftop, "width" long.
        /// </summary>
        void AddTarmac(int width)
        {
            // Steps by 600 while the source is 900 wide, 675 at the 0.75 these images pass after
            // their origin, so neighbouring strips overlap; for width 2400, x runs 0, 600, 1200
            // and 1800, which gives four pairs.
            for (float x = 0; x < width; x += 600)
            {
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(x, 98), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f));
                // The second row is shifted 200 left and drawn at y 160 against the first row's
                // 98, so its joints fall between those of the first row; at x 0 it starts at -200,
                // left of the scene's edge.
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(x - 200, 160), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f));
            }
        }
        #endregion

        #region Helicopters
        // A map level: the soldiers dropped by the helicopters, then a ride away on one of them.
        public void Helicopters()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.75f;
            level.FreeZoom = 5.0f;

            // The sky gets a 1 by 1 source with a 2000 by 80 rectangle before it, where the other
            // images pass an empty rectangle there; Kony uses the same pixel with a 2000 by 1
            // rectangle.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // 173 is the 231-wide strip times 0.75, rounded down, so the strips meet edge to edge;
            // x runs from 0 to 2249, which gives 14 columns of two images each.
            for (float x = 0; x < 2400; x += 173)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(x, 22), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 231, 105), Color.LightGray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
                fightscene.BackgroundImages.Add(backimage);
                // The lower 16 rows of the same sheet (source y 105) go at y 54 with depth
                // 9999.15, apart from the 105-row upper part at depth 9999.05.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(x, 54), new Rectangle(0, 0, 0, 0), new Rectangle(0, 105, 231, 16), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.15f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The tower's depth of 9999.1 lies between the depths of the two strip rows.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(780, -3), new Rectangle(0, 0, 0, 0), new Rectangle(123, 2, 67, 88), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);
            AddTarmac(2400);

            // The first two boundaries are 1 high and span 2348: the top band at 130 and the
            // bottom band at 240, both scaled by Backgroundzoom like every boundary here.
            // Boundaries[0] must stay the top band, since every person below is placed from its y.
            fightscene.Boundaries.Add(new Boundary(0, (int)(130 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1));
            // The two walls are 1 wide and run 115 down from 125, to 240, the bottom band; the
            // left wall is at x 0 and the right at 2348.
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2348 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));

            //the soldiers guarding the helipads; the helicopters circling over them drop three more each time
            //round (Object 176, FightScene.AddHelicopterRider: 42 at most, then 101 after the cut scene's special
            //event 0). FightScene.TestProgress: after 51 kills the cut scene, after 100 a player who jumps and
            //grabs a helicopter completes the level (FightScene.PlayerGrabsHelicopter)
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 67, 399, false));
            // Each soldier's fourth argument, 399, 749 or 1299, sits one below a ProgressList
            // entry (400, 750, 1300); all but the first three start in PersonState.waitforrange.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 67, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 68, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 69, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 67, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 68, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 68, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 69, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 67, 1299, false, PersonState.waitforrange));
            // Six helicopters, 650 apart, at x -900, -250, 400, 1050, 1700 and 2350; the first two
            // start left of x 0.
            for (int i = 0; i < 6; i++)
                fightscene.AddObject(new Vector2(-900 + 650 * i, fightscene.Boundaries[0].y + 20), (int)ObjectType.Helicopter);

            fightscene.ProgressList = new int[] { 400, 750, 1300, 1300, 2400, 3000 };
            // Both cut scene triggers are 9999, above every ProgressList entry, so this level's
            // cut scene comes from the kill count.
            fightscene.CutSceneTriggerList = new int[] { 9999, 9999 };
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1100, fightscene.Boundaries[0].y + 40), false));
            // The special event is tied to Persons[0], the first soldier added, at x 320, so
            // adding a person ahead of it changes which person the event uses.
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.special, fightscene.Persons[0], PersonState.attack, 0));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
        }
        #endregion

        #region Helicopter Interior
        // The fight of the Airfield map point: the players fight their way to the cockpit, where the
        // helicopter crashes (the cut scene's special event 1), which takes them on to the Airport (29),
        // entry point 0.
        public void HelicopterInterior()
        {
            fightscene.CarryOverTime = true;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 3f;
            //the hangar's walls are seen as in ArcadeHangar: lower and wider, or the players can't reach the floor
            level.FreeZoom = 4f;
            // Of the four methods, only this one sets CameraOffsetY.
            fightscene.CameraOffsetY = 90;

            BackgroundImage backimage;
            // x runs -448, 110, 668, 1226 and 1784: five copies of the 558-wide hangar at factor
            // 1, edge to edge, with the first one starting 448 left of 0.
            for (float x = -448; x < 1800; x += 558)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 558, 200), Color.DimGray, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9999f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The bottom band sits at 385 - 115 = 270, below the top band at 151.
            fightscene.Boundaries.Add(new Boundary(0, (int)(151 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)((385 - 115) * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            // The left wall runs 130 down from 151, to 281, and the right wall runs 180 down, to
            // 331; both pass the bottom band at 270.
            fightscene.Boundaries.Add(new Boundary(0, (int)(151 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(151 * fightscene.Backgroundzoom), 1, (int)(180 * fightscene.Backgroundzoom)));

            //the soldiers on board
            Person pilot;
            // Entry point 0 adds the five opening soldiers and a five-entry ProgressList. Any
            // other entry point skips them, keeps only the last three entries and starts the
            // players at x 800, the same value as SaveLine.
            if (fightscene.EntryPoint == 0)
            {
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 67, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 40), 68, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 60), 67, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 20), 68, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 45), 69, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1000, 1200, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1000, 1200, 3000 };
                fightscene.Player1Start = new Vector2(800, fightscene.Boundaries[0].y + 25);
                // Players two to four form a square with player one: 20 below, 20 left, and 20
                // left and below; Airport and Kony repeat this pattern.
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // These two soldiers are added for every entry point, so they stand after a restart
            // too; their 999 is one below the 1000 entry that both progress lists share.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y + 20), 67, 999, false, PersonState.waitforrange));
            // The pilot is kept in a local because the special cut scene event 1 below is tied to
            // him.
            pilot = new Person(level, fightscene, new Vector2(980, fightscene.Boundaries[0].y + 50), 68, 999, false, PersonState.waitforrange);
            fightscene.Persons.Add(pilot);

            //at the cockpit the helicopter goes down
            fightscene.CutSceneTriggerList = new int[] { 1050, 9999 };
            // The first cut scene trigger, 1050, lies between the progress entries 1000 and 1200,
            // just past the pilot at 980.
            CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1100, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.special, pilot, PersonState.wait, 1);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);
            // SaveLine 800 equals the x that the restart branch gives player one.
            fightscene.SaveLine = 800;
        }
        #endregion

        #region Airport
        // The Airfield after the crash (the Helicopter Interior leads here with entry point 0, which costs
        // the players life): killing the boss opens the door at the far end, to the Airport Passage (156).
        public void Airport()
        {
            // Time and life both carry over into this fight. BossCompletesLevel false keeps the
            // boss's death from ending the level on its own, and the door added below is the way
            // out.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.BossCompletesLevel = false;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 3f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/night sky", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 50), Color.White, 0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 9998.0f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 2400; x += 173)
            {
                // Same strips and step as in Helicopters, with the upper part tinted Tan instead
                // of LightGray.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(x, 22), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 231, 105), Color.Tan, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
                fightscene.BackgroundImages.Add(backimage);
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(x, 54), new Rectangle(0, 0, 0, 0), new Rectangle(0, 105, 231, 16), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.15f);
                fightscene.BackgroundImages.Add(backimage);
            }
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane", new Vector2(450, 60), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 120, 60), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backimage);
            // The beige building is drawn from x 1420 and is 125 wide at source size, which puts
            // the door at x 1450 in front of it.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/beige building", new Vector2(1420, 46), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 174), Color.DarkSeaGreen, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
            fightscene.BackgroundImages.Add(backimage);
            // 156 is the level the door leads to.
            fightscene.AddDoorToNewLevel(new Vector2(1450, 144), 108, 156, 0, true);
            AddTarmac(2400);

            // Same boundaries as in Helicopters: bands at 130 and 240 spanning 2348, with walls
            // running down from 125.
            fightscene.Boundaries.Add(new Boundary(0, (int)(130 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2348 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));

            //soldiers and robots among the wreckage, the Swami waits at the terminal
            if (fightscene.EntryPoint == 0)
            {
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 67, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 127, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 68, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 128, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 69, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 67, 749, false, PersonState.waitforrange));
                // With entry point 0, the list has 1600 where Helicopters has 1300; otherwise only
                // 1600, 2400 and 3000 remain and play starts at x 1050, equal to SaveLine.
                fightscene.ProgressList = new int[] { 400, 750, 1600, 2400, 3000 };
            }
            else
            {
                fightscene.ProgressList = new int[] { 1600, 2400, 3000 };
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 127, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 68, 1299, false, PersonState.waitforrange));
            // The boss is the only Person here given true as its last argument, and it shares the
            // 1299 of the two soldiers beside it; its Name is copied to BossName once it is built.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 198, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
            // Stores this fight's Type as the continue index; GameplayScreen.LoadBrawl builds any
            // continue index of 0 or more in place of the fight it was asked for.
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Kony
        // Kony's camp in the woods: killing Kony completes the level.
        public void Kony()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.75f;
            level.FreeZoom = 5.0f;

            // Kony is the only method here that adds a Layer, built from content, before its
            // background images.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Orchard/OrchardLayer1", 0.7f, 0.96f, Color.DarkSeaGreen, 0, 0, false));
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 1), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // 881.25 is the 1175-wide orchard source times 0.75, so x runs 0, 881.25 and 1762.5,
            // giving three copies edge to edge.
            for (float x = 0; x < 2000; x += 881.25f)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(x, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.DarkSeaGreen, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // Sand tiles step 112 across and 37 down, the 150 by 50 source times 0.75 rounded
            // down: 18 columns (x 0 to 1904) by 3 rows (y 110, 147, 184), 54 tiles in all.
            for (float x = 0; x < 2000; x += 112)
            {
                for (float y = 110; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.OliveDrab, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            // Bands at 135 and 240 span 2200; both walls run 135 down from 105, to 240.
            fightscene.Boundaries.Add(new Boundary(0, (int)(135 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //Kony's soldiers
            if (fightscene.EntryPoint == 0)
            {
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 67, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 67, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 68, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 68, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 67, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 69, 749, false, PersonState.waitforrange));
                // Like Airport's list, but with 1300 in place of 1600; the restart branch starts
                // the players at 1050, which matches SaveLine.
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
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 68, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 67, 1299, false, PersonState.waitforrange));
            // Type 70, flagged as the boss, shares the 1299 of the two soldiers added just before
            // it.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 70, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion
    }
}
