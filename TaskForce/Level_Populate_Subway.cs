/*
 * Fills the shared fightscene and level with one of five near-identical train-car fight scenes,
 * which differ only in tints, the backdrop texture, the experience multiplier and the type numbers
 * of the enemies and the boss. Every method follows the same order: scene settings, two backdrop
 * layers, eight car sprites with two seats each, two rows of placed objects, four boundaries, then
 * persons. Person and player heights are read from Boundaries[0].y, so the boundaries must be
 * added before any Person is built. EntryPoint picks between spawning two early enemy groups with
 * a four-entry ProgressList and starting the players near x 1000 with a two-entry list; the last
 * group, the boss and SaveLine are set either way.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The train lines, laid out like BlueLineSubwayBombs: a moving train, its cars drawn one after the
        // other, poles and hand straps. Each is a map level: entry point 0 starts in the first car, any other
        // (a continue once the save line is crossed) starts before the last gang; killing its boss completes the level.

        #region Red Line Subway
        public void RedLineSubway()
        {
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            // FreeZoom is set on level rather than on fightscene; that same level object is passed
            // to every Person built below.
            level.FreeZoom = 5f;
            fightscene.CameraOffsetY = 50f;

            // scale is 1/60 written as a decimal, so 2.8f / scale below comes to about 168 (2.8 ×
            // 60); because 0.01666667 is a hair above 1/60, the result is a hair under 168 rather
            // than exact.
            float scale = 0.01666667f;
            // The same wall texture is added as two layers whose arguments match except for the x
            // position, 0 and 1125, so a change to the tint or to any other argument has to be
            // made to both to keep them matching.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.White, 0, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);
            layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.White, 1125, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);

            BackgroundImage background;
            // pos takes 0, 268, 536 and so on up to 1876, giving eight cars. The stride matches
            // the drawn width: the 358-wide source rectangle at scale 0.75 gives 268.5, so each
            // car overlaps its neighbour by half a unit instead of leaving a seam, and the last
            // car reaches about x 2144.5.
            for (float pos = 0; pos < 2000; pos += 268)
            {
                // The car's last argument, 9999.1, is below the seats' 9999.3 and 9999.4, which
                // keeps a fixed order between the car and its seats. The tint, LightPink here, is
                // what gives each line its car colour.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), Color.LightPink, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                // Each car gets two seats, 55 and 110 units into it at y 79. The source rectangles
                // differ in width, 77 and 80, so the second seat's sprite is cut three units
                // wider.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.4f);
                fightscene.BackgroundImages.Add(background);
            }
            // Object type 48 is placed every 75 units at y 160 along the full 2200, from x 0 to
            // 2175, thirty objects in all.
            for (float pos = 0; pos < 2200; pos += 75)
                fightscene.AddObject(new Vector2(pos, 160), 48);
            // Object type 185 is placed every 50 units from x 10 to 1160, 24 objects, only over
            // the first 1200 units even though the cars run past 2000. Its y is written as 55 -
            // 18, which is 37.
            for (float pos = 10; pos < 1200; pos += 50)
                fightscene.AddObject(new Vector2(pos, 55 - 18), 185);

            // A horizontal line at y 137 and one at y 200, both 2200 long, then vertical walls at
            // x 0 and x 2200. Every number is multiplied by Backgroundzoom and truncated by the
            // int cast; with a zoom of 0.75, for example, 137 would become 102. The persons and
            // player starts below read Boundaries[0].y, so the y 137 line has to stay the first
            // boundary added.
            fightscene.Boundaries.Add(new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            // The walls are one unit wide and run from y 40 with a height of 265, so they cross
            // both horizontal lines and close the strip between them at each end.
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //anarchists riding the red line
            if (fightscene.EntryPoint == 0)
            {
                // The first group, three enemies at x 320 to 370, has 399 after the type. Offsets
                // of 15, 30 and 20 below Boundaries[0].y stagger them in depth. This group is
                // built without a PersonState, unlike the other enemy groups.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 41, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 41, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 42, 399, false));
                // The second group sits at x 700 to 750 with 749 after the type and uses
                // PersonState.waitforrange. In each group the number after the type (399, 749,
                // 1199) is one below an entry of ProgressList (400, 750, 1200).
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 41, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 42, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 20), 43, 749, false, PersonState.waitforrange));
                // There is one entry for each enemy group and then 3000 at the end.
                fightscene.ProgressList = new int[] { 400, 750, 1200, 3000 };
            }
            else
            {
                // The first two entries are dropped along with the two groups they match, so the
                // list starts at 1200, the stage that holds the last group and the boss.
                fightscene.ProgressList = new int[] { 1200, 3000 };
                // Any EntryPoint other than 0 lands here, not only 1. Players start 20 apart from
                // x 1000 down to 940, alternating +10 and +25 below Boundaries[0].y. Entry point 0
                // does not set start positions here.
                fightscene.Player1Start = new Vector2(1000, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(980, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(960, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(940, fightscene.Boundaries[0].y + 25);
            }
            // The last group, at x 1130 and 1150 with 1199 after the type, is built after the
            // branch so that it exists on both paths.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 15), 42, 1199, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 41, 1199, false, PersonState.waitforrange));
            // The boss differs from the other persons by passing true as the flag argument. Its
            // type here is 11, and like the first group it is built without a PersonState.
            Person boss = new Person(level, fightscene, new Vector2(1180, fightscene.Boundaries[0].y + 20), 11, 1199, true);
            fightscene.Persons.Add(boss);
            // BossName is read from the Person just constructed, so this line has to follow the
            // constructor.
            fightscene.BossName = boss.Name;
            // 1000 is the same x as Player1Start on the continue path.
            fightscene.SaveLine = 1000;
        }
        #endregion

        #region Subway Gas Attack
        public void SubwayGasAttack()
        {
            // 1.75, above the red line's 1.5.
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.Background_Name = "none";
            level.FreeZoom = 5f;
            fightscene.CameraOffsetY = 50f;

            float scale = 0.01666667f;
            // The walls are laid out like the red line's but tinted YellowGreen, the tint the cars
            // use below as well.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.YellowGreen, 0, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);
            layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.YellowGreen, 1125, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);

            BackgroundImage background;
            for (float pos = 0; pos < 2000; pos += 268)
            {
                // The same eight cars at the 268 stride, all tinted YellowGreen.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), Color.YellowGreen, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                // The seats use the black and white seat texture tinted Olive, where the other
                // four methods use subway seat2. Their positions, source sizes and order values
                // match the other methods.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat black and white", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.Olive, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat black and white", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.Olive, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.4f);
                fightscene.BackgroundImages.Add(background);
            }
            // These are the same thirty type-48 objects, followed by the same 24 type-185 objects,
            // as in the other train methods.
            for (float pos = 0; pos < 2200; pos += 75)
                fightscene.AddObject(new Vector2(pos, 160), 48);
            for (float pos = 10; pos < 1200; pos += 50)
                fightscene.AddObject(new Vector2(pos, 55 - 18), 185);

            // The same four boundaries; the first must stay first because every y below is read
            // from it.
            fightscene.Boundaries.Add(new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //the gassers, in their radiation suits
            if (fightscene.EntryPoint == 0)
            {
                // The two early groups alternate between types 18 and 19.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 18, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 19, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 18, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 19, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 19, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 20), 18, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1200, 3000 };
            }
            else
            {
                // The continue path uses the same two-entry list and start positions as the red
                // line.
                fightscene.ProgressList = new int[] { 1200, 3000 };
                fightscene.Player1Start = new Vector2(1000, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(980, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(960, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(940, fightscene.Boundaries[0].y + 25);
            }
            // The last group, types 18 and 19, is spawned on both paths.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 15), 18, 1199, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 19, 1199, false, PersonState.waitforrange));
            // Boss type 15, marked by the true flag.
            Person boss = new Person(level, fightscene, new Vector2(1180, fightscene.Boundaries[0].y + 20), 15, 1199, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // The same SaveLine as in the red line.
            fightscene.SaveLine = 1000;
        }
        #endregion

        #region Yellow Line Subway
        public void YellowLineSubway()
        {
            // 1.75, as in the gas attack and the green line.
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.Background_Name = "none";
            level.FreeZoom = 5f;
            fightscene.CameraOffsetY = 50f;

            float scale = 0.01666667f;
            // The walls are tinted DimGray. Below, the cars are tinted DarkKhaki and the seats
            // Gray, the only method that gives its seats a tint other than White or Olive.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.DimGray, 0, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);
            layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.DimGray, 1125, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);

            //the power is out: the cars are dark
            BackgroundImage background;
            // The same eight-car loop, from 0 to 1876, with only the tints changed.
            for (float pos = 0; pos < 2000; pos += 268)
            {
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), Color.DarkKhaki, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.Gray, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.Gray, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.4f);
                fightscene.BackgroundImages.Add(background);
            }
            // The same objects and counts as in the other methods: 30 of type 48 and, next, 24 of
            // type 185.
            for (float pos = 0; pos < 2200; pos += 75)
                fightscene.AddObject(new Vector2(pos, 160), 48);
            for (float pos = 10; pos < 1200; pos += 50)
                fightscene.AddObject(new Vector2(pos, 55 - 18), 185);

            // The boundary numbers are identical to those of the other four methods.
            fightscene.Boundaries.Add(new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //ninjas in the dark cars
            if (fightscene.EntryPoint == 0)
            {
                // Types 24 and 27 alternate; type 47 appears once at the end of the second group
                // and again in the last group.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 24, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 27, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 24, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 27, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 24, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 20), 47, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1200, 3000 };
            }
            else
            {
                // The continue path is unchanged from the other methods.
                fightscene.ProgressList = new int[] { 1200, 3000 };
                fightscene.Player1Start = new Vector2(1000, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(980, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(960, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(940, fightscene.Boundaries[0].y + 25);
            }
            // The last group is type 47, then type 27.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 15), 47, 1199, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 27, 1199, false, PersonState.waitforrange));
            // Boss type 117.
            Person boss = new Person(level, fightscene, new Vector2(1180, fightscene.Boundaries[0].y + 20), 117, 1199, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // The same SaveLine of 1000 as in the other methods.
            fightscene.SaveLine = 1000;
        }
        #endregion

        #region Green Line Subway Lawyers
        public void GreenLineSubwayLawyers()
        {
            // 1.75, matching the gas attack and the yellow line.
            fightscene.ExperienceMultiplier = 1.75f;
            fightscene.Background_Name = "none";
            level.FreeZoom = 5f;
            fightscene.CameraOffsetY = 50f;

            float scale = 0.01666667f;
            // The walls are White, as on the red line; only the car tint below, LightGreen, sets
            // this line apart visually.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.White, 0, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);
            layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.White, 1125, 40, false, 2.8f / scale);
            fightscene.Layers.Add(layer);

            BackgroundImage background;
            for (float pos = 0; pos < 2000; pos += 268)
            {
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), Color.LightGreen, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.4f);
                fightscene.BackgroundImages.Add(background);
            }
            // The same two object rows, 30 of type 48 and then 24 of type 185.
            for (float pos = 0; pos < 2200; pos += 75)
                fightscene.AddObject(new Vector2(pos, 160), 48);
            for (float pos = 10; pos < 1200; pos += 50)
                fightscene.AddObject(new Vector2(pos, 55 - 18), 185);

            // The same four boundaries, with the y 137 line first.
            fightscene.Boundaries.Add(new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //lawyers on their way to court
            if (fightscene.EntryPoint == 0)
            {
                // All enemy groups mix types 13 and 186.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 13, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 13, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 186, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 186, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 13, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 20), 186, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1200, 3000 };
            }
            else
            {
                // The same continue path as in the other methods.
                fightscene.ProgressList = new int[] { 1200, 3000 };
                fightscene.Player1Start = new Vector2(1000, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(980, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(960, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(940, fightscene.Boundaries[0].y + 25);
            }
            // The last group is type 13, then type 186.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 15), 13, 1199, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 186, 1199, false, PersonState.waitforrange));
            // Boss type 16.
            Person boss = new Person(level, fightscene, new Vector2(1180, fightscene.Boundaries[0].y + 20), 16, 1199, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // SaveLine matches the continue path's Player1Start x.
            fightscene.SaveLine = 1000;
        }
        #endregion

        #region Orange Line Elevated Train
        public void OrangeLineElevatedTrain()
        {
            // 2, the highest multiplier of the five train methods.
            fightscene.ExperienceMultiplier = 2f;
            fightscene.Background_Name = "none";
            level.FreeZoom = 5f;
            fightscene.CameraOffsetY = 50f;

            //above ground: the city passes behind the windows
            float movefaster = 1.0f / 60.0f;
            // The backdrop is buildings1 instead of the subway wall, with a y argument of 20
            // instead of 40. Its last argument is 0.8 / movefaster; movefaster is 1/60, like scale
            // in the subway methods, so this comes to 48 rather than about 168.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.95f, Color.White, 0, 20, false, (0.8f / movefaster));
            fightscene.Layers.Add(layer);
            // The second copy sits at x 1125 and matches the first in every other argument.
            layer = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.2f, 0.95f, Color.White, 1125, 20, false, (0.8f / movefaster));
            fightscene.Layers.Add(layer);

            BackgroundImage background;
            for (float pos = 0; pos < 2000; pos += 268)
            {
                // The cars are tinted Orange and the seats White; the layout matches the subway
                // methods.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), Color.Orange, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.4f);
                fightscene.BackgroundImages.Add(background);
            }
            // The same object rows as in the subway methods.
            for (float pos = 0; pos < 2200; pos += 75)
                fightscene.AddObject(new Vector2(pos, 160), 48);
            for (float pos = 10; pos < 1200; pos += 50)
                fightscene.AddObject(new Vector2(pos, 55 - 18), 185);

            // The same four boundaries, with the y 137 line first.
            fightscene.Boundaries.Add(new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));

            //commuting businessmen and their thugs
            if (fightscene.EntryPoint == 0)
            {
                // The first group uses types 191 and 14; the second and last groups add type 60.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 15), 191, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 14, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 20), 191, 399, false));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 60, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(730, fightscene.Boundaries[0].y + 30), 14, 749, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 20), 191, 749, false, PersonState.waitforrange));
                fightscene.ProgressList = new int[] { 400, 750, 1200, 3000 };
            }
            else
            {
                // The same continue path as in the subway methods.
                fightscene.ProgressList = new int[] { 1200, 3000 };
                fightscene.Player1Start = new Vector2(1000, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(980, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(960, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(940, fightscene.Boundaries[0].y + 25);
            }
            // The last group is type 60, then type 14.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1130, fightscene.Boundaries[0].y + 15), 60, 1199, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 14, 1199, false, PersonState.waitforrange));
            // Boss type 59.
            Person boss = new Person(level, fightscene, new Vector2(1180, fightscene.Boundaries[0].y + 20), 59, 1199, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // SaveLine 1000 matches Player1Start's x, as in the other four methods.
            fightscene.SaveLine = 1000;
        }
        #endregion
    }
}
