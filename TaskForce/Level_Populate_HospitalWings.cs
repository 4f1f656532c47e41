/*
 * Builds the hospital corridor fight scenes by filling the shared fightscene and level objects.
 * HospitalEastWingOld sets up one fixed scene. HospitalWestWing lays out its background and doors
 * the same way, then picks its enemies, lists and player starts from fightscene.EntryPoint. Each
 * method runs in the same order: scene settings, layers, tiled floor, corridor strips, doors and
 * their objects, boundaries, persons, progress and trigger lists, then cutscene events. Boundaries
 * must come before persons, because persons are placed relative to Boundaries[0]. Cutscene events
 * must come last, because they hold references to persons that already exist.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Fills an empty fightscene with a fixed three-door corridor. It has a mid-level doctor
        /// cutscene and a boss encounter near x 1450, guarded by three persons.
        /// </summary>
        public void HospitalEastWingOld()
        {
            // Both wing methods open with the same six scene settings, so a change here usually
            // needs the matching change in HospitalWestWing.
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            fightscene.CarryOverLife = true;
            level.FreeZoom = 5.0f;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            Layer layer = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", 0.6f, 0.96f, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(layer);
            Layer layer2 = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom1", 0.7f, 0.96f + 0.001f, Color.LightBlue, 203, 0, false);
            //background
            BackgroundImage backgroundimage;
            // Floor grid: x runs 0 to 2280 in steps of 60 (39 columns), and y runs 70.5 to 280.5
            // in steps of 30 (8 rows), for 312 tiles in all.
            for (float x = 0; x < 2300; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    // An 80x40 source cut drawn at scale 0.75 is 60x30, which matches the loop
                    // steps, so the tiles butt edge to edge with no gap or overlap.
                    backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(), new Rectangle(0, 0, 80, 40), Color.LightBlue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backgroundimage);
                }
            }
            // A 220x110 corridor cut at scale 0.75 is 165 wide, matching the step. This loop
            // places 3 pieces, at 0, 165 and 330.
            for (float x = 0; x < 400; x += 165)
            {
                backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(backgroundimage);
            }
            // Starting at 495 (3 × 165) continues the strip without a gap. Pieces run 495, 660 …
            // 2145, which is 11 pieces, the last ending at 2310.
            for (float x = 495; x < 2300; x += 165)
            {
                backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(backgroundimage);
            }
            //add doors
            fightscene.AddDoorToNewLevel(new Vector2(608.75f, 71.25f), 105, 12, 0, false);
            // Door x values are 165 apart and sit 113.75 into the corridor pieces at 495, 660 and
            // 825 (for example, 495 + 113.75 = 608.75). Keep that offset if the corridor pitch
            // changes.
            fightscene.AddDoorToNewLevel(new Vector2(773.75f, 71.25f), 105, 15, 0, false);
            fightscene.AddDoorToNewLevel(new Vector2(938.75f, 71.25f), 105, 26, 0, false);
            // Each object shares the x of the door just above it and sits at y 23.75, so moving a
            // door means moving its object too.
            fightscene.AddObject(new Vector2(608.75f, 23.75f), 77);
            fightscene.AddObject(new Vector2(773.75f, 23.75f), 75);
            fightscene.AddObject(new Vector2(938.75f, 23.75f), 76);
            fightscene.AddObject(new Vector2(196.5f + 0, 40), 79);
            //set up boundaries
            Boundary boundary1 = new Boundary(0, (int)(95f * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            // The first two boundaries are 2800 long and 1 thick, at heights 95 and 275. All
            // values are multiplied by Backgroundzoom and then truncated to int. This one must
            // stay at index 0, because every person below reads Boundaries[0].y.
            fightscene.Boundaries.Add(boundary1);
            Boundary boundary2 = new Boundary(0, (int)(275f * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);
            // The last two boundaries are 1 wide and 265 tall, at x 0 and x 2800 × Backgroundzoom,
            // and close off the two ends of the walkway.
            Boundary boundary3 = new Boundary(0, (int)(40f * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(40f * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary4);

            // These y values are offsets from Boundaries[0].y, so they follow the first boundary
            // if its height or the zoom changes.
            Person person = new Person(level, fightscene, new Vector2(0 + 300, fightscene.Boundaries[0].y + 55), 44, 359, false);
            Person person2 = new Person(level, fightscene, new Vector2(0 + 350, fightscene.Boundaries[0].y + 10), 44, 359, false);
            Person person3 = new Person(level, fightscene, new Vector2(0 + 350, fightscene.Boundaries[0].y + 45), 44, 359, false);
            fightscene.Persons.Add(person);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);
            // Unlike the groups around it, this person uses an absolute y of 115 (135 − 20). That
            // is the same y the first cutscene walks to.
            Person person4 = new Person(level, fightscene, new Vector2(0 + 535, 0 + 135-20), 137, 649 + 0, false, PersonState.waitforrange);
            fightscene.Persons.Add(person4);
            person4.Name = "Frightened Doctor";

            // Each group shares its fifth constructor value (359, 649, 999, 1299, 1499). Each
            // value sits just below a ProgressList entry, so a group added here needs a matching
            // entry there.
            Person person5 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 55), 116, 649, false, PersonState.waitforrange);
            Person person6 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 10), 116, 649, false, PersonState.waitforrange);
            Person person7 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 45), 116, 649, false, PersonState.waitforrange);
            fightscene.Persons.Add(person5);
            fightscene.Persons.Add(person6);
            fightscene.Persons.Add(person7);

            Person person8 = new Person(level, fightscene, new Vector2(0 + 900, fightscene.Boundaries[0].y + 55), 44, 999, false);
            Person person9 = new Person(level, fightscene, new Vector2(0 + 950, fightscene.Boundaries[0].y + 30), 116, 999, false, PersonState.waitforrange);
            Person person10 = new Person(level, fightscene, new Vector2(0 + 950, fightscene.Boundaries[0].y + 45), 44, 999, false, PersonState.waitforrange);
            fightscene.Persons.Add(person8);
            fightscene.Persons.Add(person9);
            fightscene.Persons.Add(person10);

            Person person11 = new Person(level, fightscene, new Vector2(0 + 1200, fightscene.Boundaries[0].y + 55), 44, 1299 + 0, false);
            Person person12 = new Person(level, fightscene, new Vector2(0 + 1250, fightscene.Boundaries[0].y + 30), 116, 1299 + 0, false);
            Person person13 = new Person(level, fightscene, new Vector2(0 + 1225, fightscene.Boundaries[0].y + 15), 49, 1299 + 0, false);
            fightscene.Persons.Add(person11);
            fightscene.Persons.Add(person12);
            fightscene.Persons.Add(person13);

            // The only person built with true as the last argument in this method. Its Name, as
            // set by the constructor, is copied into BossName on the next lines.
            Person person14 = new Person(level, fightscene, new Vector2(0 + 1450, 0 + 135-20), 35, 1499 + 0, true);
            fightscene.Persons.Add(person14);
            fightscene.BossName = person14.Name;


            // These three guards start waiting and are woken into attack by the second cutscene,
            // which holds references to these exact variables.
            Person person15 = new Person(level, fightscene, new Vector2(0 + 1485, fightscene.Boundaries[0].y + 55), 116, 1499, false, PersonState.waitforrange);
            Person person16 = new Person(level, fightscene, new Vector2(0 + 1480, fightscene.Boundaries[0].y + 30), 116, 1499, false, PersonState.waitforrange);
            Person person17 = new Person(level, fightscene, new Vector2(0 + 1485, fightscene.Boundaries[0].y + 15), 116, 1499, false, PersonState.waitforrange);
            fightscene.Persons.Add(person15);
            fightscene.Persons.Add(person16);
            fightscene.Persons.Add(person17);

            // Entries are the group values plus a margin (649 + 1 = 650, 999 + 51 = 1050, 1299 + 1
            // = 1300). Two further entries, 2400 and 3000, follow. The values are kept ascending.
            fightscene.ProgressList = new int[7] { 360, 649 + 1, 999 + 51, 1299 + 1, 1499 + 1, 2400, 3000 };
            // Two real triggers, 370 and 1310, plus 9999 as the final entry. The array length must
            // be set to match the number of values written.
            fightscene.CutSceneTriggerList = new int[3] { 369 + 1, 1299 + 1 + 10, 9999 };

            // First run of events: move to (430, 115), conversation 110 with the doctor, wake the
            // doctor into flee, then end. The list keeps insertion order, so reordering the Add
            // calls reorders the run.
            CutSceneEvent cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(0 + 430, 0 + 135-20), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 110, person4);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            // The trailing number (20 here, 10 for the boss run) is passed with each wakeup; every
            // wakeup in one run uses the same value.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.flee, 20);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(0 + 1000, 0 + 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // 1345 is 105 left of the boss at 1450, which mirrors the West wing, where 1045 is 105
            // left of the boss at 1150.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(0 + 1345, 0 + 135-20), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 111, person14);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            // The boss and all three guards are woken together in one run, so none of them starts
            // attacking before the conversation ends.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person14, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person15, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person16, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person17, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(0 + 1000, 0 + 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(0 + 1000, 0 + 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);
        }
        /// <summary>
        /// Fills an empty fightscene with a corridor that has one door near the start and three
        /// doors further on. EntryPoint 0 gives the full fight with cutscenes and a boss. Any other
        /// value gives a reduced enemy set and no cutscenes, and values 1 to 3 also move the player
        /// starts.
        /// </summary>
        public void HospitalWestWing()
        {
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            fightscene.CarryOverLife = true;
            level.FreeZoom = 5.0f;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            // Same settings and first layer as HospitalEastWingOld. The differences start in the
            // floor tint and the corridor layout.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", 0.6f, 0.96f, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(layer);
            //background
            BackgroundImage backgroundimage;
            for (float x = 0; x < 2300; x += 60)
            {
                for (float y = 70.5f; y < 300; y += 30)
                {
                    // Same 39 × 8 tile grid as the east wing, tinted LightGreen instead of
                    // LightBlue.
                    backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(), new Rectangle(0, 0, 80, 40), Color.LightGreen, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(backgroundimage);
                }
            }
            // One corridor2 piece at x 0 is placed by hand, and xposn is advanced by its 165 width
            // so the next loop carries on from 165.
            float xposn = 0;
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(xposn, 0), new Rectangle(), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
            fightscene.BackgroundImages.Add(backgroundimage);
            xposn += 165;
            // 113 into the first piece puts this door at about the same offset (113.75) used for
            // the other doors.
            fightscene.AddDoorToNewLevel(new Vector2(113f, 71.25f), 105, 12, 1, false);
            fightscene.AddObject(new Vector2(113f, 23.75f), 77);
            
            // Places corridor1 pieces at 165, 330, 495 and 660 (4 pieces). The next piece would
            // start at 825, where the following loop picks up.
            for (float x=xposn; x < 730; x += 165)
            {
                backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(backgroundimage);
            }
            // Places corridor2 pieces from 825 to 2145, which is 9 pieces, so the strip runs
            // unbroken from 0 to 2310.
            for (float x = 825; x < 2300; x += 165)
            {
                backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(), new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(backgroundimage);
            }
            fightscene.AddObject(new Vector2(196.5f + 0, 40), 78);
            //add doors
            bool end = true;
            // The three far doors get true as their last argument only on EntryPoint 0. Any other
            // entry point passes false.
            if (fightscene.EntryPoint != 0)
                end = false;
            // The doors are 165 apart, at 825, 990 and 1155 plus 113.75. The player starts for
            // entry points 1 to 3 below line up with these x values.
            fightscene.AddDoorToNewLevel(new Vector2(938.75f, 71.25f), 105, 153, 1, end);
            fightscene.AddDoorToNewLevel(new Vector2(1103.75f, 71.25f), 105, 154, 1, end);
            fightscene.AddDoorToNewLevel(new Vector2(1268.75f, 71.25f), 105, 155, 1, end);
            fightscene.AddObject(new Vector2(938.75f, 23f), 254);
            fightscene.AddObject(new Vector2(1103.75f, 23f), 255);
            fightscene.AddObject(new Vector2(1268.75f, 23f), 256);
            //set up boundaries
            Boundary boundary1 = new Boundary(0, (int)(95f * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary1);
            // The second horizontal boundary sits at 195 here instead of 275, so this walkway is
            // shallower than the east wing's.
            Boundary boundary2 = new Boundary(0, (int)(195f * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);
            Boundary boundary3 = new Boundary(0, (int)(40f * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(40f * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary4);

            // These three variables are reassigned for each group. Whatever they hold when the
            // cutscene events are built is what those events act on.
            Person person,person2,person3;
            // A fresh entry gets the full set: the doctor cutscene, waiting groups, and the boss
            // with guards and a second cutscene.
            if (fightscene.EntryPoint == 0)
            {
                person = new Person(level, fightscene, new Vector2(0 + 300, fightscene.Boundaries[0].y + 55), 44, 359, false);
                person2 = new Person(level, fightscene, new Vector2(0 + 350, fightscene.Boundaries[0].y + 10), 44, 359, false);
                person3 = new Person(level, fightscene, new Vector2(0 + 350, fightscene.Boundaries[0].y + 45), 44, 359, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                Person person4 = new Person(level, fightscene, new Vector2(0 + 535, 0 + 135-20), 137, 649 + 0, false, PersonState.waitforrange);
                fightscene.Persons.Add(person4);
                person4.Name = "Terrified Doctor";

                // Two waiting groups of three share the value 649, just below the ProgressList
                // entry 850.
                person = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 55), 10, 649, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 10), 10, 649, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 45), 10, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(0 + 700, fightscene.Boundaries[0].y + 55), 10, 649, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(0 + 750, fightscene.Boundaries[0].y + 30), 10, 649, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(0 + 750, fightscene.Boundaries[0].y + 45), 10, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                // The boss stands at 1150 with value 1299, just below the ProgressList entry 1300.
                Person person14 = new Person(level, fightscene, new Vector2(0 + 1150, 0 + 135-20), 51, 1299 + 0, true);
                fightscene.Persons.Add(person14);
                // Name is set before BossName copies it, so swapping these two lines would copy
                // the constructor's default name instead.
                person14.Name = "Brick";
                fightscene.BossName = person14.Name;

                person = new Person(level, fightscene, new Vector2(0 + 1185, fightscene.Boundaries[0].y + 55), 10, 1299, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(0 + 1180, fightscene.Boundaries[0].y + 30), 10, 1299, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(0 + 1185, fightscene.Boundaries[0].y + 15), 10, 1299, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                
                // This person has its own variable, so it does not replace the guard group held in
                // person, person2 and person3.
                Person person15 = new Person(level, fightscene, new Vector2(0 + 9225, fightscene.Boundaries[0].y + 15), 44, 1299 + 0, false, PersonState.waitforrange);
                fightscene.Persons.Add(person15);

                // Four entries, with 9999 last. Here 850 and 1300 follow the 649 and 1299 groups.
                fightscene.ProgressList = new int[4] { 360, 850, 1300, 9999 };
                // 1010 (999 + 1 + 10) starts the boss run. That differs from the east wing's 1310,
                // because this boss stands 300 further left.
                fightscene.CutSceneTriggerList = new int[3] { 369 + 1, 999 + 1 + 10, 9999 };

                CutSceneEvent cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(0 + 430, 0 + 135-20), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 122, person4);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(0 + 1000, 0 + 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                // 1045 is 1150 − 105, the same distance left of the boss as in the east wing.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(0 + 1045, 0 + 135-20), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 123, person14);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person14, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // At this point person, person2 and person3 hold the guards at 1180 to 1185. A new
                // group assigned after them would take over these wakeups.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(0 + 1000, 0 + 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(0 + 1000, 0 + 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
            }
            else
            {
                // On a return entry, the start group and the two waiting groups are rebuilt. There
                // is no doctor, no boss and no cutscene events, and the same variables are reused.
                person = new Person(level, fightscene, new Vector2(0 + 300, fightscene.Boundaries[0].y + 55), 44, 359, false);
                person2 = new Person(level, fightscene, new Vector2(0 + 350, fightscene.Boundaries[0].y + 10), 44, 359, false);
                person3 = new Person(level, fightscene, new Vector2(0 + 350, fightscene.Boundaries[0].y + 45), 44, 359, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 55), 10, 649, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 10), 10, 649, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(0 + 630, fightscene.Boundaries[0].y + 45), 10, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(0 + 700, fightscene.Boundaries[0].y + 55), 10, 649, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(0 + 750, fightscene.Boundaries[0].y + 30), 10, 649, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(0 + 750, fightscene.Boundaries[0].y + 45), 10, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(0 + 9225, fightscene.Boundaries[0].y + 15), 44, 1299 + 0, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);

                // Only one progress point before 9999, and 9999 is the only trigger, so nothing
                // from the cutscene list fires on this path.
                fightscene.ProgressList = new int[2] { 1300, 9999 };
                fightscene.CutSceneTriggerList = new int[1] { 9999 };
                // Each entry point places the four players just left of one far door: 940 at door
                // 938.75, 1100 at 1103.75 and 1270 at 1268.75. Players 1 and 3 are at y offset 30
                // and players 2 and 4 at 60. EntryPoint values outside 0 to 3 leave the starts
                // unchanged.
                if (fightscene.EntryPoint == 1)
                {

                    fightscene.Player1Start = new Vector2(0 + 940, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(0 + 935, fightscene.Boundaries[0].y + 60);
                    fightscene.Player3Start = new Vector2(0 + 920, fightscene.Boundaries[0].y + 30);
                    fightscene.Player4Start = new Vector2(0 + 915, fightscene.Boundaries[0].y + 60);
                }
                // Entry point 2 uses the middle door at 1103.75, with the same pattern of 5- and
                // 20-unit staggers behind player 1.
                if (fightscene.EntryPoint == 2)
                {
                    
                    fightscene.Player1Start = new Vector2(0 + 1100, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(0 + 1095, fightscene.Boundaries[0].y + 60);
                    fightscene.Player3Start = new Vector2(0 + 1080, fightscene.Boundaries[0].y + 30);
                    fightscene.Player4Start = new Vector2(0 + 1075, fightscene.Boundaries[0].y + 60);
                }
                // Entry point 3 uses the last door at 1268.75, the furthest start in this
                // corridor.
                if (fightscene.EntryPoint == 3)
                {
                    
                    fightscene.Player1Start = new Vector2(0 + 1270, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(0 + 1265, fightscene.Boundaries[0].y + 60);
                    fightscene.Player3Start = new Vector2(0 + 1250, fightscene.Boundaries[0].y + 30);
                    fightscene.Player4Start = new Vector2(0 + 1245, fightscene.Boundaries[0].y + 60);
                }
                
            }
        }
    
    }
}
