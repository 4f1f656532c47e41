/*
 * Two stage builders fill the shared fightscene, plus one setting on level, for one fight each:
 * scene settings, tinted background tiles, doors, props, a wedge of traps, collision boundaries,
 * characters, a scripted cutscene, then player start points. The fields they write are held by the
 * partial class, so each method only mutates existing objects and creates nothing it returns.
 * Inside each method the boundaries must be added before the cutscene events and start points,
 * because those read Boundaries[0].y. Both methods end by copying fightscene.Type into
 * Global.ContinueFightIndex, so whichever builder ran last decides that global value.
 */
#region
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using EasyStorage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content; 
#endregion

namespace TaskForce
{
    partial class Level_Populate
    {
        /// <summary>
        /// Builds the passage fight: one awake Person near the entrance, a cluster of dormant ones
        /// further right, and a cutscene that wakes four of them.
        /// </summary>
        public void MilkBotPassage()
        {
            // Only this builder sets CarryOverTime and MaxConversions; ControlRoom leaves them as
            // they already were.
            fightscene.CarryOverTime = true;
            fightscene.backgroundsoundindex1 = 5;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 3f;

            fightscene.backgroundzoom = 1f;
            fightscene.BossCompletesLevel = false;
            fightscene.MaxConversions = 1;
            // FreeZoom is set on level, not fightscene, so it belongs to the level object that
            // both builders share.
            level.FreeZoom = 4f;
            fightscene.CameraOffsetY = -50;
            fightscene.CameraPosition = 600;

            // The single tint c is passed to every BackgroundImage built below; changing it
            // recolours the whole backdrop at once.
            Color c = Color.Yellow;
            fightscene.PlayerTint = Color.White;
            // Added to the x of each source rectangle, so a nonzero value shifts all the tiles
            // sideways by the same amount in one place.
            int brickOffset = 0;

            BackgroundImage bi = new BackgroundImage(fightscene, "interiors1", new Vector2(0), new Rectangle(0, 0, 0, 0), new Rectangle(640 + brickOffset, 200, 320, 200), c, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(bi);
            bi = new BackgroundImage(fightscene, "interiors1",
                new Vector2(154, 0), new Rectangle(0, 0, 0, 0),
                new Rectangle(740 + brickOffset, 200, 320, 200), c, 0f,
                new Vector2(0, 0), 0.75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(bi);
            bi = new BackgroundImage(fightscene, "interiors1",
                new Vector2(250, 0), new Rectangle(0, 0, 0, 0),
                new Rectangle(805 + brickOffset, 0, 320, 200), c, 0f, new Vector2(0, 0),
                0.75f, SpriteEffects.None, 9998.1f);

            // AddDoorToNewLevel appends to Objects, so when Objects starts empty this door at x 27
            // becomes Objects[0].
            fightscene.AddDoorToNewLevel(new Vector2(27, 110), 107, 22, 4, true);
            // Must run after the first door is added and before the second, so that index 0 still
            // refers to the entrance door.
            fightscene.Objects[0].PlayerCanEnterDoor = false;
            fightscene.AddDoorToNewLevel(new Vector2(400, 110), 108, 149, 0, true);

            // i takes the values 48, 96, 144, 192, 240 and 288, placing six props at x 88 to 328
            // on the line y 76.
            for (int i = 48; i < 290; i += 48)
            {
                fightscene.AddObject(new Vector2(i + 40, 76), 228);
            }


            // Lays out traps as a widening wedge: every row moves 8 down and grows 24 to each
            // side. Row y 100 runs from x 100 to 292, which is 9 steps; row y 108 runs from x 76
            // to 316, which is 11. With 13 rows (y 100 to 196) that makes 273 steps and 546 traps.
            int originalX = 100;
            int x = originalX;
            int endX = 300;
            int y = 100;
            while (y < 200)
            {
                while (x < endX)
                {
                    fightscene.AddTrap(new Vector2(x, y), TrapType.septile, false);
                    // The second trap is offset by half a step (12 across, 4 down), so each row
                    // reads as two staggered lines.
                    fightscene.AddTrap(new Vector2(x + 12, y + 4), TrapType.septile, false);
                    x += 24;
                }
                // originalX drops below zero from the row at y 140 onward, so the later rows start
                // left of the scene origin.
                originalX -= 24;
                endX += 24;
                x = originalX;
                y += 8;
            }
         

            // The y positions of these two long strips are the scaled values 70 and 167 multiplied
            // by Backgroundzoom. The start points and cutscene targets below are measured from the
            // first of them, Boundaries[0].
            Boundary b = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500*fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b);
            //bottom
            Boundary b2 = new Boundary(0, (int)(167*fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b2);

            // entrance boundary
            Boundary entrance = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(entrance);

            Boundary exit = new Boundary((int)(374 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(exit);

            // The x positions 374 for the exit and 416 for this wall sit just past the second door
            // at x 400, so they close off the right end of the room.
            Boundary wall = new Boundary((int)(416 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(wall);

            // This is the only Person created with the flag true, and it is the one the
            // conversations and music events are bound to.
            Person person = new Person(level, fightscene, new Vector2(280, 110), 115, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(person);

            // The dormant enemies are grouped around x 1110 to 1280 and alternate between y 110
            // and y 130. Only person2 to person4 receive wakeup events below.
            Person person2 = new Person(level, fightscene, new Vector2(1110, 130), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person2);

            Person person3 = new Person(level, fightscene, new Vector2(1130, 110), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person3);

            Person person4 = new Person(level, fightscene, new Vector2(1150, 130), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person4);

            Person person5 = new Person(level, fightscene, new Vector2(1210, 110), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person5);

            Person person7 = new Person(level, fightscene, new Vector2(1230, 130), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person7);

            Person person9 = new Person(level, fightscene, new Vector2(1250, 110), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person9);

            Person person11 = new Person(level, fightscene, new Vector2(1230, 130), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person11);

            Person person13 = new Person(level, fightscene, new Vector2(1250, 110), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person13);

            Person person15 = new Person(level, fightscene, new Vector2(1280, 130), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person15);

            Person person17 = new Person(level, fightscene, new Vector2(1210, 110), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person17);

            // Placed far to the right of the rest at x 2250, and it gets no cutscene event here.
            Person person19 = new Person(level, fightscene, new Vector2(2250, 110), 115, 1f, false, PersonState.waitforrange);
            fightscene.Persons.Add(person19);

            // cutscene setup
            fightscene.ProgressList = new int[] { 420, 420, 2400, 3000 };
            // Both arrays are parallel and four entries long, and ControlRoom uses the same
            // values, so a change to one stage's pacing has to be made in both places.
            fightscene.CutSceneTriggerList = new int[] { 0, 2160, 9999, 9999 };

            // The target point is taken from the top boundary, so moving that boundary also moves
            // where the cutscene walks to.
            CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(90, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);

            cse = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, person, PersonState.attack, 10);
          
            // When EntryPoint is -1 the music fade is left out, but the conversations and wakeups
            // that follow are still appended.
            if(fightscene.EntryPoint!=-1)  fightscene.CutSceneEvents.Add(cse);

            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 503, person);
            fightscene.CutSceneEvents.Add(cse);

            cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(105, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 504, person);
            fightscene.CutSceneEvents.Add(cse);

            cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(130, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 505, person);
            fightscene.CutSceneEvents.Add(cse);

            // The boss-side Person wakes straight into the attack state, while the three helpers
            // wake into jumpingdown.
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 1);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.jumpingdown, 1);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.jumpingdown, 1);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.jumpingdown, 1);
            fightscene.CutSceneEvents.Add(cse);
            

            // start boss music
            cse = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, person, PersonState.attack, 10);
            // This uses the same EntryPoint guard as the fade-out, so both music events are either
            // present or absent together.
            if (fightscene.EntryPoint != -1) fightscene.CutSceneEvents.Add(cse);

            // now start fight:

            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            // Both endcutscene events point at (1000, 105) with the flag true, and they are
            // appended last.
            fightscene.CutSceneEvents.Add(cse);

            


            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);

          
            // Each player's start point is 10 further left and 10 lower than the one before: 60,
            // 50, 40, 30 across and offsets of +20 to +50 down from the top boundary.
            fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
            fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
            // Only players 2 to 4 get move-to offsets; player 1 has none set here.
            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            fightscene.Player3MoveToOffset = new Vector2(-28, 10);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);


            fightscene.SaveLine = 0;
            // This records which fight type is active so the value can be read globally once the
            // builder returns.
            Global.ContinueFightIndex = fightscene.Type;
        }
        /// <summary>
        /// Builds the boss room: the same layout and trap wedge as the passage, plus a MilkBot
        /// boss, an AI ally and walls at both ends.
        /// </summary>
        public void ControlRoom()
        {
            fightscene.backgroundsoundindex1 = 5;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 3.0f;
            // Adds level 29 to UnlockLevels; running the builder twice would add it a second time.
            fightscene.UnlockLevels.Add(29);
            fightscene.backgroundzoom = 1f;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 4f;
            fightscene.CameraOffsetY = -50;
            fightscene.CameraPosition = 600;

            // The backdrop uses the same tiles and source rectangles as the passage, and only the
            // tint differs.
            Color c = Color.HotPink;
            fightscene.PlayerTint = Color.White;
            int brickOffset = 0;

            BackgroundImage bi = new BackgroundImage(fightscene, "interiors1", new Vector2(0), new Rectangle(0, 0, 0, 0), new Rectangle(640 + brickOffset, 200, 320, 200), c, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(bi);
            bi = new BackgroundImage(fightscene, "interiors1",
                new Vector2(154, 0), new Rectangle(0, 0, 0, 0),
                new Rectangle(740 + brickOffset, 200, 320, 200), c, 0f,
                new Vector2(0, 0), 0.75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(bi);
            bi = new BackgroundImage(fightscene, "interiors1",
                new Vector2(250, 0), new Rectangle(0, 0, 0, 0),
                new Rectangle(805 + brickOffset, 0, 320, 200), c, 0f, new Vector2(0, 0),
                0.75f, SpriteEffects.None, 9998.1f);

            for (int i = 48; i < 290; i += 48)
            {
                fightscene.AddObject(new Vector2(i + 40, 76), 228);
            }
 
            // These two extra props sit at y 175, near the left and right doors.
            fightscene.AddObject(new Vector2(50, 175), 229);
            fightscene.AddObject(new Vector2(390, 175), 229);

            // This is the same wedge of traps as the passage, 546 traps in all.
            int originalX = 100;
            int x = originalX;
            int endX = 300;
            int y = 100;
            while (y < 200)
            {
                while (x < endX)
                {
                    fightscene.AddTrap(new Vector2(x, y), TrapType.septile, false);
                    fightscene.AddTrap(new Vector2(x + 12, y + 4), TrapType.septile, false);

                    x += 24;
                }
                originalX -= 24;
                endX += 24;
                x = originalX;
                y += 8;
            }
            
            
            fightscene.AddDoorToNewLevel(new Vector2(27, 110), 107, 22, 4, true);
           // This matches the passage's right door except for its third argument, which is 73 here
           // instead of 149.
           fightscene.AddDoorToNewLevel(new Vector2(400, 110), 108, 73, 0, true);

           

            Boundary b = new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b);
            // The lower strip sits at 150 instead of the passage's 167, so the walkable band here
            // is narrower.
            Boundary b2 = new Boundary(0, (int)(150 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(b2);

            // entrance boundary
            Boundary entrance = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(entrance);

            Boundary exit = new Boundary((int)(374 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(exit);

            // Unlike the passage, this wall and wall2 are each 1 unit wide and use the same
            // trailing flag as the ramps. Together they close both ends, at x 416 and x 0.
            Boundary wall = new Boundary((int)(416 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(wall);

            Boundary wall2 = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(wall2);

            // Unlike the passage's Person, the boss is created already in the attack state, and
            // the wakeup below repeats that same state.
            PersonChildMilkBot milkbot = new PersonChildMilkBot(level, fightscene, new Vector2(280, 130), 180, 1f, true, PersonState.attack);
  
            fightscene.Persons.Add(milkbot);
            // The boss name string is set directly rather than taken from the MilkBot object.
            fightscene.BossName = "MilkBot";

            // The ally is placed at x 1330, far to the right of the room's walls, at a height
            // measured from Boundaries[0], so b must already be in the list.
            AICharacter milkman = new AICharacter(level, fightscene, new Vector2(1330, fightscene.Boundaries[0].y + 35), TaskForceMember.milkman, LogicalGamerIndex.One);
            fightscene.AICharacters.Add(milkman);
            // cutscene setup
            fightscene.ProgressList = new int[] { 420, 420, 2400, 3000 };
            // These values are the same as in MilkBotPassage: four progress thresholds and four
            // triggers, two of which use 9999.
            fightscene.CutSceneTriggerList = new int[] { 0, 2160, 9999, 9999 };

            CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(90, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, milkbot, PersonState.attack, 10);
          
            // Here too the music fade and the boss music depend on EntryPoint not being -1, while
            // the three conversations, 506 to 508, always play.
            if(fightscene.EntryPoint!=-1) fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 506, milkbot);
            fightscene.CutSceneEvents.Add(cse);

            cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(105, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 507, milkbot);
            fightscene.CutSceneEvents.Add(cse);

            cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(130, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 508, milkbot);
            fightscene.CutSceneEvents.Add(cse);

            // Only the boss gets a wakeup event in this room.
            cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, milkbot, PersonState.attack, 1);
            fightscene.CutSceneEvents.Add(cse);

             // start boss music
            cse = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, milkbot, PersonState.attack, 10);
            if (fightscene.EntryPoint != -1) fightscene.CutSceneEvents.Add(cse);
            // now start fight:
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);


            // These start points and offsets are the same as in the passage, since both rooms
            // share the top boundary at 70.
            fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
            fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
            fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            fightscene.Player3MoveToOffset = new Vector2(-28, 10);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);
            fightscene.SaveLine = 0;
            // As in the passage, this must come after every other setting, since it publishes
            // fightscene.Type only once the scene is fully built.
            Global.ContinueFightIndex = fightscene.Type;
        }
    }
}
