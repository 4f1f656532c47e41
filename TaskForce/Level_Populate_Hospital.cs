/*
 * Fills the shared fightscene and level fields for five small hospital rooms that share one
 * layout. The rooms differ only in background tint, the door's wing and entry point, the persons
 * and objects placed, and, in rooms 3 and 6, a key lying on the floor. Each method writes its
 * settings first, then two tinted BackgroundImages, one door, six Boundaries, the persons and
 * objects, ProgressList and the four player starts. The boundary block has to come before
 * everything placed by height, because those positions are read from Boundaries[0].y. The wing
 * reads back the entry point each door passes and puts the players beside the door of the room
 * they left, as HospitalEastWing shows.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The hospital rooms 2 to 6 (levels 151 to 155), laid out like HospitalRoom1 (level 150).
        // HospitalEastWing (14) opens rooms 150, 151, 152 and HospitalWestWing (15) rooms 153, 154, 155,
        // all with entry point 1; each room's door leads back to its wing, to the entry point (1, 2 or 3)
        // that puts the players in front of that room's door. The two keys that open the Hospital's locked
        // door (items 104 and 105) lie in the last room of each wing.

        #region Hospital Room 2
        public void HospitalRoom2()
        {
            // Both carry-over flags are set here as in HospitalEastWing, which the east-wing rooms
            // lead back to; the rooftop sets only CarryOverTime.
            fightscene.CarryOverTime = true;
            // Level 12 is appended on every call; it is the same level that the east wing's first
            // door sends players to, at entry point 2.
            fightscene.UnlockLevels.Add(12);
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = false;
            level.FreeZoom = 5.0f;
            // The 2.25 multiplier and the FreeZoom of 5 are the values HospitalEastWing also uses.
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.Background_Name = "none";
            // Backgroundzoom must be set before the Boundary lines, which multiply every
            // coordinate by it; at 1 each number is used as written, so 204 * 1 gives a slope at x
            // 204.
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            // The tint is the one background setting that differs between rooms: LightBlue here,
            // then LightGreen, LightPink, White and LightYellow in rooms 3 to 6, all on the same
            // two slices.
            Color tint = Color.LightBlue;
            // Both images cut 320 by 200 from the same sheet, from x 960 and x 1160, so their
            // sources overlap by 120; the second is placed at 160 * .65 = 104 and given depth
            // 9998.1, so the pair never tie on depth.
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            //door back to the east wing, in front of the second room
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 14, 2, false);

            // Two 2500-wide, 1-high lines at y 70 and y 133 fence the floor band; Boundaries[0] is
            // the upper one, and every later Person, object, loot and player start adds an offset
            // to its y, for example 70 + 25 = 95.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            // Corner slopes of 60 by 60 at y 65: the uptop one covers x 0 to 60 and the downtop
            // one x 204 to 264.
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            // Walls at x 256 and x 0, 300 high, close the sides; 256 is also the only ProgressList
            // value set below.
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //nurses and an evil doctor
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), 49, 1, false, PersonState.waitforrange));
            // Every person in these rooms takes 1 as the fourth argument and
            // PersonState.waitforrange; here they stand at x 140 to 180, right of the player
            // starts at x 55 to 95.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 40), 50, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(180, fightscene.Boundaries[0].y + 20), 44, 1, false, PersonState.waitforrange));
            // AddObject gets a position and an object number; this one sits at (90, 85), between
            // the players and the persons.
            fightscene.AddObject(new Vector2(90, fightscene.Boundaries[0].y + 15), 234);

            // ProgressList is assigned a new one-element array rather than appended to; its 256
            // matches the right wall's x.
            fightscene.ProgressList = new int[] { 256 };

            // With Boundaries[0].y = 70 the starts are P1 (65, 100), P2 (60, 115), P3 (55, 130)
            // and P4 (95, 130), all inside the 70 to 133 band and right of the door at x 26.
            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            // Player 3 at y 130 is only 3 units above the lower line at 133, so a larger offset
            // would put this start outside the band.
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Hospital Room 3
        /// <summary>
        /// Same layout and settings as HospitalRoom2 but tinted LightGreen, with three persons of
        /// type 116, an object numbered 235 at x 140, and the sky blue key at (190, 100), just left
        /// of where the downtop slope begins at x 204.
        /// </summary>
        public void HospitalRoom3()
        {
            fightscene.CarryOverTime = true;
            fightscene.UnlockLevels.Add(12);
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = false;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            Color tint = Color.LightGreen;
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            //door back to the east wing, in front of the third room
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 14, 3, false);

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the zombies of the east wing
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), 116, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 40), 116, 1, false, PersonState.waitforrange));
            // The three zombies stand at (140, 95), (165, 110) and (185, 85), the nearest 45 units
            // right of player 4.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 15), 116, 1, false, PersonState.waitforrange));
            // Object 235 shares x 140 with the first zombie but sits higher, at y 85 against its
            // 95.
            fightscene.AddObject(new Vector2(140, fightscene.Boundaries[0].y + 15), 235);

            //the sky blue hospital key
            fightscene.AddLoot(new Vector2(190, fightscene.Boundaries[0].y + 30), (int)LootNames.SkyBlue_Hospital_Key, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256 };

            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Hospital Room 4
        /// <summary>
        /// LightPink copy whose door goes to wing level 15 at entry point 1; it holds two persons
        /// of type 10 at (150, 95) and (175, 115), and both objects, 234 at x 90 and 235 at x 140,
        /// that rooms 2 and 3 each place singly.
        /// </summary>
        public void HospitalRoom4()
        {
            fightscene.CarryOverTime = true;
            fightscene.UnlockLevels.Add(12);
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = false;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            Color tint = Color.LightPink;
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            //door back to the west wing, in front of the first room
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 15, 1, false);

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //riot cops of the west wing
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 25), 10, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(175, fightscene.Boundaries[0].y + 45), 10, 1, false, PersonState.waitforrange));
            fightscene.AddObject(new Vector2(90, fightscene.Boundaries[0].y + 15), 234);
            // Both objects use Boundaries[0].y + 15, so they line up at y 85.
            fightscene.AddObject(new Vector2(140, fightscene.Boundaries[0].y + 15), 235);

            fightscene.ProgressList = new int[] { 256 };

            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Hospital Room 5
        /// <summary>
        /// White copy leading back to level 15 at entry point 2, and the only room with no
        /// AddObject call; its persons are types 153, 50 and 49 at x 140, 170 and 185.
        /// </summary>
        public void HospitalRoom5()
        {
            fightscene.CarryOverTime = true;
            fightscene.UnlockLevels.Add(12);
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = false;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            // A White tint leaves the two slices uncoloured, unlike the other four rooms.
            Color tint = Color.White;
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            //door back to the west wing, in front of the second room
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 15, 2, false);

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //an orderly and his nurses
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), 153, 1, false, PersonState.waitforrange));
            // The person at x 170 gets y 70 + 40 = 110 and the one at 185 gets 85; all three wait
            // for range like the other rooms' persons.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(170, fightscene.Boundaries[0].y + 40), 50, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 15), 49, 1, false, PersonState.waitforrange));

            fightscene.ProgressList = new int[] { 256 };

            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion

        #region Hospital Room 6
        /// <summary>
        /// LightYellow copy returning to level 15 at entry point 3; like HospitalRoom3 it holds a
        /// key, here the white one at (190, 100), plus persons of types 44, 49 and 10 and object
        /// 234 at x 90.
        /// </summary>
        public void HospitalRoom6()
        {
            fightscene.CarryOverTime = true;
            fightscene.UnlockLevels.Add(12);
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = false;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 2.25f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            Color tint = Color.LightYellow;
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);

            //door back to the west wing, in front of the third room
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 15, 3, false);

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //an evil doctor, a nurse and a riot cop
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), 44, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 40), 49, 1, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(185, fightscene.Boundaries[0].y + 15), 10, 1, false, PersonState.waitforrange));
            // Object 234 returns to (90, 85), the spot it held in room 2.
            fightscene.AddObject(new Vector2(90, fightscene.Boundaries[0].y + 15), 234);

            //the white hospital key
            fightscene.AddLoot(new Vector2(190, fightscene.Boundaries[0].y + 30), (int)LootNames.White_Hospital_Key, 0, 1, 999);

            // The one-value ProgressList and the four starts repeat room 2 exactly, so a layout
            // change here has to be copied into every room method.
            fightscene.ProgressList = new int[] { 256 };

            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
        }
        #endregion
    }
}
