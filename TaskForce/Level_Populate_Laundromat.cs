/*
 * Builds the laundromat fight scene by filling the shared fightscene and level objects in order:
 * scene flags, layered background art, props, walkable boundaries, then enemies, progress markers
 * and cutscene events chosen by fightscene.EntryPoint. EntryPoint 0 plays the whole level with
 * four enemy groups before the boss. Any other value starts near the boss, adds only the last
 * group and the boss, and sets the player start positions. Boundaries must be added before any
 * Person, because every spawn height is read from Boundaries[0].y.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Level_Populate
    {
        public void Laundromat()
        {
            Person person;
            Person person2;
            Person person3;
            Person boss;
            CutSceneEvent cutsceneevent;
            BackgroundImage backgroundimage;

            // Both carry-over flags are set on the scene before anything else, whichever entry
            // point is used later.
            fightscene.CarryOverLife = true;
            fightscene.CarryOverTime = true;

            fightscene.backgroundsoundindex1 = 2;
            fightscene.UnlockLevels.Add(7);

            level.FreeZoom = 5f;

            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.0f;

            // Single graysquare backdrop spanning the same 2000-unit width as the tiled strips
            // below; it uses the lowest depth value in the scene, 9999f.
            backgroundimage = new BackgroundImage(
              fightscene,
              "Graphics/Backgrounds/Stock/graysquare",
              new Vector2(0f, 0f),
              new Rectangle(0, 86, 2000, 150),
              new Rectangle(0, 0, 1, 1),
              Color.White,
              0.0f,
              new Vector2(0f, 0f),
              0.75f,
              SpriteEffects.None,
              9999f);
            fightscene.BackgroundImages.Add(backgroundimage);
          // Wall strip: a 180x114 frame drawn at scale 0.75 is 135 wide, so stepping posX by 135
          // lays the copies edge to edge. The loop runs from 0 to 1890, which is 15 copies; 15 x
          // 135 = 2025, so the last copy overruns the 2000 edge.
          float posX = 0f;
            while (posX < 2000f)
            {
                backgroundimage = new BackgroundImage(
                  fightscene,
                  "Graphics/Backgrounds/Laundromat/laundromat2",
                  new Vector2(posX, 0f),
                  new Rectangle(0, 0, 0, 0),
                  new Rectangle(0, 0, 180, 114),
                  Color.White,
                  0.0f,
                  new Vector2(0f, 0f),
                  0.75f,
                  SpriteEffects.None,
                  9999.1f);
                fightscene.BackgroundImages.Add(backgroundimage);
              posX += 135f;
            }

            // Extra overlay pieces at x 675 and 1080, both multiples of 135, so they line up with
            // the wall strip copies. They use depth 9999.8f rather than the strip's 9999.1f.
            backgroundimage = new BackgroundImage(
              fightscene,
              "Graphics/Backgrounds/Laundromat/laundromat2",
              new Vector2(675f, 0f),
              new Rectangle(405, 0, 135, 86),
              new Rectangle(0, 0, 180, 43),
              Color.White,
              0.0f,
              new Vector2(0f, 0f),
              0.75f,
              SpriteEffects.None,
              9999.8f);
            fightscene.BackgroundImages.Add(backgroundimage);

            backgroundimage = new BackgroundImage(
              fightscene,
              "Graphics/Backgrounds/Laundromat/laundromat2",
              new Vector2(1080f, 0f),
              new Rectangle(810, 0, 135, 86),
              new Rectangle(0, 0, 180, 43),
              Color.White,
              0.0f,
              new Vector2(0f, 0f),
              0.75f,
              SpriteEffects.None,
              9999.8f);
            fightscene.BackgroundImages.Add(backgroundimage);

            // Three small pieces from other regions of the same laundromat2 sheet, placed near the
            // top of the wall between x 275 and 375.
            backgroundimage = new BackgroundImage(
              fightscene,
              "Graphics/Backgrounds/Laundromat/laundromat2",
              new Vector2(315f, 8f),
              new Rectangle(0, 0, 0, 0),
              new Rectangle(181, 0, 34, 26),
              Color.White,
              0.0f,
              new Vector2(0f, 0f),
              0.75f,
              SpriteEffects.None,
              9999.8f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(
              fightscene,
              "Graphics/Backgrounds/Laundromat/laundromat2",
              new Vector2(375f, 10f),
              new Rectangle(0, 0, 0, 0),
              new Rectangle(181, 27, 17, 24),
              Color.White,
              0.0f,
              new Vector2(0f, 0f),
              0.75f,
              SpriteEffects.None,
              9999.8f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(
              fightscene,
              "Graphics/Backgrounds/Laundromat/laundromat2",
              new Vector2(275f, 12f),
              new Rectangle(0, 0, 0, 0),
              new Rectangle(181, 52, 28, 18),
              Color.White,
              0.0f,
              new Vector2(0f, 0f),
              0.75f,
              SpriteEffects.None,
              9999.8f);
            fightscene.BackgroundImages.Add(backgroundimage);
            // Props sit at y 90, just below the 85.5 line where the floor tiles start.
            fightscene.AddObject(new Vector2(440f, 90f), 66);
            fightscene.AddObject(new Vector2(505f, 90f), 65);
            fightscene.AddObject(new Vector2(850f, 90f), 64);
            fightscene.AddObject(new Vector2(900f, 90f), 63);
            // posX is reused from the wall loop, so it is reset to 0 here. The floor starts at
            // 85.5 because the 114-high wall frame at scale 0.75 is 85.5 high.
            posX = 0f;
            float posY = 85.5f;
            // Floor tiles: an 80x40 frame at 0.75 is 60x30, which matches the 60 and 30 steps.
            // Rows run 85.5, 115.5, ... 295.5, giving 8 rows. Columns run 0 to 1980, giving 34
            // columns and 272 tiles in all.
            while (posX < 2000f)
            {
                while (posY < 300f)
                {
                    backgroundimage = new BackgroundImage(
                      fightscene,
                      "Graphics/Backgrounds/Laundromat/tiles4",
                      new Vector2(posX, posY),
                      new Rectangle(0, 0, 0, 0),
                      new Rectangle(0, 0, 80, 40),
                      Color.White,
                      0.0f,
                      new Vector2(0f, 0f),
                      0.75f,
                      SpriteEffects.None,
                      9999.1f);
                    fightscene.BackgroundImages.Add(backgroundimage);
                  posY += 30f;
                }
                posX += 60f;
                // posY must be reset after each column. Without the reset, the inner loop would
                // fail its test from then on and only the first column would get tiles.
                posY = 85.5f;
            }
            // Places a type 52 object every 200 units from x 25 to 1825, which is 10 objects at y
            // 150.
            posX = 25f;
            while (posX < 2000f)
            {
                fightscene.AddObject(new Vector2(posX, 150f), 52);
              posX += 200f;
            }

            #region entry1
            #region Boundaries
            // Boundaries[0] is the top edge of the walkable band. Every Person and player start
            // below reads its y, so this must stay the first boundary added.
            Boundary boundary = new Boundary(
                0, (int)(110f * fightscene.Backgroundzoom),
                (int)(2000f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);

            // The lower edge uses a fixed y of 140 and is not scaled by Backgroundzoom, unlike the
            // other three edges.
            boundary = new Boundary(
                0, 140,
                (int)(2000f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);

            // Left and right walls are 1 unit wide at x 0 and at 2000 scaled by Backgroundzoom.
            // They run from the scaled top edge for 130 scaled units.
            boundary = new Boundary(
                0, (int)(110f * fightscene.Backgroundzoom),
                1, (int)(130f * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);

            boundary = new Boundary(
                (int)(2000f * fightscene.Backgroundzoom), (int)(110f * fightscene.Backgroundzoom),
                1, (int)(130f * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            #endregion
            //gray sneakers
            if (fightscene.EntryPoint == 0)
            {
                // In each group, the fourth argument is shared by all its members and sits one
                // below a ProgressList entry: 399/400, 649/650, 799/800, 1349/1350. Keep these
                // pairs in step if either list changes.
                person = new Person(level, fightscene, new Vector2(400f, (float)(fightscene.Boundaries[0].y + 25)), 1, 399f, false);
                person2 = new Person(level, fightscene, new Vector2(400f, (float)(fightscene.Boundaries[0].y + 30)), 1, 399f, false);
                person3 = new Person(level, fightscene, new Vector2(350f, (float)(fightscene.Boundaries[0].y + 55)), 3, 399f, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                person = new Person(level, fightscene, new Vector2(500f, (float)(fightscene.Boundaries[0].y + 25)), 1, 649f, false);
                person2 = new Person(level, fightscene, new Vector2(550f, (float)(fightscene.Boundaries[0].y + 30)), 1, 649f, false);
                person3 = new Person(level, fightscene, new Vector2(580f, (float)(fightscene.Boundaries[0].y + 45)), 3, 649f, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);


                //medium gray sneakers
                person = new Person(level, fightscene, new Vector2(790f, (float)(fightscene.Boundaries[0].y + 25)), 1, 799f, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(730f, (float)(fightscene.Boundaries[0].y + 30)), 1, 799f, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(725f, (float)(fightscene.Boundaries[0].y + 45)), 1, 799f, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                //freight guy!  idle until range is close, then attack!
                person = new Person(level, fightscene, new Vector2(1080f, (float)(fightscene.Boundaries[0].y + 25)), 20, 1349f, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1100f, (float)(fightscene.Boundaries[0].y + 30)), 20, 1349f, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1080f, (float)(fightscene.Boundaries[0].y + 45)), 20, 1349f, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                // The boss is created with the final argument true, unlike every other Person in
                // the scene. Its Name is copied to BossName only after construction.
                boss = new Person(level, fightscene, new Vector2(1050f, (float)(fightscene.Boundaries[0].y + 25)), 103, 1349f, true);
                fightscene.Persons.Add(boss);
                fightscene.BossName = boss.Name;

                // Entry 0 has six progress values, covering the three early groups as well as the
                // boss area. The second entry path keeps only the last three of them.
                fightscene.ProgressList = new int[] { 400, 650, 800, 1350, 2400, 3000 };
                // The cutscene trigger at 810 sits just past the medium group's 799/800 pair. The
                // 9999 value lies beyond both the 2000-unit stage and the 3000 progress value.
                fightscene.CutSceneTriggerList = new int[] { 810, 9999 };

                #region CutScene
                // The event order here runs as move, a conversation tied to the boss, waking the
                // boss and then the three persons into attack, and finally ending the cutscene.
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.movetoposition,
                  new Vector2(945f, 115f),
                  false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.conversation,
                  630,
                  boss);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // Each wakeup moves a waitforrange or idle person into PersonState.attack. All
                // four use the same value, 10.
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  boss,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  person,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  person2,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  person3,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // Both endcutscene events carry the same position, 1000,105, and the same true
                // flag.
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.endcutscene,
                  new Vector2(1000f, 105f),
                  true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                    fightscene,
                  CutSceneEventType.endcutscene,
                  new Vector2(1000f, 105f),
                  true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                #endregion
            }
            #endregion
            #region entry2
            else
            {
                #region newpersons
                // The later entry builds only the freight group and the boss, with the same
                // positions and values as entry 0. The earlier sneaker groups are left out.
                person = new Person(level, fightscene, new Vector2(1080f, (float)(fightscene.Boundaries[0].y + 25)), 20, 1349f, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1100f, (float)(fightscene.Boundaries[0].y + 30)), 20, 1349f, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1080f, (float)(fightscene.Boundaries[0].y + 45)), 20, 1349f, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                boss = new Person(level, fightscene, new Vector2(1050f, (float)(fightscene.Boundaries[0].y + 25)), 103, 1349f, true);
                fightscene.Persons.Add(boss);
                fightscene.BossName = boss.Name;
                #endregion

                // Progress starts at 1350, so the markers at 400, 650 and 800 for the groups left
                // out are skipped.
                fightscene.ProgressList = new int[] { 1350, 2400, 3000 };
                // The trigger is 0 in place of 810, a value already below the player start at x
                // 815 set further down.
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

                #region CutScene
                // The cutscene sequence repeats entry 0's exactly. person, person2 and person3
                // again refer to the freight group built just above.
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.movetoposition,
                  new Vector2(945f, 115f),
                  false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.conversation,
                  630,
                  boss);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  boss,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  person,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  person2,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.wakeup,
                  person3,
                  PersonState.attack,
                  10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                  fightscene,
                  CutSceneEventType.endcutscene,
                  new Vector2(1000f, 105f),
                  true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(
                    fightscene,
                  CutSceneEventType.endcutscene,
                  new Vector2(1000f, 105f),
                  true);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                #endregion


                // Only this entry sets player starts, placing player 1 at x 815, 10 below the top
                // walkable edge. Entry 0 leaves the Player*Start values as they were.
                fightscene.Player1Start = new Vector2(815f, (float)(fightscene.Boundaries[0].y + 10));
                //player 2 is player 1 + 20 in the y
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20f);
                //player 3 is player 1 - 20 in the x
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20f, fightscene.Player1Start.Y);
                //player 4 is player 1 x - 20 and player 1 y + 20 for y
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20f, fightscene.Player1Start.Y + 20f);

            }
            #endregion
            // SaveLine is set for both entries and equals the x of the later entry's player 1
            // start.
            fightscene.SaveLine = 815;
            // The scene's Type is stored globally in ContinueFightIndex as the last step, once the
            // scene has been fully populated.
            Global.ContinueFightIndex = fightscene.Type;
        }
    }
}
