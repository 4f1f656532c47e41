/*
 * Builds the warehouse fight scene in one pass: it sets scene options, layers background tiles and
 * signs, scatters randomly chosen boxes and crates in three rows, adds boundary strips, then
 * spawns enemies, a boss, scripted cutscene events and player start points. The spawn block
 * branches on fightscene.EntryPoint: 0 builds the whole level with early worker groups and two
 * cutscenes, while any other value starts the players near x 1215 with only the closing encounter.
 * Order matters here, because every spawn and start height is read from Boundaries[0] and each
 * cutscene event takes whichever Person a variable holds when the event is created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        public void Warehouse()
        {
            // Scene-wide settings go first; nothing below reads them except Backgroundzoom, which
            // is read from fightscene and is not set here.
            fightscene.Background_Name = "none";
            // A fixed 2.25 factor on experience for this scene, kept on the fightscene object
            // alongside the other per-scene values.
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // The first object built into background_back is replaced by the next line before any
            // Add call, so only images passed to BackgroundImages.Add end up in the scene.
            BackgroundImage background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1500, 80), new Rectangle(0, 0, 1, 1), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f);
            // The warehouse5 tiles are placed at x 0, 457, 914 and 1371, a fixed step of 457. The
            // first tile uses an 800-wide rectangle from x 0 and the later ones a 700-wide
            // rectangle starting at x 100. The last argument rises from 999.95 to 999.97 across
            // the tiles.
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 800, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.95f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(457, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(background_back);

            //Add second half of background
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(914, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.97f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(1371, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.97f);
            fightscene.BackgroundImages.Add(background_back);

            // Signs sit in two runs. The first four, at x 135, 235, 335 and 435, pass 999.96, the
            // same as the second warehouse tile. The rest, from x 635 onward, pass 999.99.
            // Rectangles of 15 by 26 or 24 by 24 match the sign variant each one loads.
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign1", new Vector2(135, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign2", new Vector2(235, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign4", new Vector2(335, 24), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 24, 24), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign3", new Vector2(435, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(background_back);
            // The second run keeps the 100-unit spacing but leaves gaps, with nothing at x 835 to
            // 1035 or at x 1335, and its y values vary slightly between 23 and 26.
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign1", new Vector2(635, 26), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign2", new Vector2(735, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign1", new Vector2(1135, 23), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign5", new Vector2(1235, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 24, 24), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign3", new Vector2(1435, 23), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(background_back);
            background_back = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign4", new Vector2(1535, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 24, 24), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(background_back);

            //Add objects
            int xoffset = 63;
            // Each pass draws one value from level.GetRandom and maps it to an object by
            // thresholds: below 25 gives box2, below 50 box3, below 75 box1, and anything else
            // crate1. The y values differ by a pixel or two per type.
            int _r;
            // The first row starts at x -50, before the left edge, and keeps placing while ix
            // stays under 1600. Because the step depends on the chosen object, the number of
            // objects varies from one build to the next.
            for (float ix = -50; ix < 1600; )
            {

                // Trace: at ix -50 with _r 80 the crate goes to x -64 and ix moves 32 to -18. With
                // _r 10 next, a box2 goes to -18 and ix moves 63 to 45.
                _r = level.GetRandom();
                if (_r < 25) fightscene.AddObject(new Vector2(ix, 84), (int)ObjectType.box2);
                else if (_r < 50) fightscene.AddObject(new Vector2(ix, 83), (int)ObjectType.box3);
                else if (_r < 75) fightscene.AddObject(new Vector2(ix, 86), (int)ObjectType.box1);
                else
                {
                    // Only this first row shifts crates 14 units left of ix; the third row places
                    // its crates at ix itself.
                    fightscene.AddObject(new Vector2(ix - 14, 85), (int)ObjectType.crate1);
                    // A crate shortens the step to 32 for this pass only. The reset below restores
                    // 63, so one crate never shrinks the spacing of later objects.
                    xoffset = 32;

                }
                // The step and its reset must stay in this order; resetting before the add would
                // discard the crate's shorter step.
                ix += xoffset;
                xoffset = 63;


            }


            // The middle row at y 150 picks only between two box types. Values above 50 give box2
            // and a step of 62; 50 or below, including exactly 50, gives box3 and a step of 64.
            // Starting at 30 and stopping before 1600, the row holds between 25 and 27 boxes
            // depending on the draws.
            for (float ix = 30; ix < 1600; )
            {

                // This loop calls GetRandom inline instead of storing the result in _r, because
                // the value is tested only once.
                if (level.GetRandom() > 50)
                {
                    fightscene.AddObject(new Vector2(ix, 150), (int)ObjectType.box2);
                    ix += 62;
                }
                else
                {
                    fightscene.AddObject(new Vector2(ix, 150), (int)ObjectType.box3);
                    ix += 64;
                }

            }

            // The step is reset explicitly so the third row starts at 63 whatever state xoffset
            // was left in, keeping the row independent of the first loop.
            xoffset = 63;
            // The third row mirrors the first with the same thresholds and steps. It starts at x
            // 70, stops before 1500 rather than 1600, and uses y 160 to 163, so it ends earlier
            // than the other two rows.
            for (float ix = 70; ix < 1500; )
            {
                _r = level.GetRandom();
                // Trace: at ix 70 with _r 30 a box3 goes to (70, 161) and ix moves to 133. With _r
                // 90 next, a crate1 goes to (133, 163) and ix moves only 32 to 165.
                if (_r < 25) fightscene.AddObject(new Vector2(ix, 160), (int)ObjectType.box2);
                else if (_r < 50) fightscene.AddObject(new Vector2(ix, 161), (int)ObjectType.box3);
                else if (_r < 75) fightscene.AddObject(new Vector2(ix, 162), (int)ObjectType.box1);
                else
                {
                    fightscene.AddObject(new Vector2(ix, 163), (int)ObjectType.crate1);
                    xoffset = 32;
                }
                ix += xoffset;
                xoffset = 63;
            }



            //Add boundaries
            Boundary b1 = new Boundary(0, (int)(108 * fightscene.Backgroundzoom), (int)(2675 * fightscene.Backgroundzoom), 1);
            // b1 is the first boundary added here, and each Person and player start below reads
            // its height as Boundaries[0].y. Inserting another boundary before b1 would move every
            // spawn in the scene. The height and length values 108, 228 and 2675 are all
            // multiplied by Backgroundzoom and truncated to int.
            fightscene.Boundaries.Add(b1);
            // b2 uses the same x and the same 2675-unit length as b1 but sits at 228 scaled, so
            // the two strips share their horizontal extent.
            Boundary b2 = new Boundary(0, (int)(228 * fightscene.Backgroundzoom), (int)(2675 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b2);
            // Only boundaries passed to Boundaries.Add take part in the scene; b5 is built but
            // never added.
            Boundary b5 = new Boundary(0, (int)(108 * fightscene.Backgroundzoom), 1, (int)(90 * fightscene.Backgroundzoom));
            // b6 starts at x 2675 scaled, where b1 and b2 end, spans from 108 scaled over a 60 by
            // 90 area scaled, and is the only boundary here given a slope type and a true flag.
            Boundary b6 = new Boundary((int)(2675 * fightscene.Backgroundzoom), (int)(108 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(90 * fightscene.Backgroundzoom), BoundarySlopeType.upbottom, true);
            fightscene.Boundaries.Add(b6);


            // These variables are reassigned as groups are built. Each later CutSceneEvent
            // captures the object a variable holds at that moment, so reassigning a variable after
            // an event is created does not change that event.
            Person p, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13;
            CutSceneEvent ce;

            // Plain workers in both the early groups use this stored type; later groups pass their
            // type directly.
            int persontype = (int)PersonType.WarehouseWorker;
            // EntryPoint 0 builds the full level from the start. Any other value skips to the
            // final section, so the two branches must stay in step wherever they share encounters.
            if (fightscene.EntryPoint == 0)
            {
                // The first three workers pass no extra arguments, unlike every later group, which
                // adds a number, false and a starting state. Heights are offsets of 25 to 45 below
                // Boundaries[0].y.
                p = new Person(level, fightscene, new Vector2(320, (float)(fightscene.Boundaries[0].y + 25)), persontype);
                p1 = new Person(level, fightscene, new Vector2(370, (float)(fightscene.Boundaries[0].y + 30)), persontype);
                p2 = new Person(level, fightscene, new Vector2(350, (float)(fightscene.Boundaries[0].y + 45)), persontype);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                // p12 gets its own variable because the first cutscene uses it twice, once for a
                // conversation and once to switch it into the flee state.
                p12 = new Person(level, fightscene, new Vector2(560, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.Biker, 749, false, PersonState.waitforrange);
                fightscene.Persons.Add(p12);
                // From here on, each group shares one number with every member (749, 1049, 1199,
                // 1449, 1999) and starts in waitforrange. Each number sits just above the x
                // positions of its group.
                p = new Person(level, fightscene, new Vector2(700, (float)(fightscene.Boundaries[0].y + 15)), persontype, 749, false, PersonState.waitforrange);
                p1 = new Person(level, fightscene, new Vector2(720, (float)(fightscene.Boundaries[0].y + 30)), persontype, 749, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(700, (float)(fightscene.Boundaries[0].y + 45)), persontype, 749, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                // These three are built and then overwritten by the next three assignments without
                // being added, so only the group created at x 900 to 925 below enters Persons.
                p = new Person(level, fightscene, new Vector2(900, (float)(fightscene.Boundaries[0].y + 15)), (int)PersonType.WarehouseWorkerSuperFat, 1049, false, PersonState.waitforrange);
                p1 = new Person(level, fightscene, new Vector2(920, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.WarehouseWorker, 1049, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(940, (float)(fightscene.Boundaries[0].y + 50)), (int)PersonType.WarehouseWorkerSuperFat, 1049, false, PersonState.waitforrange);

                p = new Person(level, fightscene, new Vector2(900, (float)(fightscene.Boundaries[0].y + 15)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1049, false, PersonState.waitforrange);
                p1 = new Person(level, fightscene, new Vector2(910, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.WarehouseWorker, 1049, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(925, (float)(fightscene.Boundaries[0].y + 15)), (int)PersonType.WarehouseWorker, 1049, false, PersonState.waitforrange);

                // These Add calls take the objects assigned just above, the SuperFatBusiness
                // worker at 900 and the two workers at 910 and 925.
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                p = new Person(level, fightscene, new Vector2(1100, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.WarehouseWorkerSuperFat, 1199, false, PersonState.waitforrange);
                p1 = new Person(level, fightscene, new Vector2(1150, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1199, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(1125, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.WarehouseWorkerSuperFat, 1199, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                // A fourth member of the 1199 group is added through p alone, so p1 and p2 still
                // refer to the two from the line above until they are reassigned.
                p = new Person(level, fightscene, new Vector2(1170, (float)(fightscene.Boundaries[0].y + 15)), (int)PersonType.WarehouseWorkerSuperFat, 1199, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                // p, p1 and p2 are not reassigned after this group, so the wakeup events of the
                // second cutscene act on these three at x 1430 to 1435.
                p = new Person(level, fightscene, new Vector2(1430, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1449, false, PersonState.waitforrange);
                p1 = new Person(level, fightscene, new Vector2(1435, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1449, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(1430, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);

                // Nine motorcycle bikers arrive in three waves at x 1620, 1820 and 2020, each wave
                // shaped like the others (+0/+50/+30 in x, +25/+30/+45 in y). Each has its own
                // variable because each gets its own wakeup event.
                p3 = new Person(level, fightscene, new Vector2(1620, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p4 = new Person(level, fightscene, new Vector2(1670, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p5 = new Person(level, fightscene, new Vector2(1650, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                fightscene.Persons.Add(p3);
                fightscene.Persons.Add(p4);
                fightscene.Persons.Add(p5);

                p6 = new Person(level, fightscene, new Vector2(1820, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p7 = new Person(level, fightscene, new Vector2(1870, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p8 = new Person(level, fightscene, new Vector2(1850, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                fightscene.Persons.Add(p6);
                fightscene.Persons.Add(p7);
                fightscene.Persons.Add(p8);
                p9 = new Person(level, fightscene, new Vector2(2020, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p10 = new Person(level, fightscene, new Vector2(2070, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p11 = new Person(level, fightscene, new Vector2(2050, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                fightscene.Persons.Add(p9);
                fightscene.Persons.Add(p10);
                fightscene.Persons.Add(p11);

                // The boss is created with true and without a starting state argument, unlike the
                // other spawns. BossName copies its Name so the scene can refer to the boss by
                // that value.
                p13 = new Person(level, fightscene, new Vector2(1400, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.ForkLifter2, 1449, true);
                fightscene.Persons.Add(p13);
                fightscene.BossName = p13.Name;

                //**********EVENT MASTER******************
                // Setup key events on the level for when to start fights, etc
                fightscene.ProgressList = new int[] { 400, 750, 1050, 1200, 1500, 2400, 3000 };
                // Three trigger values go with three endcutscene entries appended below, one
                // closing the first cutscene and two at the end of the list.
                fightscene.CutSceneTriggerList = new int[] { 410, 1210, 9999 };

                // The first cutscene runs move, conversation with p12, wakeup of p12 into flee,
                // then end. Its move target is the literal (455, 115), while the second cutscene's
                // is computed from Boundaries[0].y.
                ce = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455, 115), false);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 700, p12);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p12, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ce);

                // The second cutscene moves to x 1295, talks with the boss for 550, then sets the
                // boss and the three 1430 workers to attack and sets all nine bikers to
                // ridingmotorcycle. Events are appended in list order, so moving a block changes
                // which step runs when.
                ce = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1295, (float)(fightscene.Boundaries[0].y + 15)), false);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 550, p13);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p13, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p1, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);

                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p4, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p5, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p6, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p7, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p8, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p9, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p10, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p11, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                // The two identical endcutscene entries end the list. Because the events are read
                // by position, removing one would change the count that lines up with the trigger
                // list.
                ce = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ce);

                // Full-entry starts cluster at x 70 to 105 near the left end, each at its own
                // offset from Boundaries[0].y.
                fightscene.Player1Start = new Vector2(105, (float)(fightscene.Boundaries[0].y + 35));
                fightscene.Player2Start = new Vector2(85, (float)(fightscene.Boundaries[0].y + 25));
                fightscene.Player3Start = new Vector2(70, (float)(fightscene.Boundaries[0].y + 55));
                fightscene.Player4Start = new Vector2(85, (float)(fightscene.Boundaries[0].y + 50));
            }
            else
            {
                // This branch repeats the 1430 workers, the nine bikers and the boss with
                // identical arguments, so both entry points meet the same final encounter.
                p = new Person(level, fightscene, new Vector2(1430, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1449, false, PersonState.waitforrange);
                p1 = new Person(level, fightscene, new Vector2(1435, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1449, false, PersonState.waitforrange);
                p2 = new Person(level, fightscene, new Vector2(1430, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.WarehouseWorkerSuperFatBusiness, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);

                p3 = new Person(level, fightscene, new Vector2(1620, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p4 = new Person(level, fightscene, new Vector2(1670, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p5 = new Person(level, fightscene, new Vector2(1650, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                fightscene.Persons.Add(p3);
                fightscene.Persons.Add(p4);
                fightscene.Persons.Add(p5);

                p6 = new Person(level, fightscene, new Vector2(1820, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p7 = new Person(level, fightscene, new Vector2(1870, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p8 = new Person(level, fightscene, new Vector2(1850, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                fightscene.Persons.Add(p6);
                fightscene.Persons.Add(p7);
                fightscene.Persons.Add(p8);
                p9 = new Person(level, fightscene, new Vector2(2020, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p10 = new Person(level, fightscene, new Vector2(2070, (float)(fightscene.Boundaries[0].y + 30)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                p11 = new Person(level, fightscene, new Vector2(2050, (float)(fightscene.Boundaries[0].y + 45)), (int)PersonType.BikerOnMotorcycle, 1999, false, PersonState.ridingmotorcycle);
                fightscene.Persons.Add(p9);
                fightscene.Persons.Add(p10);
                fightscene.Persons.Add(p11);

                p13 = new Person(level, fightscene, new Vector2(1400, (float)(fightscene.Boundaries[0].y + 25)), (int)PersonType.ForkLifter2, 1449, true);
                fightscene.Persons.Add(p13);
                fightscene.BossName = p13.Name;

                //**********EVENT MASTER******************
                // Setup key events on the level for when to start fights, etc
                fightscene.ProgressList = new int[] { 1500, 2400, 3000 };
                // The trigger list starts at 0 and holds two values, matching the two endcutscene
                // entries this branch appends, so the boss cutscene is set to the first trigger
                // from the start.
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

                // The event list matches the second cutscene of the full branch step for step and
                // again wakes the p, p1 and p2 built just above.
                ce = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1295, (float)(fightscene.Boundaries[0].y + 15)), false);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 550, p13);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p13, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p1, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ce);

                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p4, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p5, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p6, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p7, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p8, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p9, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p10, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p11, PersonState.ridingmotorcycle, 10);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ce);
                ce = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ce);

                // Player 1 starts at x 1215, the same value the method stores in SaveLine at its
                // end. The others are offset from it: with Boundaries[0].y as Y, player 2 is at
                // (1215, Y+55), player 3 at (1195, Y+35) and player 4 at (1195, Y+55).
                fightscene.Player1Start = new Vector2(1215, (float)(fightscene.Boundaries[0].y + 35));
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            
            }

            //set save line
            fightscene.SaveLine = 1215;
        }
    }
}
