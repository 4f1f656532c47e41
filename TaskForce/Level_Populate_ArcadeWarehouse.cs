/*
 * Builds the arcade warehouse fight scene by filling the shared fightscene and level objects in
 * one fixed pass. It sets scene values, adds tiled background and sign images, lays out three rows
 * of props, adds boundaries, places enemies and writes their cutscene script, and sets player
 * start points. Only the prop layout depends on level.GetRandom, so it can differ between calls
 * while everything else stays the same. Boundaries must be added before any Person or player start
 * is placed, because those positions are offsets from Boundaries[0].y. Cutscene events refer to
 * Person objects created earlier in the method, so they can only be built after those persons
 * exist.
 */
#region USINGS

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace TaskForce
{
    partial class Level_Populate
    {

        /// <summary>
        /// Fills fightscene and level for this stage and returns nothing; the only values it reads
        /// back are Boundaries[0].y and the boss's Name.
        /// </summary>
        public void ArcadeWarehouse()
        {
            #region BACKGROUND SETUP
            fightscene.NextLevel = 131; // * NEXT LEVEL*
            fightscene.Background_Name = "none";
            // The experience multiplier and free zoom are plain per-stage values stored on the
            // scene and on the level.
            fightscene.ExperienceMultiplier = 2.25f;
            level.FreeZoom = 5.0f;

            BackgroundImage backgroundimage;

            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1500, 80), new Rectangle(0, 0, 1, 1), Color.White, 0.0f, new Vector2(0, 0), 1.00f, SpriteEffects.None, .97f);
            // Four copies of the same warehouse image are laid side by side at x 0, 457, 914 and
            // 1371, 457 apart. The first uses the rectangle (0, 0, 800, 400) and the other three
            // use (100, 0, 700, 400).
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 800, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.95f);
            fightscene.BackgroundImages.Add(backgroundimage);

            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(457, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(backgroundimage);

            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(914, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.97f);
            fightscene.BackgroundImages.Add(backgroundimage);

            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehouse5", new Vector2(1371, 0), new Rectangle(0, 0, 0, 0), new Rectangle(100, 0, 700, 400), Color.White, 0.0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 999.97f);
            fightscene.BackgroundImages.Add(backgroundimage);

            // EXIT SIGNS
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign1", new Vector2(135, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign2", new Vector2(235, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign4", new Vector2(335, 24), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 24, 24), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign3", new Vector2(435, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.96f);
            fightscene.BackgroundImages.Add(backgroundimage);

            // The signs fall into groups at x 135 to 435, 635 to 735 and 1135 to 1535, mostly 100
            // apart. The first group uses depth 999.96 and the later ones use 999.99.
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign1", new Vector2(635, 26), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign2", new Vector2(735, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(backgroundimage);

            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign1", new Vector2(1135, 23), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign5", new Vector2(1235, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 24, 24), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign3", new Vector2(1435, 23), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 15, 26), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(backgroundimage);
            backgroundimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Warehouse/warehousesign4", new Vector2(1535, 25), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 24, 24), Color.White, 0.0f, new Vector2(0, 0), 1f, SpriteEffects.None, 999.99f);
            fightscene.BackgroundImages.Add(backgroundimage);
            #endregion

            #region PROPS SETUP
            // PROPS
            int spacing = 63;
            int roll;

            // First prop row: x starts at -50 and loops while it is below 1600. Each pass places
            // one object whose id and y (84, 83, 86 or 85) depend on the roll, then steps 63
            // unless the last branch shortens the step.
            for (float x = -50; x < 1600; )
            {
                roll = level.GetRandom();
                // Rolls below 25, below 50 and below 75 pick the first three branches; any roll of
                // 75 or more takes the last one.
                if (roll < 25)
                    fightscene.AddObject(new Vector2(x, 84), 82);
                else if (roll < 50)
                    fightscene.AddObject(new Vector2(x, 83), 83);
                else if (roll < 75)
                    fightscene.AddObject(new Vector2(x, 86), 81);
                else
                {
                    // Object 84 is drawn 14 left of x and the next step is only 32. For example,
                    // from x = -50 it is placed at -64 and the next prop goes at -18, where the
                    // other branches would move on to 13.
                    fightscene.AddObject(new Vector2(x - 14, 85), 84);
                    spacing = 32;
                }

                x += spacing;
                // Reset after each step so that a 32 step from the last branch applies to one step
                // only.
                spacing = 63;
            }

            // Second row at y 150, starting from x 30. A roll above 50 places object 82 and steps
            // 62; otherwise it places object 83 and steps 64. So from 30 the next prop is at 92 or
            // 94.
            for (int x = 30; x < 1600; )
            {
                if (level.GetRandom() > 50)
                {
                    fightscene.AddObject(new Vector2(x, 150), 82);
                    x += 62;
                }
                else
                {
                    fightscene.AddObject(new Vector2(x, 150), 83);
                    x += 64;
                }
            }

            // Third row follows the first row's pattern but starts at x 70 and stops before 1500.
            // It uses y 160 to 163 and does not shift object 84 left. Here spacing is reset at the
            // top of each pass rather than after the step.
            for (int x = 70; x < 1500; )
            {
                spacing = 63;

                roll = level.GetRandom();
                if (roll < 25)
                    fightscene.AddObject(new Vector2(x, 160), 82);
                else if (roll < 50)
                    fightscene.AddObject(new Vector2(x, 161), 83);
                else if (roll < 75)
                    fightscene.AddObject(new Vector2(x, 162), 81);
                else
                {
                    fightscene.AddObject(new Vector2(x, 163), 84);
                    spacing = 32;
                }

                x += spacing;
            }
            #endregion

            #region BOUNDARIES SETUP
            // Every boundary value is scaled by fightscene.Backgroundzoom and truncated by the int
            // cast. For example, with a zoom of 1.5, 108 becomes 162 and 2675 becomes 4012.
            Boundary boundary = new Boundary(0, (int)(108.0f * fightscene.Backgroundzoom), (int)(2675.0f * fightscene.Backgroundzoom), 1);
            // Added first, so it becomes Boundaries[0], the reference for every enemy and player
            // start y below. Changing the add order would move all of them.
            fightscene.Boundaries.Add(boundary);
            // A second boundary of the same scaled width, at 228 instead of 108.
            Boundary boundary2 = new Boundary(0, (int)(228.0f * fightscene.Backgroundzoom), (int)(2675.0f * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary2);
            Boundary boundary3 = new Boundary(0, (int)(108.0f * fightscene.Backgroundzoom), 1, (int)(90.0f * fightscene.Backgroundzoom));
            // Starts at the far end, 2675 scaled, and is the only boundary given a slope type and
            // a trailing true argument.
            Boundary boundary4 = new Boundary((int)(2675.0f * fightscene.Backgroundzoom), (int)(108.0f * fightscene.Backgroundzoom), (int)(60.0f * fightscene.Backgroundzoom), (int)(90.0f * fightscene.Backgroundzoom), BoundarySlopeType.upbottom, true);
            fightscene.Boundaries.Add(boundary4);
            #endregion

            #region ENEMIES SETUP
            // Type 58 is used for the first two groups; later groups pass their type numbers
            // directly.
            int enemytype = 58;
            // This first trio uses the short constructor. Later groups also pass a number, false
            // and PersonState.waitforrange.
            Person enemy = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), enemytype);
            Person enemy2 = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), enemytype);
            Person enemy3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), enemytype);
            fightscene.Persons.Add(enemy);
            fightscene.Persons.Add(enemy2);
            fightscene.Persons.Add(enemy3);

            // Business Man
            Person businessman = new Person(level, fightscene, new Vector2(560, fightscene.Boundaries[0].y + 25), 136, 749, false, PersonState.waitforrange);
            // The businessman is kept in his own variable because the first cutscene's
            // conversation and wakeup events refer to him.
            fightscene.Persons.Add(businessman);


            // This group shares 749 with the businessman. Later groups use 1049, 1199 and 1449,
            // which rise with their x positions.
            enemy = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), enemytype, 749, false, PersonState.waitforrange);
            enemy2 = new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), enemytype, 749, false, PersonState.waitforrange);
            enemy3 = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 45), enemytype, 749, false, PersonState.waitforrange);
            fightscene.Persons.Add(enemy);
            fightscene.Persons.Add(enemy2);
            fightscene.Persons.Add(enemy3);



            enemy = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 58, 1049, false, PersonState.waitforrange);
            enemy2 = new Person(level, fightscene, new Vector2(920, fightscene.Boundaries[0].y + 30), 59, 1049, false, PersonState.waitforrange);
            enemy3 = new Person(level, fightscene, new Vector2(940, fightscene.Boundaries[0].y + 50), 58, 1049, false, PersonState.waitforrange);
            enemy = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 127, 1049, false, PersonState.waitforrange);
            enemy2 = new Person(level, fightscene, new Vector2(910, fightscene.Boundaries[0].y + 30), 127, 1049, false, PersonState.waitforrange);
            enemy3 = new Person(level, fightscene, new Vector2(925, fightscene.Boundaries[0].y + 15), 127, 1049, false, PersonState.waitforrange);
            fightscene.Persons.Add(enemy);
            fightscene.Persons.Add(enemy2);
            fightscene.Persons.Add(enemy3);


            enemy = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 127, 1199, false, PersonState.waitforrange);
            enemy2 = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 59, 1199, false, PersonState.waitforrange);
            enemy3 = new Person(level, fightscene, new Vector2(1125, fightscene.Boundaries[0].y + 45), 127, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(enemy);
            fightscene.Persons.Add(enemy2);
            fightscene.Persons.Add(enemy3);

            enemy = new Person(level, fightscene, new Vector2(1170, fightscene.Boundaries[0].y + 15), 127, 1199, false, PersonState.waitforrange);
            enemy2 = new Person(level, fightscene, new Vector2(1220, fightscene.Boundaries[0].y + 30), 59, 1199, false, PersonState.waitforrange);
            enemy3 = new Person(level, fightscene, new Vector2(1225, fightscene.Boundaries[0].y + 45), 127, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(enemy);
            fightscene.Persons.Add(enemy2);
            fightscene.Persons.Add(enemy3);



            // These are the persons that enemy, enemy2 and enemy3 still hold when the boss
            // cutscene is built. They are therefore the three woken to attack alongside the boss,
            // so reassigning these variables later would change who is woken.
            enemy = new Person(level, fightscene, new Vector2(1430, fightscene.Boundaries[0].y + 25), 59, 1449, false, PersonState.waitforrange);
            enemy2 = new Person(level, fightscene, new Vector2(1435, fightscene.Boundaries[0].y + 30), 59, 1449, false, PersonState.waitforrange);
            enemy3 = new Person(level, fightscene, new Vector2(1430, fightscene.Boundaries[0].y + 45), 59, 1449, false, PersonState.waitforrange);
            fightscene.Persons.Add(enemy);
            fightscene.Persons.Add(enemy2);
            fightscene.Persons.Add(enemy3);

            // The boss is the only Person given true as a final argument. Its Name becomes the
            // scene's BossName, which is why it must be constructed before that assignment.
            Person boss = new Person(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 25), 109, 1449, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Seven progress values and three cutscene triggers; the triggers 410 and 1210 sit
            // just past the progress values 400 and 1200.
            fightscene.ProgressList = new int[] { 400, 750, 1050, 1200, 1500, 2400, 3000 };
            fightscene.CutSceneTriggerList = new int[] { 410, 1210, 9999 };

            CutSceneEvent cutsceneevent;
            // Events are appended to one list and split into groups by endcutscene events. This
            // first group involves the businessman, and the next involves the boss.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455, 115), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 570, businessman);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            // The businessman wakes into flee with 20, while the boss and the last trio below wake
            // into attack with 10.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, businessman, PersonState.flee, 20);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // Unlike the first move target, this y is derived from Boundaries[0].y, so it shifts
            // along with that boundary.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1295, fightscene.Boundaries[0].y + 15), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            // The conversation and wakeup events hold references to boss and to the current enemy
            // variables, so these persons must already exist and be the intended ones at this
            // point.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 550, boss);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, enemy, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, enemy2, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, enemy3, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);
            #endregion

            #region PLAYER START SETUP
            // Player starts
            fightscene.Player1Start = new Vector2(105, fightscene.Boundaries[0].y + 35);
            // All four starts are offsets from Boundaries[0].y and sit between x 70 and 105, left
            // of the first enemy trio at 320 to 370.
            fightscene.Player2Start = new Vector2(85, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(70, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(85, fightscene.Boundaries[0].y + 50);
            #endregion
        }


    }
}
