/*
 * Builds the cemetery fight scene in place on the shared fightscene and level objects. It sets
 * scene values, lays a sky image, a skyline layer and tiled grass and grave props, fences the
 * walkable strip with four boundaries, adds the crypt door and then places the enemies. The
 * boundaries have to come before the people, because every person and player start is placed
 * relative to Boundaries[0].y. Which enemies and player starts are set depends on
 * fightscene.EntryPoint, so that value must already be set when this method runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        #region Cemetery
        // The Watsonville Cemetery (map point 10): graves on the grass, and the gunned down boss's gang at
        // his funeral. Entry point 0 starts at the cemetery
        // gate, any other (a continue once the save line is crossed) before the grave. Killing the boss opens
        // the door of the crypts (the crypt corridor, 99, whose rooms lead back to it): the Cemetery is beaten
        // when the four crypt hostages are freed (FightScene.CheckIfCemeteryIsBeaten).
        public void Cemetery()
        {
            fightscene.Background_Name = "none";
            // The cemetery pays a quarter more experience than the 1.0 multiplier, and less than
            // the chase scenes' 1.5.
            fightscene.ExperienceMultiplier = 1.25f;
            level.FreeZoom = 5.0f;

            // One sky strip, tinted slate gray at depth 9998. The grass uses 9999 and the graves
            // 9999.1, and these depth values set their order.
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 2000, 80), new Rectangle(0, 0, 1, 1), Color.SlateGray, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.4f, 0.96f, Color.DimGray, 0, 0, false));
            //the grass and the graves
            for (float x = -150; x < 2000; x += 112)
            {
                // The steps of 112 and 37 match the 150 by 50 rectangle at the 0.75 scale. This
                // gives 20 columns (x = -150 up to 1978) and 3 rows, drawn at y = 147, 184 and
                // 221.
                for (float y = 110; y < 200; y += 37)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(x, 37 + y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.OliveDrab, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }
            }
            // One grave prop every 150 units, from x = 60 to 1860, which makes 13 props.
            for (float x = 60; x < 2000; x += 150)
            {
                backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/cemetery props", new Vector2(x, 20), new Rectangle(0, 0, 0, 0), new Rectangle(0, 5, 48, 98), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(backimage);
            }

            // These are two horizontal lines, at 115 and 222 times Backgroundzoom, spanning 2200
            // zoomed units. Boundaries[0] is the upper one, and all placements below add their
            // offsets to it.
            fightscene.Boundaries.Add(new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            // Two vertical lines close the strip at x = 0 and at x = 2200 times zoom.
            fightscene.Boundaries.Add(new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom)));

            // Killing the boss leaves the level running, so the door added next is the way on.
            fightscene.BossCompletesLevel = false;
            fightscene.AddDoorToNewLevel(new Vector2(1420, 91), 105, 99, 0, true);

            //mourners in suits and their gunmen
            if (fightscene.EntryPoint == 0)
            {
                // Each group's fifth argument sits one below a ProgressList entry: 399 and 400,
                // 749 and 750, 1299 and 1300.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 13, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 13, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 32, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 13, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 33, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 45), 13, 749, false, PersonState.waitforrange));
                // The first two entries, 400 and 750, belong to the two groups added only on entry
                // point 0.
                fightscene.ProgressList = new int[] { 400, 750, 1300, 2400, 3000 };
            }
            else
            {
                // The 400 and 750 entries are dropped along with their groups, so the list starts
                // at the boss group's 1300.
                fightscene.ProgressList = new int[] { 1300, 2400, 3000 };
                // Player 1 starts at x = 1050, the same value as SaveLine. The other three players
                // stand 20 units below, to the left, and diagonally from player 1.
                fightscene.Player1Start = new Vector2(1050, fightscene.Boundaries[0].y + 25);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // The boss group is added on every entry point.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1230, fightscene.Boundaries[0].y + 15), 32, 1299, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 45), 13, 1299, false, PersonState.waitforrange));
            // The boss is the only person created with true as the last argument, and its Name is
            // copied to BossName.
            Person boss = new Person(level, fightscene, new Vector2(1280, fightscene.Boundaries[0].y + 30), 197, 1299, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            fightscene.SaveLine = 1050;
        }
        #endregion
    }
}
