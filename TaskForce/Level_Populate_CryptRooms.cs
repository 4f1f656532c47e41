/*
 * Each of the four public methods fills the shared fightscene and level with one crypt room. It
 * sets scene flags and camera values, adds one or more background slices tinted by a random color,
 * then doors, numbered objects, boundary strips, persons, progress marks and player start points,
 * and ends with a call to ChanceofFlys. Every method calls fightscene.GetRandom twice, first for
 * ghtype and then for the tint. Order inside each method matters. Backgroundzoom is set before any
 * boundary is scaled by it, and boundaries are added before anything reads Boundaries[0].y. In the
 * casket and trap rooms, objects are added before persons look them up by index in
 * fightscene.Objects.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Builds a room closed by walls at x 0 and 256. It has two tinted background slices, a
        /// door near each side, object 210 in the middle, and nine persons of type ghtype clustered
        /// between x 155 and 185. The two random draws change the tint and person type between
        /// visits while the layout stays fixed.
        /// </summary>
        public void CryptCenterPieceRoom()
        {
            // These flags, the 1.5 experience multiplier, sound index 11, the "none" background
            // name and a Backgroundzoom of 1 are set identically in all four crypt rooms, so
            // change them together if the rooms should keep behaving alike.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // FreeZoom is 5 here and in the altar room but 4 in the casket and trap rooms, which
            // also use CameraOffsetY -50 instead of 0.
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            // This must be assigned before the Boundary constructors below, since each of their
            // coordinates is multiplied by it; at 1f, (int)(70 * 1f) stays 70.
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            int ghtype = 118;
            Color ghcolor = Color.DarkMagenta;

            // Every branch below 75 assigns 120, so ghtype becomes 120 for any draw under 75 and
            // keeps the default 118 otherwise; for example r = 40 gives 120 and r = 80 gives 118.
            int r = fightscene.GetRandom();
            if (r < 25)
                ghtype = 120;
            else if (r < 50)
                ghtype = 120;
            else if (r < 75)
                ghtype = 120;

            // A second, separate draw picks the tint: under 25 gives DarkOrchid, 25 to 49
            // DarkOrange, 50 to 74 DarkSlateGray, and 75 or more keeps DarkMagenta, so r = 60
            // gives DarkSlateGray.
            r = fightscene.GetRandom();
            if (r < 25)
                ghcolor = Color.DarkOrchid;
            else if (r < 50)
                ghcolor = Color.DarkOrange;
            else if (r < 75)
                ghcolor = Color.DarkSlateGray;



            // Both slices come from the same "interiors1" sheet and take ghcolor as their color
            // argument, so the random tint covers the whole backdrop; the source rectangles at x
            // 1345 and 1545 select two 320 by 200 regions.
            BackgroundImage bgi = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(1345, 0, 320, 200),
                ghcolor, 0, new Vector2(0, 0),
                .75f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(bgi);

            // Placed 104 units right of the first slice with a last argument of 9998.1, a small
            // step from the first slice's 9998 that keeps the two values distinct.
            bgi = new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(1545, 0, 320, 200),
                ghcolor, 0, new Vector2(0, 0),
                .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(bgi);





            // The left door sits at x 30 and the right one at x 229, inside the side walls at 0
            // and 256; every crypt room gives its left door 114 and its right door 115, while the
            // numbers after those differ per room.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 99, 3, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 169, 0, true);
            // Object 210 sits at x 138 between the doors; the altar room puts 211 at the same
            // spot.
            fightscene.AddObject(new Vector2(138, 110), 210);

            // Two horizontal lines at y 70 and y 150, each 2500 wide after scaling, span the room;
            // the persons and player starts below are measured from Boundaries[0].y, which is this
            // y 70 line when the list starts empty.
            Boundary boundary = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int)(150 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);

            // Sloped 60 by 60 pieces at the two ends, uptop at x 0 and downtop at x 204, both
            // passing the final true that every non-horizontal boundary here uses.
            Boundary boundary3 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary4);

            // Two strips, 1 wide and 300 tall, at x 256 and x 0 close the room at its sides; 256
            // matches the first two entries of ProgressList below.
            Boundary boundary5 = new Boundary((int)(256 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);
            // The second Add receives a newly constructed Boundary, so reassigning boundary5
            // leaves the entry already in the list unchanged.
            boundary5 = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);

            Person newperson;
            // With Boundaries[0].y at 70, this first column at x 185 lands at y 85, 100 and 125;
            // all nine persons start in PersonState.waitforrange with the same ghtype and the same
            // 1f and false arguments.
            newperson = new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 15), ghtype, 1f, false, PersonState.waitforrange);
            Person newperson2;
            newperson2 = new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 30), ghtype, 1f, false, PersonState.waitforrange);
            Person newperson3;
            newperson3 = new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 55), ghtype, 1f, false, PersonState.waitforrange);

            fightscene.Persons.Add(newperson);
            fightscene.Persons.Add(newperson2);
            fightscene.Persons.Add(newperson3);

            // The three variables are reused for a second column at x 155 with the same offsets
            // 15, 30 and 55; the first three persons are already in Persons, so reassigning the
            // variables does not remove them.
            newperson = new Person(level, fightscene, new Vector2(155, fightscene.Boundaries[0].y + 15), ghtype, 1f, false, PersonState.waitforrange);
            newperson2 = new Person(level, fightscene, new Vector2(155, fightscene.Boundaries[0].y + 30), ghtype, 1f, false, PersonState.waitforrange);
            newperson3 = new Person(level, fightscene, new Vector2(155, fightscene.Boundaries[0].y + 55), ghtype, 1f, false, PersonState.waitforrange);

            fightscene.Persons.Add(newperson);
            fightscene.Persons.Add(newperson2);
            fightscene.Persons.Add(newperson3);

            // A middle trio at x 165, 170 and 165 with offsets 25, 30 and 45 fills the gap between
            // the two columns, bringing the room to nine persons.
            newperson = new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 25), ghtype, 1f, false, PersonState.waitforrange);
            newperson2 = new Person(level, fightscene, new Vector2(170, fightscene.Boundaries[0].y + 30), ghtype, 1f, false, PersonState.waitforrange);
            newperson3 = new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 45), ghtype, 1f, false, PersonState.waitforrange);

            fightscene.Persons.Add(newperson);
            fightscene.Persons.Add(newperson2);
            fightscene.Persons.Add(newperson3);

            // The first two entries equal the right wall's x of 256; the casket and trap rooms,
            // whose wall is at 320, use 320 there, so keep these in step with the walls when
            // resizing a room.
            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // Only EntryPoint 0 and 1 set start positions, and any other value leaves Player1Start
            // to Player4Start and PlayersStartFacingLeft as they were; for entry 0 with
            // Boundaries[0].y at 70, Player1 starts at (50, 100).
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    break;
                // Entry 1 mirrors entry 0 at the right end, x 200 to 230 beside the door at 229,
                // and is the only case that sets PlayersStartFacingLeft.
                case 1:
                    fightscene.Player3Start = new Vector2(200, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(210, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(220, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(230, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    break;
            }

            // Called last in every crypt room, after the doors, objects, boundaries and persons
            // have been added.
            ChanceofFlys();


        }

        /// <summary>
        /// Follows the same steps as CryptCenterPieceRoom, but with a lower line at 143, an extra
        /// prop image, object 211 in place of 210, and persons always of type 125.
        /// </summary>
        public void CryptAltarRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = 0;
            int ghtype = 125;
            Color ghcolor = Color.DarkMagenta;

            // The default and all three branches are 125, so ghtype is 125 whatever this draw
            // returns.
            int r = fightscene.GetRandom();
            if (r < 25)
                ghtype = 125;
            else if (r < 50)
                ghtype = 125;
            else if (r < 75)
                ghtype = 125;

            // Same tint table as the centerpiece room, driven by its own draw.
            r = fightscene.GetRandom();
            if (r < 25)
                ghcolor = Color.DarkOrchid;
            else if (r < 50)
                ghcolor = Color.DarkOrange;
            else if (r < 75)
                ghcolor = Color.DarkSlateGray;



            BackgroundImage bgi = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(1345, 0, 320, 200),
                ghcolor, 0, new Vector2(0, 0),
                .75f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(bgi);

            bgi = new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(1545, 0, 320, 200),
                ghcolor, 0, new Vector2(0, 0),
                .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(bgi);


            // A 35 by 48 region of the cemetery props sheet drawn at (91, 10) with Color.White
            // instead of ghcolor, so it does not take the room's random tint; its last argument
            // 9998.15 sits just past the two backdrop slices' 9998 and 9998.1.
            bgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/cemetery props", new Vector2(91, 10),
            new Rectangle(0, 0, 0, 0),
            new Rectangle(163, 61, 35, 48),
            Color.White, 0, new Vector2(0, 0),
            .75f, SpriteEffects.None, 9998.15f);
            fightscene.BackgroundImages.Add(bgi);


            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 99, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 115, 100, 0, true);
            fightscene.AddObject(new Vector2(138, 110), 211);

            Boundary boundary = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            // The lower line sits at 143 here rather than 150, narrowing the band between the two
            // lines from 80 to 73 while the spawn offsets below stay unchanged.
            Boundary boundary2 = new Boundary(0, (int)(143 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary3 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary4);

            Boundary boundary5 = new Boundary((int)(256 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);
            boundary5 = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);

            // Same nine-person layout as the centerpiece room, each person of type 125.
            Person newperson;
            newperson = new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 15), ghtype, 1f, false, PersonState.waitforrange);
            Person newperson2;
            newperson2 = new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 30), ghtype, 1f, false, PersonState.waitforrange);
            Person newperson3;
            newperson3 = new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 55), ghtype, 1f, false, PersonState.waitforrange);

            fightscene.Persons.Add(newperson);
            fightscene.Persons.Add(newperson2);
            fightscene.Persons.Add(newperson3);

            newperson = new Person(level, fightscene, new Vector2(155, fightscene.Boundaries[0].y + 15), ghtype, 1f, false, PersonState.waitforrange);
            newperson2 = new Person(level, fightscene, new Vector2(155, fightscene.Boundaries[0].y + 30), ghtype, 1f, false, PersonState.waitforrange);
            newperson3 = new Person(level, fightscene, new Vector2(155, fightscene.Boundaries[0].y + 55), ghtype, 1f, false, PersonState.waitforrange);

            fightscene.Persons.Add(newperson);
            fightscene.Persons.Add(newperson2);
            fightscene.Persons.Add(newperson3);

            newperson = new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 25), ghtype, 1f, false, PersonState.waitforrange);
            newperson2 = new Person(level, fightscene, new Vector2(170, fightscene.Boundaries[0].y + 30), ghtype, 1f, false, PersonState.waitforrange);
            newperson3 = new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 45), ghtype, 1f, false, PersonState.waitforrange);

            fightscene.Persons.Add(newperson);
            fightscene.Persons.Add(newperson2);
            fightscene.Persons.Add(newperson3);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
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

            ChanceofFlys();
        }

        /// <summary>
        /// Builds a room with walls at 0 and 320 and a single tinted backdrop slice. It places
        /// objects 212 and 213 as a pair at each of x 100, 170 and 240, and adds three persons of
        /// type 119 flagged StartsBehindDoor, each tied through WhichDoor to one entry of
        /// fightscene.Objects.
        /// </summary>
        public void CryptCasketRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            // FreeZoom 4 and the CameraOffsetY of -50 set a few lines below differ from the two
            // rooms walled at 256 and are shared with the trap room.
            level.FreeZoom = 4;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50;
            int ghtype = 118;
            Color ghcolor = Color.Firebrick;

            int r = fightscene.GetRandom();
            if (r < 25)
                ghtype = 118;
            else if (r < 50)
                ghtype = 120;
            else if (r < 75)
                ghtype = 120;

            // This tint table differs from the altar and centerpiece rooms: under 25 gives
            // DarkGoldenrod, 25 to 49 AliceBlue, 50 to 74 DeepSkyBlue, and otherwise the default
            // Firebrick stays.
            r = fightscene.GetRandom();
            if (r < 25)
                ghcolor = Color.DarkGoldenrod;
            else if (r < 50)
                ghcolor = Color.AliceBlue;
            else if (r < 75)
                ghcolor = Color.DeepSkyBlue;



            // Only one backdrop slice is added, using the same source rectangle as the first slice
            // of the altar and centerpiece rooms.
            BackgroundImage bgi = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(1345, 0, 320, 200),
                ghcolor, 0, new Vector2(0, 0),
                .75f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(bgi);









            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 99, 3, true);
            // The right door moves out to x 290 to sit inside the wall at 320.
            fightscene.AddDoorToNewLevel(new Vector2(290, 110), 115, 104, 0, true);

            // Each x receives 212 and then 213 at the identical point; the order of these six
            // calls fixes where they fall in fightscene.Objects, which the persons below index
            // directly.
            fightscene.AddObject(new Vector2(100, 84), 212);
            fightscene.AddObject(new Vector2(100, 84), 213);
            fightscene.AddObject(new Vector2(170, 84), 212);
            fightscene.AddObject(new Vector2(170, 84), 213);
            fightscene.AddObject(new Vector2(240, 84), 212);
            fightscene.AddObject(new Vector2(240, 84), 213);


            // Lines at y 76 and 167 replace the 70 and 150 pair of the altar and centerpiece
            // rooms, so every start position below has a y 6 greater; entry 0 puts Player1 at (50,
            // 106).
            Boundary boundary = new Boundary(0, (int)(76 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int)(167 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary3 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary3);
            // The right slope starts at x 260 instead of 204 to follow the wall moved to 320.
            Boundary boundary4 = new Boundary((int)(260 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary4);

            // The right wall at 320 matches the first two ProgressList entries below.
            Boundary boundary5 = new Boundary((int)(320 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);
            boundary5 = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);

            Person newperson;


            // These persons use a fixed point (100, 75) and type 119 instead of Boundaries[0].y
            // and ghtype.
            newperson = new Person(level, fightscene, new Vector2(100, 75), 119, 1f, false, PersonState.waitforrange);
            newperson.StartsBehindDoor = true;
            // WhichDoor reads fightscene.Objects by position, so the index depends on how many
            // entries the earlier door and object calls placed there; inserting or reordering
            // those calls changes which object each person is tied to, and a list with fewer than
            // four entries would throw here.
            newperson.WhichDoor = fightscene.Objects[3];
            newperson.WaitForWhatRange = 10;
            fightscene.Persons.Add(newperson);


            // The second and third hidden persons repeat the pattern at x 170 and 240 with indices
            // 5 and 7, two apart because each x received two objects.
            newperson = new Person(level, fightscene, new Vector2(170, 75), 119, 1f, false, PersonState.waitforrange);
            newperson.StartsBehindDoor = true;
            newperson.WhichDoor = fightscene.Objects[5];
            newperson.WaitForWhatRange = 10;
            fightscene.Persons.Add(newperson);

            newperson = new Person(level, fightscene, new Vector2(240, 75), 119, 1f, false, PersonState.waitforrange);
            newperson.StartsBehindDoor = true;
            newperson.WhichDoor = fightscene.Objects[7];
            newperson.WaitForWhatRange = 10;
            fightscene.Persons.Add(newperson);



            // 320 here matches the right wall at x 320.
            fightscene.ProgressList = new int[] { 320, 320, 2400, 3000 };
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    break;
                case 1:
                    // Entry 1 shifts the right-side starts to x 264 to 294 to match the wider
                    // room.
                    fightscene.Player3Start = new Vector2(264, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(274, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(284, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(294, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    break;
            }

            ChanceofFlys();
        }

        /// <summary>
        /// Uses the casket room's layout, including the three hidden persons and their Objects
        /// indices, with four spike traps added and different door numbers.
        /// </summary>
        public void CryptTrapRoom()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 4;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.backgroundsoundindex1 = 11;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50;
            int ghtype = 118;
            Color ghcolor = Color.Firebrick;

            int r = fightscene.GetRandom();
            if (r < 25)
                ghtype = 125;
            else if (r < 50)
                ghtype = 120;
            else if (r < 75)
                ghtype = 121;

            // Same tint table and Firebrick default as the casket room.
            r = fightscene.GetRandom();
            if (r < 25)
                ghcolor = Color.DarkGoldenrod;
            else if (r < 50)
                ghcolor = Color.AliceBlue;
            else if (r < 75)
                ghcolor = Color.DeepSkyBlue;



            BackgroundImage bgi = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(1345, 0, 320, 200),
                ghcolor, 0, new Vector2(0, 0),
                .75f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(bgi);









            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 114, 103, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(290, 110), 115, 101, 0, true);

            fightscene.AddObject(new Vector2(100, 84), 212);
            fightscene.AddObject(new Vector2(100, 84), 213);
            fightscene.AddObject(new Vector2(170, 84), 212);
            fightscene.AddObject(new Vector2(170, 84), 213);
            fightscene.AddObject(new Vector2(240, 84), 212);
            fightscene.AddObject(new Vector2(240, 84), 213);

            // The four spikes lie on one diagonal, each step 9 right and 10 up: (150, 135), (159,
            // 125), (168, 115), (177, 105); they are added out of that order, and only the first
            // passes the extra true.
            fightscene.AddTrap(new Vector2(150, 135), TrapType.spikes, true);
            fightscene.AddTrap(new Vector2(168, 115), TrapType.spikes);
            fightscene.AddTrap(new Vector2(177, 105), TrapType.spikes);
            fightscene.AddTrap(new Vector2(159, 125), TrapType.spikes);




            Boundary boundary = new Boundary(0, (int)(76 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            Boundary boundary2 = new Boundary(0, (int)(167 * fightscene.Backgroundzoom), (int)(2500f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary3 = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(260 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(boundary4);

            Boundary boundary5 = new Boundary((int)(320 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);
            boundary5 = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(boundary5);

            Person newperson;


            // Identical to the casket room's hidden persons; any change to the door or object
            // calls above must keep indices 3, 5 and 7 pointing at the intended objects.
            newperson = new Person(level, fightscene, new Vector2(100, 75), 119, 1f, false, PersonState.waitforrange);
            newperson.StartsBehindDoor = true;
            newperson.WhichDoor = fightscene.Objects[3];
            newperson.WaitForWhatRange = 10;
            fightscene.Persons.Add(newperson);


            newperson = new Person(level, fightscene, new Vector2(170, 75), 119, 1f, false, PersonState.waitforrange);
            newperson.StartsBehindDoor = true;
            newperson.WhichDoor = fightscene.Objects[5];
            newperson.WaitForWhatRange = 10;
            fightscene.Persons.Add(newperson);

            newperson = new Person(level, fightscene, new Vector2(240, 75), 119, 1f, false, PersonState.waitforrange);
            newperson.StartsBehindDoor = true;
            newperson.WhichDoor = fightscene.Objects[7];
            newperson.WaitForWhatRange = 10;
            fightscene.Persons.Add(newperson);



            fightscene.ProgressList = new int[] { 320, 320, 2400, 3000 };
            switch (fightscene.EntryPoint)
            {
                case 0:
                    fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
                    break;
                case 1:
                    fightscene.Player3Start = new Vector2(264, fightscene.Boundaries[0].y + 20);
                    fightscene.Player1Start = new Vector2(274, fightscene.Boundaries[0].y + 30);
                    fightscene.Player2Start = new Vector2(284, fightscene.Boundaries[0].y + 40);
                    fightscene.Player4Start = new Vector2(294, fightscene.Boundaries[0].y + 50);
                    fightscene.PlayersStartFacingLeft = true;
                    break;
            }

            // As in the other crypt rooms, ChanceofFlys runs only after the scene is fully
            // populated.
            ChanceofFlys();
        }
    }


}
