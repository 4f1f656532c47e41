/*
 * Builds the construction-site fight scene by writing settings, background layers, platform
 * objects, boundaries, enemies, loot and cutscene scripts into the shared fightscene and level
 * fields of the Level_Populate partial class. The common setup runs first. EntryPoint then picks
 * one of two branches: the full run with intro crowds and four elevator cutscene runs, or a branch
 * that loads only the boss area. Most spawn heights and walk targets are read back from
 * Boundaries[0].y and Boundaries[1].y, so the boundaries are added before any Person or cutscene
 * event. In the second branch, a closing pass shifts everything already placed by 400 in y, so it
 * must run after all additions.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// EntryPoint is read below to choose the branch, so it has to be set before this call.
        /// Nothing here clears Layers, Objects, Boundaries or Persons. Indexes such as Layers[1]
        /// and Boundaries[0] therefore point at this method's additions only when those lists start
        /// empty.
        /// </summary>
        public void ConstructionSite()
        {
            //Default value
            fightscene.backgroundsoundindex1 = 5;
            // These scene-wide values are set before the branch, so the full run and the boss-only
            // load share the same multiplier, zoom, camera offset and background name.
            fightscene.ExperienceMultiplier = 2.75f;
            level.FreeZoom = 5;
            fightscene.CameraOffsetY = 190;
            fightscene.Background_Name = "none";

            // Four layers are appended in this order, and the boss-only branch later reaches the
            // second and third by index (Layers[1], Layers[2]). Inserting a layer ahead of them
            // changes which layers that branch moves. The second float rises from 0.95 to 0.971 in
            // add order, and only this first layer passes true as its last argument.
            Layer backgroundmain = new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.White, 0, 230, true);
            fightscene.Layers.Add(backgroundmain);
            // Both building layers pass Color.Red, where the sunset and sun layers pass
            // Color.White.
            Layer background3 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.Red, 0, 100, false);
            fightscene.Layers.Add(background3);
            Layer background4 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.97f, Color.Red, 0, 123, false);
            fightscene.Layers.Add(background4);
            Layer background5 = new Layer(content, "Graphics/Backgrounds/Construction Site/sunlayer", 0.5f, 0.971f, Color.White, 0, 63, false);
            fightscene.Layers.Add(background5);


            // Five rows of platform objects follow, with ypos stepping 100 from 200 down to -200
            // and x advancing in steps of 200. Each row reuses ypos, so a whole row moves by
            // changing one assignment. The 200 and 100 rows end at x 1000, the 0 row at 1400, the
            // -100 row at 1800 and the -200 row at 2200.
            int ypos = 200;
            fightscene.AddObject(new Vector2(0, ypos), 186);
            fightscene.AddObject(new Vector2(200, ypos), 186);
            fightscene.AddObject(new Vector2(400, ypos), 188);
            // Type 189 lands at ypos - 41 = 159. The other 189 objects in later rows are written
            // to land at 159 as well (200 - 41 and 100 - 41 + 100), so all of them share one
            // height whatever row they sit beside.
            fightscene.AddObject(new Vector2(450, ypos - 41), 189);
            fightscene.AddObject(new Vector2(600, ypos), 186);
            fightscene.AddObject(new Vector2(800, ypos), 186);
            fightscene.AddObject(new Vector2(1000, ypos), 187);

            ypos = 100;
            fightscene.AddObject(new Vector2(0, ypos), 186);
            fightscene.AddObject(new Vector2(200, ypos), 186);
            fightscene.AddObject(new Vector2(400, ypos), 188);
            fightscene.AddObject(new Vector2(600, ypos), 186);
            fightscene.AddObject(new Vector2(800, ypos), 188);
            // This one uses the literal 200 rather than ypos, which is now 100, so it also lands
            // at 159.
            fightscene.AddObject(new Vector2(850, 200 - 41), 189);
            fightscene.AddObject(new Vector2(1000, ypos), 186);

            ypos = 0;
            // The 0 row is the first to reach past x 1000; its one type 190 cell sits at x 400.
            fightscene.AddObject(new Vector2(0, ypos), 186);
            fightscene.AddObject(new Vector2(200, ypos), 186);
            fightscene.AddObject(new Vector2(400, ypos), 190);
            fightscene.AddObject(new Vector2(600, ypos), 186);
            fightscene.AddObject(new Vector2(800, ypos), 188);
            fightscene.AddObject(new Vector2(1000, ypos), 186);
            fightscene.AddObject(new Vector2(1200, ypos), 188);
            fightscene.AddObject(new Vector2(1400, ypos), 186);
            // It is added after the x 1400 object even though it sits at x 1250, so the order
            // within Objects does not follow x.
            fightscene.AddObject(new Vector2(1250, 200 - 41), 189);

            ypos = -100;
            fightscene.AddObject(new Vector2(0, ypos), 186);
            fightscene.AddObject(new Vector2(200, ypos), 186);
            fightscene.AddObject(new Vector2(400, ypos), 186);
            fightscene.AddObject(new Vector2(600, ypos), 186);
            fightscene.AddObject(new Vector2(800, ypos), 190);
            fightscene.AddObject(new Vector2(1000, ypos), 186);
            fightscene.AddObject(new Vector2(1200, ypos), 188);
            fightscene.AddObject(new Vector2(1400, ypos), 186);
            fightscene.AddObject(new Vector2(1600, ypos), 188);
            fightscene.AddObject(new Vector2(1800, ypos), 186);
            // 100 - 41 + 100 works out to 159, the same height as the other 189 objects.
            fightscene.AddObject(new Vector2(1650, 100 - 41 + 100), 189);

            ypos = -200;
            // This last row uses type 187 for most cells, where the rows above mostly use 186.
            fightscene.AddObject(new Vector2(0, ypos), 187);
            fightscene.AddObject(new Vector2(200, ypos), 187);
            fightscene.AddObject(new Vector2(400, ypos), 187);
            fightscene.AddObject(new Vector2(600, ypos), 187);
            fightscene.AddObject(new Vector2(800, ypos), 187);
            fightscene.AddObject(new Vector2(1000, ypos), 187);
            fightscene.AddObject(new Vector2(1200, ypos), 190);
            fightscene.AddObject(new Vector2(1400, ypos), 187);
            fightscene.AddObject(new Vector2(1600, ypos), 188);
            fightscene.AddObject(new Vector2(1800, ypos), 187);
            fightscene.AddObject(new Vector2(2000, ypos), 187);
            fightscene.AddObject(new Vector2(2200, ypos), 187);

            // All four boundaries multiply their numbers by Backgroundzoom and truncate with the
            // int cast. With a zoom of 1.5, 178 becomes 267 and 3200 becomes 4800. Later code
            // reads Boundaries[0].y for spawn heights and Boundaries[1].y for cutscene walk
            // targets, so these two horizontal pieces must stay first and in this order.
            Boundary topboundary = new Boundary(0, (int)(178 * fightscene.Backgroundzoom), (int)(3200 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(topboundary);
            Boundary bottomboundary = new Boundary(0, (int)(206 * fightscene.Backgroundzoom), (int)(3200 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(bottomboundary);

            // The two vertical pieces share y 165 and the same length and differ only in x. One
            // sits at 0 and the other at 3200 scaled, the two ends of the horizontal span above.
            Boundary lefttopboundary = new Boundary(0, (int)(165 * fightscene.Backgroundzoom), 1, (int)(195 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(lefttopboundary);
            Boundary righttopboundary = new Boundary((int)(3200 * fightscene.Backgroundzoom), (int)(165 * fightscene.Backgroundzoom), 1, (int)(195 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(righttopboundary);


            // siren holds the Person type number passed to the jumper and guard constructors. The
            // boss-only branch swaps in 24 for some groups.
            int siren;

            // These locals are reassigned many times. Each earlier Person stays in
            // fightscene.Persons because it was added before the variable moved on. A later
            // cutscene event that names one of these variables gets whichever Person it held last.
            Person person1;
            Person person2;
            Person person3;
            Person person4;
            Person jumper1;
            Person jumper2;
            Person jumper3;
            Person guard1;
            Person guard2;
            Person guard3;
            Person kidnapper;
            Person boss;


            // EntryPoint 0 builds the whole level with intro crowds and elevator runs. Every other
            // value takes the else branch, which loads only the boss area.
            if (fightscene.EntryPoint == 0) //intro
            {
                // Four persons stand 30 apart in x at 15 more than Boundaries[0].y. In this branch
                // they are the only persons placed relative to that y with a positive offset;
                // later groups use -85, -185, -285 and -385.
                person1 = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 15), 193, 299.0f, false);
                person2 = new Person(level, fightscene, new Vector2(230, fightscene.Boundaries[0].y + 15), 193, 299.0f, false);
                person3 = new Person(level, fightscene, new Vector2(260, fightscene.Boundaries[0].y + 15), 193, 299.0f, false);
                person4 = new Person(level, fightscene, new Vector2(290, fightscene.Boundaries[0].y + 15), 193, 299.0f, false);
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                fightscene.Persons.Add(person4);



                //2nd top level
                person2 = new Person(level, fightscene, new Vector2(525, fightscene.Boundaries[0].y - 85), 193, 599.0f, false, PersonState.waitforrange);
                // Every person in this group waits in PersonState.waitforrange with
                // WaitForWhatRange set to 50. Persons later in the method that wait without this
                // assignment keep whatever range the constructor leaves.
                person2.WaitForWhatRange = 50;
                person3 = new Person(level, fightscene, new Vector2(545, fightscene.Boundaries[0].y - 85), 193, 599.0f, false, PersonState.waitforrange);
                person3.WaitForWhatRange = 50;
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person1 = new Person(level, fightscene, new Vector2(565, fightscene.Boundaries[0].y - 85), 193, 599.0f, false, PersonState.waitforrange);
                person1.WaitForWhatRange = 50;
                person2 = new Person(level, fightscene, new Vector2(585, fightscene.Boundaries[0].y - 85), 193, 599.0f, false, PersonState.waitforrange);
                person2.WaitForWhatRange = 50;
                person3 = new Person(level, fightscene, new Vector2(575, fightscene.Boundaries[0].y - 85), 193, 599.0f, false, PersonState.waitforrange);
                person3.WaitForWhatRange = 50;
                // person2 and person3 now hold new objects. The two added just above remain in
                // Persons, so this group adds five persons in total.
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //After big vescalator
                person2 = new Person(level, fightscene, new Vector2(640, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                person3 = new Person(level, fightscene, new Vector2(660, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //people on crane
                person1 = new Person(level, fightscene, new Vector2(620, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                person2 = new Person(level, fightscene, new Vector2(650, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                // Only the third crane person waits for range; the two before it are created
                // without a state argument.
                person3 = new Person(level, fightscene, new Vector2(675, fightscene.Boundaries[0].y - 85), 193, 699.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //people on 2nd level after crane
                person1 = new Person(level, fightscene, new Vector2(620 - 660, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                // After subtracting 660, this trio's x values come to -40, -60 and -80, left of x
                // 0 at the same -85 height as the crane group.
                person2 = new Person(level, fightscene, new Vector2(600 - 660, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                person3 = new Person(level, fightscene, new Vector2(580 - 660, fightscene.Boundaries[0].y - 85), 193, 699.0f, false);
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //people 3rd level on hor vescalator
                person1 = new Person(level, fightscene, new Vector2(990, fightscene.Boundaries[0].y - 185), 193, 899.0f, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(970, fightscene.Boundaries[0].y - 185), 193, 899.0f, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y - 185), 193, 899.0f, false, PersonState.waitforrange);
                // Of this trio only person3 gets a range of 50.
                person3.WaitForWhatRange = 50;
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //people 3rd level on hor vescalator
                person1 = new Person(level, fightscene, new Vector2(1090, fightscene.Boundaries[0].y - 185), 25, 899.0f, false, PersonState.waitforrange);
                // This trio uses type 25 instead of 193, at the same -185 height and 40 apart in
                // x, from 1010 to 1090.
                person2 = new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y - 185), 25, 899.0f, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1010, fightscene.Boundaries[0].y - 185), 25, 899.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                // Both markers sit 300 less in y than the -185 persons, at -485, over x 950 and
                // 1020.
                fightscene.AddObject(new Vector2(950, fightscene.Boundaries[0].y - 485), 180); // exclamation mark
                fightscene.AddObject(new Vector2(1020, fightscene.Boundaries[0].y - 485), 180); // exclamation mark


                //people on 4th level on hor vescalator
                person1 = new Person(level, fightscene, new Vector2(1380, fightscene.Boundaries[0].y - 285), 33, 1299.0f, false, PersonState.waitforrange);
                // This level uses type 33. person2's float is 1249 where its neighbours use 1299,
                // and only person2 and person3 get a range of 50.
                person2 = new Person(level, fightscene, new Vector2(1340, fightscene.Boundaries[0].y - 285), 33, 1249.0f, false, PersonState.waitforrange);
                person2.WaitForWhatRange = 50;
                person3 = new Person(level, fightscene, new Vector2(1360, fightscene.Boundaries[0].y - 285), 33, 1299.0f, false, PersonState.waitforrange);
                person3.WaitForWhatRange = 50;
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //people on hor vescalator
                person1 = new Person(level, fightscene, new Vector2(1410, fightscene.Boundaries[0].y - 285), 33, 1299.0f, false, PersonState.waitforrange);
                // In this trio person2 again carries 1249, and none of the three gets an explicit
                // range.
                person2 = new Person(level, fightscene, new Vector2(1440, fightscene.Boundaries[0].y - 285), 33, 1249.0f, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1460, fightscene.Boundaries[0].y - 285), 33, 1299.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(person1);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                // The marker sits 300 less in y than this level's persons, the same spacing as the
                // two markers above.
                fightscene.AddObject(new Vector2(1450, fightscene.Boundaries[0].y - 585), 180); // exclamation mark
                //End intro


                //Second elevator
                siren = 27; //orange mask
                // Jumpers and guards start far to the right at a fixed y of 100 rather than off
                // Boundaries[0].y, and all wait for range. The jumpers have their own variables
                // because the boss run later sends each of them by name.
                jumper1 = new Person(level, fightscene, new Vector2(3100, 100), siren, 3000.0f, false, PersonState.waitforrange);
                jumper2 = new Person(level, fightscene, new Vector2(3150, 100), siren, 3000.0f, false, PersonState.waitforrange);
                jumper3 = new Person(level, fightscene, new Vector2(3200, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(jumper1);
                fightscene.Persons.Add(jumper2);
                fightscene.Persons.Add(jumper3);
                // Five guard groups of three follow, each reassigning guard1 to guard3. That adds
                // 15 guards next to the three jumpers. Three of the groups repeat the positions
                // (3250,100), (3230,100) and (3170,100), so persons stack on those points.
                guard1 = new Person(level, fightscene, new Vector2(3070, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3180, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                //Second elevator
                siren = 27; //orange mask
                guard1 = new Person(level, fightscene, new Vector2(3100, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3210, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3130, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);
                //Second elevator
                guard1 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3230, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3170, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                siren = 27; //orange mask
                guard1 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3230, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3170, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                guard1 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3230, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3170, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                // The kidnapper and boss stand 385 less in y than Boundaries[0].y, at x 1920 and
                // 1950. The kidnapper's range of 20 is tighter than the 50 used elsewhere. The
                // boss is the only Person in this method built with true as its sixth argument.
                kidnapper = new Person(level, fightscene, new Vector2(1920, fightscene.Boundaries[0].y - 385), 179, 1599.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidnapper);
                kidnapper.WaitForWhatRange = 20;
                boss = new Person(level, fightscene, new Vector2(1950, fightscene.Boundaries[0].y - 385), 89, 1599.0f, true);
                fightscene.Persons.Add(boss);
                // BossName is copied from the boss here, once, after the boss is created.
                fightscene.BossName = boss.Name;

                // The same loot call appears in both branches, 390 less in y than Boundaries[0].y
                // at x 200.
                fightscene.AddLoot(new Vector2(200, fightscene.Boundaries[0].y - 390), 109, 0, 1, 999); // LOOT 109

                // There are seven progress values and six cutscene triggers. The first four
                // triggers sit 10 above progress values 300, 700, 1100 and 1500, while 1800 has no
                // matching progress value. This branch adds six endcutscene events, one per
                // elevator run and two at the end of the boss run, matching the six triggers in
                // count.
                fightscene.ProgressList = new int[] { 300, 600, 700, 1100, 1500, 2000, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 310, 710, 1110, 1510, 1800, 9999 };

                fightscene.Player2MoveToOffset = new Vector2(-10, -10); //char not set to y waits at top
                fightscene.Player3MoveToOffset = new Vector2(-28, 0); //char not set to y waits at top
                fightscene.Player4MoveToOffset = new Vector2(-38, -10); //char not set to y waits at top

                CutSceneEvent cutsceneevent;
                // Each elevator run is three events: a walk to an x on Boundaries[1].y - 1, then
                // elevatorup, then endcutscene. The walk targets 470, 870, 1270 and 1670 are 400
                // apart, and each lies 160 past its trigger (310, 710, 1110, 1510). Every
                // elevatorup and endcutscene here passes the same (1000, 105) and true.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(470, fightscene.Boundaries[1].y - 1), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.elevatorup, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(870, fightscene.Boundaries[1].y - 1), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.elevatorup, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //after 2nd hor lift (in-side veri vescalator)
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1270, fightscene.Boundaries[1].y - 1), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.elevatorup, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //last vescalator
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1670, fightscene.Boundaries[1].y - 1), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.elevatorup, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //boss
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1845, fightscene.Boundaries[1].y - 1), false);
                // The boss run walks to x 1845, 45 past the 1800 trigger, and is the only run with
                // more than three events.
                fightscene.CutSceneEvents.Add(cutsceneevent);

                // person1 at this point is the Person last assigned to that variable: the one
                // created at x 1410, 285 less in y than Boundaries[0].y. It is not the first intro
                // person. The startbossmusic event below uses the same person1.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, person1, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // Conversation 243 goes to the kidnapper, then 244 to the boss. The two wakeups
                // switch the boss to attack and the kidnapper to kidnapping. The three jumpups
                // send the jumpers to x 1745, 1695 and 1795, that is 1745 and 50 either side, on
                // the walking line.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 243, kidnapper);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 244, boss);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, kidnapper, PersonState.kidnapping, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.jumpup, jumper1, new Vector2(1745, fightscene.Boundaries[1].y - 1));
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.jumpup, jumper2, new Vector2(1695, fightscene.Boundaries[1].y - 1));
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.jumpup, jumper3, new Vector2(1795, fightscene.Boundaries[1].y - 1));
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // startbossmusic comes after the jumpups, so in this run the music starts only
                // after the boss and kidnapper are woken and the jumpers are sent.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, person1, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // Two endcutscene events close the boss run, bringing the endcutscene count to
                // six, one per trigger value.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                // Players start left of the first crowd, 30 apart from x 140 down to 50,
                // alternating between 10 and 15 more than Boundaries[0].y.
                fightscene.Player1Start = new Vector2(140, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(110, fightscene.Boundaries[0].y + 15);
                fightscene.Player3Start = new Vector2(80, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(50, fightscene.Boundaries[0].y + 15);
            }
            else //debug
            {
                //Second elevator
                siren = 27; //orange mask
                // This branch repeats the jumper and guard setup so the boss run has the same
                // jumper1 to jumper3 to send. It skips the intro crowds, markers and elevator
                // runs.
                jumper1 = new Person(level, fightscene, new Vector2(3100, 100), siren, 3000.0f, false, PersonState.waitforrange);
                jumper2 = new Person(level, fightscene, new Vector2(3150, 100), siren, 3000.0f, false, PersonState.waitforrange);
                jumper3 = new Person(level, fightscene, new Vector2(3200, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(jumper1);
                fightscene.Persons.Add(jumper2);
                fightscene.Persons.Add(jumper3);
                guard1 = new Person(level, fightscene, new Vector2(3070, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3180, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                //Second elevator
                siren = 27; //orange mask
                // siren2 lets one guard in a group differ from the rest. Here both variables hold
                // 27. In the last group, guard1 and guard3 use 27 while guard2 uses 24.
                int siren2 = 27; //orange mask
                guard1 = new Person(level, fightscene, new Vector2(3100, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3210, 100), siren2, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3130, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);
                //Second elevator
                siren = 24; //green mask
                // This group and guard2 of the last group use 24, the only places in the method
                // where that type appears.
                guard1 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3230, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3170, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                siren = 27; //orange mask
                guard1 = new Person(level, fightscene, new Vector2(3250, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3230, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3170, 100), siren, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                siren = 24; //green mask
                siren2 = 27; //orange mask
                guard1 = new Person(level, fightscene, new Vector2(3250, 100), siren2, 3000.0f, false, PersonState.waitforrange);
                guard2 = new Person(level, fightscene, new Vector2(3230, 100), siren, 3000.0f, false, PersonState.waitforrange);
                guard3 = new Person(level, fightscene, new Vector2(3170, 100), siren2, 3000.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(guard1);
                fightscene.Persons.Add(guard2);
                fightscene.Persons.Add(guard3);

                // The kidnapper and boss are placed exactly as in the full run; the shift at the
                // end of this branch then moves them.
                kidnapper = new Person(level, fightscene, new Vector2(1920, fightscene.Boundaries[0].y - 385), 179, 1599.0f, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidnapper);
                kidnapper.WaitForWhatRange = 20;
                boss = new Person(level, fightscene, new Vector2(1950, fightscene.Boundaries[0].y - 385), 89, 1599.0f, true);
                fightscene.Persons.Add(boss);
                fightscene.BossName = boss.Name;

                fightscene.AddLoot(new Vector2(200, fightscene.Boundaries[0].y - 390), 109, 0, 1, 999); // LOOT 109

                // There are only two progress values and two triggers here. The first trigger is
                // 0, below every other value. The two endcutscene events added below match the two
                // triggers in count.
                fightscene.ProgressList = new int[] { 2000, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

                fightscene.Player2MoveToOffset = new Vector2(-10, -10); //char not set to y waits at top
                fightscene.Player3MoveToOffset = new Vector2(-28, 0); //char not set to y waits at top
                fightscene.Player4MoveToOffset = new Vector2(-38, -10); //char not set to y waits at top

                CutSceneEvent cutsceneevent;

                // This is the same boss run as in the full level, minus the fadeoutmusic and
                // startbossmusic events.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1845, fightscene.Boundaries[1].y - 1), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 243, kidnapper);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 244, boss);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, kidnapper, PersonState.kidnapping, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.jumpup, jumper1, new Vector2(1745, fightscene.Boundaries[1].y - 1));
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.jumpup, jumper2, new Vector2(1695, fightscene.Boundaries[1].y - 1));
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.jumpup, jumper3, new Vector2(1795, fightscene.Boundaries[1].y - 1));
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                // Players start near the boss walk target, 30 apart from x 1805 down to 1715, on
                // Boundaries[1].y - 1 or 10 less. The shift below changes Position on items in
                // Loot, Persons, Drones and Objects, but not these start fields.
                fightscene.Player1Start = new Vector2(1805, (fightscene.Boundaries[1].y - 1));
                fightscene.Player2Start = new Vector2(1775, (fightscene.Boundaries[1].y - 1) - 10);
                fightscene.Player3Start = new Vector2(1745, (fightscene.Boundaries[1].y - 1));
                fightscene.Player4Start = new Vector2(1715, (fightscene.Boundaries[1].y - 1) - 10);


                int newypos = 400; //to compensate when changing intro

                // Every Loot, Person and Drone already in the scene moves 400 further in y. The
                // kidnapper and boss, made at Boundaries[0].y - 385, end at 15 more than
                // Boundaries[0].y, and the loot ends at 10 more. Guards and jumpers move from y
                // 100 to 500. Boundaries and cutscene targets are not shifted.
                foreach (Loot lootobject in fightscene.Loot)
                {
                    lootobject.Position += new Vector2(0, newypos);
                }

                foreach (Person newperson in fightscene.Persons)
                {
                    newperson.Position += new Vector2(0, newypos);
                }

                // This method adds no drones, so only drones already present move.
                foreach (Drone newdrone in fightscene.Drones)
                {
                    newdrone.Position += new Vector2(0, newypos);
                }

                // Objects with Type 189 stay at y 159. Every other object moves 400, so the 200
                // row goes to 600 and the -200 row to 200.
                foreach (Object newobject in fightscene.Objects)
                {
                    if (newobject.Type != 189)
                        newobject.Position += new Vector2(0, newypos);
                }

                // 400 / 5 is integer division and gives 80, so the two building layers move 80
                // while the objects move 400. The sunset layer at index 0 and the sun layer at
                // index 3 keep their DrawY.
                fightscene.Layers[1].DrawY = fightscene.Layers[1].DrawY + newypos / 5;
                fightscene.Layers[2].DrawY = fightscene.Layers[2].DrawY + newypos / 5;

            }

            // SaveLine is set after both branches, and 1805 equals the x of the boss-only branch's
            // Player1Start.
            fightscene.SaveLine = 1805;

        }

    }
}
