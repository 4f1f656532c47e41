/*
 * Builds a side-scrolling street level inside the shared Level_Populate class by filling the
 * fields and lists of the current fightscene. It sets the level rules, lays out a row of shop
 * fronts, sidewalks and a road stripe, and places doors and other objects. It adds four edge
 * boundaries and about forty non-boss people, then uses fightscene.EntryPoint to choose where the
 * boss and the players start and whether an opening cutscene runs. Every Person position is
 * measured from Boundaries[0].y, so the boundaries must be in the list before any person is
 * created.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using EasyStorage;

using System.IO.IsolatedStorage;

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Only writes into fightscene and reads Global player data; it returns nothing. Calling it
        /// twice on the same fightscene would add every image, object, boundary and person a second
        /// time, because it only appends to the lists and never clears them.
        /// </summary>
        public void PeaceParade()
        {

            // With the name set to "none", the whole backdrop comes from the BackgroundImages list
            // built below.
            fightscene.Background_Name = "none";
            // Doubles experience for this level, and because the next line sets BossCompletesLevel
            // to false, beating the boss does not end the level by that flag alone.
            fightscene.ExperienceMultiplier = 2f;
            fightscene.BossCompletesLevel = false;

            // Shared untinted color for most layers; a few buildings below pass Color.SandyBrown
            // instead to recolor the same artwork.
            Color c = Color.White;

            // City
            BackgroundImage bgi;

            // Building - background
            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Stock/graysquare",
                                      new Vector2(0, 0),
                                      new Rectangle(0, 86, 2000, 150),
                                      new Rectangle(0, 0, 1, 1),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999f);
            // The gray square uses a 1x1 rectangle together with a 2000-by-150 rectangle starting
            // at y 86, so one pixel covers the full 2000-unit width of the level behind the
            // buildings. Its depth of 9999f is lower than the 9999.1f and 9999.2f of the layers
            // that follow.
            fightscene.BackgroundImages.Add(bgi);

            // Buildings
            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/shop6",
                                      new Vector2(0, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            // Shop blocks share a 237-wide rectangle and the 0.75 value; 237 × 0.75 is 177.75,
            // which matches the 177 step between most x positions (0, 177, 354, 531, 708).
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/shop4",
                                      new Vector2(177, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/bowlerama",
                                      new Vector2(354, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/shop8",
                                      new Vector2(531, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/squid cookies",
                                      new Vector2(708, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            fightscene.BackgroundImages.Add(bgi);

            // This block sits at 895, which is 187 past the previous one at 708 rather than 177;
            // the blocks after it step by 177 again (1072, 1249, 1426).
            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/shop3",
                                      new Vector2(895, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      Color.SandyBrown,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            // Same artwork style as the others, but tinted SandyBrown; the two "brick" blocks at
            // 1072 and 1426 use the same tint.
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/brick",
                                      new Vector2(1072, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      Color.SandyBrown,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/laundromat2",
                                      new Vector2(1249, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      Color.White,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            // The laundromat block at 1249 is the one whose door, at 1249 + 88.9 = 1337.9, is
            // added below as a door to another level.
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Backgrounds/Shop Blocks/brick",
                                      new Vector2(1426, 0),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 237, 114),
                                      Color.SandyBrown,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.1f);
            fightscene.BackgroundImages.Add(bgi);

            //// Store Front
            bgi = new BackgroundImage(fightscene,
                                      "Graphics/Signs/Hoen/vanillaIce4Life",
                                      new Vector2(1082, 10),
                                      new Rectangle(0, 0, 0, 0),
                                      new Rectangle(0, 0, 206, 70),
                                      c,
                                      0f,
                                      new Vector2(0, 0),
                                      0.75f,
                                      SpriteEffects.None,
                                      9999.2f);
            // The sign at x 1082 lands on the brick block at 1072. Its depth of 9999.2f is set
            // apart from the 9999.1f of the buildings so that the two layers are ordered against
            // each other.
            fightscene.BackgroundImages.Add(bgi);

            //// Doors
            fightscene.AddObject(new Vector2( 88.9f, 85.35f), 102);
            // Each door x is its building's x plus 88.9: 0 + 88.9, 177 + 88.9 and 354 + 88.9 give
            // the three doors of type 102 at the same y of 85.35.
            fightscene.AddObject(new Vector2(265.9f, 85.35f), 102);
            fightscene.AddObject(new Vector2(442.9f, 85.35f), 102);

            // Door on the laundromat block (1249 + 88.9). The 8 and 0 that follow are passed
            // straight to AddDoorToNewLevel.
            fightscene.AddDoorToNewLevel(new Vector2(1337.9f, 85.35f), (int)ObjectType.minimartdoor, 8, 0, false);
            // Places an object of type 106 on the SandyBrown block at 895 (895 + 88.9 = 983.9), at
            // the same x as the door built on the next line.
            fightscene.AddObject(new Vector2(983.9f, 85.349f), 106);
            // This door is built by hand rather than through AddDoorToNewLevel so the method keeps
            // a reference to it; that reference is needed below to lock or unlock it.
            Object openDoor = new Object(level, fightscene, new Vector2(983.9f, 85.35f), (int)ObjectType.oldencinodoor, null, null, 62, 0, true);
            // The door must be in fightscene.Objects before its state is set; otherwise the
            // unlocked or locked door would never be part of the scene.
            fightscene.Objects.Add(openDoor);

            // Checks the four player slots one by one. Each slot counts only if it is active and
            // holds at least one Green_Leaker_Key; because && short-circuits, the Items of an
            // inactive slot are never read. DebugMode alone is enough to pass.
            if ((Global.playerisactive[0] && Global.playerglobals[0].Items[(int)LootNames.Green_Leaker_Key] > 0) ||
                (Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.Green_Leaker_Key] > 0) ||
                (Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.Green_Leaker_Key] > 0) ||
                (Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.Green_Leaker_Key] > 0) 
                || Global.DebugMode)
            {
                // One key held by any single active player unlocks the door for everyone.
                openDoor.UnlockDoor();
            }
            else
            {
                // When no active player has the key, the door stays in its locked state for this
                // visit and is shown to the players as locked.
                openDoor.ShowPlayerLockedDoor();
            }

            // Door on the shop8 block (531 + 88.9). It leads to 61, next to the hand-built door
            // above that was given 62.
            fightscene.AddDoorToNewLevel(new Vector2(619.9f, 85.35f), (int)ObjectType.oldencinodoor, 61, 0, false);

            // Sidewalk - background
            for (float x = 0; x < 2000; x += 219)
            {
                // The loop runs for x = 0, 219, …, 1971, which is 10 passes; 293 × 0.75 = 219.75,
                // just over the 219 step, so the tiles reach past 2000.
                bgi = new BackgroundImage(fightscene,
                                          "Graphics/Backgrounds/Stock/sidewalkgray",
                                          new Vector2(x, 86),
                                          new Rectangle(0, 0, 0, 0),
                                          new Rectangle(0, 0, 293, 39),
                                          c,
                                          0f,
                                          new Vector2(0, 0),
                                          0.75f,
                                          SpriteEffects.None,
                                          9999.1f);
                fightscene.BackgroundImages.Add(bgi);

                // A second row of the same tile at y 186, exactly 100 below the first, so each
                // pass adds two images and the loop adds 20 in all.
                bgi = new BackgroundImage(fightscene,
                                          "Graphics/Backgrounds/Stock/sidewalkgray",
                                          new Vector2(x, 186),
                                          new Rectangle(0, 0, 0, 0),
                                          new Rectangle(0, 0, 293, 39),
                                          c,
                                          0f,
                                          new Vector2(0, 0),
                                          0.75f,
                                          SpriteEffects.None,
                                          9999.1f);
                fightscene.BackgroundImages.Add(bgi);
            }

            // Stripe - background
            for (float x = 0; x < 2000; x += 175)
            {
                // Runs for x = 0, 175, …, 1925, which is 12 passes; 234 × 0.75 = 175.5 matches the
                // 175 step, and the stripe sits at y 146, between the two sidewalk rows.
                bgi = new BackgroundImage(fightscene,
                                          "Graphics/Backgrounds/Stock/stripe1",
                                          new Vector2(x, 146),
                                          new Rectangle(0, 0, 0, 0),
                                          new Rectangle(0, 0, 234, 6),
                                          Color.White,
                                          0f,
                                          new Vector2(0, 0),
                                          0.75f,
                                          SpriteEffects.None,
                                          9999.1f);
                fightscene.BackgroundImages.Add(bgi);
            }

            // Three objects of type 18 at y 95, spaced 177 apart like the shop blocks (350, 527,
            // 704).
            fightscene.AddObject(new Vector2(350, 95), 18);
            fightscene.AddObject(new Vector2(527, 95), 18);
            fightscene.AddObject(new Vector2(704, 95), 18);

            // Boundaries
            Boundary topBoundary,
                     bottomBoundary,
                     leftBoundary,
                     rightBoundary;

            // top boundary
            topBoundary = new Boundary(0,
                                      (int)(110 * fightscene.Backgroundzoom),
                                      (int)(2000 * fightscene.Backgroundzoom),
                                      1);
            // Added first, so it is Boundaries[0]; every person, player start and cutscene
            // position below reads its y. With a Backgroundzoom of 1 that y is 110, and a person
            // placed at "+ 15" stands at 125. Adding another boundary before this one would shift
            // all of them.
            fightscene.Boundaries.Add(topBoundary);

            // bottom boundary
            bottomBoundary = new Boundary(0,
                                          (int)(195 * fightscene.Backgroundzoom),
                                          (int)(2000 * fightscene.Backgroundzoom),
                                          1);
            // Floor line at 195 scaled by the zoom. The int cast truncates, so a zoom of 0.75
            // gives 146, not 146.25.
            fightscene.Boundaries.Add(bottomBoundary);

            // left boundary
            leftBoundary = new Boundary(0,
                                        (int)(110 * fightscene.Backgroundzoom),
                                        1,
                                        (int)(130 * fightscene.Backgroundzoom));
            // A 1-wide vertical wall at x 0 from y 110, 130 tall; 110 + 130 reaches 240, past the
            // bottom boundary at 195.
            fightscene.Boundaries.Add(leftBoundary);

            // right boundary
            rightBoundary = new Boundary((int)(2000 * fightscene.Backgroundzoom),
                                        (int)(110 * fightscene.Backgroundzoom),
                                        1,
                                        (int)(130 * fightscene.Backgroundzoom));
            // Mirrors the left wall at x 2000 × zoom, the same width used for the backdrop,
            // sidewalks and stripe.
            fightscene.Boundaries.Add(rightBoundary);

            // Friends
            Person o1 = new Person(level, fightscene, new Vector2(400, (this.fightscene.Boundaries[0].y + 15)), 171, 399f, false);
            // Non-boss people come in groups sharing type 171 and the same fourth value: 399 here,
            // later 649, 699, 999 and 1199. Each pass creates new objects, so reusing o1 to o3
            // does not change people already added.
            Person o2 = new Person(level, fightscene, new Vector2(430, (this.fightscene.Boundaries[0].y + 45)), 171, 399f, false);
            Person o3 = new Person(level, fightscene, new Vector2(420, (this.fightscene.Boundaries[0].y + 55)), 171, 399f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(500, (this.fightscene.Boundaries[0].y + 15)), 171, 399f, false);
            o2 = new Person(level, fightscene, new Vector2(550, (this.fightscene.Boundaries[0].y + 45)), 171, 399f, false);
            o3 = new Person(level, fightscene, new Vector2(530, (this.fightscene.Boundaries[0].y + 55)), 171, 399f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(600, (this.fightscene.Boundaries[0].y + 15)), 171, 399f, false);
            o2 = new Person(level, fightscene, new Vector2(650, (this.fightscene.Boundaries[0].y + 45)), 171, 399f, false);
            o3 = new Person(level, fightscene, new Vector2(630, (this.fightscene.Boundaries[0].y + 55)), 171, 399f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);
            
            // Only o2 and o3 are rebuilt in this group, so only two people are added here, with
            // different fourth values, 649 and 699.
            o2 = new Person(level, fightscene, new Vector2(680, (this.fightscene.Boundaries[0].y + 20)), 171, 649f, false);
            o3 = new Person(level, fightscene, new Vector2(600, (this.fightscene.Boundaries[0].y + 45)), 171, 699f, false);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);
                
            // A group far to the right (1625 to 1680), away from the clusters near the middle of
            // the street.
            o1 = new Person(level, fightscene, new Vector2(1670, (this.fightscene.Boundaries[0].y + 45)), 171, 699f, false);
            o2 = new Person(level, fightscene, new Vector2(1680, (this.fightscene.Boundaries[0].y + 10)), 171, 649f, false);
            o3 = new Person(level, fightscene, new Vector2(1625, (this.fightscene.Boundaries[0].y + 45)), 171, 699f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            // Four groups using 999 follow, at 700 to 785, 800 to 885, 1800 to 1885 and 900 to
            // 985; each keeps the y offsets of +25, +30 and +45.
            o1 = new Person(level, fightscene, new Vector2(700, (this.fightscene.Boundaries[0].y + 25)), 171, 999f, false);
            o2 = new Person(level, fightscene, new Vector2(750, (this.fightscene.Boundaries[0].y + 30)), 171, 999f, false);
            o3 = new Person(level, fightscene, new Vector2(785, (this.fightscene.Boundaries[0].y + 45)), 171, 999f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(800, (this.fightscene.Boundaries[0].y + 25)), 171, 999f, false);
            o2 = new Person(level, fightscene, new Vector2(850, (this.fightscene.Boundaries[0].y + 30)), 171, 999f, false);
            o3 = new Person(level, fightscene, new Vector2(885, (this.fightscene.Boundaries[0].y + 45)), 171, 999f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(1800, (this.fightscene.Boundaries[0].y + 25)), 171, 999f, false);
            o2 = new Person(level, fightscene, new Vector2(1850, (this.fightscene.Boundaries[0].y + 30)), 171, 999f, false);
            o3 = new Person(level, fightscene, new Vector2(1885, (this.fightscene.Boundaries[0].y + 45)), 171, 999f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(900, (this.fightscene.Boundaries[0].y + 25)), 171, 999f, false);
            o2 = new Person(level, fightscene, new Vector2(950, (this.fightscene.Boundaries[0].y + 30)), 171, 999f, false);
            o3 = new Person(level, fightscene, new Vector2(985, (this.fightscene.Boundaries[0].y + 45)), 171, 999f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);


            // Five groups using 1199 follow, each bunched within 10 units of x (for example 1165
            // to 1175). Together with the groups above, this section adds 41 people.
            o1 = new Person(level, fightscene, new Vector2(1170, (this.fightscene.Boundaries[0].y + 25)), 171, 1199f, false);
            o2 = new Person(level, fightscene, new Vector2(1165, (this.fightscene.Boundaries[0].y + 35)), 171, 1199f, false);
            o3 = new Person(level, fightscene, new Vector2(1175, (this.fightscene.Boundaries[0].y + 45)), 171, 1199f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(1370, (this.fightscene.Boundaries[0].y + 25)), 171, 1199f, false);
            o2 = new Person(level, fightscene, new Vector2(1365, (this.fightscene.Boundaries[0].y + 35)), 171, 1199f, false);
            o3 = new Person(level, fightscene, new Vector2(1375, (this.fightscene.Boundaries[0].y + 45)), 171, 1199f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(1270, (this.fightscene.Boundaries[0].y + 25)), 171, 1199f, false);
            o2 = new Person(level, fightscene, new Vector2(1265, (this.fightscene.Boundaries[0].y + 35)), 171, 1199f, false);
            o3 = new Person(level, fightscene, new Vector2(1275, (this.fightscene.Boundaries[0].y + 45)), 171, 1199f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(1670, (this.fightscene.Boundaries[0].y + 25)), 171, 1199f, false);
            o2 = new Person(level, fightscene, new Vector2(1665, (this.fightscene.Boundaries[0].y + 35)), 171, 1199f, false);
            o3 = new Person(level, fightscene, new Vector2(1675, (this.fightscene.Boundaries[0].y + 45)), 171, 1199f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            o1 = new Person(level, fightscene, new Vector2(1770, (this.fightscene.Boundaries[0].y + 25)), 171, 1199f, false);
            o2 = new Person(level, fightscene, new Vector2(1765, (this.fightscene.Boundaries[0].y + 35)), 171, 1199f, false);
            o3 = new Person(level, fightscene, new Vector2(1775, (this.fightscene.Boundaries[0].y + 45)), 171, 1199f, false);
            fightscene.Persons.Add(o1);
            fightscene.Persons.Add(o2);
            fightscene.Persons.Add(o3);

            // Offsets for players 2 to 4, set the same way whichever entry point is used.
            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            fightscene.Player3MoveToOffset = new Vector2(-28, 0);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);

            Person pBoss;

            // Only entry points 0, 1 and 2 are handled. Any other value adds no boss and leaves
            // the player starts, ProgressList and CutSceneTriggerList as they already were.
            switch (fightscene.EntryPoint)
            {
                case 0:
                    // Entry 0 starts the boss at x 345 in the waitforrange state, not attacking;
                    // the cutscene below moves it to attack.
                    pBoss = new Person(level, fightscene, new Vector2(345, (this.fightscene.Boundaries[0].y + 35)), 74, 10, true, PersonState.waitforrange);
                    fightscene.Persons.Add(pBoss);
                    // BossName is copied from the Person, so it holds whatever name that
                    // constructor gave type 74.
                    fightscene.BossName = pBoss.Name;

                    // Tutorial
                    int yBase = BottomOfHUDYPos();
                    // The tutorial arrays are parallel, two entries each, where index i of every
                    // array describes the same entry; changing one length without the others
                    // breaks that pairing.
                    fightscene.TutorialTriggerList = new int[2] { 13, 0 };
                    fightscene.TutorialIsLocked = new bool[2] { false, false };
                    fightscene.TutorialXPosList = new int[2] { 150, 0 };
                    // The first entry is placed 20 below the value returned by BottomOfHUDYPos, so
                    // it follows the HUD's position instead of a fixed y.
                    fightscene.TutorialYPosList = new int[2] { yBase + 20, 0 };
                    // The second entry uses 9999 as its x, well beyond the level's 2000 width.
                    fightscene.TutorialTriggerXPosList = new int[2] { 700, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[2] { 5f, 5f };

                    // Players start at the far left (x 50 to 100), with a 15-unit y stagger
                    // between pairs, well before the boss at 345.
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 50);
                    fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 65);
                    fightscene.Player3Start = new Vector2(90, fightscene.Boundaries[0].y + 50);
                    fightscene.Player4Start = new Vector2(100, fightscene.Boundaries[0].y + 65);

                    // Both entries, 1500 and 3000, lie beyond the 2000-unit street width, while
                    // every entry point uses the same values.
                    fightscene.ProgressList = new int[2] { 1500, 3000 };

                    // The first trigger is 0, so this cutscene can fire right at the start; the
                    // 9999 entry lies past the level width.
                    fightscene.CutSceneTriggerList = new int[2] { 0, 9999 };

                    CutSceneEvent ev;
                    // The first step moves to x 235, 110 short of the boss at 345 and at the same
                    // y offset of +35.
                    ev = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,new Vector2(235, (this.fightscene.Boundaries[0].y + 35)), false);
                    fightscene.CutSceneEvents.Add(ev);
                    // A conversation with the boss, passed 620 and pBoss, comes before the boss is
                    // woken.
                    ev = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 620, pBoss);
                    fightscene.CutSceneEvents.Add(ev);
                    // The boss wakes into the attack state only after the conversation, which is
                    // why it was created in waitforrange.
                    ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, pBoss, PersonState.attack, 10);
                    fightscene.CutSceneEvents.Add(ev);
                    // Closes the event run with an endcutscene that carries the point (1000, 105)
                    // and true.
                    ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                    fightscene.CutSceneEvents.Add(ev);

                    // A second endcutscene with the same values is added after the first, so the
                    // event list ends with two of them.
                    ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                    fightscene.CutSceneEvents.Add(ev);

                    break;
                case 1:
                    // Entry 1 skips the opening cutscene: the boss is created already in attack
                    // and no CutSceneEvents are added.
                    pBoss = new Person(level, fightscene, new Vector2(745, (this.fightscene.Boundaries[0].y + 35)), 74, 10, true, PersonState.attack);
                    fightscene.Persons.Add(pBoss);
                    fightscene.BossName = pBoss.Name;

                    // The starts span 945 to 995, around the hand-built door at 983.9, with the
                    // boss 200 to the left at 745.
                    fightscene.Player1Start = new Vector2(945, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(955, fightscene.Boundaries[0].y + 25);
                    fightscene.Player3Start = new Vector2(985, fightscene.Boundaries[0].y + 10);
                    fightscene.Player4Start = new Vector2(995, fightscene.Boundaries[0].y + 25);

                    fightscene.ProgressList = new int[2] { 1500, 3000 };

                    // Both triggers, 9920 and 9999, are far beyond the 2000-unit street, and no
                    // events are added for them in this case.
                    fightscene.CutSceneTriggerList = new int[2] { 9920, 9999 };

                    // Set only for entries 1 and 2, not for the start-of-level entry 0.
                    fightscene.CarryOverLife = true;

                    break;
                case 2:
                    // Entry 2 places an already attacking boss at 665, close to where the players
                    // start.
                    pBoss = new Person(level, fightscene, new Vector2(665, (this.fightscene.Boundaries[0].y + 35)), 74, 10, true, PersonState.attack);
                    fightscene.Persons.Add(pBoss);
                    fightscene.BossName = pBoss.Name;

                    // The starts span 581 to 631, around the door placed at 619.9 on the shop8
                    // block, with the boss just to their right at 665.
                    fightscene.Player1Start = new Vector2(581, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(591, fightscene.Boundaries[0].y + 25);
                    fightscene.Player3Start = new Vector2(621, fightscene.Boundaries[0].y + 10);
                    fightscene.Player4Start = new Vector2(631, fightscene.Boundaries[0].y + 25);

                    fightscene.ProgressList = new int[2] { 1500, 3000 };

                    fightscene.CutSceneTriggerList = new int[2] { 9920, 9999 };

                    // As with entry 1, CarryOverLife is set and no cutscene events exist, so the
                    // fight begins as soon as the players appear.
                    fightscene.CarryOverLife = true;

                    break;
            }
        }

    }
}
