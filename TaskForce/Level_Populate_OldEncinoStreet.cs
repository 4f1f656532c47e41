/*
 * Builds the Old Encino street fight scene by filling the shared fightscene's lists in sequence:
 * background tiles, doors and props, walk boundaries, enemies, and then the boss cutscene script.
 * Later steps read what earlier ones stored, so the order matters. Persons take their y from
 * Boundaries[0], two of them look up doors by index in Objects, and the cutscene events hold the
 * boss and gang Person instances created just before them. The layout repeats a 177-unit block
 * width, which also sets the door, parking meter and start positions. The closing EntryPoint
 * switch picks the player start spots and overrides the progress and cutscene trigger lists.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Level_Populate
    {
        #region OldEncinoStreet
        /// <summary>
        /// Reads fightscene.EntryPoint and fightscene.Backgroundzoom, so both must be set before
        /// this runs. Only EntryPoint values 0, 1 and 2 assign player start positions here.
        /// </summary>
        public void OldEncinoStreet()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2f;
            fightscene.BossCompletesLevel = false;
            // Shared tint for most tiles. Only the brick blocks use SandyBrown instead.
            Color color = Color.White;

            // Boundaries
            BackgroundImage bimg = null;
            // A 1x1 source rectangle stretched over a 2000 by 150 area from y 86 fills the ground
            // with one colour. Its depth of 9999 keeps it distinct from the 9999.1 tiles and the
            // 9999.2 sign.
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(bimg);

            // Front of Stores
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/shop3", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            // Blocks step by 177, which is the 237-pixel width times .75 (177.75) rounded down, so
            // neighbouring blocks meet without a gap.
            fightscene.BackgroundImages.Add(bimg);
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/shop4", new Vector2(0 + 177, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/shop5", new Vector2(0 + 177 * 2, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);

            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/shop4", new Vector2(0 + 177 * 3, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);

            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/laundromat2", new Vector2(0 + 177 * 4, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);
            // From block 5 on, each brick block is shifted a further 10 units right. The locked
            // doors and level doors for blocks 5 and 6 repeat this +10, so change both together.
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(0 + 177 * 5 + 10, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(0 + 177 * 6 + 10, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(0 + 177 * 7 + 10, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);
            bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(0 + 177 * 8 + 10, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(bimg);

            // The sign sits at 177 * 7 + 20 = 1259, which is 10 units inside brick block 7 (that
            // block starts at 1249). It is drawn at depth 9999.2, one step from the blocks.
            bimg = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/vanillaIce4Life", new Vector2(0 + 177 * 7 + 20, 10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 206, 70), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(bimg);

            // 0
            fightscene.AddObject(new Vector2(0 + 177 * 0 + 88.9f, 85.35f), (int)ObjectType.door);

            // 1
            fightscene.AddObject(new Vector2(0 + 177 * 1 + 88.9f, 85.35f), (int)ObjectType.door);
            // 2
            fightscene.AddObject(new Vector2(0 + 177 * 2 + 88.9f, 85.35f), (int)ObjectType.door);
            // 3
            fightscene.AddObject(new Vector2(0 + 177 * 3 + 88.9f, 85.35f), (int)ObjectType.door);

            // Doors sit at 177 * i + 88.9, the middle of a block, since 177.75 / 2 is about 88.9;
            // here 177 * 4 + 88.9 = 796.9. The locked door and level door pairs below share x
            // values of 983.9 and 1160.9, and entry points 1 and 2 start the players 38.9 units
            // left of those.
            fightscene.AddDoorToNewLevel(new Vector2(0 + 177 * 4 + 88.9f, 85.35f), (int)ObjectType.minimartdoor, 8, 0);

            // 4
            fightscene.AddObject(new Vector2(0 + 177 * 5 + 10 + 88.9f, 85.349f), (int)ObjectType.lockeddoor);
            // opens door to encino middle
            fightscene.AddDoorToNewLevel(new Vector2(0 + 177 * 5 + 10 + 88.9f, 85.35f), (int)ObjectType.oldencinodoor, 62, 0);
            // 5
            fightscene.AddObject(new Vector2(0 + 177 * 6 + 10 + 88.9f, 85.349f), (int)ObjectType.lockeddoor);
            // opens door to encino end
            fightscene.AddDoorToNewLevel(new Vector2(0 + 177 * 6 + 10 + 88.9f, 85.35f), (int)ObjectType.oldencinodoor, 61, 0);

            // Sidewalk
            float w = 0;
            // Runs for w = 0, 219, …, 1971, which is 10 passes. The last tile starts at 1971 and
            // reaches past 2000, so the street is covered to its end.
            while (w < 2000)
            {
                // Each pass lays two sidewalk rows, one at y 86 and one at y 186.
                bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(w, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(bimg);

                bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(w, 186), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), color, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(bimg);
                // 219 is 293 * .75 = 219.75 rounded down, so consecutive sidewalk tiles slightly
                // overlap instead of leaving seams.
                w = w + 219f;
            }

            // Stripes
            w = 0;
            // Runs for w = 0, 175, …, 1925, which places 12 lane stripes at y 146.
            while (w < 2000)
            {
                bimg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/stripe1", new Vector2(w, 146), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 234, 6), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(bimg);
                // 175 is 234 * .75 = 175.5 rounded down.
                w = w + 175;
            }



            // A time-seeded Random means the fan offset below differs on each load.
            Random rand = new Random();

            // Napkin Dudes
            float x = 275;
            // The x loop takes only the values 275 and 675, giving two props clusters.
            while (x < 800)
            {
                float y = 100f;
                // y starts at 100 and becomes 200 after one pass, so the body runs once per x,
                // adding 6 objects each time and 12 in all.
                while (y < 200)
                {
                    // rand.Next(20) + 1 gives a value from 1 to 20. For x = 275, the first fan
                    // therefore lands between x 156 and 175.
                    int rnd = rand.Next(20) + 1;
                    fightscene.AddObject(new Vector2(x - 100, 123), (int)ObjectType.blanket);
                    fightscene.AddObject(new Vector2(x - 120 + rnd, 125), (int)ObjectType.electricfan);
                    fightscene.AddObject(new Vector2(x - 70, 127), (int)ObjectType.sink);
                    fightscene.AddObject(new Vector2(x + 95, 125), (int)ObjectType.sleepingbum2);
                    fightscene.AddObject(new Vector2(x + 118, 121), (int)ObjectType.blanket);
                    fightscene.AddObject(new Vector2(x + 139, 128), (int)ObjectType.electricfan);
                    y += 100;
                }
                x += 400;
            }

            // Parking Meters
            fightscene.AddObject(new Vector2(350, 95), (int)ObjectType.parkingmeter);
            // The parking meters are spaced 177 apart, matching the block width.
            fightscene.AddObject(new Vector2(527, 95), (int)ObjectType.parkingmeter);
            fightscene.AddObject(new Vector2(704, 95), (int)ObjectType.parkingmeter);

            // Flowers
            fightscene.AddObject(new Vector2(450, 80), (int)ObjectType.planterBoxRose);


            // Boundaries
            Boundary boundary = null;
            // This top line must stay first in Boundaries, because every Person placed from the
            // stores region on, and every player start, uses Boundaries[0].y as its base height.
            boundary = new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            // The bottom edge at 240 * zoom.
            boundary = new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            // The side walls start at 110 * zoom and are 130 * zoom tall (240 - 110), so they
            // close the box between the top and bottom lines. The (int) casts truncate any
            // fractional zoom result.
            boundary = new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);

            // Harold Person
            Person person = new Person(level, fightscene, new Vector2(0 + 60 + 207, 82),
                (int)PersonType.Harold, 0 + 199 + 200, false, PersonState.waitforrange);
            // This Harold stands at x 267, just right of door 1 at 177 + 88.9 = 265.9, and waits
            // within range 100. The 0 + 199 + 200 value works out to 399, the same figure store
            // group 0 uses.
            person.StartsBehindDoor = true;
            // Objects[1] and Objects[3] depend on the four plain door AddObject calls coming
            // first. Adding any object before them shifts these lookups to the wrong door.
            person.WhichDoor = fightscene.Objects[1];
            person.WaitForWhatRange = 100;
            fightscene.Persons.Add(person);

            // Placed at 207 * 3 = 621, beside door 3 at 531 + 88.9 = 619.9. Its value 349 + 300 =
            // 649 equals the (0 + 200) * 2 + 249 used in store groups 1 and 2.
            person = new Person(level, fightscene, new Vector2(0 + 207 * 3, 82),
                (int)PersonType.Harold, 0 + 349 + 300, false, PersonState.waitforrange);
            person.StartsBehindDoor = true;
            person.WhichDoor = fightscene.Objects[3];
            person.WaitForWhatRange = 100;
            fightscene.Persons.Add(person);


            #region Stores

            // 0
            person = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 25),
               (int)PersonType.Harold, 399, false);
            // Store enemies are placed by offsets from the top boundary rather than at fixed y
            // values, so they follow any change in Backgroundzoom.
            fightscene.Persons.Add(person);
            person = new Person(level, fightscene, new Vector2(450, fightscene.Boundaries[0].y + 30),
                (int)PersonType.BigDude, 399, false);
            fightscene.Persons.Add(person);
            // 0
            person = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 55),
                (int)PersonType.BigGuy, 399, false);
            fightscene.Persons.Add(person);

            // 1
            person = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 30),
                (int)PersonType.BigDude, (0 + 200) * 2 + 249, false, PersonState.waitforrange);
            // Like several others here, this one is created in the waitforrange state. The rest
            // use the constructor's default state.
            fightscene.Persons.Add(person);
            // 1
            person = new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 45),
                (int)PersonType.BigGuy, 699, false);
            fightscene.Persons.Add(person);

            // 2
            person = new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 45),
                (int)PersonType.Harold, 699, false, PersonState.waitforrange);
            fightscene.Persons.Add(person);
            person = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 10),
                (int)PersonType.Harold, (0 + 200) * 2 + 249, false, PersonState.waitforrange);
            fightscene.Persons.Add(person);
            person = new Person(level, fightscene, new Vector2(625, fightscene.Boundaries[0].y + 45),
                (int)PersonType.Harold, 699, false);
            fightscene.Persons.Add(person);


            // 3
            person = new Person(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 25),
                (int)PersonType.Crackhead, 999, false);
            fightscene.Persons.Add(person);
            person = new Person(level, fightscene, new Vector2(850, fightscene.Boundaries[0].y + 30),
                (int)PersonType.BigGuy, 999, false);
            fightscene.Persons.Add(person);
            person = new Person(level, fightscene, new Vector2(885, fightscene.Boundaries[0].y + 45),
                (int)PersonType.Punk, 999, false, PersonState.waitforrange);
            fightscene.Persons.Add(person);

            // 6 crackhead gang
            Person gangMember1 = new Person(level, fightscene, new Vector2(1370, fightscene.Boundaries[0].y + 25),
                (int)PersonType.Crackhead, 1199, false, PersonState.waitforrange);
            // The gang members are kept in named variables so the wakeup events below can
            // reference these exact instances.
            fightscene.Persons.Add(gangMember1);
            Person gangMember2 = new Person(level, fightscene, new Vector2(1365, fightscene.Boundaries[0].y + 35),
                (int)PersonType.Crackhead, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(gangMember2);
            Person gangMember3 = new Person(level, fightscene, new Vector2(1375, fightscene.Boundaries[0].y + 45),
                (int)PersonType.Crackhead, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(gangMember3);

            // Boss
            person = new Person(level, fightscene, new Vector2(1345, fightscene.Boundaries[0].y + 35),
                (int)PersonType.NappingHarold, 1000, true);
            // The only Person created with true as its last argument.
            fightscene.Persons.Add(person);
            // BossName is copied from the boss instance after it is constructed.
            fightscene.BossName = person.Name;

    #endregion

            // Progress indicators
            fightscene.ProgressList = new int[] { 500, 700, 1000, 1500, 3000 };

            // Cutscene triggers
            fightscene.CutSceneTriggerList = new int[] { 1120, 9999 };

            // Push players back if needed
            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            // These offsets are applied per player, with players 2 to 4 fanned out to the left of
            // player 1.
            fightscene.Player3MoveToOffset = new Vector2(-28, 0);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);

            // Initial message from Boss at end of level
            CutSceneEvent cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1235, fightscene.Boundaries[0].y + 35), false);
            // The move target of x 1235 is 110 units left of the boss at 1345, at the same height
            // offset of 35.
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // At this point person still refers to the boss from the Stores region. Reassigning it
            // in between would give the conversation and the boss wakeup to a different Person.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 1001, person);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // Switches the boss to attack. The next three events do the same for the gang, so all
            // four attack together after the conversation.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, gangMember1, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, gangMember2, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, gangMember3, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // Two identical endcutscene events are queued, both targeting (1000, 105).
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // Any EntryPoint other than 0, 1 or 2 leaves the player starts unassigned by this
            // method.
            switch (fightscene.EntryPoint)
            {
                case 0:
                    // Player Start
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 50);
                    // Every case uses the same formation. Player 2 sits at +10 x and +15 y, player
                    // 3 at +40 x, and player 4 at +50 x and +15 y.
                    fightscene.Player2Start = new Vector2(50 + 10, fightscene.Boundaries[0].y + 50 + 15);
                    fightscene.Player3Start = new Vector2(50 + 40, fightscene.Boundaries[0].y + 50);
                    fightscene.Player4Start = new Vector2(50 + 40 + 10, fightscene.Boundaries[0].y + 50 + 15);

                    // This repeats the default progress list, but the trigger becomes 1020 instead
                    // of the default 1120.
                    fightscene.ProgressList = new int[] { 500, 700, 1000, 1500, 3000 };
                    fightscene.CutSceneTriggerList = new int[] { 1020, 9999 };
                    break;
                case 1:
                    // Player Start
                    fightscene.Player1Start = new Vector2(945, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(945 + 10, fightscene.Boundaries[0].y + 10 + 15);
                    fightscene.Player3Start = new Vector2(945 + 40, fightscene.Boundaries[0].y + 10);
                    fightscene.Player4Start = new Vector2(945 + 40 + 10, fightscene.Boundaries[0].y + 10 + 15);

                    // Progress indicators
                    fightscene.ProgressList = new int[] { 1500, 3000 };

                    // Cutscene triggers
                    fightscene.CutSceneTriggerList = new int[] { 1020, 9999 };

                    break;
                case 2:
                    // Player Start
                    fightscene.Player1Start = new Vector2(1122, fightscene.Boundaries[0].y + 10);
                    fightscene.Player2Start = new Vector2(1122 + 10, fightscene.Boundaries[0].y + 10 + 15);
                    fightscene.Player3Start = new Vector2(1122 + 40, fightscene.Boundaries[0].y + 10);
                    fightscene.Player4Start = new Vector2(1122 + 40 + 10, fightscene.Boundaries[0].y + 10 + 15);

                    // Progress indicators
                    fightscene.ProgressList = new int[] { 1500, 3000 };

                    // Cutscene triggers
                    fightscene.CutSceneTriggerList = new int[] { 2020, 9999 };

                    // Entry point 2 alone uses a first cutscene trigger of 2020, which is past the
                    // boss area at 1345.
                    break;
            }
        }

        #endregion

    }
}
