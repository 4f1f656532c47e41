/*
 * Builds one fight scene: the cult catacomb entrance corridor. It sets scene flags, tiles the
 * corridor background, and adds four doors, the four edge boundaries, floor objects, spike traps,
 * enemies and a boss. It also adds an optional tutorial, progress and cutscene lists, a scripted
 * cutscene, and player start points chosen by entry point. Everything is written into the shared
 * fightscene object, and persons are built with the class's level field. Boundaries must be added
 * before any person or start point is placed, because those positions are computed from
 * Boundaries[0].y.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce {
    internal partial class Level_Populate {

        ///////////////////////////////
        /////Cult Catacomb Entrance////
        ///////////////////////////////
        public void CultCatacombEntrance() {
            fightscene.CarryOverTime = true;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.75f;

            // Runs for i = 0, 337, 674, 1011 and 1348; the next value, 1685, ends the loop. Each
            // pass lays one corridor segment at x = i and two interiors1 decorations from
            // neighbouring source rectangles. The 450-wide source at scale .75 spans 337.5 units,
            // so a step of 337 places segments edge to edge.
            for (float i = 0; i < 1500; i += 337) {
                BackgroundImage bkgr1 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stone Corridor/corridor", new Vector2(i, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 450, 110), Color.White, 0.0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(bkgr1);
                // True for the first four passes (i up to 1011). Only the last pass, at i = 1348,
                // takes the else branch, which offsets the decoration by 160 instead of 162.
                if (i < 1200) {
                    bkgr1 = new BackgroundImage(fightscene, "interiors1", new Vector2(i  + 162, 50), new Rectangle(0, 0, 0, 0), new Rectangle(1674, 253, 70, 43), Color.White, 0.0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
                    fightscene.BackgroundImages.Add(bkgr1);
                }
                else {
                    bkgr1 = new BackgroundImage(fightscene, "interiors1", new Vector2(i + 160, 50), new Rectangle(0, 0, 0, 0), new Rectangle(1674, 253, 70, 43), Color.White, 0.0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
                    fightscene.BackgroundImages.Add(bkgr1);
                }
                bkgr1 = new BackgroundImage(fightscene, "interiors1", new Vector2(i + 308, 50), new Rectangle(0, 0, 0, 0), new Rectangle(1744, 253, 70, 43), Color.White, 0.0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
                fightscene.BackgroundImages.Add(bkgr1);
            }
            // Unlike the loop's images, this one passes a non-empty 2000x150 first rectangle and a
            // 450x3 slice of the corridor graphic. It is added with layer depth 9999f, below the
            // 9999.1f and 9999.2f used above.
            BackgroundImage bkgr = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stone Corridor/corridor", new Vector2(0, 0.0f), new Rectangle(0, 80, 2000, 150), new Rectangle(0, 107, 450, 3), Color.White, 0.0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(bkgr);

            // Door x positions 443, 780, 1117 and 1454 are 337 apart, the same spacing as the
            // background segments. Each door passes a different fourth argument, 63 to 66.
            fightscene.AddDoorToNewLevel(new Vector2(443, 71), 109, 63, 0, false);
            fightscene.AddDoorToNewLevel(new Vector2(780, 71), 109, 64, 0, false);
            fightscene.AddDoorToNewLevel(new Vector2(1117, 71), 109, 65, 0, false);
            fightscene.AddDoorToNewLevel(new Vector2(1454, 71), 109, 66, 0, false);

            // Two horizontal lines at y 95 and 195 and two vertical lines at x 0 and 2050, all
            // scaled by Backgroundzoom. This top line must stay first in Boundaries, since every
            // later Boundaries[0].y refers to it. For example, with a zoom of 2 it would sit at y
            // 190.
            Boundary boundary = new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(2050 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);

            //Tiles
            for (float i = 50; i < 400; i += 108) {
                // Each pass adds six type-28 objects: an upper row at y 93 with x offsets -25, 0
                // and +25, and a lower row at y 150 with offsets -35, -10 and +15. Here i takes
                // 50, 158, 266 and 374, so four passes.
                fightscene.AddObject(new Vector2(i, 93), 28);
                fightscene.AddObject(new Vector2(i-10, 150), 28);
                fightscene.AddObject(new Vector2(i-25, 93), 28);
                fightscene.AddObject(new Vector2(i-35, 150), 28);
                fightscene.AddObject(new Vector2(i + 25, 93), 28);
                fightscene.AddObject(new Vector2(i + 15, 150), 28);
            }
            for (float i = 510; i < 730; i += 100) {
                // Same six-object pattern with a step of 100 instead of 108: i = 510, 610, 710.
                fightscene.AddObject(new Vector2(i, 93), 28);
                fightscene.AddObject(new Vector2(i - 10, 150), 28);
                fightscene.AddObject(new Vector2(i - 25, 93), 28);
                fightscene.AddObject(new Vector2(i - 35, 150), 28);
                fightscene.AddObject(new Vector2(i + 25, 93), 28);
                fightscene.AddObject(new Vector2(i + 15, 150), 28);
            }
            for (float i = 840; i < 1070; i += 108) {
                // Same pattern at i = 840, 948, 1056.
                fightscene.AddObject(new Vector2(i, 93), 28);
                fightscene.AddObject(new Vector2(i - 10, 150), 28);
                fightscene.AddObject(new Vector2(i - 25, 93), 28);
                fightscene.AddObject(new Vector2(i - 35, 150), 28);
                fightscene.AddObject(new Vector2(i + 25, 93), 28);
                fightscene.AddObject(new Vector2(i + 15, 150), 28);
            }
            for (float i = 1180; i < 1400; i += 108) {
                // Same pattern at i = 1180, 1288, 1396.
                fightscene.AddObject(new Vector2(i, 93), 28);
                fightscene.AddObject(new Vector2(i - 10, 150), 28);
                fightscene.AddObject(new Vector2(i - 25, 93), 28);
                fightscene.AddObject(new Vector2(i - 35, 150), 28);
                fightscene.AddObject(new Vector2(i + 25, 93), 28);
                fightscene.AddObject(new Vector2(i + 15, 150), 28);
            }
            for (float i = 1550; i < 2000; i += 20) {
                // Fills a grid of type-100 objects. There are 23 columns (i = 1550 to 1990 in
                // steps of 20) and nine rows from y 83 to 163 in steps of 10, giving 207 objects.
                fightscene.AddObject(new Vector2(i, 83), 100);
                fightscene.AddObject(new Vector2(i, 93), 100);
                fightscene.AddObject(new Vector2(i, 103), 100);
                fightscene.AddObject(new Vector2(i, 113), 100);
                fightscene.AddObject(new Vector2(i, 123), 100);
                fightscene.AddObject(new Vector2(i, 133), 100);
                fightscene.AddObject(new Vector2(i, 143), 100);
                fightscene.AddObject(new Vector2(i, 153), 100);
                fightscene.AddObject(new Vector2(i, 163), 100);
            }

            #region Traps
            // Three clusters at x 250, 550 and 850, each of four spikes stepping +9 in x and -10
            // in y, e.g. (250,135), (259,125), (268,115), (277,105). Only this first trap passes
            // the extra true argument.
            fightscene.AddTrap(new Vector2(250, 135), TrapType.spikes, true);
            fightscene.AddTrap(new Vector2(268, 115), TrapType.spikes);
            fightscene.AddTrap(new Vector2(277, 105), TrapType.spikes);
            fightscene.AddTrap(new Vector2(259, 125), TrapType.spikes);

            fightscene.AddTrap(new Vector2(550, 135), TrapType.spikes);
            fightscene.AddTrap(new Vector2(568, 115), TrapType.spikes);
            fightscene.AddTrap(new Vector2(577, 105), TrapType.spikes);
            fightscene.AddTrap(new Vector2(559, 125), TrapType.spikes);

            fightscene.AddTrap(new Vector2(850, 135), TrapType.spikes);
            fightscene.AddTrap(new Vector2(868, 115), TrapType.spikes);
            fightscene.AddTrap(new Vector2(877, 105), TrapType.spikes);
            fightscene.AddTrap(new Vector2(859, 125), TrapType.spikes);
            #endregion

            // These three variables are reused for three enemy groups. After the third group they
            // hold the persons created at x 1382/1400, and those are the ones the cutscene wakes
            // later.
            Person person1;
            Person person2;
            Person person3;
            //Enemies
            person1 = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 25), 6, 1, false, PersonState.waitforrange); ;
            // All enemies start in waitforrange, placed relative to the top boundary. The first
            // group uses 1 as its fifth argument, the second 649 and the rest 1449.
            person2 = new Person(level, fightscene, new Vector2(210, fightscene.Boundaries[0].y + 35), 6, 1, false, PersonState.waitforrange); ;
            person3 = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 45), 6, 1, false, PersonState.waitforrange);

            fightscene.Persons.Add(person1);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);

            person1 = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 25), 6, 649, false, PersonState.waitforrange); ;
            person2 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 30), 6, 649, false, PersonState.waitforrange);
            person3 = new Person(level, fightscene, new Vector2(525,  fightscene.Boundaries[0].y + 45), 6, 649, false, PersonState.waitforrange);
            fightscene.Persons.Add(person1);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);
            // This group replaces the references held in person1 to person3. The two earlier
            // groups are already in Persons but get no wakeup event below.
            person1 = new Person(level, fightscene, new Vector2(1382, fightscene.Boundaries[0].y + 40), 6, 1449, false, PersonState.waitforrange); ;
            person2 = new Person(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 45), 6, 1449, false, PersonState.waitforrange);
            person3 = new Person(level, fightscene, new Vector2(1382, fightscene.Boundaries[0].y + 50), 6, 1449, false, PersonState.waitforrange);
            fightscene.Persons.Add(person1);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);
            Person person4 = new Person(level, fightscene, new Vector2(1082, fightscene.Boundaries[0].y + 40), 6, 1449, false, PersonState.waitforrange);
            Person person5 = new Person(level, fightscene, new Vector2(1000, fightscene.Boundaries[0].y + 45), 6, 1449, false, PersonState.waitforrange);
            Person person6 = new Person(level, fightscene, new Vector2(1082, fightscene.Boundaries[0].y + 50), 6, 1449, false, PersonState.waitforrange);
            fightscene.Persons.Add(person4);
            fightscene.Persons.Add(person5);
            fightscene.Persons.Add(person6);
            // BossName is read from Name right after construction, so it carries whatever the
            // Person constructor assigned.
            Person isthmusCult = new Person(level, fightscene, new Vector2(1350, fightscene.Boundaries[0].y + 40), 6, 1449, false, PersonState.waitforrange);
            fightscene.Persons.Add(isthmusCult);
            fightscene.BossName = isthmusCult.Name;

            #region Tutorial Info
            // Because && binds tighter than ||, each line tests one player slot: it must be active
            // and hold at least one Key. The tutorial is set up if any of the four slots passes.
            // Otherwise the tutorial lists are left as they were.
            if (Global.playerisactive[0] == true && Global.playerglobals[0].Items[(int)LootNames.Key] > 0 ||
                Global.playerisactive[1] == true && Global.playerglobals[1].Items[(int)LootNames.Key] > 0 ||
                Global.playerisactive[2] == true && Global.playerglobals[2].Items[(int)LootNames.Key] > 0 ||
                Global.playerisactive[3] == true && Global.playerglobals[3].Items[(int)LootNames.Key] > 0) {
                int tutorialposy = this.BottomOfHUDYPos();

                // The tutorial lists are parallel two-element arrays indexed together. The second
                // entry's trigger x of 9999 is far past the right boundary at 2050.
                fightscene.TutorialTriggerList = new int[] { 9, 0 };
                fightscene.TutorialIsLocked = new bool[] { false, false };

                fightscene.TutorialXPosList = new int[] { 150, 0 };
                // The first tutorial is drawn 20 units below the y returned by BottomOfHUDYPos.
                fightscene.TutorialYPosList = new int[] { tutorialposy + 20, 0 };
                fightscene.TutorialTriggerXPosList = new int[] { 100, 9999 };
                fightscene.TutorialDisplayTimeList = new float[] { 5, 5 };
            }
            #endregion

            // Both lists hold a single entry. The cutscene trigger value 9999 matches the
            // tutorial's second trigger x.
            fightscene.ProgressList = new int[] { 2400 };
            fightscene.CutSceneTriggerList = new int[] { 9999 };

            //Cut scene 1
            CutSceneEvent cutsceneevent;

            // Events are appended in playback order: move to (1245,115), the conversation with the
            // boss, attack wakeups with value 10 for the boss and persons 1 to 6, then
            // end-of-cutscene events at (1000,105).
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245, 115), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, (int)Conversation.IsthmusCultIsle, isthmusCult);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, isthmusCult, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // person1 to person3 here are the third group built at x 1382/1400, not the first
            // group at x 200.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person1, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person5, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person6, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            //Start Positions
            switch (fightscene.EntryPoint) {
                // Only entry points 0 to 4 are handled. Any other value leaves the four start
                // positions as they were.
                case 0:
                    // Entry 0 places the players at the left end in two rows, 25 units apart
                    // vertically, and is the only case that leaves CarryOverLife unset.
                    fightscene.Player1Start = new Vector2(80, fightscene.Boundaries[0].y + 40);
                    fightscene.Player2Start = new Vector2(130, fightscene.Boundaries[0].y + 40);
                    fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 65);
                    fightscene.Player4Start = new Vector2(105, fightscene.Boundaries[0].y + 65);
                    break;
                case 1:
                    fightscene.CarryOverLife = true;
                    // Cases 1 to 4 place players in a 2x2 block at x and x + 30, in rows 10 and 20
                    // below the top boundary. Here x is 16 left of a door: 443 - 16 = 427, 780 -
                    // 16 = 764, 1117 - 16 = 1101, 1454 - 16 = 1438.
                    fightscene.Player4Start = new Vector2(427, fightscene.Boundaries[0].y + 10);
                    fightscene.Player1Start = new Vector2(427, fightscene.Boundaries[0].y + 20);
                    fightscene.Player3Start = new Vector2(457, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(457, fightscene.Boundaries[0].y + 20);
                    break;
                case 2:
                    fightscene.CarryOverLife = true;
                    // Uses the x = 764 block, 16 left of the door at 780.
                    fightscene.Player4Start = new Vector2(764, fightscene.Boundaries[0].y + 10);
                    fightscene.Player1Start = new Vector2(764, fightscene.Boundaries[0].y + 20);
                    fightscene.Player3Start = new Vector2(794, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(794, fightscene.Boundaries[0].y + 20);
                    break;
                case 3:
                    fightscene.CarryOverLife = true;
                    // Uses the x = 1101 block, 16 left of the door at 1117.
                    fightscene.Player4Start = new Vector2(1101, fightscene.Boundaries[0].y + 10);
                    fightscene.Player1Start = new Vector2(1101, fightscene.Boundaries[0].y + 20);
                    fightscene.Player3Start = new Vector2(1131, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(1131, fightscene.Boundaries[0].y + 20);
                    break;
                case 4:
                    fightscene.CarryOverLife = true;
                    // Uses the x = 1438 block, the last door at 1454 minus 16.
                    fightscene.Player4Start = new Vector2(1438, fightscene.Boundaries[0].y + 10);
                    fightscene.Player1Start = new Vector2(1438, fightscene.Boundaries[0].y + 20);
                    fightscene.Player3Start = new Vector2(1468, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(1468, fightscene.Boundaries[0].y + 20);
                    break;
            }
        }
    }
}
