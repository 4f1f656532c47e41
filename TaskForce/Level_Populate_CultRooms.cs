/*
 * Sets up four sealed interior rooms on the shared fightscene and level. Each method runs the same
 * steps: scene flags, background sprites from the "interiors1" sheet, two doors, boundary lines,
 * enemies, and player start points chosen by fightscene.EntryPoint. Every spawn y is an offset
 * from Boundaries[0].y, so boundary0 has to be added before any Person or start point is placed.
 * CultElderRoom also checks whether any active player holds a Key. That one result decides whether
 * its right door opens, whether a tutorial hint is shown, whether an extra enemy is added, and
 * which cutscene trigger value is used.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Builds a room enclosed between walls at x=0 and x=256, with nine identical enemies in a
        /// block in the middle and doors near each wall.
        /// </summary>
        public void CultRoom4()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            // The first two rooms shift the camera by -50, while CultElderRoom and CultWifeRoom1
            // use 0 with otherwise matching layout values.
            fightscene.CameraOffsetY = -50;
            // Two wide panels take 320x200 regions from source x 385 and 585 and are placed at x=0
            // and x=104. Their last values, 9998 and 9998.1, keep the two distinct from each other
            // and from the accent sprite's 9999.2.
            BackgroundImage image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(385, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(image0);
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(585, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(image0);
            // The origin (35,43) is half the 70 width and the full 43 height, so it is the bottom
            // centre of the source rectangle. The point (93,40) is therefore where that bottom
            // centre is placed.
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0),
            new Rectangle(1954, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image0);
            // The doors sit at x=30 and x=229, each just inside a wall. Entry point 0 starts
            // players at x 30 to 60 beside the left door, and entry point 1 starts them at x 200
            // to 230 near the right door.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 22, 4, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 73, 0, true);

            // Every boundary value is multiplied by Backgroundzoom, which is 1.0 here, so (int)(70
            // * 1.0) stays 70. A zoom of 0.5 would halve each value, for example 204 to 102. All
            // spawn positions read Boundaries[0].y, which is this boundary when the list starts
            // empty, so inserting another boundary ahead of it would move every spawn.
            Boundary boundary0 = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary0);

            // A second long line placed further down. CultGreenRoom uses 167 here instead of 144.
            Boundary boundary1 = new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary1);

            // Two 60x60 sloped pieces close off the ends, an uptop at x=0 and a downtop at x=204.
            Boundary boundary2 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary3 = new Boundary((int)(204 * fightscene.Backgroundzoom),
            (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary3);

            // Two 1-wide, 300-tall pieces at x=256 and x=0 form the side walls. The 256 also
            // matches the first two ProgressList values.
            Boundary boundary4 = new Boundary((int)(256 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);


            // Reusing the boundary4 variable is harmless, because the earlier instance is already
            // in Boundaries and the list keeps both.
            boundary4 = new Boundary((int)(0 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);

            // The nine enemies form three columns at x 120, 140 and 160, each with y offsets 25,
            // 30 and 45. All share kind 6, scale-like value 1.0 and state waitforrange. The
            // temperson variables are reassigned after each Add, so the list still holds every
            // earlier instance.
            Person temperson = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 25), 6, 1.0f, false, PersonState.waitforrange);
            Person temperson2 = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 30), 6, 1.0f, false, PersonState.waitforrange);
            Person temperson3 = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 45), 6, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);

            temperson = new Person(level, fightscene,
            new Vector2(140, fightscene.Boundaries[0].y + 25), 6, 1.0f, false, PersonState.waitforrange);
            temperson2 = new Person(level, fightscene,
            new Vector2(140, fightscene.Boundaries[0].y + 30), 6, 1.0f, false, PersonState.waitforrange);
            temperson3 = new Person(level, fightscene,
            new Vector2(140, fightscene.Boundaries[0].y + 45), 6, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);


            temperson = new Person(level, fightscene,
            new Vector2(160, fightscene.Boundaries[0].y + 25), 6, 1.0f, false, PersonState.waitforrange);
            temperson2 = new Person(level, fightscene,
            new Vector2(160, fightscene.Boundaries[0].y + 30), 6, 1.0f, false, PersonState.waitforrange);
            temperson3 = new Person(level, fightscene,
            new Vector2(160, fightscene.Boundaries[0].y + 45), 6, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);

            // The first two entries equal the x=256 right wall.
            fightscene.ProgressList = new[] { 256, 256, 2400, 3000 };
            // Entry point 0 lines the four players up from x=60 down to x=30 with y offsets 20 to
            // 50, Player3 in front. Entry point 1 mirrors this near the right wall, for example
            // Player1 at (210, y+30), and sets PlayersStartFacingLeft. Any other value leaves the
            // start positions as they were.
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    break;
                case 1:
                    fightscene.Player3Start = new Vector2(200, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(210, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(220, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(230, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    break;
            }
        }

        /// <summary>
        /// Builds the same kind of room as CultRoom4, but 320 wide, with kind 7 enemies and a lower
        /// second line.
        /// </summary>
        public void CultGreenRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // FreeZoom is 4 here and 5 in the other three rooms.
            level.FreeZoom = 4;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = -50;
            // Only one wide panel is used here, plus an accent at x=125 taken from source x 1744.
            BackgroundImage image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(385, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(image0);
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(125, 40), new Rectangle(0, 0, 0, 0),
            new Rectangle(1744, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image0);
            // The right door at x=290 sits 30 in from the x=320 wall, matching the left door's 30
            // from x=0.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 65, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(290, 110), 111, 67, 0, true);

            Boundary boundary0 = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary0);

            // The second line is at 167 rather than 144.
            Boundary boundary1 = new Boundary(0, (int)(167 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary1);

            Boundary boundary2 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary2);

            // The downtop slope starts at 260, which is 320 - 60, so its 60-wide piece ends at the
            // right wall.
            Boundary boundary3 = new Boundary((int)(260 * fightscene.Backgroundzoom),
            (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary3);

            // The right wall moves to x=320 for this wider room, and ProgressList below follows
            // it.
            Boundary boundary4 = new Boundary((int)(320 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);


            boundary4 = new Boundary((int)(0 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);

            // Kind 7 enemies are placed in columns at x 120, 155 and 190, spaced 35 apart instead
            // of 20.
            Person temperson = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 25), 7, 1.0f, false, PersonState.waitforrange);
            Person temperson2 = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 30), 7, 1.0f, false, PersonState.waitforrange);
            Person temperson3 = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 45), 7, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);

            temperson = new Person(level, fightscene,
            new Vector2(155, fightscene.Boundaries[0].y + 25), 7, 1.0f, false, PersonState.waitforrange);
            temperson2 = new Person(level, fightscene,
            new Vector2(155, fightscene.Boundaries[0].y + 30), 7, 1.0f, false, PersonState.waitforrange);
            temperson3 = new Person(level, fightscene,
            new Vector2(155, fightscene.Boundaries[0].y + 45), 7, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);


            temperson = new Person(level, fightscene,
            new Vector2(190, fightscene.Boundaries[0].y + 25), 7, 1.0f, false, PersonState.waitforrange);
            temperson2 = new Person(level, fightscene,
            new Vector2(190, fightscene.Boundaries[0].y + 30), 7, 1.0f, false, PersonState.waitforrange);
            temperson3 = new Person(level, fightscene,
            new Vector2(190, fightscene.Boundaries[0].y + 45), 7, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);

            // The first two entries equal the x=320 right wall.
            fightscene.ProgressList = new[] { 320, 320, 2400, 3000 };
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    break;
                // The right-side starts run from 264 to 294, which is 64 more than the 200 to 230
                // used in the 256-wide rooms.
                case 1:
                    fightscene.Player3Start = new Vector2(264, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(274, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(284, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(294, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    break;
            }
        }

        /// <summary>
        /// Builds the 256-wide room with a key-gated right door. An optional guard enemy and a
        /// cutscene are tied to whether the players hold a key.
        /// </summary>
        public void CultElderRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            // The camera offset is 0 here, unlike the -50 used in CultRoom4 and CultGreenRoom.
            fightscene.CameraOffsetY = 0;
            BackgroundImage image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(385, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(image0);
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(585, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(image0);
            // The accent sprite uses source x 1604, and each room picks its own 70x43 region.
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0),
            new Rectangle(1604, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image0);
            // The doors are built as Object instances rather than through AddDoorToNewLevel, which
            // keeps references for unlocking. The left door is unlocked immediately after it is
            // added.
            Object tempdoor1 = new Object(level, fightscene, new Vector2(30, 110), 110, null, null, 63, 1, true);
            fightscene.Objects.Add(tempdoor1);
            tempdoor1.UnlockDoor();





            // The right door is added locked, and only the key check below unlocks it.
            Object tempdoor2 = new Object(level, fightscene, new Vector2(229, 110), 111, null, null, 74, 0, true);
            fightscene.Objects.Add(tempdoor2);
            // TipedOff records whether the right door was opened by a key or debug mode. It must
            // be set before tempperson1 is conditionally added and before the EntryPoint switch
            // picks the cutscene trigger.
            bool TipedOff = false;

            // A slot counts only if it is both active and holds more than zero Keys. For example,
            // an inactive slot 2 carrying a key does not open the door. DebugMode opens it
            // regardless.
            if ((Global.playerisactive[0] && Global.playerglobals[0].Items[(int)LootNames.Key] > 0) ||
            (Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.Key] > 0) ||
            (Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.Key] > 0) ||
            (Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.Key] > 0) || Global.DebugMode)
            {
                // When the key branch is taken, no tutorial lists are set and the locked-door
                // display is not shown.
                tempdoor2.UnlockDoor();
                TipedOff = true;
            }
            else
            {
                // The tutorial arrays are parallel, with two entries each. Entry 0 shows message 8
                // at x=150, 20 pixels below the value BottomOfHUDYPos returns, once x=100 is
                // reached, for 5. Entry 1 is zeroed with a trigger x of 9999, well past the x=256
                // wall.
                int tempyposbu = BottomOfHUDYPos();
                fightscene.TutorialTriggerList = new int[] { 8, 0 };
                fightscene.TutorialIsLocked = new[] { false, false };
                fightscene.TutorialXPosList = new[] { 150, 0 };
                fightscene.TutorialYPosList = new[] { tempyposbu + 20, 0 };

                fightscene.TutorialTriggerXPosList = new[] { 100, 9999 };
                fightscene.TutorialDisplayTimeList = new float[] { 5, 5 };


                // Without a key, the right door is shown to players as locked in addition to the
                // tutorial hint.
                tempdoor2.ShowPlayerLockedDoor();
            }

            Boundary boundary0 = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary0);

            Boundary boundary1 = new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary1);

            Boundary boundary2 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary3 = new Boundary((int)(204 * fightscene.Backgroundzoom),
            (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary3);

            Boundary boundary4 = new Boundary((int)(256 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);


            boundary4 = new Boundary((int)(0 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);
            // tempperson1 (kind 8, x=200) is always constructed, because the cutscene events below
            // reference it, but it only joins Persons when no key was found. tempperson3 (kind 7,
            // value 22221f, x=2190, beyond the x=256 wall) is added in both cases.
            Person tempperson1 = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 25), 8, 1f, false, PersonState.waitforrange);
            Person tempperson3 = new Person(level, fightscene, new Vector2(2190, fightscene.Boundaries[0].y + 30), 7, 22221f, false, PersonState.waitforrange);
            if (!TipedOff) fightscene.Persons.Add(tempperson1);
            fightscene.Persons.Add(tempperson3);





            // The cutscene runs in list order: move to (95, y+25), conversation 403 with
            // tempperson1, wake tempperson1 into attack with value 10, then two endcutscene events
            // at (1000,105).
            CutSceneEvent temppevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(95, fightscene.Boundaries[0].y + 25), false);
            fightscene.CutSceneEvents.Add(temppevent);
            temppevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 403, tempperson1);
            fightscene.CutSceneEvents.Add(temppevent);
            temppevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, tempperson1, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(temppevent);
            temppevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(temppevent);
            temppevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(temppevent);

            // The first two entries equal the x=256 right wall, as in CultRoom4.
            fightscene.ProgressList = new[] { 256, 256, 2400, 3000 };
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    // For a left entry, the first trigger value is 0 when no key was found and
                    // 11110 when one was, so only the no-key case uses the low value.
                    if (!TipedOff) fightscene.CutSceneTriggerList = new[] { 0, 9999, 9999 };
                    else fightscene.CutSceneTriggerList = new[] { 11110, 9999, 9999 };
                    break;
                case 1:
                    fightscene.Player3Start = new Vector2(200, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(210, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(220, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(230, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    // A right entry moves tempperson1 from x=200 to x=100, away from the players
                    // starting at 200 to 230. It always uses the 11110 trigger, whether or not the
                    // guard was added.
                    tempperson1.Position = new Vector2(100, fightscene.Boundaries[0].y + 25);
                    fightscene.CutSceneTriggerList = new[] { 11110, 9999, 9999 };
                    break;
            }
        }

        /// <summary>
        /// Repeats CultRoom4's 256-wide layout, but with camera offset 0, accent source x 1744,
        /// different door values (75 and 68) and kind 100 enemies.
        /// </summary>
        public void CultWifeRoom1()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = 0;
            BackgroundImage image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(385, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(image0);
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0), new Rectangle(0, 0, 0, 0),

            new Rectangle(585, 0, 320, 200), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(image0);
            image0 = new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0),
            new Rectangle(1744, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image0);

            // As in the other 256-wide rooms, the doors sit at x=30 and x=229, next to the two
            // start groups.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 75, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 68, 0, true);



            Boundary boundary0 = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary0);

            Boundary boundary1 = new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary1);

            Boundary boundary2 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary3 = new Boundary((int)(204 * fightscene.Backgroundzoom),
            (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary3);

            // As in CultRoom4 and CultElderRoom, the walls at x=256 and x=0 match the ProgressList
            // below.
            Boundary boundary4 = new Boundary((int)(256 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);


            boundary4 = new Boundary((int)(0 * fightscene.Backgroundzoom),
            (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary4);

            // The nine enemies use kind 100 in the same three columns at x 120, 140 and 160 as
            // CultRoom4.
            Person temperson = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 25), 100, 1.0f, false, PersonState.waitforrange);
            Person temperson2 = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 30), 100, 1.0f, false, PersonState.waitforrange);
            Person temperson3 = new Person(level, fightscene,
            new Vector2(120, fightscene.Boundaries[0].y + 45), 100, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);

            temperson = new Person(level, fightscene,
            new Vector2(140, fightscene.Boundaries[0].y + 25), 100, 1.0f, false, PersonState.waitforrange);
            temperson2 = new Person(level, fightscene,
            new Vector2(140, fightscene.Boundaries[0].y + 30), 100, 1.0f, false, PersonState.waitforrange);
            temperson3 = new Person(level, fightscene,
            new Vector2(140, fightscene.Boundaries[0].y + 45), 100, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);


            temperson = new Person(level, fightscene,
            new Vector2(160, fightscene.Boundaries[0].y + 25), 100, 1.0f, false, PersonState.waitforrange);
            temperson2 = new Person(level, fightscene,
            new Vector2(160, fightscene.Boundaries[0].y + 30), 100, 1.0f, false, PersonState.waitforrange);
            temperson3 = new Person(level, fightscene,
            new Vector2(160, fightscene.Boundaries[0].y + 45), 100, 1.0f, false, PersonState.waitforrange);
            fightscene.Persons.Add(temperson);
            fightscene.Persons.Add(temperson2);
            fightscene.Persons.Add(temperson3);

            // The first two entries equal the x=256 right wall.
            fightscene.ProgressList = new[] { 256, 256, 2400, 3000 };
            // The start positions match CultRoom4 exactly, including PlayersStartFacingLeft for
            // entry point 1.
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    break;
                case 1:
                    fightscene.Player3Start = new Vector2(200, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(210, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(220, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(230, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    break;
            }
        }
    }
}
