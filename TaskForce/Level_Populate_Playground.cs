/*
 * Fills the shared fightscene with everything the Playground stage needs: scrolling layers, tiled
 * background images, props, walk boundaries, enemies, a boss, progress and cutscene trigger
 * points, a scripted cutscene event list and four player start points. Level_Populate's content,
 * level and fightscene members are used directly, so fightscene must already exist when Playground
 * runs. The order of steps matters in one place: the boundaries are added before any Person,
 * because every spawn height is read from Boundaries[0].y. Persons captured in t, u, v, groupStart
 * and BossPerson are later handed to cutscene events, so those variables double as references for
 * the script.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        public void Playground()
        {
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 1; //Extra Experience Multiplier

            // Three layers are added in order, and the first two floats rise from layer to layer
            // (0.2 to 0.8 and 0.95 to 0.97).
            Layer layer = new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true);
            fightscene.Layers.Add(layer);
            Layer layer2 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.4f, 0.96f, Color.White, 0, 0, false);
            fightscene.Layers.Add(layer2);
            Layer layer3 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.8f, 0.97f, Color.White, 0, 3, false);
            fightscene.Layers.Add(layer3);

            BackgroundImage background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1500, 1), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998);
            fightscene.BackgroundImages.Add(background);

            // Each Playground tile is 1175 wide and drawn at scale 0.75, giving 881.25 units, so
            // the x positions 0, 881.25 and 1762.5 place the three tiles edge to edge, alternating
            // 5a, 6a, 5a.
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/Playground5a", new Vector2(0, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 174), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(background);
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/Playground6a", new Vector2(881.25f, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 174), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(background);
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/Playground5a", new Vector2(1762.5f, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 174), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(background);

            // j starts at 256, which already fails the inner test j < 200, so the first column (i
            // = -150) gets no sand; from then on j is reset to 110 and each column gets rows at j
            // = 110 and 184, drawn at y 147 and 221.
            float j = 256;
            // i runs -150, -38, 74 and so on up to 1978, which is 20 columns; a 150 wide tile at
            // scale 0.75 is 112.5 wide, so the step of 112 overlaps neighbours by half a unit.
            for (float i = -150; i < 2000; i += 112)
            {
                for (; j < 200; j += 74)
                {
                    background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(i, j + 37), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999);
                    background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(i, j + 37), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.FlipHorizontally, 9999);
                    fightscene.BackgroundImages.Add(background);
                }
                j = 110;
            }

            // The sign and the fountain pass 99999 as the last argument, where the floor tiles
            // pass 9999.
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/playsign", new Vector2(650, 30), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 50, 50), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 99999);
            fightscene.BackgroundImages.Add(background);

            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/lion fountain2", new Vector2(790, 51), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 40, 40), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 99999);
            fightscene.BackgroundImages.Add(background);

            // A new Random is created on each call, so the jitter differs from one load to the
            // next.
            System.Random rand = new System.Random();
            for (float i = -25; i < 2000; i += 160)
            {
                // Next(6) returns 0 to 5, so jj is 1 to 6 and each type 35 object lands between i
                // + 21 and i + 26; with i from -25 in steps of 160 this places 13 objects at y
                // 215.
                int jj = rand.Next(6) + 1;
                fightscene.AddObject(new Vector2(i + 20 + jj, 215), 35);
            }
            // i runs 25, 225 up to 1825, placing 10 type 50 objects at y 187.
            for (float i = 25; i < 2000; i += 200)
                fightscene.AddObject(new Vector2(i, 187), 50);

            fightscene.AddObject(new Vector2(293, 94), 51);
            fightscene.AddObject(new Vector2(385, 94), 51);

            // Every boundary size is scaled by Backgroundzoom and truncated to int; z and c are 1
            // thick and 2500 long, while l and r are 1 wide and 135 or 155 long.
            Boundary z = new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(z);
            Boundary c = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(c);
            // l sits at the first argument 0 and r at 2200, so the two short boundaries bracket
            // the two long ones, which sit at 115 and 195.
            Boundary l = new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(l);
            Boundary r = new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(r);

            // Spawn heights add an offset to Boundaries[0].y, which is z only if Boundaries held
            // nothing before the Add above; reordering those Adds moves every Person and player
            // start.
            Person t = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 1);
            Person u = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 1);
            Person v = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 1);
            fightscene.Persons.Add(t);
            fightscene.Persons.Add(u);
            fightscene.Persons.Add(v);

            // groupStart is kept in its own variable because the first cutscene's conversation and
            // wakeup events refer to it.
            Person groupStart = new Person(level, fightscene, new Vector2(560, fightscene.Boundaries[0].y + 25), 136, 749, false, PersonState.waitforrange);
            fightscene.Persons.Add(groupStart);

            // The 749, 1049 and 1199 values passed with waitforrange each sit one below a
            // ProgressList entry (750, 1050, 1200).
            t = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 1, 749, false, PersonState.waitforrange);
            u = new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 1, 749, false, PersonState.waitforrange);
            v = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 45), 1, 749, false, PersonState.waitforrange);
            fightscene.Persons.Add(t);
            fightscene.Persons.Add(u);
            fightscene.Persons.Add(v);

            t = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 1, 1049, false, PersonState.waitforrange);
            u = new Person(level, fightscene, new Vector2(920, fightscene.Boundaries[0].y + 30), 1, 1049, false, PersonState.waitforrange);
            v = new Person(level, fightscene, new Vector2(940, fightscene.Boundaries[0].y + 50), 1, 1049, false, PersonState.waitforrange);
            t = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 1, 1049, false, PersonState.waitforrange);
            u = new Person(level, fightscene, new Vector2(910, fightscene.Boundaries[0].y + 30), 1, 1049, false, PersonState.waitforrange);
            v = new Person(level, fightscene, new Vector2(925, fightscene.Boundaries[0].y + 15), 1, 1049, false, PersonState.waitforrange);
            fightscene.Persons.Add(t);
            fightscene.Persons.Add(u);
            fightscene.Persons.Add(v);

            t = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 1, 1199, false, PersonState.waitforrange);
            u = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 1, 1199, false, PersonState.waitforrange);
            v = new Person(level, fightscene, new Vector2(1125, fightscene.Boundaries[0].y + 45), 1, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(t);
            fightscene.Persons.Add(u);
            fightscene.Persons.Add(v);

            t = new Person(level, fightscene, new Vector2(1170, fightscene.Boundaries[0].y + 15), 1, 1199, false, PersonState.waitforrange);
            fightscene.Persons.Add(t);

            // Only t and v are reassigned here, so u still holds the Person created at x 1150 when
            // the boss cutscene wakes t, u and v.
            t = new Person(level, fightscene, new Vector2(1430, fightscene.Boundaries[0].y + 25), 3, 1449, false, PersonState.waitforrange);
            v = new Person(level, fightscene, new Vector2(1430, fightscene.Boundaries[0].y + 45), 3, 1449, false, PersonState.waitforrange);
            fightscene.Persons.Add(t);
            fightscene.Persons.Add(v);

            // The boss is the only Person created with true and without a PersonState argument.
            Person BossPerson = new Person(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 25), 5, 1449, true);
            fightscene.Persons.Add(BossPerson);

            // Name is read only after the constructor has run, so BossName takes whatever name the
            // Person was given there.
            fightscene.BossName = BossPerson.Name;

            // ProgressList holds seven values in rising order.
            fightscene.ProgressList = new int[7] { 400, 750, 1050, 1200, 1500, 2400, 3000 };

            // Three trigger values are set, and the last, 9999, is larger than every ProgressList
            // entry.
            fightscene.CutSceneTriggerList = new int[3] { 410, 1210, 9999 };

            // Events go into CutSceneEvents in the order of these Add calls; the first group moves
            // to (455, 115), plays conversation 1002 with groupStart, sets groupStart to flee with
            // 20, and then ends.
            CutSceneEvent cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455, 115), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 1002, groupStart);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, groupStart, PersonState.flee, 20);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // The second group moves to (1295, 115) and then plays conversation 84 with the boss.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1295, 115), false);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, t, PersonState.attack, 10);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 84, BossPerson);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // The boss and then t, u and v are set to attack with 10; these bind to whatever
            // Persons the variables hold at this point, not to the first t, u and v.
            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, BossPerson, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);


            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, t, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, u, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, v, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, t, PersonState.attack, 10);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cutsceneevent);

            // Start points are also offsets from Boundaries[0].y, so they stay on the same band as
            // the enemies if the boundary height or Backgroundzoom changes.
            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 35);
            fightscene.Player2Start = new Vector2(45, fightscene.Boundaries[0].y + 25);
            fightscene.Player3Start = new Vector2(50, fightscene.Boundaries[0].y + 55);
            fightscene.Player4Start = new Vector2(25, fightscene.Boundaries[0].y + 50);
        }
    }
}
