/*
 * Builds a fight level for a named location by filling the shared FightScene lists and setting
 * scene and Level properties. The constructor stores its three references and then dispatches on a
 * location string to a populate method. The Pacific Avenue method lays down tiled backdrop images,
 * scatters randomly jittered objects and adds four boundaries. It then uses FightScene.EntryPoint
 * to choose which enemies, boss, cut-scene events and player start points to add. The boundaries
 * must exist before any Person is built, because spawn heights are read from the first boundary's
 * y, and nothing is returned since every result lives in the fight scene and level.
 */
#region Using Statements
using System;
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
        #region Declarations
        /// <summary>
        /// References supplied by the constructor: fightscene receives every image, object,
        /// boundary, person and event the populate methods create, and level is passed to each
        /// Person and given its FreeZoom.
        /// </summary>
        ContentManager content;
        FightScene fightscene;
        Level level;
        #endregion

        #region Constructor
        /// <summary>
        /// The three fields are assigned before the switch because the populate methods read
        /// fightscene and level as soon as they run. The switch compares strings exactly and
        /// case-sensitively, so "Downtown" selects PacificAvenue, and any type string that matches
        /// no case leaves the scene unpopulated.
        /// </summary>
        public Level_Populate(ContentManager content, FightScene fightscene, Level level, string type)
        {
            this.fightscene = fightscene;
            this.content = content;
            this.level = level;
            switch (type)
            {
                case "Downtown": PacificAvenue(); break;
                case "Wharf": Wharf(); break;
                case "PleasurePoint": PleasurePoint(); break;
            }
        }
        #endregion

        #region Pacific Avenue
        /// <summary>
        /// Adds to the fight scene's lists without clearing them, so calling this a second time on
        /// the same scene duplicates every image, object, boundary, person and event. The order is
        /// scene settings, backdrop images, scattered objects, fixed objects and door, boundaries,
        /// and finally the entry-point-specific persons and cut-scene events.
        /// </summary>
        public void PacificAvenue()
        {
            // Scene-wide values for this location: background name, level zoom, experience
            // multiplier and vertical camera offset.
            fightscene.Background_Name = "none";
            level.FreeZoom = 4;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.CameraOffsetY = -50;
            BackgroundImage newbackground;
            // The first image is a grey texture tinted DarkGray with a 2000 by 150 rectangle
            // starting at y 86. The shop row, the theater and the later tiles are added after it
            // with last arguments of 9999.0, 9999.01 or 9999.1.
            newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), Color.DarkGray, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(newbackground);
            newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/DowntownSC/dtshops", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 2048, 114), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.0f);
            fightscene.BackgroundImages.Add(newbackground);
            newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/DowntownSC/alsawaf jarre theater", new Vector2(1275, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 300, 116), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(newbackground);
            // Sidewalk tiles, two rows at y 86 and y 186. The step 219 is the 293-pixel source
            // width times the 0.75 argument (219.75), rounded down. With x running 0, 219, and so
            // on up to 1971, the loop runs 10 times and adds 20 images.
            float x = 0;
            while (x < 2000)
            {
                newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(newbackground);
                newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(x, 186), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(newbackground);
                x += 219;
            }
            // The same brick image is added twice at x 743, the second copy 2 units lower and with
            // a last argument of 9999.1 instead of 9999.01, both tinted Blue.
            newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Shop Blocks/brick", new Vector2(743, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.Blue, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.01f);
            fightscene.BackgroundImages.Add(newbackground);
            newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Shop Blocks/brick", new Vector2(743, 2), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.Blue, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(newbackground);
            // Stripe tiles along y 146, stepping by 175, which is the 234-pixel source width times
            // 0.75 (175.5) rounded down. The x values run 0, 175, and so on up to 1925, giving 12
            // images.
            x = 0;
            while (x < 2000)
            {
                newbackground = new BackgroundImage(fightscene, @"Graphics/Backgrounds/Stock/stripe1", new Vector2(x, 146), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 234, 6), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(newbackground);
                x += 175;
            }
            // Random() without a seed is seeded from the clock, so the jitter below differs each
            // time the level is populated.
            Random random = new Random();
            float y;
            int r;
            x = 25;
            // The columns start at x 25, 175, and so on up to 1675, giving 12 columns. Inside each
            // column y starts at 130 and the next value, 230, already fails y < 200, so each
            // column holds exactly one group of six objects, 72 objects in all.
            while (x < 1800)
            {
                y = 130;
                while (y < 200)
                {
                    // Next(10) returns 0 to 9, so r is 1 to 10. It shifts each object of the group
                    // by a few units, so no two populations place them identically.
                    r = random.Next(10)+1;
                    // The six AddObject calls use kinds 4, 3, 5, 5, 7 and 8 around the column's
                    // anchor point. Each y carries a distinct fractional part, .1 through .6. For
                    // example, with x 25 and r 3 the first object lands at (25, 133.1) and the
                    // second at (48, 153.2).
                    fightscene.AddObject(new Vector2(x,y+r+.1f), 4);
                    fightscene.AddObject(new Vector2(x+20+r, y+20+r+.2f), 3);
                    fightscene.AddObject(new Vector2(x - (25+r), y + 10 - r+.3f), 5);
                    fightscene.AddObject(new Vector2(x + 70 + r, y - 5 + r+.4f), 5);
                    fightscene.AddObject(new Vector2(x - 50 - r, y + 10 + r+.5f), 7);
                    fightscene.AddObject(new Vector2(x + 75, y + 15 + r+.6f), 8);
                    y += 100;
                }
                x += 150;
            }
            // Fixed placements. The object of kind 106 at (828.9, 87.349) and the door at (828.9,
            // 87.35) share an x and differ in y by 0.001.
            fightscene.AddObject(new Vector2(904, 96), 1);
            fightscene.AddObject(new Vector2(1150, 96), 0);
            fightscene.AddObject(new Vector2(828.9f, 87.349f), 106);
            fightscene.AddDoorToNewLevel(new Vector2(828.9f, 87.35f), 105, 171, 0, false);
            // Four boundaries scaled by Backgroundzoom and truncated to int. The first is a line
            // at y 110 across width 2048 and the second a line at y 222. For example, with a
            // Backgroundzoom of 2 they sit at y 220 and 444 and span 4096 units. Boundaries[0] is
            // used below as the reference height for spawns, so it refers to this first boundary
            // only if the list was empty before this call.
            Boundary newboundary = new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary(0, (int)(222 * fightscene.Backgroundzoom), (int)(2048 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(newboundary);
            // The two one-unit-wide side boundaries at x 0 and x 2048 run from y 110 for 145
            // units, reaching 255 in unscaled units, which is past the line at 222.
            newboundary = new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);
            newboundary = new Boundary((int)(2048 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(145 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);
            // EntryPoint selects one of three setups. The value 0 adds the full roster and three
            // cut-scene triggers, 1 adds a roster without the first cut-scene character and starts
            // the players near the door, and any other value, including negatives, adds only the
            // final boss group.
            if (fightscene.EntryPoint == 0)
            {
                Person person;
                Person person2;
                Person person3;
                Person person4;
                CutSceneEvent newevent;
                // Spawn heights are offsets from the first boundary's y, so changing the zoom or
                // the boundary order moves these persons. The three persons of kind 43 are built
                // with only a position and kind, unlike every later group.
                person = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 43);
                person2 = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 43);
                person3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 43);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // The fifth argument groups persons: this trio uses 349, later groups use 649,
                // 1049, 1249 and 1549. Each of 649, 1049, 1249 and 1549 is one less than an entry
                // of ProgressList, while 349 sits below the first entry, 400.
                person = new Person(level, fightscene, new Vector2(510, 165), 141, 349, false);
                person2 = new Person(level, fightscene, new Vector2(560, 165), 142, 349, false);
                person3 = new Person(level, fightscene, new Vector2(650, 165), 143, 349, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 25), 41, 649, false);
                person2 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 30), 41, 649, false);
                person3 = new Person(level, fightscene, new Vector2(580, fightscene.Boundaries[0].y + 45), 41, 649, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // From here the groups are created in PersonState.waitforrange rather than the
                // default state used by the earlier groups.
                person = new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 15), 41, 649, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(620, fightscene.Boundaries[0].y + 30), 42, 649, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(640, fightscene.Boundaries[0].y + 50), 41, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                Person person6;
                // person6 is kept in its own variable because the first cut-scene sequence below
                // refers to it for a conversation and a wakeup.
                person6 = new Person(level, fightscene, new Vector2(810, fightscene.Boundaries[0].y + 25), 159, 1049, false, PersonState.waitforrange);
                fightscene.Persons.Add(person6);
                person = new Person(level, fightscene, new Vector2(960, fightscene.Boundaries[0].y + 15), 43, 1049, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(940, fightscene.Boundaries[0].y + 30), 43, 1049, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(975, fightscene.Boundaries[0].y + 15), 43, 1049, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(920, fightscene.Boundaries[0].y + 15), 41, 1049, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y + 30), 42, 1049, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(985, fightscene.Boundaries[0].y + 45), 41, 1049, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 41, 1249, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 41, 1249, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1125, fightscene.Boundaries[0].y + 45), 41, 1249, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1200, fightscene.Boundaries[0].y + 15), 41, 1249, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1220, fightscene.Boundaries[0].y + 30), 41, 1249, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1225, fightscene.Boundaries[0].y + 45), 41, 1249, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // This trio of kind 60 is the last one assigned to person, person2 and person3.
                // Because the variables are reused, the cut-scene events below that name these
                // variables wake this trio, not any earlier group, so inserting a new spawn after
                // this point would change which persons they act on.
                person = new Person(level, fightscene, new Vector2(1480, fightscene.Boundaries[0].y + 25), 60, 1549, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1500, fightscene.Boundaries[0].y + 30), 60, 1549, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1480, fightscene.Boundaries[0].y + 45), 60, 1549, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // The boss is the only person built with true as the sixth argument, and the
                // scene's BossName is copied from it.
                person4 = new Person(level, fightscene, new Vector2(1450, fightscene.Boundaries[0].y + 25), 99, 1549, true);
                fightscene.Persons.Add(person4);
                fightscene.BossName = person4.Name;
                // ProgressList and CutSceneTriggerList are plain int arrays set per branch. Here
                // the triggers 660 and 1260 sit just past the progress entries 650 and 1250, and
                // 9999 follows.
                fightscene.ProgressList = new int[] { 400, 650, 1050, 1250, 1550, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 660, 1260, 9999 };
                // First sequence, ending at the first endcutscene: move to (705, 115), a
                // conversation with person6 using the value 1000, then person6 wakes in the flee
                // state.
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(705, 115), false);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 1000, person6);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person6, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                // Second sequence: move to x 1345, fade out the music, hold a conversation with
                // the boss using the value 420, wake the boss and its three guards into attack,
                // then start the boss music. The music events reuse the person, PersonState.attack
                // and 10 argument shape of the wakeup events.
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1345, fightscene.Boundaries[0].y + 20), false);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 420, person4);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                // In every branch the number of endcutscene events equals the length of
                // CutSceneTriggerList: three here, and two in each of the other two branches.
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                // The four players form a 2 by 2 block. For example, with a first boundary y of
                // 110, player 1 starts at (75, 130), player 2 at (75, 150), player 3 at (55, 130)
                // and player 4 at (55, 150).
                fightscene.Player1Start = new Vector2(75, fightscene.Boundaries[0].y + 20);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            else if (fightscene.EntryPoint == 1)
            {
                // EntryPoint 1 builds the same roster as entry 0 but moves the 349 trio to x 910
                // to 960 and the 1049 groups to x 900 to 950. It leaves out person6 and the first
                // cut-scene sequence.
                Person person;
                Person person2;
                Person person3;
                Person person4;
                CutSceneEvent newevent;
                person = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 43);
                person2 = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 43);
                person3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 43);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(910, 165), 141, 349, false);
                person2 = new Person(level, fightscene, new Vector2(960, 165), 142, 349, false);
                person3 = new Person(level, fightscene, new Vector2(950, 165), 143, 349, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 25), 41, 649, false);
                person2 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 30), 41, 649, false);
                person3 = new Person(level, fightscene, new Vector2(580, fightscene.Boundaries[0].y + 45), 41, 649, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 15), 41, 649, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(620, fightscene.Boundaries[0].y + 30), 42, 649, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(640, fightscene.Boundaries[0].y + 50), 41, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // Without person6, no event here references a 1049 person individually.
                person = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 43, 1049, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(910, fightscene.Boundaries[0].y + 30), 43, 1049, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(925, fightscene.Boundaries[0].y + 15), 43, 1049, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 41, 1049, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y + 30), 42, 1049, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(925, fightscene.Boundaries[0].y + 45), 41, 1049, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 41, 1249, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 41, 1249, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1125, fightscene.Boundaries[0].y + 45), 41, 1249, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1200, fightscene.Boundaries[0].y + 15), 41, 1249, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1220, fightscene.Boundaries[0].y + 30), 41, 1249, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1225, fightscene.Boundaries[0].y + 45), 41, 1249, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1480, fightscene.Boundaries[0].y + 25), 60, 1549, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1500, fightscene.Boundaries[0].y + 30), 60, 1549, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1480, fightscene.Boundaries[0].y + 45), 60, 1549, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person4 = new Person(level, fightscene, new Vector2(1450, fightscene.Boundaries[0].y + 25), 99, 1549, true);
                fightscene.Persons.Add(person4);
                fightscene.BossName = person4.Name;
                // The first two progress values, 400 and 650, and the 660 trigger are dropped, so
                // the list begins at 1050 and the boss trigger 1260 comes first.
                fightscene.ProgressList = new int[] { 1050, 1250, 1550, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 1260, 9999 };
                // Only the boss sequence remains. Because person to person3 again end on the kind
                // 60 trio, the wakeup events target the boss guards, as in entry 0.
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1345, fightscene.Boundaries[0].y + 20), false);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 420, person4);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                // The players start in a staggered row from x 790 to 840, around the door and the
                // kind 106 object at x 828.9.
                fightscene.Player1Start = new Vector2(790, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(800, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(830, fightscene.Boundaries[0].y + 10);
                fightscene.Player4Start = new Vector2(840, fightscene.Boundaries[0].y + 25);
                // CarryOverLife is set only in this branch; the other two branches leave it at
                // whatever value the scene already had.
                fightscene.CarryOverLife = true;
            }
            else
            {
                // Fallback for every EntryPoint other than 0 or 1: only the boss and its trio of
                // kind 60 are spawned.
                Person person;
                Person person2;
                Person person3;
                Person person4;
                CutSceneEvent newevent;
                person = new Person(level, fightscene, new Vector2(1480, fightscene.Boundaries[0].y + 25), 60, 1549, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1500, fightscene.Boundaries[0].y + 30), 60, 1549, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1480, fightscene.Boundaries[0].y + 45), 60, 1549, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person4 = new Person(level, fightscene, new Vector2(1450, fightscene.Boundaries[0].y + 25), 99, 1549, true);
                fightscene.Persons.Add(person4);
                fightscene.BossName = person4.Name;
                // The progress values start at the boss's 1550. The first trigger is 0, the lowest
                // value any trigger list here uses, followed by 9999.
                fightscene.ProgressList = new int[] { 1550, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };
                // This sequence has no fadeoutmusic or startbossmusic event, so unlike the other
                // two branches it does not change the music around the boss conversation.
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1345, fightscene.Boundaries[0].y + 20), false);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 420, person4);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                newevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(newevent);
                // Player 1 starts at x 1265, the same value assigned to SaveLine below, and the
                // others take the same 2 by 2 offsets as in entry 0.
                fightscene.Player1Start = new Vector2(1265, fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // These follow-up offsets apply in every branch. They put player 2 at (-20, 0) and
            // player 3 at (0, 20) from player 1, while the start formations in entry 0 and the
            // fallback place player 2 below player 1 and player 3 to its left.
            fightscene.Player2MoveToOffset = new Vector2(-20, 0);
            fightscene.Player3MoveToOffset = new Vector2(0, 20);
            fightscene.Player4MoveToOffset = new Vector2(-20, 20);
            // SaveLine is set after the branch, so it is 1265 for every entry point, matching the
            // fallback branch's player 1 x.
            fightscene.SaveLine = 1265;
        }
        #endregion
    }
}
