/*
 * Builds the prison fight stage by writing everything into the shared fightscene, plus one zoom
 * value on level. It sets scene settings, tiles a background from one prison texture and a beige
 * building, and places a door and repeated props. It then lays four boundaries and adds enemies, a
 * boss, cutscene events and player start points. Enemy setup branches on fightscene.EntryPoint: 0
 * spawns seven waves from the left end before the boss group, while any other value spawns only
 * the final group and boss and starts the players near x 1165. Boundaries must exist before any
 * Person is built, because every spawn height is read from Boundaries[0].y.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;

using EasyStorage;

namespace TaskForce
{
    partial class Level_Populate
    {


        /// <summary>
        /// Reads fightscene and level from the enclosing class and fills them in place, returning
        /// nothing. Lists are only appended to with Add and never cleared here. Spawn heights read
        /// Boundaries[0], which is the top line added below only if Boundaries holds no entries
        /// before this runs.
        /// </summary>
        public void Prison()
        {
            // Scene-wide settings; these three fightscene values and the FreeZoom on level are set
            // the same way for both entry points.
            fightscene.BossCompletesLevel = false;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.75f;
            level.FreeZoom = 4.0f;

            #region background
            // The four prison pieces line up end to end at the .75 scale. The first uses the full
            // 1000-pixel-wide source, which spans 1000 × .75 = 750, exactly where the second piece
            // starts. Moving one piece or changing the scale means shifting every piece after it.
            BackgroundImage temp_bg;
            temp_bg = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Prison/prison",
            new Vector2(0, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 150),
            Color.White, 0f, new Vector2(0, 0), .75f, new SpriteEffects(),
            9999);
            fightscene.BackgroundImages.Add(temp_bg);
            // The second to fourth pieces take the source from x 240, so each is 760 wide, or 570
            // once scaled. That gives starts 750, 750 + 570 = 1320 and 1320 + 570 = 1890.
            temp_bg = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Prison/prison",
            new Vector2(750, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(240, 0, 760, 150),
            Color.White, 0f, new Vector2(0, 0), .75f, new SpriteEffects(),
            9999);
            fightscene.BackgroundImages.Add(temp_bg);
            temp_bg = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Prison/prison",
            new Vector2(1320, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(240, 0, 760, 150),
            Color.White, 0f, new Vector2(0, 0), .75f, new SpriteEffects(),
            9999);
            fightscene.BackgroundImages.Add(temp_bg);
            temp_bg = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Prison/prison",
            new Vector2(1890, 0f), new Rectangle(0, 0, 0, 0), new Rectangle(240, 0, 760, 150),
            Color.White, 0f, new Vector2(0, 0), .75f, new SpriteEffects(),
            9999);
            fightscene.BackgroundImages.Add(temp_bg);

            // Fills rows of a 30-pixel-tall strip cut from y 120 of the same texture. The outer
            // loop places columns at x 0, 750 and 1500, stopping at 2250. The inner loop draws
            // rows at 112, 154, 196 and 238, stopping once lineheight reaches 280.
            float lineheight = 112;
            for (int curx = 0; curx < 2000; curx += 750)
            {
                while (lineheight < 250)
                {
                    temp_bg = new BackgroundImage(fightscene,
                        "Graphics/Backgrounds/Prison/prison",
                    new Vector2(curx, lineheight), new Rectangle(0, 0, 0, 0), new Rectangle(0, 120, 1000, 30),
                    Color.White, 0f, new Vector2(0, 0), .75f, new SpriteEffects(),
                    9999);
                    fightscene.BackgroundImages.Add(temp_bg);

                    // Each row gets a horizontally flipped copy of the same strip 21 lower, so a
                    // normal and flipped strip together take up the 42 that lineheight is
                    // increased by next.
                    temp_bg = new BackgroundImage(fightscene,
                        "Graphics/Backgrounds/Prison/prison",
                    new Vector2(curx, lineheight + 21), new Rectangle(0, 0, 0, 0), new Rectangle(0, 120, 1000, 30),
                    Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.FlipHorizontally,
                    9999);
                    fightscene.BackgroundImages.Add(temp_bg);
                    lineheight += 42;
                }
                // This reset is required: the inner while leaves lineheight at 280, and without it
                // only the first column at x 0 would get any rows.
                lineheight = 112;
            }

            // The building sits at x 1414, over the third prison piece. Its last argument is 9999
            // + .1 instead of the 9999 passed to every other background piece here.
            temp_bg = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Prison/beige building",
            new Vector2(1414, 40), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 174),
            Color.White, 0f, new Vector2(0, 0), .75f, new SpriteEffects(),
            9999 + .1f);
            fightscene.BackgroundImages.Add(temp_bg);
            // The door to a new level is placed at 1444,138, within the area the beige building
            // starts covering at x 1414.
            fightscene.AddDoorToNewLevel(new Vector2(1444, 138), 108, 91, 0, true);

            // Props of type 24 are set on a grid. x runs 25, 100, … 1400 (19 columns) and y takes
            // 96 and 246 (the next value, 396, fails the bound), so 38 props are added, each with
            // .1 added to y.
            for (float curObjx = 25; curObjx < 1425; curObjx += 75)
            {
                for (float curObjY = 96; curObjY < 350; curObjY += 150)
                {
                    fightscene.AddObject(new Vector2(curObjx, curObjY + 0.1f), 24);

                }
            }
            // Two more type-24 props at the same 246.1 height as the grid's lower row, 75 apart
            // from each other.
            fightscene.AddObject(new Vector2(1450, 246.1f), 24);
            fightscene.AddObject(new Vector2(1525, 246.1f), 24);
            // One object of a different type, 28, placed without the .1 y offset the others use.
            fightscene.AddObject(new Vector2(1233, 103), 28);


            #endregion

            // Boundaries are given as unscaled numbers multiplied by fightscene.Backgroundzoom and
            // truncated by the int cast; for example, a zoom of 1.5 turns 125 into 187. Index 0 is
            // this top line, 2348 wide and 1 tall. Every spawn below reads Boundaries[0].y, so
            // inserting a boundary ahead of it would move all enemies and players.
            Boundary temp_boundary;
            temp_boundary = new Boundary(0, (int)(125 * fightscene.Backgroundzoom),
                (int)(2348 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(temp_boundary);
            // Bottom line at 240 with the same width, leaving a gap of 115 between the two lines
            // before scaling.
            temp_boundary = new Boundary(0, (int)(240 * fightscene.Backgroundzoom),
                (int)(2348 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(temp_boundary);
            // A 1-wide vertical wall at x 0 starting at 125 and 115 tall, so it spans exactly from
            // the top line to the bottom line (125 + 115 = 240).
            temp_boundary = new Boundary(0, (int)(125 * fightscene.Backgroundzoom),
                1, (int)(115 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(temp_boundary);
            // A 110 by 110 slope starting at x 1893 on the top line's height, using
            // BoundarySlopeType.downtop and a trailing true that none of the other three
            // boundaries pass.
            temp_boundary = new Boundary((int)(1893 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom),
                (int)(110 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(temp_boundary);

            // Declared before the branch so both entry paths can assign them. Separate variables
            // are needed because the cutscene events below must reference particular enemies.
            // temp_person4 to temp_person9 keep the riot cops, and temp_person10 to temp_person15,
            // plus the last values of temp_person to temp_person3, keep the final group; boss
            // keeps the boss. A reused variable would only hold the last Person assigned to it.
            Person temp_person;
            Person temp_person2;
            Person temp_person3;
            Person temp_person4;
            Person temp_person5;
            Person temp_person6;
            Person temp_person7;
            Person temp_person8;
            Person temp_person9;
            Person temp_person10;
            Person temp_person11;
            Person temp_person12;
            Person temp_person13;
            Person temp_person14;
            Person temp_person15;
            Person temp_person16;
            Person boss;

            #region door 1 (0,0)

            // EntryPoint 0 starts the players at the left end with every wave ahead of them; any
            // other value takes the else branch.
            if (fightscene.EntryPoint == 0)
            {
                #region wave 1

                // Each y is an offset below Boundaries[0].y, so spawns follow the top line if its
                // value changes. Waves 1 and 2 and the first group of wave 3 use the
                // three-argument constructor with no further settings.
                temp_person = new Person(level, fightscene,
                    new Vector2(240, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.Prisoner);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(260, fightscene.Boundaries[0].y + 60),
                    (int)PersonType.Prisoner);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(250, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner);
                // Nothing reads these persons again, so the same three variables are reused for
                // every group of waves 1 to 3.
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                temp_person = new Person(level, fightscene,
                    new Vector2(270, fightscene.Boundaries[0].y + 35),
                    (int)PersonType.Prisoner);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(280, fightscene.Boundaries[0].y + 60),
                    (int)PersonType.Prisoner);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(290, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                temp_person = new Person(level, fightscene,
                    new Vector2(200, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.Prisoner);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(210, fightscene.Boundaries[0].y + 65),
                    (int)PersonType.Prisoner);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(220, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                #endregion

                #region wave 2
                temp_person = new Person(level, fightscene,
                    new Vector2(300, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.Prisoner);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(350, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(380, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                #endregion

                #region wave 3
                temp_person = new Person(level, fightscene,
                    new Vector2(100, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.Prisoner);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(150, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(180, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                // From here on each Person gets a fourth and fifth argument. The fourth rises wave
                // by wave: 349 here, then 649, 899, 1149 and 1449. In each group it is larger than
                // every spawn x of that group; for example, wave 4 spawns at x 400 to 630 with
                // 649.
                temp_person = new Person(level, fightscene,
                    new Vector2(70, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.Prisoner, 349, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(55, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 349, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(65, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner, 349, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                #endregion

                #region wave 4
                // These riot cops start in PersonState.waitforrange and get MaximumX 1150 right
                // after construction. They stay in temp_person4 and temp_person5 so the
                // NPCupdatemax events below can target them.
                temp_person4 = new Person(level, fightscene,
                    new Vector2(610, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.RiotCop, 649, false, PersonState.waitforrange);
                temp_person5 = new Person(level, fightscene,
                    new Vector2(630, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.RiotCop, 649, false, PersonState.waitforrange);
                temp_person4.MaximumX = 1150;
                temp_person5.MaximumX = 1150;
                // temp_person3 is reused for a prisoner here and reassigned before any event is
                // built, so this prisoner is not referenced later.
                temp_person3 = new Person(level, fightscene,
                    new Vector2(600, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person4);
                fightscene.Persons.Add(temp_person5);
                fightscene.Persons.Add(temp_person3);

                // Big prisoners mixed with prisoners; the groups from here to the second riot cop
                // trio pass no PersonState argument, unlike the cops.
                temp_person = new Person(level, fightscene,
                    new Vector2(400, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.BigPrisoner, 649, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(450, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 649, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(425, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.BigPrisoner, 649, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person = new Person(level, fightscene,
                    new Vector2(460, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.BigPrisoner, 649, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(470, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 649, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(485, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.BigPrisoner, 649, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                temp_person = new Person(level, fightscene,
                    new Vector2(500, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 649, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(460, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 649, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(480, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner, 649, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person = new Person(level, fightscene,
                    new Vector2(550, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 649, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(510, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 649, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(540, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner, 649, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                // A second trio of riot cops, again capped at MaximumX 1150, held in temp_person6
                // to temp_person8 for the NPCupdatemax events.
                temp_person6 = new Person(level, fightscene,
                    new Vector2(520, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.RiotCop, 649, false, PersonState.waitforrange);
                temp_person7 = new Person(level, fightscene,
                    new Vector2(550, fightscene.Boundaries[0].y + 40),
                    (int)PersonType.RiotCop, 649, false, PersonState.waitforrange);
                temp_person8 = new Person(level, fightscene,
                    new Vector2(580, fightscene.Boundaries[0].y + 55),
                    (int)PersonType.RiotCop, 649, false, PersonState.waitforrange);
                temp_person6.MaximumX = 1150f;
                temp_person7.MaximumX = 1150;
                temp_person8.MaximumX = 1150;
                fightscene.Persons.Add(temp_person6);
                fightscene.Persons.Add(temp_person7);
                fightscene.Persons.Add(temp_person8);
                #endregion

                #region wave 5
                // In wave 5, the first two groups pass no PersonState, while the last two start in
                // waitforrange.
                temp_person = new Person(level, fightscene,
                    new Vector2(710, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.Prisoner, 899, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(790, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 899, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(750, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner, 899, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person = new Person(level, fightscene,
                    new Vector2(810, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 899, false);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(780, fightscene.Boundaries[0].y + 20),
                    (int)PersonType.Prisoner, 899, false);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(730, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.Prisoner, 899, false);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                temp_person = new Person(level, fightscene,
                    new Vector2(860, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.BigPrisoner, 899, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(830, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 899, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(855, fightscene.Boundaries[0].y + 55),
                    (int)PersonType.BigPrisoner, 899, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person = new Person(level, fightscene,
                    new Vector2(840, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.BigPrisoner, 899, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(810, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 899, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(835, fightscene.Boundaries[0].y + 55),
                    (int)PersonType.BigPrisoner, 899, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                #endregion

                #region wave 6
                // Wave 6 starts every enemy in waitforrange; its one riot cop, temp_person9, gets
                // MaximumX 1150 like the other cops.
                temp_person = new Person(level, fightscene,
                    new Vector2(1120, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(1100, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(1120, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person = new Person(level, fightscene,
                    new Vector2(1020, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person9 = new Person(level, fightscene,
                    new Vector2(1000, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.RiotCop, 1149, false, PersonState.waitforrange);
                temp_person9.MaximumX = 1150;
                temp_person3 = new Person(level, fightscene,
                    new Vector2(1020, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person9);
                fightscene.Persons.Add(temp_person3);

                temp_person = new Person(level, fightscene,
                    new Vector2(1129, fightscene.Boundaries[0].y + 10),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(1109, fightscene.Boundaries[0].y + 20),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(1129, fightscene.Boundaries[0].y + 40),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person = new Person(level, fightscene,
                    new Vector2(970, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(970, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(970, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);

                temp_person = new Person(level, fightscene,
                    new Vector2(950, fightscene.Boundaries[0].y + 15),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(950, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(950, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                #endregion

                #region wave 7
                // Wave 7 is the group the cutscene wakes. temp_person, temp_person2 and
                // temp_person3 are not reassigned after these lines, so the events below point at
                // these three big prisoners, and temp_person10 to temp_person15 hold the six
                // prisoners. The door 2 branch builds the same group with identical values.
                temp_person = new Person(level, fightscene,
                    new Vector2(1382, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.BigPrisoner, 1449, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(1400, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.BigPrisoner, 1449, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(1382, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.BigPrisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person10 = new Person(level, fightscene,
                        new Vector2(1420, fightscene.Boundaries[0].y + 15),
                        (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person11 = new Person(level, fightscene,
                    new Vector2(1398, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person12 = new Person(level, fightscene,
                    new Vector2(1420, fightscene.Boundaries[0].y + 55),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person10);
                fightscene.Persons.Add(temp_person11);
                fightscene.Persons.Add(temp_person12);
                temp_person13 = new Person(level, fightscene,
                    new Vector2(1399, fightscene.Boundaries[0].y + 20),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person14 = new Person(level, fightscene,
                    new Vector2(1425, fightscene.Boundaries[0].y + 40),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person15 = new Person(level, fightscene,
                    new Vector2(1389, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person13);
                fightscene.Persons.Add(temp_person14);
                fightscene.Persons.Add(temp_person15);
                #endregion
                #region wave 8
                // temp_person16 is spawned at x 8435 and is not referenced by any cutscene event.
                temp_person16 = new Person(level, fightscene,
                    new Vector2(8435, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person16);
                // The boss is the only Person in this method passed true as the fifth argument.
                // Its Name is copied into fightscene.BossName, and WaitForWhatRange is set to 50
                // after it has been added to Persons.
                boss = new Person(level, fightscene,
                    new Vector2(1350, fightscene.Boundaries[0].y + 35),
                    (int)PersonType.HugePrisonBoss, 1449, true, PersonState.waitforrange);
                fightscene.Persons.Add(boss);
                fightscene.BossName = boss.Name;
                boss.WaitForWhatRange = 50;
                #endregion

                // Seven progress values for this path. The door 2 branch keeps only the last
                // three, 1500, 2400 and 3000, matching that it spawns none of the earlier waves.
                fightscene.ProgressList = new int[] { 400, 650, 900, 1150, 1500, 2400, 3000 };
                // Two trigger values, 1160 and 9999; the door 2 branch uses 0 in place of 1160.
                fightscene.CutSceneTriggerList = new int[] { 1160, 9999 };
                CutSceneEvent temp_cs;

                // Events are appended in the order written, so CutSceneEvents holds them in this
                // sequence: move, music fade, conversation 271 with the boss, wakeups, riot cop
                // updates, boss music, then end.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245f, 135f), false);
                fightscene.CutSceneEvents.Add(temp_cs);

                // The fadeoutmusic event is built with temp_person, which at this point is the
                // first big prisoner of wave 7, along with the same attack state and 10 that the
                // wakeup events pass.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, temp_person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);

                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 271, boss);
                fightscene.CutSceneEvents.Add(temp_cs);

                // One wakeup event for the boss and for each of the nine final-group enemies, all
                // with PersonState.attack and 10. An enemy added to that group needs its own event
                // here and in the door 2 branch to be included.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person10, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person11, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person12, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person13, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person14, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person15, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                // NPCupdatemax events for the six riot cops in temp_person4 to temp_person9, each
                // with PersonState.wait and 30. This is the only place those variables are read
                // after their MaximumX is set.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.NPCupdatemax, temp_person4, PersonState.wait, 30);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.NPCupdatemax, temp_person5, PersonState.wait, 30);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.NPCupdatemax, temp_person6, PersonState.wait, 30);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.NPCupdatemax, temp_person7, PersonState.wait, 30);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.NPCupdatemax, temp_person8, PersonState.wait, 30);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.NPCupdatemax, temp_person9, PersonState.wait, 30);
                fightscene.CutSceneEvents.Add(temp_cs);
                // startbossmusic is also built with temp_person, PersonState.attack and 10, like
                // the fade event.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, temp_person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                // The list ends with two identical endcutscene events at 1000,105, both passing
                // true.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(temp_cs);


                // Players start between x 100 and 175, among the wave 3 spawns at x 55 to 180, at
                // offsets 25 to 55 below the top line.
                fightscene.Player1Start = new Vector2(125, fightscene.Boundaries[0].y + 35);
                fightscene.Player2Start = new Vector2(175, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(100, fightscene.Boundaries[0].y + 55);
                fightscene.Player4Start = new Vector2(150, fightscene.Boundaries[0].y + 50);
            }
            else
            #endregion

            #region door 2
            {
                // Door 2 builds the same final group as wave 7, with identical positions, types
                // and arguments, so the wakeup events can reach them through the same variables.
                temp_person = new Person(level, fightscene,
                    new Vector2(1382, fightscene.Boundaries[0].y + 25),
                    (int)PersonType.BigPrisoner, 1449, false, PersonState.waitforrange);
                temp_person2 = new Person(level, fightscene,
                    new Vector2(1400, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.BigPrisoner, 1449, false, PersonState.waitforrange);
                temp_person3 = new Person(level, fightscene,
                    new Vector2(1382, fightscene.Boundaries[0].y + 45),
                    (int)PersonType.BigPrisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person);
                fightscene.Persons.Add(temp_person2);
                fightscene.Persons.Add(temp_person3);
                temp_person10 = new Person(level, fightscene,
                        new Vector2(1420, fightscene.Boundaries[0].y + 15),
                        (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person11 = new Person(level, fightscene,
                    new Vector2(1398, fightscene.Boundaries[0].y + 30),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person12 = new Person(level, fightscene,
                    new Vector2(1420, fightscene.Boundaries[0].y + 55),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person10);
                fightscene.Persons.Add(temp_person11);
                fightscene.Persons.Add(temp_person12);
                temp_person13 = new Person(level, fightscene,
                    new Vector2(1399, fightscene.Boundaries[0].y + 20),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person14 = new Person(level, fightscene,
                    new Vector2(1425, fightscene.Boundaries[0].y + 40),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                temp_person15 = new Person(level, fightscene,
                    new Vector2(1389, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person13);
                fightscene.Persons.Add(temp_person14);
                fightscene.Persons.Add(temp_person15);

                temp_person16 = new Person(level, fightscene,
                    new Vector2(8435, fightscene.Boundaries[0].y + 50),
                    (int)PersonType.Prisoner, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(temp_person16);
                // The boss setup repeats the first branch's lines, including BossName and
                // WaitForWhatRange 50, so a change to the boss has to be made in both places.
                boss = new Person(level, fightscene,
                    new Vector2(1350, fightscene.Boundaries[0].y + 35),
                    (int)PersonType.HugePrisonBoss, 1449, true, PersonState.waitforrange);
                fightscene.Persons.Add(boss);
                fightscene.BossName = boss.Name;
                boss.WaitForWhatRange = 50;

                // Only the last three progress values remain, and the first cutscene trigger is 0
                // instead of 1160. The players here start at x 1165, already past both 0 and 1160.
                fightscene.ProgressList = new int[] { 1500, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };
                CutSceneEvent temp_cs;

                // Same event list as door 1 without the fadeoutmusic, NPCupdatemax and
                // startbossmusic entries. No riot cops are spawned on this path, so there are no
                // NPCupdatemax targets.
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245f, 135f), false);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 271, boss);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person10, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person11, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person12, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person13, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person14, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, temp_person15, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(temp_cs);
                temp_cs = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(temp_cs);

                // Only Player1Start is set directly; the others are offsets from it. With y =
                // Boundaries[0].y + 35, Player2Start is (1165, y + 20), Player3Start is (1145, y)
                // and Player4Start is (1145, y + 20).
                fightscene.Player1Start = new Vector2(1165, fightscene.Boundaries[0].y + 35);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            #endregion



            // SaveLine is set after the branch, so it applies to both entry points; it equals the
            // door 2 start x, 1165.
            fightscene.SaveLine = 1165;
        }
    }
}
