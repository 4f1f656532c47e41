/*
 * Populates two hospital fights: a rooftop stage with a boss cutscene, and the east wing corridor,
 * whose enemies, cutscenes and player starts depend on fightscene.EntryPoint. The rooftop tiles
 * window and streetlight images with loops and adds a front Layer. It then fences a 1900-wide
 * band, places waves of persons and a boss, and lines up CutSceneEvents that refer to the Person
 * variables as last assigned. The east wing tiles the floor and corridor images and adds a door
 * back to level 12 and three doors to rooms 150 to 152. On entry point 0 it stages a frightened
 * doctor and the Subject 22 boss with two cutscenes. On any other entry point it places a
 * different crowd with no boss and puts the players beside the room door matching that entry
 * point.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace TaskForce
{
    partial class Level_Populate
    {

        public void HospitalRooftop()
        {
            // Background_Name "none" and CarryOverTime are set, but not CarryOverLife, unlike
            // HospitalEastWing and the rooms; UnlockLevels gets 12 as it does there.
            fightscene.Background_Name = "none";
            fightscene.CarryOverTime = true;
            fightscene.UnlockLevels.Add(12);
            fightscene.ExperienceMultiplier = 2.25f;
            BackgroundImage tempimage;

            //back layer
            float i = 0;
            // Windows repeat every 27 units while i < 1000, giving 38 images from x 0 to 999 at y
            // 130; the 37-wide source times the .75 passed after the origin is 27.75, a little
            // more than the step.
            while (i < 1000)
            {
                tempimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/Window", new Vector2(i, 130), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 37, 100), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999);
                fightscene.BackgroundImages.Add(tempimage);
                i += 27;
            }

            // i is reset because the window loop left it at 1026; the streetlights then run from x
            // 0 to 900 in steps of 100, ten images at y 3.
            i = 0;
            while (i < 1000)
            {
                tempimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/Streetlight", new Vector2(i, 3), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 12, 56), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999);
                fightscene.BackgroundImages.Add(tempimage);
                i += 100;
            }

            //front layer
            Layer temp = new Layer(content, "Graphics/Backgrounds/Hospital/HospitalRooftop", 1f, .96f, Color.White, 0, 46, false);
            // The front picture is a Layer built from the content field and kept in
            // fightscene.Layers, apart from the BackgroundImages.
            fightscene.Layers.Add(temp);

            //static objects
            
            float x, y;
            int ran_x;

            x = 25;
            while (x < 1800)
            {
                y = 195;
                while (y < 100)
                {
                    ran_x = 1;
                    fightscene.AddObject(new Vector2(x, y + ran_x + .1f), 24);
                    y += 300;
                }
                x += 150;
            }

            // Backgroundzoom is not set in this method, so these boundaries scale by whatever
            // value fightscene already holds. The lines at y 65 and y 160 fence a 1900-wide band,
            // and the side walls at x 0 and x 1900 start at y 65 and are 95 high, so they span
            // exactly that band.
            Boundary boundarytemp = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(1900 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundarytemp);
            boundarytemp = new Boundary(0, (int)(160 * fightscene.Backgroundzoom), (int)(1900 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundarytemp);
            boundarytemp = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), 1, (int)(95 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundarytemp);
            boundarytemp = new Boundary((int)(1900 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), 1, (int)(95 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundarytemp);

            // The Person variables are reused for each wave; after the last wave is assigned, only
            // those objects can still be reached by name for the cutscene events.
            Person temper;
            Person temper2;
            Person temper3;
            Person temper4;

            //enemies
            temper = new Person(level, fightscene, new Vector2(210, fightscene.Boundaries[0].y + 15), 44, 399, false); //erect
            // First wave: four persons of type 44 between x 200 and 340, each with 399 and false;
            // with Boundaries[0].y = 65 their y runs from 80 to 130.
            temper2 = new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 40), 44, 399, false);
            temper3 = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 65), 44, 399, false);
            temper4 = new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 55), 44, 399, false);

            fightscene.Persons.Add(temper);
            fightscene.Persons.Add(temper2);
            fightscene.Persons.Add(temper3);
            fightscene.Persons.Add(temper4);

            temper = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 20), 44, 399, false); //erect
            temper2 = new Person(level, fightscene, new Vector2(590, fightscene.Boundaries[0].y + 30), 13, 599, false); //morph
            temper3 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 45), 13, 599, false);

            fightscene.Persons.Add(temper);
            fightscene.Persons.Add(temper2);
            fightscene.Persons.Add(temper3);

            temper = new Person(level, fightscene, new Vector2(520, fightscene.Boundaries[0].y + 25), 13, 599, false); //morph
            temper2 = new Person(level, fightscene, new Vector2(480, fightscene.Boundaries[0].y + 50), 13, 599, false);
            temper3 = new Person(level, fightscene, new Vector2(495, fightscene.Boundaries[0].y + 45), 13, 599, false);

            fightscene.Persons.Add(temper);
            fightscene.Persons.Add(temper2);
            fightscene.Persons.Add(temper3);

            // This final reassignment decides the wakeup targets below: temper, temper2 and
            // temper3 are the type 13 persons at (420, 90), (440, 115) and (465, 100).
            temper = new Person(level, fightscene, new Vector2(420, fightscene.Boundaries[0].y + 25), 13, 599, false); //morph
            temper2 = new Person(level, fightscene, new Vector2(440, fightscene.Boundaries[0].y + 50), 13, 599, false);
            temper3 = new Person(level, fightscene, new Vector2(465, fightscene.Boundaries[0].y + 35), 13, 599, false);

            fightscene.Persons.Add(temper);
            fightscene.Persons.Add(temper2);
            fightscene.Persons.Add(temper3);
            
            //boss
            Person boss;
            // The boss stands at (950, 105) and is the only Person here given true as its last
            // argument; this method never sets its Name, so BossName gets whatever Name the Person
            // already holds.
            boss = new Person(level, fightscene, new Vector2(950, 105), 52, 799, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;

            // ProgressList gets four values and CutSceneTriggerList two; the events below hold two
            // endcutscene entries, one closing the first seven-event run and one on its own, as
            // many as there are trigger values.
            fightscene.ProgressList = new int[] { 400, 600, 1000, 3000 };
            fightscene.CutSceneTriggerList = new int[] { 650, 9999 };

            // The first run moves to (845, 95), 105 units left of the boss, then plays
            // conversation 101 with the boss.
            CutSceneEvent c = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(845, 95), false);
            fightscene.CutSceneEvents.Add(c);
            c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 101, boss);
            fightscene.CutSceneEvents.Add(c);
            // The wakeups put the boss and the last wave held in temper to temper3 into
            // PersonState.attack with 10; the earlier waves are not named here.
            c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(c);
            c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temper, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(c);
            c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temper2, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(c);
            c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temper3, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(c);
            c = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(c);
            // This lone endcutscene is the second of the two, matching the two trigger values.
            c = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(c);



            // Only the rooftop sets SaveLine and Global.ContinueFightIndex; the latter is reached
            // through the Global type name, so it stays set after this fightscene is gone.
            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }

        public void HospitalEastWing()
        {
            // The carry-over flags, FreeZoom 5 and the 2.25 multiplier match the hospital rooms,
            // and this is the only method here that sets BossCompletesLevel, to false.
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            fightscene.CarryOverLife = true;
            level.FreeZoom = 5;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;

            // A Layer with the cleanroom image tinted LightBlue is added before any
            // BackgroundImage.
            Layer temp = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", .6f, .96f, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(temp);

            //back layer
            BackgroundImage tempimage;

            float x;
            x = 0;
            float y = 70.5f;
            // Floor tiles fill columns x 0 to 2280 in steps of 60 and rows y 70.5 to 280.5 in
            // steps of 30: 39 columns of 8 tiles, 312 in all.
            while (x < 2300)
            {
                while (y < 300)
                {
                    tempimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.LightPink, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(tempimage);
                    y += 30;
                }
                x += 60;
                // Resetting y here lets each column start again at 70.5; without it the inner loop
                // would exit at once from the second column on.
                y = 70.5f;
            }

            x = 0;
            // Corridor tiles sit 165 apart, the 220-wide source times .75; the first is a
            // hospitalcorridor2 at x 0, and x moves to 165 before the loops.
            tempimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
            fightscene.BackgroundImages.Add(tempimage);

            x += 165;

            // The door back to level 12 at entry point 2 stands at x 113 inside the first corridor
            // tile, with object 77 drawn above it at y 23.75.
            fightscene.AddDoorToNewLevel(new Vector2(113, 71.25f), 105, 12, 2, false);
            fightscene.AddObject(new Vector2(113, 23.75f), 77);
            

            // hospitalcorridor1 fills x 165, 330, 495 and 660, four tiles, and leaves x at 825 for
            // the next loop.
            while (x < 730)
            {
                tempimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(tempimage);
                x += 165;
            }

            // hospitalcorridor2 then runs from x 825 to 2145, nine tiles; the room doors below sit
            // 113.75 into the tiles at 825, 990 and 1155.
            while (x < 2300)
            {
                tempimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(tempimage);
                x += 165;
            }

            fightscene.AddObject(new Vector2(196.5f, 40), 79);

            // The last door argument is true only on entry point 0, and false when arriving
            // through entry points 1 to 3, the ones the room doors pass.
            bool walklock = true;
            if (fightscene.EntryPoint != 0)
                walklock = false;
            // Doors to levels 150, 151 and 152, all at entry point 1, stand 165 apart; objects 257
            // to 259 hang above them at y 23.
            fightscene.AddDoorToNewLevel(new Vector2(938.75f, 71.25f), 105, 150, 1, walklock);
            fightscene.AddDoorToNewLevel(new Vector2(1103.75f, 71.25f), 105, 151, 1, walklock);
            fightscene.AddDoorToNewLevel(new Vector2(1268.75f, 71.25f), 105, 152, 1, walklock);

            fightscene.AddObject(new Vector2(938.75f, 23), 257);
            fightscene.AddObject(new Vector2(1103.75f, 23), 258);
            fightscene.AddObject(new Vector2(1268.75f, 23), 259);

            ///boundaries
            Boundary boundarytemp = new Boundary(0, (int)(95*fightscene.Backgroundzoom), (int)(2800*fightscene.Backgroundzoom), 1);
            // A 2800-wide band from y 95 to y 195, with walls at x 0 and x 2800 from y 40, 265
            // high; it is added before the persons because their heights read Boundaries[0].y =
            // 95.
            fightscene.Boundaries.Add(boundarytemp);
            boundarytemp = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundarytemp);
            boundarytemp = new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundarytemp);
            boundarytemp = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundarytemp);

            ///persons
            if (fightscene.EntryPoint == 0)
            {
                // Entry point 0 gets the scripted version: waves of types 44, 116 and 49, the
                // doctor of type 137, the Subject 22 boss and two cutscenes.
                Person temper, temper2, temper3, temper5;

                temper = new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 55), 44, 359, false); //erect
                temper2 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 10), 44, 359, false);
                temper3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 44, 359, false);

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                // The doctor stays in its own variable, temp137, because the first run of cutscene
                // events converses with it and wakes it.
                Person temp137 = new Person(level, fightscene, new Vector2(535, 115), 137, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp137);
                temp137.Name = "Frightened Doctor";

                temper = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 55), 44, 649, false, PersonState.waitforrange); //erect
                temper2 = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 10), 116, 649, false, PersonState.waitforrange); //zombie
                temper3 = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 45), 116, 649, false, PersonState.waitforrange); //zombie

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                temper = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 55), 49, 649, false, PersonState.waitforrange); //sidesmasher
                temper2 = new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 116, 649, false, PersonState.waitforrange); //zombie
                temper3 = new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 45), 116, 649, false, PersonState.waitforrange); //zombie

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                Person boss;
                // The boss's Name is set before it is copied into BossName; swapping these lines
                // would copy the earlier Name instead.
                boss = new Person(level, fightscene, new Vector2(1150, 115), 199, 1299, true);
                fightscene.Persons.Add(boss);
                boss.Name = "Subject 22";
                fightscene.BossName = boss.Name;

                // These three zombies beside the boss, at (1185, 150), (1180, 125) and (1185,
                // 110), are the final values of temper to temper3 and so the ones the second run
                // wakes.
                temper = new Person(level, fightscene, new Vector2(1185, fightscene.Boundaries[0].y + 55), 116, 1299, false, PersonState.waitforrange); //zombie
                temper2 = new Person(level, fightscene, new Vector2(1180, fightscene.Boundaries[0].y + 30), 116, 1299, false, PersonState.waitforrange); //zombie
                temper3 = new Person(level, fightscene, new Vector2(1185, fightscene.Boundaries[0].y + 15), 116, 1299, false, PersonState.waitforrange); //zombie

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                temper5 = new Person(level, fightscene, new Vector2(9225, fightscene.Boundaries[0].y + 15), 44, 1299, false, PersonState.waitforrange); //erect
                fightscene.Persons.Add(temper5);



                // Three trigger values and three runs of events below, each closed by endcutscene:
                // the doctor scene, the boss scene and a lone endcutscene.
                fightscene.ProgressList = new int[] { 360, 850, 1300, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 370, 1010, 9999 };

                CutSceneEvent cutscenizer;

                // First run: move to (430, 115), 105 units left of the doctor at 535, play
                // conversation 110, then wake the doctor with PersonState.flee and 20.
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(430, 115), false);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 110, temp137);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp137, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutscenizer);

                // Second run: move to (1045, 115), 105 units left of the boss at 1150, play
                // conversation 112, then wake the boss and the three zombies to attack with 10.
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1045, 115), false);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 112, boss);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temper, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temper2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temper3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscenizer);
                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutscenizer);

                cutscenizer = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutscenizer);

            }
            else
            {
                // Any other entry point keeps the three wave positions of entry point 0 but swaps
                // types 44 and 49 for 184 and 185. It keeps the 116 zombies and places no doctor,
                // boss or cutscene events.
                Person temper, temper2, temper3;

                temper = new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 55), 184, 359, false);
                temper2 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 10), 185, 359, false);
                temper3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 184, 359, false);

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                temper = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 55), 185, 649, false, PersonState.waitforrange);
                temper2 = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 10), 116, 649, false, PersonState.waitforrange); //zombie
                temper3 = new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 45), 116, 649, false, PersonState.waitforrange); //zombie

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                temper = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 55), 185, 649, false, PersonState.waitforrange);
                temper2 = new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 116, 649, false, PersonState.waitforrange); //zombie
                temper3 = new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 45), 116, 649, false, PersonState.waitforrange); //zombie

                fightscene.Persons.Add(temper);
                fightscene.Persons.Add(temper2);
                fightscene.Persons.Add(temper3);

                Person temper5;
                temper5 = new Person(level, fightscene, new Vector2(9225, fightscene.Boundaries[0].y + 15), 44, 1299, false, PersonState.waitforrange); //erect
                fightscene.Persons.Add(temper5);
                fightscene.ProgressList = new int[] { 1300, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 9999 };

                // Starts use Boundaries[0].y = 95: entry point 1 puts player 1 at (940, 125) and
                // player 4 at (915, 155), beside the first room door at 938.75; an entry point
                // outside 1 to 3 sets no start here.
                if (fightscene.EntryPoint == 1)
                {
                    fightscene.Player1Start = new Vector2(940, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(935, fightscene.Boundaries[0].y + 60);
                    fightscene.Player3Start = new Vector2(920, fightscene.Boundaries[0].y + 30);
                    fightscene.Player4Start = new Vector2(915, fightscene.Boundaries[0].y + 60);
                }
                // HospitalRoom2's door passes entry point 2, which lands the players at x 1075 to
                // 1100, beside the door at 1103.75 that leads to level 151.
                if (fightscene.EntryPoint == 2)
                {
                    fightscene.Player1Start = new Vector2(1100, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(1095, fightscene.Boundaries[0].y + 60);
                    fightscene.Player3Start = new Vector2(1080, fightscene.Boundaries[0].y + 30);
                    fightscene.Player4Start = new Vector2(1075, fightscene.Boundaries[0].y + 60);
                }
                // Entry point 3, passed by HospitalRoom3's door, lands them at x 1245 to 1270,
                // beside the door at 1268.75 for level 152.
                if (fightscene.EntryPoint == 3)
                {
                    fightscene.Player1Start = new Vector2(1270, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(1265, fightscene.Boundaries[0].y + 60);
                    fightscene.Player3Start = new Vector2(1250, fightscene.Boundaries[0].y + 30);
                    fightscene.Player4Start = new Vector2(1245, fightscene.Boundaries[0].y + 60);
                }
            }
        }
    }
}
