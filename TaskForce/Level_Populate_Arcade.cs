/*
 * Builds the arcade rooms by filling the shared fightscene, plus level.FreeZoom, with a backdrop,
 * walkable limits, enemies and player starts. Each public method handles one room and follows the
 * same sequence of steps. Within a method the order matters. Backgroundzoom, where a room sets it,
 * has to be set before the boundaries that multiply by it. The boundaries have to exist before any
 * Person or player start, because all of those take their y from Boundaries[0].y. That index
 * assumes Boundaries is empty on entry, so the top line added first is the one read back. Enemies
 * come in three groups plus a boss, each tagged with a number one less than a ProgressList entry;
 * the boss alone is built with true and gives its Name to BossName.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The arcade "waiting rooms" 1 to 15 (levels 123 to 137), laid out like ArcadeWarehouse (room 8) and
        // ArcadeHangar (room 15): each is a short version of the campaign level it is named after, with that
        // level's backdrop, gang and boss. Killing the boss completes the room; NextLevel is the room after it,
        // which the arcade chain (FadeOutCases.NextArcadeLevel) loads next, as ArcadeWarehouse's 131 does.

        #region Waiting Room 1: Meditation Intro
        public void ArcadeMeditationIntro()
        {
            // NextLevel is the room number plus 123 in every method here: room 1 sets 124, room 9
            // sets 132 and room 14 sets 137. The experience multiplier of 2.25 and FreeZoom of 5.0
            // below are also the same in every room.
            fightscene.NextLevel = 124; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage;
            // The dojo wall is 558 wide in the source and drawn at scale 0.75, so each copy covers
            // 418.5 units. Stepping by 418 places copies at 0, 418, 836 and 1254, each overlapping
            // the next by half a unit, and the last one ends at 1672.5, past the 1600-wide floor.
            for (float x = 0; x < 1600; x += 418)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Dojo/dojo4", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 558, 200), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
                // One fan is placed per wall tile, 200 units right of the tile's left edge. Its
                // last argument, 9999.1, is larger than the wall's 9999, the same step every room
                // uses between a prop and its backdrop.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Dojo/japanese fan1", new Vector2(x + 200, 20), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 40, 24), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The four boundaries are added as top line, bottom line, left wall and right wall,
            // each given as x, y, width and height multiplied by Backgroundzoom. Everything below
            // reads Boundaries[0].y, so this top line must stay first: putting another boundary
            // ahead of it would shift every spawn. Here the band runs from 151×zoom to 196×zoom,
            // which is 45×zoom tall.
            fightscene.Boundaries.Add(new Boundary(0, (int)(151 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(196 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            // The side walls are one unit wide. They start at the top line and run 130×zoom down
            // to 281×zoom, past the bottom line at 196×zoom, so the band is closed at both ends.
            fightscene.Boundaries.Add(new Boundary(0, (int)(151 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(151 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom)));

            //the kidnappers in suits who came for the contestants
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 10), 81, 399, false));
            // Together with the add above, this forms the first group. Both carry 399, one less
            // than ProgressList's first entry of 400, and both are built without a PersonState
            // argument, unlike the waitforrange groups further right.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 25), 82, 399, false));
            // The second group, at x 700 and 730, carries 749. The third group, at x 1130, and the
            // boss carry 1149. Each number is one less than a ProgressList entry (750, 1150), and
            // every room keeps this pairing. Keeping the pattern therefore means changing both
            // sides together.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 10), 81, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 25), 82, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 25), 82, 1149, false, PersonState.waitforrange));
            // The boss is the only person built with true in that position. BossName is read from
            // boss.Name after construction, so the shown name is whatever the constructor set.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 15), 83, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // ProgressList has four entries. The first three are the group numbers plus one. The
            // last, 3000, has no group of its own and lies beyond the room's 1600 width.
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            // All four players start between x 70 and 105, left of the first enemies at 320. Their
            // y values are offsets of 5 to 30 below the same top line the enemies use.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 15);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 5);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 25);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 30);
        }
        #endregion

        #region Waiting Room 2: Wharf
        public void ArcadeWharf()
        {
            fightscene.NextLevel = 125; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // The sky pairs a 1×1 source with a 1600×80 rectangle, so one call spans the room
            // without a loop. Its last argument, 9998, is the lowest in the room, below the tiles
            // at 9999 and up.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1600, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 1600; x += 300)
            {
                // The horizon is 400 wide in the source, and 400 × 0.75 = 300 matches the step
                // exactly. Copies land at 0, 300, …, 1500, six in all, and the last ends at 1800.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
                fightscene.BackgroundImages.Add(backimage);
            }
            //the planks of the wharf
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 1600, 150), new Rectangle(0, 0, 1, 1), Color.SaddleBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
            // The planks use the same one-texel stretch as the sky, tinted SaddleBrown, over a
            // 1600×150 rectangle from y 86, so one image gives the whole deck.
            fightscene.BackgroundImages.Add(backimage);

            // The top line sits at 115×zoom, but the side walls start higher, at 105×zoom. They
            // run 135×zoom down to 240×zoom, past the bottom line at 222×zoom.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //the smugglers of the wharf
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 1, 399, false));
            // The band here is 107×zoom tall (115 to 222), against 45×zoom in room 1, and the
            // enemy offsets grow to match: 15 to 45 below the top line instead of 10 to 25.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 40), 4, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 3, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 43, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), 5, 1149, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), 30, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // These are the same four thresholds as room 1. Rooms 5 and 10 are the only ones below
            // that change the third entry.
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            // Player offsets run from 25 to 55 here, against 5 to 30 in room 1, following the
            // taller band.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 3: Anarchy Way
        public void ArcadeAnarchyWay()
        {
            fightscene.NextLevel = 126; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage;
            // The street image is 1000 wide in the source, drawn 750 wide, which matches the step
            // of 750. That gives three copies at 0, 750 and 1500, the last reaching 2250. The
            // source starts at x 16, so the texture's first 16 columns are never drawn.
            for (float x = 0; x < 1600; x += 750)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Anarchy Way/anarchy way", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(16, 0, 1000, 108), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The sidewalk is 293 × 0.75 = 219.75 units wide, stepped by 219, so neighbours
            // overlap by 0.75. At y 81 it begins exactly where the street ends, since the 108-tall
            // street is drawn 81 tall at scale 0.75.
            for (float x = 0; x < 1600; x += 219)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 81), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // Unlike rooms 2, 4 and 6, the side walls here start level with the top line at
            // 110×zoom and run 145×zoom down to 255×zoom.
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom)));

            //the anarchists and their toughs
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.Anarchist, 399, false));
            // This room passes PersonType values cast to int, where other rooms pass bare numbers.
            // The constructor receives an int in both cases, and the two forms can be mixed in one
            // room, as rooms 6 and 13 do.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), (int)PersonType.AnarchistWithCocktail, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), (int)PersonType.RedBandanaTough, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.Anarchist, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.AnarchistWithCocktail, 1149, false, PersonState.waitforrange));
            // The boss keeps the x 1160 and 1149 pairing used by every 1600-wide room.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), (int)PersonType.GiantAnarchist, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 4: Graveyard
        public void ArcadeGraveyard()
        {
            fightscene.NextLevel = 127; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // This is the same stretched sky as the wharf, tinted SlateGray instead of White.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1600, 80), new Rectangle(0, 0, 1, 1), Color.SlateGray, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // The sand grid starts at x -150 so the first column covers the left edge. Columns
            // step 112 against a drawn width of 150 × 0.75 = 112.5, and rows step 37 against 50 ×
            // 0.75 = 37.5. The y loop yields 110, 147 and 184, and each row is drawn 37 lower, at
            // 147, 184 and 221. That makes 16 columns × 3 rows = 48 tiles.
            for (float x = -150; x < 1600; x += 112)
            {
                for (float y = 110; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, 37 + y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.OliveDrab, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            // The props run from x 60 in steps of 150, giving eleven copies at 60 through 1560.
            // Each iteration also adds an object 40 units to the right at y 90, so changing the
            // step moves the objects along with the images.
            for (float x = 60; x < 1600; x += 150)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/cemetery props", new Vector2(x, 20), new Rectangle(0, 0, 0, 0), new Rectangle(0, 5, 48, 98), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
                fightscene.AddObject(new Vector2(x + 40, 90), 35);
            }

            // The top and bottom lines match the wharf; the side walls start at 105×zoom.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //the mourners in suits and their gunmen
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 13, 399, false));
            // The enemy layout copies the wharf's: the same x positions, group numbers and
            // ProgressList, with only the types changed.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 32, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 13, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 33, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), 32, 1149, false, PersonState.waitforrange));
            // The boss keeps the shared layout: x 1160, 30 below the top line, tagged 1149.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), 197, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 5: Biker Bar
        public void ArcadeBikerBar()
        {
            fightscene.NextLevel = 128; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;
            // Backgroundzoom is set to 1 before the boundaries are built, so each product below is
            // its literal value: the top line is at 70 and the bottom at 144, a band 74 tall.
            // Moving this line after the boundaries would scale them by whatever value the scene
            // held before.
            fightscene.Backgroundzoom = 1f;
            // Among these methods, only this room and room 10 set CameraOffsetY, and both pair it
            // with the Backgroundzoom of 1.
            fightscene.CameraOffsetY = -50.0f;

            BackgroundImage backimage;
            // This room is 1300 wide instead of 1600. The wall slice is 320 × 0.75 = 240 units
            // wide and stepped by 200, so neighbours overlap by 40; seven copies from 0 to 1200
            // end at 1440. The slice starts at (640, 200) in "interiors1", and room 10 takes its
            // slice from x 960 of the same sheet.
            for (float x = 0; x < 1300; x += 200)
            {
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(640, 200, 320, 200), Color.IndianRed, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
                // One crest is placed per wall tile at x + 80. Its last argument, 99999.96, is far
                // above the wall's 9998.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Biker Bar/crest1", new Vector2(x + 80, 10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 99999.96f);
                fightscene.BackgroundImages.Add(backimage);
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1300 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1300 * fightscene.Backgroundzoom), 1));
            // These side walls start at y 0 and run 300 tall. They also take
            // BoundarySlopeType.none and true, arguments the 1600-wide rooms' walls leave out.
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1300 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the bikers of the Crimson Shiv
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 20), 57, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 102, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 97, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), 98, 749, false, PersonState.waitforrange));
            // With the room ending at 1300, the third group and boss move to x 1100 and 1130. They
            // carry 1099, paired with a ProgressList entry of 1100 instead of 1150.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 45), 93, 1099, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 30), 92, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1100, 3000 };

            // Player offsets are 20 to 55 below the top line at 70, so the lowest start is at y
            // 125, inside the 144 bottom line.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 45);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 55);
        }
        #endregion

        #region Waiting Room 6: Golf Course
        public void ArcadeGolfCourse()
        {
            fightscene.NextLevel = 129; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1600, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // Besides the image list, this room adds a Layer built from content, which goes into
            // fightscene.Layers, separate from BackgroundImages.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 0, 0, false));
            //the fairway
            for (float x = -150; x < 1600; x += 112)
            {
                // This is the same sand tiling as the graveyard, but the rows are drawn at their
                // loop values with no added offset. That gives four rows at 75, 112, 149 and 186,
                // tinted YellowGreen.
                for (float y = 75; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.YellowGreen, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //the ninjas of the golf course
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.NINJA, 399, false));
            // The second first-group enemy is given by number while its neighbour uses the
            // PersonType cast; both reach the constructor as ints.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 27, 399, false));
            // This enemy departs from the template. It starts at x 1000, right of the other
            // second-group member at 730, carries 749, and is built in the ridingmotorcycle state
            // instead of waitforrange. It is also added to the list before the RedNinja at 730.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1000, fightscene.Boundaries[0].y + 15), 175, 749, false, PersonState.ridingmotorcycle));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.RedNinja, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.NINJA, 1149, false, PersonState.waitforrange));
            // The boss keeps the shared x 1160 and 1149 tag, here with a PersonType cast.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), (int)PersonType.RedNinja2, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 7: Nude Beach
        public void ArcadeNudeBeach()
        {
            fightscene.NextLevel = 130; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            // Among these methods, backgroundsoundindex1 is set only here (1) and in room 13 (7).
            // The other rooms leave it at whatever the scene already holds.
            fightscene.backgroundsoundindex1 = 1;
            level.FreeZoom = 5.0f;

            // The sky here is 100 tall rather than the 80 used in the other outdoor rooms.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1600, 100), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // A step of 180 is shorter than both drawn widths: 300 for the horizon and 187.5 for
            // the beach. Horizon copies therefore overlap by 120 and beach copies by 7.5. Nine
            // copies of each run from 0 to 1440.
            for (float x = 0; x < 1600; x += 180)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Horizon", new Vector2(x, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 400, 74), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(x, 85f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 250, 85), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
                fightscene.BackgroundImages.Add(backimage);
                // The second beach strip takes only source rows 35 to 85 (50 rows, drawn 37.5
                // tall) and flips them vertically. It sits at y 145, just inside the first strip,
                // which ends at 85 + 85 × 0.75 = 148.75. Its 9999.21 is just above the first
                // strip's 9999.2.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/Beach", new Vector2(x, 145f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 35, 250, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipVertically, 9999.21f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // A single umbrella at x 750 takes 19999.3, well above every backdrop value in this
            // room.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Pleasure Point/umbrella1", new Vector2(750, 55), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 48, 45), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 19999.3f);
            fightscene.BackgroundImages.Add(backimage);

            // The band runs from 125×zoom to 235×zoom. The side walls start at the top line and
            // run 125×zoom down to 250×zoom.
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(235 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(125 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(125 * fightscene.Backgroundzoom)));

            //the creepy naked dudes
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.Nudist, 399, false));
            // Types repeat freely in this room: the Nudist value is used three times and
            // GiantNudist twice.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), (int)PersonType.Nudist, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), (int)PersonType.GiantNudist, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.Nudist, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.GiantNudist, 1149, false, PersonState.waitforrange));
            // The boss is given by number here while the rest of the room uses casts.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), 173, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 9: Construction Site
        public void ArcadeConstructionSite()
        {
            // This follows the same rule as the other rooms: room 9 plus 123 gives 132, so the
            // chain from room 7's 130 passes through 131 before reaching this room.
            fightscene.NextLevel = 132; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // Four layers are added, each with its own path, two floats, a tint and two ints. The
            // second float rises 0.95, 0.96, 0.97, 0.971 in the order they are added, and only the
            // first layer passes true as its last argument.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.White, 0, 230, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.96f, Color.Red, 0, 100, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.4f, 0.97f, Color.Red, 0, 123, false));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/sunlayer", 0.5f, 0.971f, Color.White, 0, 63, false));
            //the lot's dirt
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 1600, 150), new Rectangle(0, 0, 1, 1), Color.Peru, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            // The dirt is one stretched texel, tinted Peru, covering 1600×150 from y 86, like the
            // wharf planks.
            fightscene.BackgroundImages.Add(backimage);
            // Two objects are placed once at fixed positions, by ObjectType casts, rather than per
            // tile as in the graveyard.
            fightscene.AddObject(new Vector2(560, 95), (int)ObjectType.crate1);
            fightscene.AddObject(new Vector2(980, 150), (int)ObjectType.box2);

            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));

            //the construction workers and the riflemen on site
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 193, 399, false));
            // Three of the first five enemies share type 193, across both the first and second
            // groups.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 193, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 193, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.SumoWrestler, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.AssaultRifleShooter, 1149, false, PersonState.waitforrange));
            // The boss keeps x 1160 and the 1149 tag.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), 89, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 10: Hitler's Birthday
        public void ArcadeHitlersBirthday()
        {
            fightscene.NextLevel = 133; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;
            // As in room 5, Backgroundzoom is set to 1 before the boundaries, and the boundary
            // values and spawn offsets below match that room exactly.
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;

            BackgroundImage backimage;
            for (float x = 0; x < 1300; x += 200)
            {
                // Only the wall slice changes from room 5: it starts at source x 960 instead of
                // 640, is tinted Wheat, and has no crest. The same 200 step and 40-unit overlap
                // apply.
                backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), Color.Wheat, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
                fightscene.BackgroundImages.Add(backimage);
            }

            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(1300 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(144 * fightscene.Backgroundzoom), (int)(1300 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary((int)(1300 * fightscene.Backgroundzoom), 0, 1, (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));

            //the party guests in suspenders
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 20), (int)PersonType.AverageSkinhead, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), (int)PersonType.FatNazi, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 172, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.AverageSkinhead, 749, false, PersonState.waitforrange));
            // As in room 5, the third group and boss sit at 1100 and 1130 with 1099, matching
            // ProgressList's 1100.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 45), (int)PersonType.Hans, 1099, false, PersonState.waitforrange));
            Person boss = new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 30), 174, 1099, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1100, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 45);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 55);
        }
        #endregion

        #region Waiting Room 11: Prison
        public void ArcadePrison()
        {
            fightscene.NextLevel = 134; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // The first prison image is the whole 1000-wide texture, drawn 750 wide at x 0. The
            // loop starts at 750 and repeats only the source from x 240 on (760 wide, 570 drawn)
            // with a step of 570. The copies at 750 and 1320 continue the wall without repeating
            // its left part, and end at 1890.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/prison", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 150), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 750; x < 1600; x += 570)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/prison", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(240, 0, 760, 150), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // The band runs from 125×zoom to 240×zoom. The side walls start at the top line and
            // run 115×zoom, ending exactly on the bottom line, since 125 + 115 = 240.
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));

            //the rioting prisoners and the guards
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.Prisoner, 399, false));
            // Both first-group prisoners share one type. The guards and big prisoners start in
            // waitforrange like every second and third group.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), (int)PersonType.Prisoner, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), (int)PersonType.RiotCop, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.BigPrisoner, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.BigPrisoner, 1149, false, PersonState.waitforrange));
            // The boss is cast from PersonType, and it keeps the x 1160 and 1149 pairing.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), (int)PersonType.HugePrisonBoss, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 12: Desert Gas Station
        public void ArcadeDesertGasStation()
        {
            fightscene.NextLevel = 135; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // This reuses two of room 9's four layers, with the same arguments: the sunset and the
            // sun layer.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/orangesunset", 0.2f, 0.95f, Color.White, 0, 230, true));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Construction Site/sunlayer", 0.5f, 0.971f, Color.White, 0, 63, false));
            // The ground is one stretched texel from y 80, 160 tall, tinted SandyBrown. That
            // starts higher and reaches further down than the wharf's and construction site's 86 +
            // 150.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 80, 1600, 160), new Rectangle(0, 0, 1, 1), Color.SandyBrown, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(backimage);
            // A single building is placed at (900, -10); its negative y places its top above the
            // top edge. Its 125×174 source is drawn 93.75 × 130.5 at scale 0.75.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/beige building", new Vector2(900, -10), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 174), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);

            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            //the luchadors stopping for gas
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.Luchador, 399, false));
            // The room alternates Luchador and LuchadorSuit across all five non-boss slots.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), (int)PersonType.LuchadorSuit, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), (int)PersonType.Luchador, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.LuchadorSuit, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.Luchador, 1149, false, PersonState.waitforrange));
            // The boss keeps x 1160 and the 1149 tag.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), (int)PersonType.StrongLuchador, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 13: Helicopters
        public void ArcadeHelicopters()
        {
            fightscene.NextLevel = 136; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            // This index is 7, the only value other than room 7's 1 set by these methods.
            fightscene.backgroundsoundindex1 = 7;
            level.FreeZoom = 5.0f;

            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1600, 80), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            // The hangar image is 231 × 0.75 = 173.25 units wide, stepped by 173, so copies
            // overlap by 0.25. Ten copies run from 0 to 1557.
            for (float x = 0; x < 1600; x += 173)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(x, 22), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 231, 105), Color.LightGray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // The tower takes the source region starting at (123, 2), 67×88 in size, drawn at x
            // 780 and y -3.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(780, -3), new Rectangle(0, 0, 0, 0), new Rectangle(123, 2, 67, 88), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backimage);
            // AddTarmac receives 1600, the same width the boundaries below use. Room 14 calls it
            // with the same value.
            AddTarmac(1600);

            // The top line is at 130×zoom, while the side walls start at 125×zoom and run 115×zoom
            // down to 240×zoom, the bottom line.
            fightscene.Boundaries.Add(new Boundary(0, (int)(130 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));

            //the soldiers guarding the helicopters
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.Military, 399, false));
            // Type 68 appears twice in this room, in the first group and in the third.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), 68, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), (int)PersonType.FlameThrower, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.Military, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), 68, 1149, false, PersonState.waitforrange));
            // The boss is given by number; it keeps x 1160 and 1149.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), 34, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion

        #region Waiting Room 14: Airport
        public void ArcadeAirport()
        {
            fightscene.NextLevel = 137; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            // The night sky is a single 1000×50 image at scale 1.0, not a stretched texel. It
            // spans x 0 to 1000 of the 1600-wide room.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/night sky", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 50), Color.White, 0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 9998.0f);
            fightscene.BackgroundImages.Add(backimage);
            for (float x = 0; x < 1600; x += 173)
            {
                // This is the same hangar tiling as room 13 (ten copies, step 173), tinted Tan
                // instead of LightGray.
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(x, 22), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 231, 105), Color.Tan, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.05f);
                fightscene.BackgroundImages.Add(backimage);
            }
            // A single airplane is drawn at (450, 60), its 120×60 source scaled to 90×45, with
            // 9999.2 above the hangar's 9999.05.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane", new Vector2(450, 60), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 120, 60), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backimage);
            // AddTarmac is called with the same width as room 13, and the boundaries below repeat
            // that room's values.
            AddTarmac(1600);

            fightscene.Boundaries.Add(new Boundary(0, (int)(130 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(1600 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(1600 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom)));

            //the soldiers and robots on the runway
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), (int)PersonType.Military, 399, false));
            // Robot1 and Robot2 fill three of the five non-boss slots, alongside the Military and
            // FlameThrower types from room 13.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(360, fightscene.Boundaries[0].y + 45), (int)PersonType.Robot1, 399, false));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), (int)PersonType.Robot2, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 45), (int)PersonType.FlameThrower, 749, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 45), (int)PersonType.Robot1, 1149, false, PersonState.waitforrange));
            // The Swami boss keeps the shared x 1160 and 1149 tag, so it shares the third group's
            // ProgressList entry of 1150.
            Person boss = new Person(level, fightscene, new Vector2(1160, fightscene.Boundaries[0].y + 30), (int)PersonType.Swami, 1149, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.ProgressList = new int[] { 400, 750, 1150, 3000 };

            // The player starts repeat the offsets used by every 1600-wide room: 25 to 55 below
            // the top line.
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
        }
        #endregion
    }
}
