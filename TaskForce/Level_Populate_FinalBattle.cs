/*
 * Builds the final battle scene by filling the shared fightscene and level objects. It resets the
 * global level clock and sets scene-wide values such as the music index, experience multiplier and
 * zoom. It then adds background images, a foreground layer, rows of objects, a door and four
 * boundary lines. Boundaries[0] is added before anything is positioned from its y value, so every
 * person, boss and player start below depends on that order. EntryPoint then picks one of two
 * casts: 0 gives the full crowd and a long cutscene queue, while any other value gives only the
 * boss, her three allies, a short queue and player starts shifted 400 to the right.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {


        /// <summary>
        /// Takes no arguments and works only through the fightscene, level and content fields of
        /// this partial class. Every list is appended to without being cleared first, so the scene
        /// is expected to arrive without these items already in it.
        /// </summary>
        public void FinalBattle() {
            // Both level timers restart at zero, so time counted in an earlier level is not
            // carried into this fight.
            Global.TotalLevelTime = 0;
            Global.LastWholeSecondLevelTime = 0;

            // The backdrop is assembled from the individual images added below, and the background
            // name is set to "none".
            fightscene.backgroundsoundindex1 = 4;
            fightscene.Background_Name = "none";

            // Experience in this scene uses a multiplier of 3, and the zoom value 4 is set on the
            // level rather than on the scene.
            fightscene.ExperienceMultiplier = 3;
            level.FreeZoom = 4;


            // Sky strip from a 1000 by 50 source region at scale 1.0. Its final argument, 9998, is
            // the lowest in this method; every other image uses a value from 9999 to 9999.3.
            BackgroundImage image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/night sky",
                new Vector2(0, 0), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 1000, 50), Color.White, 0.0f, new Vector2(0, 0), 1.0f,
                SpriteEffects.None, 9998.0f);
            fightscene.BackgroundImages.Add(image);



            // Six copies of the same gray rooftop region follow, each 900 by 87 taken from row 11
            // and scaled by 0.75, so each is about 675 wide. One row sits at y 98 with x 0, 600
            // and 1200. The other sits at y 160 with x -200, 400 and 1000, which is 200 to the
            // left of the first row each time.
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop",
                new Vector2(0, 98), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(image);


            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop",
              new Vector2(-200, 160), new Rectangle(0, 0, 0, 0),
              new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f,
              SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(image);


            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop",
               new Vector2(600, 98), new Rectangle(0, 0, 0, 0),
               new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f,
               SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(image);


            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop",
               new Vector2(400, 160), new Rectangle(0, 0, 0, 0),
               new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f,
               SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(image);


            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop",
              new Vector2(1200, 98), new Rectangle(0, 0, 0, 0),
              new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f,
              SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(image);


            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop",
              new Vector2(1000, 160), new Rectangle(0, 0, 0, 0),
              new Rectangle(0, 11, 900, 87), Color.Gray, 0.0f, new Vector2(0, 0), 0.75f,
              SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(image);




            // Airport strip tiles: the 231-wide source scaled by 0.75 is about 173.25 wide, so a
            // step of 173 places the tiles edge to edge. The loop runs for x = 0, 173, … 2941,
            // which is 18 passes adding two images each, or 36 images.
            for (float x = 0; x < 3000; x += 173)
            {
                image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2",
                          new Vector2(x, 22), new Rectangle(0, 0, 0, 0),
                          new Rectangle(0, 0, 231, 105), Color.Tan, 0.0f, new Vector2(0, 0), 0.75f,
                          SpriteEffects.None, 9999.05f);
                fightscene.BackgroundImages.Add(image);
                // Second band from the same texture: the 16-pixel-high rows starting at 105, just
                // below the 105-high region above. It is drawn at y 54, tinted White instead of
                // Tan, and given the larger final argument 9999.15.
                image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2",
                            new Vector2(x, 54), new Rectangle(0, 0, 0, 0),
                            new Rectangle(0, 105, 231, 16), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
                            SpriteEffects.None, 9999.15f);
                fightscene.BackgroundImages.Add(image);
            }


            // Each airplane is paired with a shadow added just before it. The shadow sits at the
            // plane's x with y + 10, its first rectangle starts 5 to the left of and 11 below the
            // shadow position, and its final argument 9999.1 is below the plane's 9999.2. Moving a
            // plane means shifting all of these coordinates together.
            image = new BackgroundImage(fightscene, "Graphics/Overlays/Shadow",
                new Vector2(100, 70), new Rectangle(95, 81, 100, 10),
                new Rectangle(0, 0, 37, 9), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane",
                new Vector2(100, 60), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 120, 60), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);

            image = new BackgroundImage(fightscene, "Graphics/Overlays/Shadow",
                new Vector2(450, 70), new Rectangle(445, 81, 100, 10),
                new Rectangle(0, 0, 37, 9), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
               SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);
            // The middle plane is tinted Yellow; the planes at 100 and 950 use White.
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane",
                new Vector2(450, 60), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 120, 60), Color.Yellow, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);

            image = new BackgroundImage(fightscene, "Graphics/Overlays/Shadow",
                new Vector2(950, 70), new Rectangle(945, 81, 100, 10),
                new Rectangle(0, 0, 37, 9), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
               SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane",
                new Vector2(950, 60), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 120, 60), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);




            // Barrels are 19 by 27 at scale 0.75, about 14 by 20 on screen. The ones at x 230 and
            // 245 are 15 apart, so they nearly touch, and the one at 280 stands apart.
            image = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel",
                new Vector2(230, 67), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 19, 27), Color.Yellow, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);

            image = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel",
                new Vector2(245, 67), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 19, 27), Color.Yellow, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);


            image = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel",
                new Vector2(280, 67), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 19, 27), Color.Yellow, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);

            // This barrel is raised to y 77 and given a rotation of 1.57, close to π/2, about a
            // quarter turn if read in radians as XNA drawing does.
            image = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel",
                new Vector2(305, 77), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 19, 27), Color.Yellow, 1.57f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(image);




            // The tower1 texture is used as a sheet. Its left 122 by 92 region is drawn here gray
            // at half scale, and later calls cut other regions from it.
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1",
                new Vector2(580, 18), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 122, 92), Color.Gray, 0.0f, new Vector2(0, 0), 0.5f,
                SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);




            // Separate pieces of the tower1 sheet follow: columns 123–190 and 190–211 from row 2
            // at full height 88, plus two smaller regions starting at column 211. Each piece has
            // its own position and scale.
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1",
                new Vector2(780, -3), new Rectangle(0, 0, 0, 0),
                new Rectangle(123, 2, 67, 88), Color.White, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1",
                 new Vector2(1430, 1), new Rectangle(0, 0, 0, 0),
                 new Rectangle(190, 2, 21, 88), Color.White, 0.0f, new Vector2(0, 0), 1.0f,
                 SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);

            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1",
                 new Vector2(280, 35), new Rectangle(0, 0, 0, 0),
                 new Rectangle(211, 65, 97, 24), Color.White, 0.0f, new Vector2(0, 0), 1.0f,
                 SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1",
                new Vector2(1280, 41), new Rectangle(0, 0, 0, 0),
                new Rectangle(211, 44, 50, 20), Color.White, 0.0f, new Vector2(0, 0), 1.0f,
                SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(image);

            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane",
              new Vector2(280, 55), new Rectangle(0, 0, 0, 0),
              new Rectangle(0, 0, 120, 60), Color.Gray, 0.0f, new Vector2(0, 0), 0.5f,
              SpriteEffects.None, 9999.1f);
            // Beige building tinted DarkSeaGreen at x 1420. At 9999.3 it has the largest final
            // argument among the images added here.
            image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/beige building",
                new Vector2(1420, 46), new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 125, 174), Color.DarkSeaGreen, 0.0f, new Vector2(0, 0), 0.75f,
                SpriteEffects.None, 9999.3f);
            fightscene.BackgroundImages.Add(image);



            // Door to a new level at (1450, 144), placed over the building that starts at x 1420.
            fightscene.AddDoorToNewLevel(new Vector2(1450, 144), 108, 94, 0, true);




            // The outer loop covers x = 25, 100, … 1975, which is 27 columns. The inner loop runs
            // only once because y starts at 246 and the next value, 396, fails y < 350. With rd
            // fixed at 1, all 27 objects of type 24 sit at y 247.1.
            for (float x = 25; x < 2000; x += 75)
            {
                for (float y = 246; y < 350; y += 150)
                {
                    int rd = 1;
                    fightscene.AddObject(new Vector2(x, y + rd + .1f), 24);

                }

            }


            // The gradient goes into Layers, a list separate from BackgroundImages.
            Layer foreground = new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, .95f, Color.White, 0, 40, true);
            fightscene.Layers.Add(foreground);


            // The numbers are written in unscaled units and multiplied by Backgroundzoom, then
            // truncated to int. With a zoom of 2, for example, this line would sit at y 260 and
            // span 4696. This first boundary must stay at index 0, because every character and
            // player start below is placed relative to Boundaries[0].y.
            Boundary b = new Boundary(0, (int)(130 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b);

            // A second one-pixel-high line, 110 units below the first, runs the same 2348-unit
            // width.
            b = new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b);



            // Two one-pixel-wide walls at x 0 and x 2348 run from 125 down to 240, the level of
            // the lower line. Together with the two horizontal lines they enclose the play area.
            b = new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(b);

            b = new Boundary((int)(2348 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(b);

            ///hospital
            float hx = 500;
            // Runs for hx = 500, 525, … 1475, placing 40 objects of type 25 just 10 below the top
            // boundary.
            while (hx < 1500)
            {
                fightscene.AddObject(new Vector2(hx, fightscene.Boundaries[0].y + 10), 25);
                hx += 25;
            }
            // EntryPoint 0 builds the full opening with the crowd and long cutscene. Any other
            // value takes the else branch, which builds only the boss fight.
            if (fightscene.EntryPoint == 0)
            {
                // Nine persons of types 161–169 stand in three columns at x 240–260, 270–290 and
                // 300–320. Each is placed 15 to 60 below the top boundary.
                Person Tahir = new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 20), 168);
                Person Inge = new Person(level, fightscene, new Vector2(260, fightscene.Boundaries[0].y + 40), 161);
                Person Philip = new Person(level, fightscene, new Vector2(250, fightscene.Boundaries[0].y + 55), 163);
                fightscene.Persons.Add(Tahir);
                fightscene.Persons.Add(Inge);
                fightscene.Persons.Add(Philip);

                Person Diego = new Person(level, fightscene, new Vector2(270, fightscene.Boundaries[0].y + 15), 162);
                Person Sergi = new Person(level, fightscene, new Vector2(280, fightscene.Boundaries[0].y + 45), 166);
                Person Katerina = new Person(level, fightscene, new Vector2(290, fightscene.Boundaries[0].y + 60), 169);
                fightscene.Persons.Add(Diego);
                fightscene.Persons.Add(Sergi);
                fightscene.Persons.Add(Katerina);

                Person Sebastian = new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 20), 165);
                Person Vicente = new Person(level, fightscene, new Vector2(310, fightscene.Boundaries[0].y + 40), 167);
                Person Stephan = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 55), 164);
                fightscene.Persons.Add(Sebastian);
                fightscene.Persons.Add(Vicente);
                fightscene.Persons.Add(Stephan);

                // Each of the nine gets an x cap between 580 and 650, set per column. The later
                // flee events act on these same persons.
                Tahir.MaximumX = 590;
                Inge.MaximumX = 580;
                Philip.MaximumX = 590;

                Diego.MaximumX = 620;
                Sergi.MaximumX = 610;
                Katerina.MaximumX = 620;

                Sebastian.MaximumX = 650;
                Vicente.MaximumX = 640;
                Stephan.MaximumX = 650;

                // The three types 71–73 are created with 900, false and the waitforrange state.
                // They stand near x 870–880, close to the boss at 800.
                Person Meriam = new Person(level, fightscene, new Vector2(880, fightscene.Boundaries[0].y + 20), 71, 900, false,PersonState.waitforrange);
                Person Samira = new Person(level, fightscene, new Vector2(870, fightscene.Boundaries[0].y + 40), 72, 900, false, PersonState.waitforrange);
                Person Alaya = new Person(level, fightscene, new Vector2(880, fightscene.Boundaries[0].y + 60), 73, 900, false, PersonState.waitforrange);
                fightscene.Persons.Add(Meriam);
                fightscene.Persons.Add(Samira);
                fightscene.Persons.Add(Alaya);

                Person Ali = new Person(level, fightscene, new Vector2(9920, fightscene.Boundaries[0].y + 55), 117, 900, false, PersonState.waitforrange);
                fightscene.Persons.Add(Ali);

                // The boss is an AICharacter rather than a Person. Because of that, IsBossPerson
                // is false, and WhoIsBossAICharacter points to her. IsBossActive starts false.
                AICharacter lady = new AICharacter(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 35), TaskForceMember.lastboss, LogicalGamerIndex.One);
                fightscene.AICharacters.Add(lady);
                fightscene.WhoIsBossAICharacter = lady;
                fightscene.IsBossPerson = false;
                fightscene.IsBossActive = false;
                // TurnManually is set before FaceLeft, so she starts facing left toward the
                // players who enter from the left.
                lady.TurnManually = true;
                lady.FaceLeft();
                fightscene.BossName = "Lady Chop Chop";





                ///THIS IS THE KEY VALUE
                fightscene.ProgressList = new int[5] { 1000, 1200, 1500, 2400, 3000 };
                // Both lists hold the same values in the else branch, so a change here must be
                // made there too to keep the two entry points consistent.
                fightscene.CutSceneTriggerList = new int[3] { 0, 9600, 9999 };



                // Cutscene events are added in the order they are meant to play: a move, two
                // conversations, a move, one conversation, then the move to x 695. That last move
                // is followed by a flee event for each of the nine persons, a music fade, two
                // conversations, wake-ups and boss music.
                CutSceneEvent c = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(200, 135), false);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 520, Inge);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 521, Sergi);
                fightscene.CutSceneEvents.Add(c);



                /// MOVE TO THE MIDDLE
                c = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(300, 135), false);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 522, Vicente);
                fightscene.CutSceneEvents.Add(c);


                /// MOVE TO THE AGAINST WALL
                c = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(695, 135), false);
                fightscene.CutSceneEvents.Add(c);
                // One targetplayer event with the flee state for each of the nine crowd members,
                // all given the value 10.
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Tahir, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Inge, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Philip, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Diego, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Sergi, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Katerina, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Sebastian, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Vicente, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, Stephan, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                // The music fade comes after all nine flee events and before the boss's
                // conversation 523.
                c = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, lady, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);



                /// SHOW LADY
                c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 523, lady);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 524, Vicente);
                fightscene.CutSceneEvents.Add(c);
                // The boss wakes first with the attack state. The nine crowd members then wake
                // with flee, and the three allies with attack.
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, lady, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Tahir, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Inge, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Philip, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Diego, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Sergi, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Katerina, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Sebastian, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Vicente, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Stephan, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Meriam, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Samira, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Alaya, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);

                // Boss music is queued only after every wake-up event.
                c = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, lady, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);


                /// MOVE BACK
                c = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(c);




                // Player starts are left of the crowd at x 100–175 and 25 to 55 below the top
                // boundary.
                fightscene.Player1Start = new Vector2(125, fightscene.Boundaries[0].y + 35);
                fightscene.Player2Start = new Vector2(175, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(100, fightscene.Boundaries[0].y + 55);
                fightscene.Player4Start = new Vector2(150, fightscene.Boundaries[0].y + 50);

                // Player 1 has no offset. The other three are set back up to 38 left and 10 up
                // from the cutscene move targets.
                fightscene.Player2MoveToOffset = new Vector2(-10, -10);
                fightscene.Player3MoveToOffset = new Vector2(-28, 0);
                fightscene.Player4MoveToOffset = new Vector2(-38, -10);
            }
            else
            {
                // Without the crowd, only the boss, her three allies and the person of type 117
                // are created, with the same values as in the first branch.
                Person Meriam = new Person(level, fightscene, new Vector2(880, fightscene.Boundaries[0].y + 20), 71, 900, false, PersonState.waitforrange);
                Person Samira = new Person(level, fightscene, new Vector2(870, fightscene.Boundaries[0].y + 40), 72, 900, false, PersonState.waitforrange);
                Person Alaya = new Person(level, fightscene, new Vector2(880, fightscene.Boundaries[0].y + 60), 73, 900, false, PersonState.waitforrange);
                fightscene.Persons.Add(Meriam);
                fightscene.Persons.Add(Samira);
                fightscene.Persons.Add(Alaya);

                Person Ali = new Person(level, fightscene, new Vector2(9920, fightscene.Boundaries[0].y + 55), 117, 900, false, PersonState.waitforrange);
                fightscene.Persons.Add(Ali);

                AICharacter lady = new AICharacter(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 35), TaskForceMember.lastboss, LogicalGamerIndex.One);
                fightscene.AICharacters.Add(lady);
                fightscene.WhoIsBossAICharacter = lady;
                fightscene.IsBossPerson = false;
                fightscene.IsBossActive = false;
                lady.TurnManually = true;
                lady.FaceLeft();
                fightscene.BossName = "Lady Chop Chop";

                ///THIS IS THE KEY VALUE
                fightscene.ProgressList = new int[5] { 1000, 1200, 1500, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[3] { 0, 9600, 9999 };

                /// MOVE TO THE AGAINST WALL
                CutSceneEvent c = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(695, 135), false);
                fightscene.CutSceneEvents.Add(c);
                /// SHOW LADY
                c = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 523, lady);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, lady, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);

                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Meriam, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Samira, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Alaya, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(c);

                
                /// MOVE BACK
                c = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(c);
                c = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(c);
                // Player starts are the first branch's positions shifted 400 to the right (125
                // becomes 525, and so on), with the same y offsets and move offsets.
                fightscene.Player1Start = new Vector2(525, fightscene.Boundaries[0].y + 35);
                fightscene.Player2Start = new Vector2(575, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(500, fightscene.Boundaries[0].y + 55);
                fightscene.Player4Start = new Vector2(550, fightscene.Boundaries[0].y + 50);
                fightscene.Player2MoveToOffset = new Vector2(-10, -10);
                fightscene.Player3MoveToOffset = new Vector2(-28, 0);
                fightscene.Player4MoveToOffset = new Vector2(-38, -10);
            }


            // Both entry paths finish here by setting SaveLine to 0 and storing this scene's Type
            // in Global.ContinueFightIndex.
            fightscene.SaveLine = 0;
            Global.ContinueFightIndex = fightscene.Type;

        }
    }
}
