/*
 * Builds the rooms of the cult catacombs, one public method per room, by writing settings onto the
 * shared fightscene object, and in most rooms also level.FreeZoom. A typical room sets its
 * carry-over, sealed and camera fields, tints its wall, adds two doors (each naming a target level
 * and the entry point to arrive at), then boundaries, enemies and loot, and assigns ProgressList
 * before SetRoomStart places the players. Anything positioned from Boundaries[0].y has to come
 * after the boundaries are added, since that is where its height is read. The spiked corridor
 * builds its own boundaries and player starts instead of calling the room helpers. The two boss
 * rooms add a boss cut scene and, last of all, store their Type in Global.ContinueFightIndex.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The rooms of the cult catacombs (levels 63-76), laid out like CultRoom4, CultGreenRoom, CultElderRoom
        // and CultWifeRoom1: sealed rooms whose doors open once their cultists are dead. Each room's left door
        // leads back to the room it is entered from, to the entry point at that room's door (the catacomb
        // entrance's entry points 1-4 are at its doors to 63-66); its right door leads on, to entry point 0.
        //   22 -> 63 hobby room -> 71 curse room -(cult key)-> 74 high priest's chamber -> 76 Brother Antlers -> 83 Miss China
        //   22 -> 64 prayer room -> 70 gargoyle room (the High Priest, who drops the cult key) -> 72 spiked corridor
        //      -> 75 boss room -> 69 ambush room -> 68 dead end
        //   22 -> 65 ritual room -> 73 green room -> 67 dead end;  22 -> 66 fountain room -> 73 green room

        #region Cult Room 1
        public void CultRoom1()
        {
            // These carry-over and sealed flags are repeated in every room of this file; only the
            // spiked corridor leaves FreeZoom, Backgroundzoom and CameraOffsetY at whatever values
            // fightscene and level already hold.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            // Only CultRoom1-3 and CultDeadEndRoom1 shift the camera by -50; every other room here
            // uses 0.
            fightscene.CameraOffsetY = -50;
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.White);
            // A 70 by 43 cut from the interiors1 sheet, at x 1674, placed at (93, 40); the other
            // rooms reuse this call and change only the cut's x (1604, 1744 or 1954) or leave the
            // image out.
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1674, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            // The way back goes to level 22 at entry point 1; CultRoom2 and CultRoom3 use entry
            // points 2 and 3 of the same level, so each room returns the players to a different
            // spot there.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 22, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 71, 0, true);

            AddRoomBoundaries(144);
            AddRoomEnemies(6, 120, 160, 20);

            // ProgressList is assigned before SetRoomStart, and in each one-screen room
            // SetRoomStart runs after all the doors, boundaries and persons are in place.
            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Room 2
        /// <summary>
        /// Same layout as CultRoom1, with a LightGray wall, the image cut at x 1744 and the onward
        /// door to level 70.
        /// </summary>
        public void CultRoom2()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = -50;
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.LightGray);
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1744, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 22, 2, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 70, 0, true);

            AddRoomBoundaries(144);
            AddRoomEnemies(7, 120, 160, 20);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Room 3
        /// <summary>
        /// Same layout as CultRoom1, with a RosyBrown wall, the image cut at x 1604 and the onward
        /// door to level 73.
        /// </summary>
        public void CultRoom3()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = -50;
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.RosyBrown);
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1604, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 22, 3, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 73, 0, true);

            AddRoomBoundaries(144);
            //the ritual: cultists and two of their wives
            AddRoomEnemies(6, 120, 140, 20);
            // The two extra persons (types 100 and 101) stand at x 170, 20 and 50 below the top
            // boundary, so they line up vertically at the right of the room.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(170, fightscene.Boundaries[0].y + 20), 100, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(170, fightscene.Boundaries[0].y + 50), 101, 1f, false, PersonState.waitforrange));

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Dead End Room 1
        /// <summary>
        /// A one-door room: with no right-hand door the players can only go back the way they came
        /// in.
        /// </summary>
        public void CultDeadEndRoom1()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = -50;
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.DarkGray);
            //the only door leads back to the green room
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 73, 1, true);

            AddRoomBoundaries(144);
            // Three guards in a triangle: at x 150 and 160 (25 and 45 below the top boundary) and
            // at x 190 (35 below).
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 25), 7, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 45), 7, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 35), 8, 1f, false, PersonState.waitforrange));
            //the cult's stores
            fightscene.AddLoot(new Vector2(215, fightscene.Boundaries[0].y + 20), (int)LootNames.Hamburger, 0, 1, 999);
            // The three items sit in a small cluster: two stacked at x 215 (20 and 40 below the
            // top boundary) and one at x 230 between them.
            fightscene.AddLoot(new Vector2(215, fightscene.Boundaries[0].y + 40), (int)LootNames.Cupcake, 0, 1, 999);
            fightscene.AddLoot(new Vector2(230, fightscene.Boundaries[0].y + 30), (int)LootNames.Prescription, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Dead End Room 2
        /// <summary>
        /// Mirrors CultDeadEndRoom1: the same three guard spots (here types 101, 101 and 100), the
        /// same three loot spots with other items, a DarkKhaki wall, no background image and a
        /// camera offset of 0.
        /// </summary>
        public void CultDeadEndRoom2()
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
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.DarkKhaki);
            //the only door leads back to the ambush room
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 69, 1, true);

            AddRoomBoundaries(144);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 25), 101, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 45), 101, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 35), 100, 1f, false, PersonState.waitforrange));
            fightscene.AddLoot(new Vector2(215, fightscene.Boundaries[0].y + 20), (int)LootNames.Sports_Drink, 0, 1, 999);
            fightscene.AddLoot(new Vector2(215, fightscene.Boundaries[0].y + 40), (int)LootNames.First_Aid_Kit, 0, 1, 999);
            fightscene.AddLoot(new Vector2(230, fightscene.Boundaries[0].y + 30), (int)LootNames.Syringe, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Priest Room 1
        // The gargoyle room: the High Priest has the cult key that opens the curse room's door (CultElderRoom,
        // tutorials 7 and 8); it is his loot when he falls (Loot: the CultHighPriest drops Keys).
        public void CultPriestRoom1()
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
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.SlateGray);
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1954, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            // Left door back to level 64 at entry point 1; the right door goes on to the spiked
            // corridor at entry point 0.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 64, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 72, 0, true);

            AddRoomBoundaries(144);
            AddRoomEnemies(6, 130, 130, 20);
            // The priest is kept in a local only so he can be added to Persons; he stands at x
            // 190, the far right of the group.
            Person priest = new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 30), 105, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(priest);

            // The tutorial is set up only when the players arrive at entry point 0 (coming on from
            // level 64) and nobody holds a Key; returning from the spiked corridor lands them at
            // entry point 1, so no tutorial is shown.
            if (fightscene.EntryPoint == 0 && !PlayersHaveItem((int)LootNames.Key))
            {
                // The tutorial box is placed 20 pixels below the bottom of the HUD, so it clears
                // the HUD whatever its height.
                int tutorialposy = BottomOfHUDYPos();
                // The tutorial lists are parallel arrays indexed alike: slot 0 is tutorial 7 at x
                // 150, triggered at x 80 and shown for 5; slot 1 holds tutorial 0 with a trigger x
                // of 9999.
                fightscene.TutorialTriggerList = new int[] { 7, 0 };
                fightscene.TutorialIsLocked = new bool[] { false, false };
                fightscene.TutorialXPosList = new int[] { 150, 0 };
                fightscene.TutorialYPosList = new int[] { tutorialposy + 20, 0 };
                fightscene.TutorialTriggerXPosList = new int[] { 80, 9999 };
                fightscene.TutorialDisplayTimeList = new float[] { 5, 5 };
            }

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Spiked Corridor
        // A stretch of the catacombs' stone corridor (CultCatacombEntrance) with its spikes, doors in the back wall.
        public void CultSpikedCorridor()
        {
            // This corridor sets only the carry-over, sealed, sound, background and experience
            // fields; its camera and zoom values are not assigned here.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1.75f;

            // Tiles the corridor texture across the floor: i takes 0, 337 and 674, and the next
            // step, 1011, fails the i < 800 test, so three copies are added.
            for (float i = 0; i < 800; i += 337)
                fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stone Corridor/corridor", new Vector2(i, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 450, 110), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f));
            // A second layer from the same texture, using a 450 by 3 source strip at y 107 and a
            // 1000 by 150 rectangle at y 80.
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/Stone Corridor/corridor", new Vector2(0, 0), new Rectangle(0, 80, 1000, 150), new Rectangle(0, 107, 450, 3), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999f));
            // Both doors sit at y 71 in the back wall: the one at x 100 returns to level 70 at
            // entry point 1, and the one at x 700 leads on to level 75 at entry point 0.
            fightscene.AddDoorToNewLevel(new Vector2(100, 71), 109, 70, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(700, 71), 109, 75, 0, true);

            // Four boundaries scaled by Backgroundzoom; at a zoom of 1 they are lines at y 95 and
            // y 195 running 1000 wide, and walls at x 0 and x 1000 starting at y 40 and 265 tall.
            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(1000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(1000 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1000 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //rows of spikes across the corridor, with a gap at the back
            for (float x = 250; x < 600; x += 150)
            {
                // For each x of 250, 400 and 550 (700 fails x < 600), y runs 125, 135 … 185 (7
                // rows), and each spike shifts right by (y - 125) / 2; at x 250 that gives (250,
                // 125) to (280, 185), a slanted line, 21 spikes in all.
                for (float y = 125; y < 190; y += 10)
                    fightscene.AddTrap(new Vector2(x + (y - 125) / 2, y), TrapType.spikes);
            }

            // Two guards just past the first spike line at x 320-330, and three more at x 620-640,
            // between the last spike line and the far door.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 6, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(330, fightscene.Boundaries[0].y + 60), 6, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(620, fightscene.Boundaries[0].y + 25), 7, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(630, fightscene.Boundaries[0].y + 45), 7, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(640, fightscene.Boundaries[0].y + 65), 12, 1f, false, PersonState.waitforrange));

            // The first two entries are 800 here, where the one-screen rooms use 256.
            fightscene.ProgressList = new int[] { 800, 800, 2400, 3000 };
            // Entry point 1 is the arrival from level 75, whose left door names this corridor, so
            // the players start at x 690-730 near the door at x 700 and face left, towards the way
            // they are going.
            if (fightscene.EntryPoint == 1)
            {
                fightscene.Player1Start = new Vector2(690, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(700, fightscene.Boundaries[0].y + 35);
                fightscene.Player3Start = new Vector2(720, fightscene.Boundaries[0].y + 20);
                fightscene.Player4Start = new Vector2(730, fightscene.Boundaries[0].y + 35);
                fightscene.PlayersStartFacingLeft = true;
            }
            else
            {
                // Any other entry point, 0 included, starts the players at x 90-130 beside the
                // door at x 100, facing the default way.
                fightscene.Player1Start = new Vector2(90, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(100, fightscene.Boundaries[0].y + 35);
                fightscene.Player3Start = new Vector2(120, fightscene.Boundaries[0].y + 20);
                fightscene.Player4Start = new Vector2(130, fightscene.Boundaries[0].y + 35);
            }
        }
        #endregion

        #region Cult High Priest Room
        // The High Priest's chamber, behind the curse room's door that his key opens.
        public void CultHighPriestRoom()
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
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.MediumPurple);
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1604, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            // Left door back to level 71 at entry point 1; the right door goes on to level 76.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 71, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 76, 0, true);

            AddRoomBoundaries(144);
            AddRoomEnemies(7, 130, 150, 20);
            // One more person of type 8 at x 190 joins the enemies from AddRoomEnemies, and a
            // Cross lies beyond him at x 230.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 35), 8, 1f, false, PersonState.waitforrange));
            fightscene.AddLoot(new Vector2(230, fightscene.Boundaries[0].y + 30), (int)LootNames.Cross, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Cult Boss Room
        // The red cowl's room at the end of the spiked corridor; his death opens the doors (the ambush room
        // behind it leads back here, to entry point 1).
        public void CultBossRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.IndianRed);
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1954, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            // Left door back to the spiked corridor (72) at entry point 1, which starts the
            // players by its far door; the right door leads on to level 69.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 72, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 69, 0, true);

            AddRoomBoundaries(144);
            // Two guards of type 36 flank the boss's line at x 160, above and below him; the boss
            // is the only person in this room created with true as its fourth argument, as in the
            // Brother Antlers room.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 20), 36, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 55), 36, 1f, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 35), 37, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(boss);
            // The boss name shown is read from the boss object itself, where the Brother Antlers
            // room sets its name as a fixed string.
            fightscene.BossName = boss.Name;
            AddBossCutScene(new Vector2(95, fightscene.Boundaries[0].y + 30), 404, boss);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // Only an arrival at entry point 0, from the spiked corridor, gets a first trigger of
            // 0; any other entry point, such as 1 from the ambush room, gets 11110 instead.
            fightscene.CutSceneTriggerList = fightscene.EntryPoint == 0 ? new int[] { 0, 9999, 9999 } : new int[] { 11110, 9999, 9999 };
            SetRoomStart();
            // Set after SetRoomStart, so Global.ContinueFightIndex holds this room's Type once the
            // room is fully built.
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Cult Miss Fist Puncher Room
        // Brother Antlers (the cult giant), whom the cult key leads to, holds Miss China in the cell behind him:
        // his death opens its door (MissChinaRoom, level 83).
        public void CultMissFistPuncherRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1.0f;
            fightscene.CameraOffsetY = 0;
            AddRoomWall(new Rectangle(385, 0, 320, 200), Color.DarkRed);
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(93, 40), new Rectangle(0, 0, 0, 0), new Rectangle(1744, 253, 70, 43), Color.White, 0f, new Vector2(35, 43), .75f, SpriteEffects.None, 9999.2f));
            // Left door back to level 74 at entry point 1; the right door leads on to level 83.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 110, 74, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 111, 83, 0, true);

            // The only room in this file to call AddRoomBoundaries with 150 rather than 144, and
            // the guards and boss below are placed from the Boundaries[0].y it produces.
            AddRoomBoundaries(150);
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 20), 7, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 60), 7, 1f, false, PersonState.waitforrange));
            // The boss stands at x 200, 40 below the top boundary, between the two guards at x 150
            // (20 and 60 below).
            Person boss = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 40), 96, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(boss);
            fightscene.BossName = "Brother Antlers";
            AddBossCutScene(new Vector2(95, fightscene.Boundaries[0].y + 30), 405, boss);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // Unlike CultBossRoom, the trigger list does not depend on the entry point: its first
            // trigger is 0 on every arrival.
            fightscene.CutSceneTriggerList = new int[] { 0, 9999, 9999 };
            SetRoomStart();
            // Stored after SetRoomStart, as in CultBossRoom, so the global holds the Type of this
            // fully built room.
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion
    }
}
