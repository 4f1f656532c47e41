/*
 * Builds two dojo stages by writing straight into the fightscene and level members. Each one sets
 * camera and sound values, then adds tiled wall and floor images, props, a row of floor objects,
 * four boundaries, persons, loot, progress and cutscene trigger lists, an ordered list of cutscene
 * events and four player start points. MeditationIntro fills the room with many persons, four rage
 * loot pickups, tutorial lists and a cutscene that wakes five persons, then sets
 * Global.StartFightScene to false. EmptyDojo repeats the same room with a single person, one
 * ticket loot and a shorter cutscene. Boundaries must be added before any code that reads
 * Boundaries[0].y.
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
    internal partial class Level_Populate
    {
        /// <summary>
        /// Fills fightscene for the intro stage in a fixed order: settings, images, objects,
        /// boundaries, persons, loot, lists, cutscene events, then player starts. The last person
        /// assigned to per before the cutscene section is the one the conversation and first wakeup
        /// act on. Assigning another person to per after that point would change the cutscene
        /// target.
        /// </summary>
        public void MeditationIntro()
        {
            // Set only here and not in EmptyDojo, so the two stages differ in this flag on the
            // global screen manager.
            Global.ScreenManager.StartMusicOnWakeUp = true;

            // Sound index 5 and experience multiplier 1.0 are the same values EmptyDojo uses.
            fightscene.backgroundsoundindex1 = 5;
            fightscene.ExperienceMultiplier = 1.0f;

            // The named background is "none" and the visible room comes from the BackgroundImages
            // added below. FreeZoom is written on level while the other settings go on fightscene.
            fightscene.Background_Name = "none";
            level.FreeZoom = 5.0f;

            // Camera values match EmptyDojo's.
            fightscene.CameraOffsetY = 20.0f;
            fightscene.CameraPosition = 600.0f;


            // add the background to the fight scene
            int floorpos = 32;
            // The Wheat tint is used only for the five wall tiles; the floor strips, fans and
            // overlay use DarkGray.
            Color BackgroundColor = Color.Wheat;


            // Five wall tiles, each the 558x200 top region of dojo4, sit at x -450, 109, 667, 1226
            // and 1785, roughly one source width apart. Together they span from -450 to 1785 + 558
            // = 2343, past the 2000-wide area that the boundaries and floor objects cover. Every
            // image here except the overlay passes an empty first rectangle.
            BackgroundImage myback;
            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(-450.0f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(109f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(667f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1226f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1785.0f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);



            // Floor strips reuse a 17-pixel-high band of dojo4 at y floorpos + 3 = 35. They use
            // the same five x positions as the wall tiles, with 99991 as the last argument where
            // the walls use 9999.
            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(-450f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 120, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(109.0f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 120, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(667.0f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 120, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            // The last two floor strips take their band from source row 115 instead of row 120,
            // unlike the first three.
            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1226f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 115, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1785.0f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 115, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);


            // Two 39x18 fan decorations at x 198 and 868 at y 60. Their last argument is 9999.1,
            // just apart from the walls' 9999.
            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/japanese fan1",
                new Vector2(198, 60.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 39, 18),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f + 0.1f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/japanese fan1",
                new Vector2(868, 60.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 39, 18),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f + 0.1f);
            fightscene.BackgroundImages.Add(myback);



            // This is the only image given a non-empty first rectangle: 2000 wide and 30 high,
            // starting at y 50. Its source is an 8x8 region of the transparent square texture, and
            // it shares the fans' last argument of 9999.1.
            myback = new BackgroundImage(fightscene,
                "Graphics/HUD/Transparent square",
                new Vector2(0, 0.0f),
                new Rectangle(0, 50, 2000, 30),
                new Rectangle(0, 0, 8, 8),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f + 0.1f);
            fightscene.BackgroundImages.Add(myback);



            // floorleft offsets only the door and object 106, placing both at x 500 + 970 = 1470.
            const float floorleft = 500;

            fightscene.AddObject(new Vector2(floorleft + 970.0f, 114.34f), 106);
            // The door has the same x as object 106 and a y 0.01 larger. Its third argument is 4
            // here and -1 in EmptyDojo; that is the only difference between the two doors.
            fightscene.AddDoorToNewLevel(new Vector2(floorleft + 970.0f, 114.35f), 105, 4, 0, false);

            // Three 92 objects sit at y 200 and two 179 objects at y -100. The 179 objects appear
            // only in this method.
            fightscene.AddObject(new Vector2(100, 200), 92);
            fightscene.AddObject(new Vector2(640, 200), 92);
            fightscene.AddObject(new Vector2(1200, 200), 92);
            fightscene.AddObject(new Vector2(1250, -100), 179);
            fightscene.AddObject(new Vector2(1000, -100), 179);



            // Places object 93 every 83 units from x 0 while x stays under 2000, so x = 0, 83,
            // ..., 1992. That gives 25 objects at y floorpos + 25 = 57. Changing the step changes
            // the count; a step of 100 would give 20.
            float floorx = 0;
            while (floorx < 2000)
            {
                fightscene.AddObject(new Vector2(floorx, floorpos + 0.0f + 25.0f), 93);
                floorx += 83;
            }

            // Barrier Code
            // floor

            Boundary lowerbound = new Boundary(
                0,
                (int) ((119.0f + 32) * fightscene.Backgroundzoom),
                (int) (2000f*fightscene.Backgroundzoom),
                1);
            // Every boundary value is multiplied by fightscene.Backgroundzoom and cast to int,
            // which truncates. With a zoom of 1.5, lowerbound's 119 + 32 = 151 becomes 226.5 and
            // then 226. lowerbound is added first, so it is the Boundaries[0] whose y the cutscene
            // code reads, provided the list starts empty.
            fightscene.Boundaries.Add(lowerbound);

            Boundary backbound = new Boundary(
                0,
                (int) ((64.0f + 132) * fightscene.Backgroundzoom),
                (int) (2000f*fightscene.Backgroundzoom),
                1);
            // backbound spans the same 2000-unit width, at 64 + 132 = 196 before scaling.
            fightscene.Boundaries.Add(backbound);

            Boundary leftbound = new Boundary(
                0,
                (int) ((43.0f + 132) * fightscene.Backgroundzoom),
                1,
                (int) (130*fightscene.Backgroundzoom));
            // leftbound is 1 wide and 130 high before scaling, placed at x 0 and 43 + 132 = 175.
            fightscene.Boundaries.Add(leftbound);

            Boundary rightbound = new Boundary(
                (int) (2000* fightscene.Backgroundzoom),
                (int) ((119.0f + 32) * fightscene.Backgroundzoom),
                1,
                (int) (180*fightscene.Backgroundzoom));
            // rightbound sits at x 2000, the end of the other boundaries' width and of the floor
            // object row. It is 1 wide and 180 high and starts at 151, like lowerbound.
            fightscene.Boundaries.Add(rightbound);



            // add some persons
            Person per;

            // Ten persons in the kidnapping state are placed far left, from x -960 down to -5870,
            // outside the boundaries that start at x 0; all ten use 81 and 599. per is reassigned
            // for each person, so only its last assignment below is left for the cutscene.
            per = new Person(level, fightscene, new Vector2(-2100, floorpos + 10), 81, 599, false,
                PersonState.kidnapping);
            fightscene.Persons.Add(per);
            per = new Person(level, fightscene, new Vector2(-1760, floorpos + 10), 81, 599, false,
                PersonState.kidnapping);
            fightscene.Persons.Add(per);


            // adding more enemies
            per = new Person(level, fightscene, new Vector2(-2650, floorpos + 5), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);
            per = new Person(level, fightscene, new Vector2(-2620, floorpos + 10), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);

            per = new Person(level, fightscene, new Vector2(-960, floorpos + 10), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);


            per = new Person(level, fightscene, new Vector2(-3850, floorpos + 5), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);
            per = new Person(level, fightscene, new Vector2(-3870, floorpos + 10), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);

            per = new Person(level, fightscene, new Vector2(-4960, floorpos + 10), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);


            per = new Person(level, fightscene, new Vector2(-5850, floorpos + 5), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);
            per = new Person(level, fightscene, new Vector2(-5870, floorpos + 10), 81, 599, false, PersonState.kidnapping);
            fightscene.Persons.Add(per);


            // Persons inside the room in waitforrange, paired at x 560 to 570 with 599 and at x
            // 1030 to 1040 with 1099.
            per = new Person(level, fightscene, new Vector2(570, 125), 82, 599, false, PersonState.waitforrange);
            fightscene.Persons.Add(per);
            per = new Person(level, fightscene, new Vector2(560, 145), 82, 599, false, PersonState.waitforrange);
            fightscene.Persons.Add(per);

            per = new Person(level, fightscene, new Vector2(1030, 125), 82, 1099, false, PersonState.waitforrange);
            fightscene.Persons.Add(per);
            per = new Person(level, fightscene, new Vector2(1040, 145), 82, 1099, false, PersonState.waitforrange);
            fightscene.Persons.Add(per);

            // Created with 115, this person is the last value held by per, so the conversation and
            // the first wakeup below act on it. Its WaitForWhatRange of 50 is set after it is
            // added to Persons.
            per = new Person(level, fightscene, new Vector2(800, 125), 115, 899, false, PersonState.waitforrange);
            fightscene.Persons.Add(per);
            per.WaitForWhatRange = 50;
            // per2 to per6 get their own variables because the cutscene wakes per2 to per5 by
            // name; no event names per6.
            Person per2 = new Person(level, fightscene, new Vector2(840, 115), 81, 899, false, PersonState.waitforrange);
            fightscene.Persons.Add(per2);
            Person per3 = new Person(level, fightscene, new Vector2(850, 135), 81, 899, false, PersonState.waitforrange);
            fightscene.Persons.Add(per3);
            Person per4 = new Person(level, fightscene, new Vector2(880, 125), 82, 899, false, PersonState.waitforrange);
            fightscene.Persons.Add(per4);
            Person per5 = new Person(level, fightscene, new Vector2(880, 135), 82, 899, false, PersonState.waitforrange);
            fightscene.Persons.Add(per5);
            Person per6 = new Person(level, fightscene, new Vector2(820, 130), 82, 899, false, PersonState.waitforrange);
            fightscene.Persons.Add(per6);


            // per7 and per8 form the last group, at x 1320 to 1350 with 1199. No cutscene event
            // refers to them.
            Person per7 = new Person(level, fightscene, new Vector2(1350, 140), 83, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(per7);
            Person per8 = new Person(level, fightscene, new Vector2(1320, 140), 82, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(per8);



            // adding some loot 

            int xpos = 1140;
            int ypos = 120;
            // The four rage pickups run diagonally, with each step adding 10 to x and 5 to y.
            // RageR, RageA, RageG and RageE land at (1140,120), (1150,125), (1160,130) and
            // (1170,135), all with 0, 1 and 9999.
            fightscene.AddLoot(new Vector2(xpos, ypos), (int)LootNames.RageR, 0, 1, 9999);
            xpos += 10;
            ypos += 5;
            fightscene.AddLoot(new Vector2(xpos, ypos), (int)LootNames.RageA, 0, 1, 9999);
            xpos += 10;
            ypos += 5;
            fightscene.AddLoot(new Vector2(xpos, ypos), (int)LootNames.RageG, 0, 1, 9999);
            xpos += 10;
            ypos += 5;
            fightscene.AddLoot(new Vector2(xpos, ypos), (int)LootNames.RageE, 0, 1, 9999);



            // Seven ascending values; the last, 3000, lies beyond the 2000-wide bounded room.
            fightscene.ProgressList = new[] {600, 900, 1100, 1360, 1500, 2400, 3000};

            // Two triggers: 610, just past the first progress value of 600, and 9999, far beyond
            // every boundary.
            fightscene.CutSceneTriggerList = new[] {610, 9999};



            // Every tutorial y is 20 below this value, so if BottomOfHUDYPos returns 40, each is
            // 60.
            int bottomofhud = BottomOfHUDYPos();

            // Four tutorials, all locked and all shown at x 200, with display times of 3.0, 5.0,
            // 5.0 and 5.0. Their trigger x values 350, 920 and 1120 fall inside the room while
            // 9999 does not. The x and y position lists carry a fifth entry of 0.
            fightscene.TutorialTriggerList = new[] { 0, 1, 24, 0 };
            fightscene.TutorialIsLocked = new bool[] { true, true, true, true };

            fightscene.TutorialXPosList = new[] { 200, 200, 200, 200, 0 };
            fightscene.TutorialYPosList = new[] { bottomofhud + 20, bottomofhud + 20, bottomofhud + 20, bottomofhud + 20, 0 };


            fightscene.TutorialTriggerXPosList = new[] { 350, 920, 1120, 9999 };

            fightscene.TutorialDisplayTimeList = new[] { 3.0f, 5.0f, 5.0f, 5.0f };


            // Events are appended as: move, conversation, five wakeups, then two endcutscene
            // events. The move target's y is Boundaries[0].y + 15, so it follows lowerbound's
            // scaled y; with a zoom of 1 that is 151 + 15 = 166.
            CutSceneEvent tempevent;
            // wakeup

            //step 1
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
                new Vector2(695, fightscene.Boundaries[0].y + 15), false);
            fightscene.CutSceneEvents.Add(tempevent);

            //step 2
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 390, per);
            fightscene.CutSceneEvents.Add(tempevent);			// conversation 390
            
            // step 3			// wakeup person 1
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, per, PersonState.kidnapping, 10);
            // per, per2 and per3 wake into kidnapping, while per4 and per5 below wake into attack.
            // Each wakeup passes 10 as its last argument.
            fightscene.CutSceneEvents.Add(tempevent);
            
            // step 4			// wakeup person 2
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, per2, PersonState.kidnapping, 10);
            fightscene.CutSceneEvents.Add(tempevent);
            
            // step 5			// wakeup person 3
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, per3, PersonState.kidnapping, 10);
            fightscene.CutSceneEvents.Add(tempevent);

            // step 6			// wakeup person 4
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, per4, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(tempevent);

            // step 7			// wakeup person 5
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, per5, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(tempevent);



            // step 8    end scene
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            // Two identical endcutscene events at (1000, 105) with true close the list, as in
            // EmptyDojo.
            fightscene.CutSceneEvents.Add(tempevent);


            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(tempevent);


            // set map location here

            fightscene.Player1Start = new Vector2(250, 130);
            // All four start points share y 130, spaced 30 apart: player 2 at 280, player 1 at
            // 250, player 3 at 220, player 4 at 190.
            fightscene.Player2Start = new Vector2(280, 130);
            fightscene.Player3Start = new Vector2(220, 130);
            fightscene.Player4Start = new Vector2(190, 130);

            // Offsets are set for players 2 to 4 only; player 1 gets none here.
            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            fightscene.Player3MoveToOffset = new Vector2(-28, 10);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);

            // EmptyDojo does not set this flag.
            Global.StartFightScene = false; // wait for it to start
        }






        /// <summary>
        /// Builds the same room as MeditationIntro with one person and no tutorial lists. It leaves
        /// Global.StartFightScene and StartMusicOnWakeUp unchanged.
        /// </summary>
        public void EmptyDojo()
        {
            // Same sound index, multiplier, zoom and camera values as MeditationIntro.
            fightscene.ExperienceMultiplier = 1.0f;
            fightscene.backgroundsoundindex1 = 5;


            fightscene.Background_Name = "none";
            level.FreeZoom = 5.0f;

            fightscene.CameraOffsetY = 20.0f;
            fightscene.CameraPosition = 600.0f;


            // add the background to the fight scene
            int floorpos = 32;
            Color BackgroundColor = Color.Wheat;


            // The wall tiles, floor strips, fans and overlay use the same positions, regions,
            // colours and last arguments as in MeditationIntro.
            BackgroundImage myback;
            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(-450.0f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(109f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(667f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1226f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1785.0f, 0.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 558, 200),
                BackgroundColor,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(myback);



            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(-450f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 120, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(109.0f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 120, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(667.0f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 120, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1226f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 115, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/dojo4",
                new Vector2(1785.0f, floorpos + 3.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 115, 558, 17),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 99991.0f);
            fightscene.BackgroundImages.Add(myback);





            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/japanese fan1",
                new Vector2(198, 60.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 39, 18),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f + 0.1f);
            fightscene.BackgroundImages.Add(myback);

            myback = new BackgroundImage(fightscene,
                "Graphics/Backgrounds/Dojo/japanese fan1",
                new Vector2(868, 60.0f),
                new Rectangle(0, 0, 0, 0),
                new Rectangle(0, 0, 39, 18),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f + 0.1f);
            fightscene.BackgroundImages.Add(myback);



            myback = new BackgroundImage(fightscene,
                "Graphics/HUD/Transparent square",
                new Vector2(0, 0.0f),
                new Rectangle(0, 50, 2000, 30),
                new Rectangle(0, 0, 8, 8),
                Color.DarkGray,
                0.0f,
                new Vector2(0.0f, 0.0f), 1.0f, SpriteEffects.None, 9999.0f + 0.1f);
            fightscene.BackgroundImages.Add(myback);



            const float floorleft = 500;

            fightscene.AddObject(new Vector2(floorleft + 970.0f, 114.34f), 106);
            // The door's third argument is -1 here, compared with 4 in MeditationIntro.
            fightscene.AddDoorToNewLevel(new Vector2(floorleft + 970.0f, 114.35f), 105, -1, 0, false);

            // Only the three 92 objects; this stage has no 179 objects.
            fightscene.AddObject(new Vector2(100, 200), 92);
            fightscene.AddObject(new Vector2(640, 200), 92);
            fightscene.AddObject(new Vector2(1200, 200), 92);



            // The same 25 floor objects, from x 0 to 1992 in steps of 83.
            float floorx = 0;
            while (floorx < 2000)
            {
                fightscene.AddObject(new Vector2(floorx, floorpos + 0.0f + 25.0f), 93);
                floorx += 83;
            }

            // Barrier Code
            // floor

            Boundary lowerbound = new Boundary(
                0,
                (int) ((119.0f + 32)*fightscene.Backgroundzoom),
                (int) (2000f*fightscene.Backgroundzoom),
                1);
            // The same four boundaries; lowerbound again comes first, so the person and the move
            // event below read its y as Boundaries[0].y.
            fightscene.Boundaries.Add(lowerbound);

            Boundary backbound = new Boundary(
                0,
                (int) ((64.0f + 132)*fightscene.Backgroundzoom),
                (int) (2000f*fightscene.Backgroundzoom),
                1);
            fightscene.Boundaries.Add(backbound);

            Boundary leftbound = new Boundary(
                0,
                (int) ((43.0f + 132)*fightscene.Backgroundzoom),
                1,
                (int) (130*fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(leftbound);

            Boundary rightbound = new Boundary(
                (int) (2000*fightscene.Backgroundzoom),
                (int) ((119.0f + 32)*fightscene.Backgroundzoom),
                1,
                (int) (180*fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(rightbound);



            // add some persons

            Person per = new Person(level, fightscene, new Vector2(500, (fightscene.Boundaries[0].y + 15)), 133, 399,
                false, PersonState.waitforrange);
            // The single person, created with 133 and 399, stands at x 500 at lowerbound's y plus
            // 15. That y depends on the boundaries already being in the list.
            fightscene.Persons.Add(per);
            // Its wait range is set to 50, the same value as the 115 person in MeditationIntro.
            per.WaitForWhatRange = 50;



            // Four progress values; the list ends with 2400 and 3000, as in MeditationIntro.
            fightscene.ProgressList = new[] {1500, 1500, 2400, 3000};

            // Three triggers, 400, 1610 and 9999, compared with two in MeditationIntro.
            fightscene.CutSceneTriggerList = new[] {400, 1610, 9999};

            // step 1
            CutSceneEvent tempevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
                new Vector2(445, fightscene.Boundaries[0].y + 15), false);
            // The move target is x 445 at lowerbound's y + 15; with a zoom of 1 that y is 151 + 15
            // = 166.
            fightscene.CutSceneEvents.Add(tempevent);

            // step 2
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 740, per);
            // Conversation 740 is tied to the single person, who then wakes straight into attack
            // rather than kidnapping.
            fightscene.CutSceneEvents.Add(tempevent);



            // step 3
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, per, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(tempevent);


            // step 4    end scene
            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            // Two identical endcutscene events at (1000, 105) with true close the list, as in
            // MeditationIntro.
            fightscene.CutSceneEvents.Add(tempevent);


            // step 5

            tempevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(tempevent);






            int xpos = 50;
            int ypos = 130;

            // One Yellow_Arcade_Ticket at (50, 130), left of the player starts. Its last argument
            // is 999, where the rage loot uses 9999.
            fightscene.AddLoot(new Vector2(xpos, ypos), (int)LootNames.Yellow_Arcade_Ticket, 0, 1, 999);





            // set map location here

            fightscene.Player1Start = new Vector2(250, 130);
            // The player starts and move offsets match MeditationIntro.
            fightscene.Player2Start = new Vector2(280, 130);
            fightscene.Player3Start = new Vector2(220, 130);
            fightscene.Player4Start = new Vector2(190, 130);

            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            fightscene.Player3MoveToOffset = new Vector2(-28, 10);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);
        }
    }
}
