/*
 * Builds five sealed crypt rooms, one per method, by writing into the shared fightscene and level
 * objects of this partial class. Each method sets scene flags and camera values and picks a random
 * back-wall look. It then adds doors to other levels, lays out collision boundaries and places the
 * room's contents: loot, objects, enemies or AI characters. Last, it sets player start points from
 * fightscene.EntryPoint. Every method adds the back wall as its first boundary, so Boundaries[0].y
 * serves as the reference line for player starts and the boss-room spawns. The three boss rooms
 * also reset SaveLine and copy fightscene.Type into Global.ContinueFightIndex.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using EasyStorage;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    internal partial class Level_Populate
    {
        #region Crypt Special Rooms

        /// <summary>
        /// Lays out a room 256 units wide: the right edge wall and both progress-bar limits sit at
        /// x = 256. Loot is spread in a single row between the two doors, and ChanceofFlys runs as
        /// the final step once everything else is in place.
        /// </summary>
        public void CryptLootRoom()      //level 102
        {
            // All five crypt rooms set these three flags to true before anything is added to the
            // scene.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // This room uses 5, while the other four crypt rooms use 4.
            level.FreeZoom = 5f;                            // This zooms the area out.
            // The multiplier and sound index below are the same in all five rooms.
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;

            // The first GetRandom result is compared against 25, 50 and 75, and the first
            // threshold it falls under wins. A draw of 30 gives 119, a draw of 10 gives 118, and
            // 75 or more keeps the default 116.
            int gobjindex = 116;                           // room object to use in the background
            Color objecttint = Color.DarkSeaGreen;         // tint color for the background object
            int chance = fightscene.GetRandom();
            if (chance < 25)
                gobjindex = 118;
            else if (chance < 50)
                gobjindex = 119;
            else if (chance < 75)
                gobjindex = 121;

            // A second, independent draw picks the tint with the same thresholds. For example, 60
            // gives DarkTurquoise, and 75 or more keeps DarkSeaGreen.
            chance = fightscene.GetRandom();
            if (chance < 25)
                objecttint = Color.DarkSlateBlue;
            else if (chance < 50)
                objecttint = Color.DarkSalmon;
            else if (chance < 75)
                objecttint = Color.DarkTurquoise;

            // Both wall panels take the same 320 by 200 size and the same tint from the same
            // sheet. The second starts at x = 104 so the two overlap, and it gets depth 9998.1
            // against the first's 9998.0 so the overlapping panels never share a depth value.
            BackgroundImage backgroundimage = new BackgroundImage(fightscene, "interiors1",
                 new Vector2((float)0, (float)0), new Rectangle(0, 0, 0, 0), new Rectangle(1345, 0, 320, 200),  // back wall pick from tile sheet
                 objecttint, (float)0.0, new Vector2(0, 0), 0.75f, SpriteEffects.None, (float)9998.0);
            fightscene.BackgroundImages.Add(backgroundimage);

            backgroundimage = new BackgroundImage(fightscene, "interiors1",
                 new Vector2((float)104, (float)0), new Rectangle(0, 0, 0, 0), new Rectangle(1545, 0, 320, 200),  // back wall pick from tile sheet
                 objecttint, (float)0.0, new Vector2(0, 0), 0.75f, SpriteEffects.None, (float)9998.1);
            fightscene.BackgroundImages.Add(backgroundimage);

                // Three 15 by 26 crests are placed 30 units apart at x = 62, 92 and 122, all at y
                // = 10. They are untinted and share depth 99999.96, far above the wall panels'
                // 9998 range.
                BackgroundImage flagimage  = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Biker Bar/crest1", 
                    new Vector2((float)62, (float)10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), 
                    Color.White, (float)0, new Vector2(0, 0), 1, SpriteEffects.None, (float)99999.96);
                fightscene.BackgroundImages.Add(flagimage);

                flagimage = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Biker Bar/crest7",
                    new Vector2((float)92, (float)10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26),
                        Color.White, (float)0, new Vector2(0, 0), 1, SpriteEffects.None, (float)99999.96);
                fightscene.BackgroundImages.Add(flagimage);

                flagimage = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Biker Bar/crest4",
                        new Vector2((float)122, (float)10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26),
                            Color.White, (float)0, new Vector2(0, 0), 1, SpriteEffects.None, (float)99999.96);
                fightscene.BackgroundImages.Add(flagimage);

            // The doors sit at x = 30 and x = 229, both at y = 110. The right one stays inside the
            // right edge wall at 256. The last argument is false here but true in the other four
            // rooms.
            fightscene.AddDoorToNewLevel(new Vector2((float)30, (float)(110)), 114, 106, 1, false);
            fightscene.AddDoorToNewLevel(new Vector2((float)(229), (float)(110)), 115, 111, 0, false);
            // The outer loop steps x from 70 by 15 while x < 186, giving x = 70, 85, 100, 115,
            // 130, 145, 160, 175: eight columns. The inner loop adds one drop at y = 90 and then
            // stops, because 90 + 15 = 105 is not below 95. The result is one row of eight loot
            // drops; raising the 95 limit would add more rows.
            int x = 70;
            int y = 90;
            while (x < 186)
            {
                while (y < 95)
                {
                    fightscene.AddLoot(new Vector2((float)x, (float)y), -1, (float)0, 1, 99);
                    y += 15;
                }
                // y must be reset for each column. Without the reset, y would stay at 105 and the
                // inner loop would never run again, so only one loot drop would be added.
                y = 90;
                x += 15;
            }

            // Backgroundzoom was set to 1 above, so each scaled coordinate equals its literal: the
            // back wall is at y = 70 and the front wall at y = 150, both 2500 long. Backgroundzoom
            // must be set before these lines. The back wall must stay the first boundary added,
            // because the EntryPoint cases read Boundaries[0].y.
            Boundary boundary = new Boundary(0, (int)(70 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);  // back wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(150 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);   // front wall
            fightscene.Boundaries.Add(boundary);
            // Two 60 by 60 sloped blocks flank the doors, the left one at x = 0 and the right one
            // at x = 204, with the opposite slope types uptop and downtop.
            boundary = new Boundary(0, (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.uptop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.downtop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            // Thin vertical walls, 1 wide and 300 tall, close the room at x = 256 and x = 0. The
            // right wall's x is the same 256 used in ProgressList.
            boundary = new Boundary((int)(256 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);

            // The first two values equal the right wall's x. In the wider rooms below, both are
            // 320 to match their walls.
            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };   // Progress bar l,r, last saveline x, middle save flag x.

            // EntryPoint 0 groups the four players near the left door. EntryPoint 1 groups them
            // near the right door, facing left. Any other value, including -1, falls to default
            // and leaves the start positions as they were.
            switch (fightscene.EntryPoint)
            {
                case (0):
                    // Each start is offset from the back wall. With Boundaries[0].y = 70, player 3
                    // starts at y = 90, player 1 at 100, player 2 at 110 and player 4 at 120. Each
                    // step down also moves 10 to the left, forming a diagonal.
                    fightscene.Player3Start = new Vector2((float)60, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)50, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)40, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)30, (float)(fightscene.Boundaries[0].y + 50));
                    break;
                case (1):
                    // This mirrors the left group: x = 200 to 230 at the same heights, still left
                    // of the right wall at 256.
                    fightscene.Player3Start = new Vector2((float)200, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)210, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)220, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)230, (float)(fightscene.Boundaries[0].y + 50));
                    fightscene.PlayersStartFacingLeft = true;
                    break;
                default:
                    break;
            }

            // Called as the final step, after doors, loot, boundaries and start points exist.
            ChanceofFlys();
            
        }

        /// <summary>
        /// Builds a dark room 320 units wide. Players are tinted black, the single wall panel is
        /// near-black, and three enemies are tied to objects placed at x = 100, 170 and 240. Each
        /// enemy uses the waitforrange state with range 10.
        /// </summary>
        public void CryptDarkRoom()  // level 103
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 4f;                            // This zooms the area out.
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            // The camera offset is -50 here and in the three boss rooms, against 0 in the loot
            // room.
            fightscene.CameraOffsetY = -50f;
            // Of the five rooms, only this one sets PlayerTint. Black matches the near-black wall
            // tint below.
            fightscene.PlayerTint = Color.Black;

            // Only the object index is randomized here, and two of the thresholds pick the same
            // value. Below 25, or 75 and above, gives 118; 25 to 74 gives 120. The tint stays at
            // (15, 15, 15), with no second draw.
            int gobjindex = 118;                           // room object to use in the background
            Color objecttint = new Color(15, 15, 15);      // tint color for the background object
            int chance = fightscene.GetRandom();
            if (chance < 25)
                gobjindex = 118;
            else if (chance < 50)
                gobjindex = 120;
            else if (chance < 75)
                gobjindex = 120;

            BackgroundImage backgroundimage = new BackgroundImage(fightscene, "interiors1",
                 new Vector2((float)0, (float)0), new Rectangle(0, 0, 0, 0), new Rectangle(1345, 0, 320, 200),  // back wall pick from tile sheet
                 objecttint, (float)0.0, new Vector2(0, 0), 0.75f, SpriteEffects.None, (float)9998.0);
            fightscene.BackgroundImages.Add(backgroundimage);

            // The doors sit at x = 30 and x = 290, just inside the right edge wall at 320.
            fightscene.AddDoorToNewLevel(new Vector2((float)30, (float)(110)), 114, 101, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 105, 0, true);
            // Objects 212 and 213 are added in pairs at the same spot: x = 100, 170 and 240, all
            // at y = 84. The persons below take fightscene.Objects[3], [5] and [7] as their doors.
            // Those fixed indices depend on how many objects the list already holds and on this
            // exact add order. Inserting or reordering any object call shifts which object each
            // person is tied to.
            fightscene.AddObject(new Vector2((float)100, (float)(84)), 212);
            fightscene.AddObject(new Vector2((float)100, (float)(84)), 213);
            fightscene.AddObject(new Vector2((float)170, (float)(84)), 212);
            fightscene.AddObject(new Vector2((float)170, (float)(84)), 213);
            fightscene.AddObject(new Vector2((float)240, (float)(84)), 212);
            fightscene.AddObject(new Vector2((float)240, (float)(84)), 213);

            // The back wall here is at y = 76 and the front wall at 167, a deeper floor than the
            // loot room's 70 to 150. Player starts shift with it because they read
            // Boundaries[0].y.
            Boundary boundary = new Boundary(0, (int)(76 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);  // back wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(167 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.uptop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            // The right door restraint runs from x = 260 to 260 + 60 = 320, meeting the right edge
            // wall.
            boundary = new Boundary((int)(260 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.downtop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(320 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);

            // Each person stands at the same x as one object pair but at a fixed y = 75, not one
            // derived from Boundaries[0].y, so moving the back wall does not move the persons.
            Person person = new Person(level, fightscene, new Vector2(100, 75), 119,
                (float)1, false, PersonState.waitforrange);
            person.StartsBehindDoor = true;
            person.WhichDoor = fightscene.Objects[3];
            person.WaitForWhatRange = 10;
            fightscene.Persons.Add(person);

            person = new Person(level, fightscene, new Vector2(170, 75), 119,
            (float)1, false, PersonState.waitforrange);
            person.StartsBehindDoor = true;
            person.WhichDoor = fightscene.Objects[5];
            person.WaitForWhatRange = 10;
            fightscene.Persons.Add(person);

            person = new Person(level, fightscene, new Vector2(240, 75), 119,
            (float)1, false, PersonState.waitforrange);
            person.StartsBehindDoor = true;
            person.WhichDoor = fightscene.Objects[7];
            person.WaitForWhatRange = 10;
            fightscene.Persons.Add(person);

            fightscene.ProgressList = new int[] { 320, 320, 2400, 3000 };   // Progress bar l,r, last saveline x, middle save flag x.
            //0 = entry left, 1 = entry right on these maps

            switch (fightscene.EntryPoint)
            {
                case (0):
                    fightscene.Player3Start = new Vector2((float)60, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)50, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)40, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)30, (float)(fightscene.Boundaries[0].y + 50));
                    break;
                case (1):
                    // Right-side starts run from x = 264 to 294, between the right door restraint
                    // at 260 and the wall at 320. With the back wall at 76, they land at y = 96 to
                    // 126.
                    fightscene.Player3Start = new Vector2((float)264, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)274, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)284, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)294, (float)(fightscene.Boundaries[0].y + 50));
                    fightscene.PlayersStartFacingLeft = true;
                    break;
                default:
                    break;
            }

            // Only the loot room and this room call ChanceofFlys; the boss rooms below do not.
            ChanceofFlys();
        }

        /// <summary>
        /// This boss room sets BossCompletesLevel to false and lays a double row of ground objects.
        /// It spawns two enemies, and at the end of setup stores this scene as the continue point
        /// through SaveLine and Global.ContinueFightIndex.
        /// </summary>
        public void CryptBossRoom3Giants()       // Level 142
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // All three boss rooms set this to false; the first two rooms leave it unchanged.
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 4f;                            // This zooms the area out.
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50f;
            // Decision time.  

            int gobjindex = 118;                           // room object to use in the background
            // Two draws are made in order: the first picks the object index and the second picks
            // the tint. A second draw of 40 gives BlanchedAlmond, and 75 or more keeps Firebrick.
            Color objecttint = Color.Firebrick;         // tint color for the background object
            int chance = fightscene.GetRandom();
            if (chance < 25)
                gobjindex = 118;
            else if (chance < 50)
                gobjindex = 120;
            else if (chance < 75)
                gobjindex = 121;

            chance = fightscene.GetRandom();
            if (chance < 25)
                objecttint = Color.Ivory;
            else if (chance < 50)
                objecttint = Color.BlanchedAlmond;
            else if (chance < 75)
                objecttint = Color.BurlyWood;

            BackgroundImage backgroundimage = new BackgroundImage(fightscene, "interiors1",
                 new Vector2((float)0, (float)0), new Rectangle(0, 0, 0, 0), new Rectangle(1345, 0, 320, 200),  // back wall pick from tile sheet
                 objecttint, (float)0.0, new Vector2(0, 0), 0.75f, SpriteEffects.None, (float)9998.0);
            fightscene.BackgroundImages.Add(backgroundimage);

            fightscene.AddDoorToNewLevel(new Vector2((float)30, (float)(110)), 114, 169, 1, true);  // Exit door
            // Only player one's record decides where the right door leads. While LevelsBeaten[142]
            // is 0, the door targets 142, the same index it checks; once that entry is nonzero, it
            // targets 144. Other players' records are not consulted.
            if (Global.playerglobals[0].LevelsBeaten[142] == 0)
                fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 142, 0, true);
            else
                fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 144, 0, true);

            Boundary boundary = new Boundary(0, (int)(70 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);  // back wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(167 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.uptop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(260 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.downtop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(320 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);

            // Create Ground

            for (float x = 0; x < 400; x += 20)
            {
                // x runs 0, 20, ..., 380, giving twenty columns of two type-28 objects at y = 200
                // and 210: forty objects in all. A float counter stays exact here because each
                // value is a whole multiple of 20.
                fightscene.AddObject(new Vector2(x, (float)(200)), 28);
                fightscene.AddObject(new Vector2(x, (float)(210)), 28);
            }

            // Birth Sidekicks

            Person person1 = new Person(level, fightscene, new Vector2((float)(240), (float)(fightscene.Boundaries[0].y + 65)), 124,
                (float)1, false, PersonState.waitforrange);
            // The first enemy, type 124, stands at (240, back wall + 65) = (240, 135). The second,
            // type 123, stands at (200, 115). Both use waitforrange and pass false as the fifth
            // constructor argument.
            fightscene.Persons.Add(person1);

            Person person2 = new Person(level, fightscene, new Vector2((float)(200), (float)(fightscene.Boundaries[0].y + 45)), 123,
                (float)1, false, PersonState.waitforrange);
            fightscene.Persons.Add(person2);

            fightscene.ProgressList = new int[] { 320, 320, 2400, 3000 };   // Progress bar l,r, last saveline x, middle save flag x.

            switch (fightscene.EntryPoint)
            {
                // -1 is grouped with 0 here, so an EntryPoint of -1 starts players on the left.
                // The first two rooms send -1 to default instead.
                case (-1):
                case (0):
                    fightscene.Player3Start = new Vector2((float)60, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)50, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)40, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)30, (float)(fightscene.Boundaries[0].y + 50));
                    break;
                case (1):
                    fightscene.Player3Start = new Vector2((float)264, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)274, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)284, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)294, (float)(fightscene.Boundaries[0].y + 50));
                    fightscene.PlayersStartFacingLeft = true;
                    break;
                default:
                    break;
            }

            // Both assignments run after the players are placed. The three boss rooms are the only
            // rooms in this region that set SaveLine and ContinueFightIndex.
            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }

        /// <summary>
        /// Follows the same layout as CryptBossRoom3Giants except for three things. The exit door
        /// target differs, the LevelsBeaten index checked is 141, and there is a single enemy,
        /// created with true as its fifth argument, whose Name is copied into fightscene.BossName.
        /// </summary>
        public void CryptBossRoom2Shadow()       // Level 141
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 4f;                            // This zooms the area out.
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50f;
            // Decision time.  

            int gobjindex = 118;                           // room object to use in the background
            Color objecttint = Color.Firebrick;         // tint color for the background object
            int chance = fightscene.GetRandom();
            if (chance < 25)
                gobjindex = 118;
            else if (chance < 50)
                gobjindex = 120;
            else if (chance < 75)
                gobjindex = 121;

            chance = fightscene.GetRandom();
            if (chance < 25)
                objecttint = Color.Ivory;
            else if (chance < 50)
                objecttint = Color.BlanchedAlmond;
            else if (chance < 75)
                objecttint = Color.BurlyWood;

            BackgroundImage backgroundimage = new BackgroundImage(fightscene, "interiors1",
                 new Vector2((float)0, (float)0), new Rectangle(0, 0, 0, 0), new Rectangle(1345, 0, 320, 200),  // back wall pick from tile sheet
                 objecttint, (float)0.0, new Vector2(0, 0), 0.75f, SpriteEffects.None, (float)9998.0);
            fightscene.BackgroundImages.Add(backgroundimage);

            fightscene.AddDoorToNewLevel(new Vector2((float)30, (float)(110)), 114, 170, 1, true);  // Exit door
            // While player one's LevelsBeaten[141] is 0, the right door targets 141 again; after
            // that it targets 144, as in the other boss rooms.
            if (Global.playerglobals[0].LevelsBeaten[141] == 0)
                fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 141, 0, true);
            else
                fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 144, 0, true);

            Boundary boundary = new Boundary(0, (int)(70 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);  // back wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(167 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.uptop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(260 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.downtop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(320 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);

            // Create Ground

            for (float x = 0; x < 400; x += 20)
            {
                fightscene.AddObject(new Vector2(x, (float)(200)), 28);
                fightscene.AddObject(new Vector2(x, (float)(210)), 28);
            }

            // Birth Sidekicks

            Person person1 = new Person(level, fightscene, new Vector2((float)(200), (float)(fightscene.Boundaries[0].y + 45)), 126,
                (float)1, true, PersonState.waitforrange);
            // The single enemy, type 126, stands at (200, back wall + 45) = (200, 115).
            fightscene.Persons.Add(person1);
            // send the name of the boss to fightscene. This makes him the focus for the announcer.
            fightscene.BossName = person1.Name;

            fightscene.ProgressList = new int[] { 320, 320, 2400, 3000 };   // Progress bar l,r, last saveline x, middle save flag x.

            switch (fightscene.EntryPoint)
            {
                case (-1):
                case (0):
                    fightscene.Player3Start = new Vector2((float)60, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)50, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)40, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)30, (float)(fightscene.Boundaries[0].y + 50));
                    break;
                case (1):
                    fightscene.Player3Start = new Vector2((float)264, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)274, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)284, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)294, (float)(fightscene.Boundaries[0].y + 50));
                    fightscene.PlayersStartFacingLeft = true;
                    break;
                default:
                    break;
            }

            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }

        /// <summary>
        /// This boss room's opponents are four AICharacter team members, added to
        /// fightscene.AICharacters instead of Persons. It checks LevelsBeaten[143] for the right
        /// door and sends its exit door to 105.
        /// </summary>
        public void CryptBossRoom4Ghost()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 4f;                            // This zooms the area out.
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50f;

            int gobjindex = 118;                           // room object to use in the background
            Color objecttint = Color.Firebrick;         // tint color for the background object
            int chance = fightscene.GetRandom();
            if (chance < 25)
                gobjindex = 118;
            else if (chance < 50)
                gobjindex = 120;
            else if (chance < 75)
                gobjindex = 121;

            chance = fightscene.GetRandom();
            if (chance < 25)
                objecttint = Color.Ivory;
            else if (chance < 50)
                objecttint = Color.BlanchedAlmond;
            else if (chance < 75)
                objecttint = Color.BurlyWood;

            BackgroundImage backgroundimage = new BackgroundImage(fightscene, "interiors1",
                 new Vector2((float)0, (float)0), new Rectangle(0, 0, 0, 0), new Rectangle(1345, 0, 320, 200),  // back wall pick from tile sheet
                 objecttint, (float)0.0, new Vector2(0, 0), 0.75f, SpriteEffects.None, (float)9998.0);
            fightscene.BackgroundImages.Add(backgroundimage);

            fightscene.AddDoorToNewLevel(new Vector2((float)30, (float)(110)), 114, 105, 1, true);  // Exit door
            // Index 143 is both the record checked and the door target, until that record becomes
            // nonzero.
            if (Global.playerglobals[0].LevelsBeaten[143] == 0)
                fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 143, 0, true);
            else
                fightscene.AddDoorToNewLevel(new Vector2((float)(290), (float)(110)), 115, 144, 0, true);

            Boundary boundary = new Boundary(0, (int)(70 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);  // back wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(167 * fightscene.Backgroundzoom),
                (int)(2500 * fightscene.Backgroundzoom), 1);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.uptop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(260 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom),
                (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom),
                BoundarySlopeType.downtop, true);   // door restraint
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(320 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom),
                (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none,
                true);   // front wall
            fightscene.Boundaries.Add(boundary);

            // Create Ground

            for (float x = 0; x < 400; x += 20)
            {
                fightscene.AddObject(new Vector2(x, (float)(200)), 28);
                fightscene.AddObject(new Vector2(x, (float)(210)), 28);
            }

            // Characters: Hella, the Dark Karate Master, the Steroid, Beekeeper

            AICharacter person1 = new AICharacter(level, fightscene, new Vector2((float)(240), (float)(fightscene.Boundaries[0].y + 20)),
                TaskForceMember.hella, LogicalGamerIndex.One, false, 1);
            // Each character is built for LogicalGamerIndex.One with false and 1 as its last two
            // arguments. It is added to the list first, and then TurnManually is set and FaceLeft
            // is called.
            fightscene.AICharacters.Add(person1);
            person1.TurnManually = true;
            // All four face left, toward where EntryPoint 0 and -1 place the players.
            person1.FaceLeft();

            AICharacter person2 = new AICharacter(level, fightscene, new Vector2((float)(210), (float)(fightscene.Boundaries[0].y + 30)),
                TaskForceMember.drkarate, LogicalGamerIndex.One, false, 1);
            fightscene.AICharacters.Add(person2);
            person2.TurnManually = true;
            person2.FaceLeft();

            // Positions alternate between x = 240 and 210, with y offsets of 20, 30, 60 and 70
            // from the back wall. With the wall at 70, that gives y = 90, 100, 130 and 140.
            AICharacter person3 = new AICharacter(level, fightscene, new Vector2((float)(240), (float)(fightscene.Boundaries[0].y + 60)),
                TaskForceMember.steroid, LogicalGamerIndex.One, false, 1);
            fightscene.AICharacters.Add(person3);
            person3.TurnManually = true;
            person3.FaceLeft();

            AICharacter person4 = new AICharacter(level, fightscene, new Vector2((float)(210), (float)(fightscene.Boundaries[0].y + 70)),
                TaskForceMember.beekeeper, LogicalGamerIndex.One, false, 1);
            fightscene.AICharacters.Add(person4);
            person4.TurnManually = true;
            person4.FaceLeft();

            fightscene.ProgressList = new int[] { 320, 320, 2400, 3000 };   // Progress bar l,r, last saveline x, middle save flag x.

            switch (fightscene.EntryPoint)
            {
                // This start switch is the same as in the other two boss rooms, so the AI
                // characters at x = 210 and 240 are closest to the right-entry start at x = 264 to
                // 294.
                case (-1):
                case (0):
                    fightscene.Player3Start = new Vector2((float)60, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)50, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)40, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)30, (float)(fightscene.Boundaries[0].y + 50));
                    break;
                case (1):
                    fightscene.Player3Start = new Vector2((float)264, (float)(fightscene.Boundaries[0].y + 20));
                    fightscene.Player1Start = new Vector2((float)274, (float)(fightscene.Boundaries[0].y + 30));
                    fightscene.Player2Start = new Vector2((float)284, (float)(fightscene.Boundaries[0].y + 40));
                    fightscene.Player4Start = new Vector2((float)294, (float)(fightscene.Boundaries[0].y + 50));
                    fightscene.PlayersStartFacingLeft = true;
                    break;
                default:
                    break;
            }

            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion
    }
}
