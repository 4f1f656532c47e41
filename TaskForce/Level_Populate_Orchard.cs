/*
 * Builds the Orchard fight scene by filling the shared fightscene with scenery, scattered objects,
 * crows, boundaries, enemies, cutscene events and player start points. Scenery is laid out by
 * loops that step x and y across the stage, with random picks for tree variants and small random
 * jitter for bushes. Boundaries are added before any enemy because enemy and player heights are
 * measured from the first boundary's y. EntryPoint picks one of two setups: a full run from the
 * left edge with several enemy groups and two cutscene sequences, or a shorter start near x 1025
 * with only the final group and boss. The cutscene events are appended in order and refer to the
 * Person objects held in local variables when each event is built.
 */
using System;
using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;


namespace TaskForce
{
    partial class Level_Populate
    {
        #region Orchard

        /// <summary>
        /// Only appends to fightscene's lists, so Boundaries[0], which later steps read, is the
        /// first boundary added here only if that list is empty when this runs.
        /// </summary>
        public void Orchard()
        {
        // Scene-wide settings are stored first; nothing later in this method reads them back, so
        // their order among themselves does not matter.
        fightscene.backgroundsoundindex1 = 4;
        fightscene.ExperienceMultiplier = 1.75f;

        fightscene.Background_Name = "none";

        level.FreeZoom = 4f;

        Layer layer;

        // One Layer is loaded through content and added to Layers; every other piece of scenery
        // below goes into BackgroundImages instead.
        layer = new Layer(content, "Graphics/Backgrounds/Orchard/OrchardLayer1", 0.7f, 0.96f, Color.White, 0, 0, false);
        fightscene.Layers.Add(layer);

        BackgroundImage background;

        // The sky entry uses depth 9998, while all the scenery after it uses 9999 or above, so it
        // sits on a separate depth from them.
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0f, 0f), new Rectangle(0, 0, 1500, 1), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0f, 0f), 1f, SpriteEffects.None, 9998f);
        fightscene.BackgroundImages.Add(background);

        // The three copies of Orchard2 are spaced by 881.25, which is the 1175 source width times
        // the 0.75 scale, so they sit end to end at 0, 881.25 and 1762.5 and reach x 2643.75.
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(0f, 18f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999f);
        fightscene.BackgroundImages.Add(background);

        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(881.25f, 18f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999f);
        fightscene.BackgroundImages.Add(background);

        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/Orchard2", new Vector2(1762.5f, 18f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 124), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999f);
        fightscene.BackgroundImages.Add(background);


        //cemetery grass

        float cementeryx = 0f, cementeryy = 110f;

            // Grass tiles fill columns from x 0 up to 1904 in steps of 112, which is 18 columns;
            // at scale 0.75 a 150-wide tile is 112.5 wide, so neighbouring columns overlap by half
            // a unit.
            while (cementeryx < 2000f)
        {


            // For each column y takes 110 and 184, then stops at 258, so each column gets two row
            // pairs and four tiles, 72 tiles in all.
            while (cementeryy < 200f)
            {

                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(cementeryx, cementeryy), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999f);
                fightscene.BackgroundImages.Add(background);

                // The vertically flipped copy sits 37 below the first, close to the 50-high source
                // times 0.75, which is 37.5, so each pair forms a mirrored strip.
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(cementeryx, cementeryy + 37f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 150, 50), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.FlipVertically, 9999f);
                fightscene.BackgroundImages.Add(background);

            // Stepping by 74, twice the 37 offset, starts the next pair right under the flipped
            // tile of the previous pair.
            cementeryy += 74f;
            
            
            }

            cementeryx += 112f;
            // y must return to 110 here, or the inner loop condition would already be false for
            // every column after the first.
            cementeryy = 110;

        }


        //bkground trees

        cementeryx = 0f; 

        // The grass x variable is reused as the tree x cursor, which is why it is set back to 0
        // before this loop.
        float treetype;

        while (cementeryx < 2000)
        {

        // The random value picks the tree sprite by band: under 33 gives cherrytree1 unflipped,
        // under 66 cherrytree2 and anything else cherrytree3, both mirrored horizontally.
        treetype = level.GetRandom();

        if (treetype < 33)
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree1", new Vector2(cementeryx, 20f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.None, 9999.2f);
        
        else if (treetype < 66)
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree2", new Vector2(cementeryx, 20f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.FlipHorizontally, 9999.2f);
     
        else
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree3", new Vector2(cementeryx, 20f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0f, 0f), 0.75f, SpriteEffects.FlipHorizontally, 9999.2f);

        fightscene.BackgroundImages.Add(background);

        // A second, independent draw picks the variant for the rear tree, so the two trees at one
        // x can differ.
        treetype = level.GetRandom();

        
        // The rear tree is drawn at 0.5 scale, 15 to the right and 3 lower, with depth 9999.1
        // against 9999.2 for the front tree at the same x.
        if (treetype < 33)
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree1", new Vector2(cementeryx + 15, 23f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0f, 0f), 0.5f, SpriteEffects.None, 9999.1f);
        
        else if (treetype < 66)
        background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree2", new Vector2(cementeryx + 15f, 23f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0f, 0f), 0.5f, SpriteEffects.FlipHorizontally, 9999.1f);

        else
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cherrytree3", new Vector2(cementeryx + 15, 23f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 38, 69), Color.White, 0f, new Vector2(0f, 0f), 0.5f, SpriteEffects.FlipHorizontally, 9999.1f);

            fightscene.BackgroundImages.Add(background);


        // Stepping by 30 from 0 while x is under 2000 runs 67 times, x 0 through 1980, adding two
        // trees each time.
        cementeryx += 30;
        
        }


            // This Random is seeded from the clock, so bush jitter differs between runs, while
            // tree variants come from level.GetRandom.
            Random rand = new Random();


            //Bushes
           
            float treex = -25;
            int rand1;
            
            // treex runs -25, 15, 55 and so on while under 1250, which is 32 passes, leaving treex
            // at 1255 once the loop exits.
            while (treex < 1250)
            {

            // Next(6) returns 0 to 5, so the jitter is 1 to 6 and each bush shifts right by that
            // much.
            rand1 = rand.Next(6) + 1;


            fightscene.AddObject(new Vector2(treex + rand1, 90), 35);

            // The lower row uses the same jitter as the upper one but sits 20 further right, so
            // the rows are staggered rather than aligned.
            fightscene.AddObject(new Vector2(treex + 20 + rand1, 235), 35);
            
            

            treex += 40;

            }

            // With treex at 1255 after the loop, these extra objects land at x 1270 on the top row
            // and at 1275, 1315, 1356, 1395 and 1437 on the bottom row, all without jitter.
            fightscene.AddObject(new Vector2(treex + 15, 90), 35);
            fightscene.AddObject(new Vector2(treex + 20, 235), 35);
            fightscene.AddObject(new Vector2(treex + 60, 235), 35);
            fightscene.AddObject(new Vector2(treex + 20 + 81, 235), 35);
            fightscene.AddObject(new Vector2(treex + 60 + 80, 235), 35);
            fightscene.AddObject(new Vector2(treex + 20 + 80 + 82, 235), 35);

            

            // The entrance is drawn at scale 1 with a 219-wide source, so it spans x 1281 to 1500,
            // starting just past the last top-row object at 1270.
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Orchard/cult entrance", new Vector2(1281, -3f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 219, 113), Color.White, 0f, new Vector2(0f, 0f), 1f, SpriteEffects.None, 9999.3f);
            fightscene.BackgroundImages.Add(background);

            // Type 36 objects go at six fixed points between x 120 and 740, clear of the bush rows
            // at y 90 and 235.
            fightscene.AddObject(new Vector2(500, 120), 36);
            fightscene.AddObject(new Vector2(120, 120), 36);
            fightscene.AddObject(new Vector2(120, 175), 36);
            fightscene.AddObject(new Vector2(500, 175), 36);
            fightscene.AddObject(new Vector2(650, 130), 36);
            fightscene.AddObject(new Vector2(740, 190), 36);

            // Objects of types 55 to 59 form two rows, five at y 117 and six at y 177, each type
            // appearing more than once with no repeating order.
            fightscene.AddObject(new Vector2(183, 117), 59);
            fightscene.AddObject(new Vector2(220, 117), 55);
            fightscene.AddObject(new Vector2(264, 117), 56);
            fightscene.AddObject(new Vector2(299, 117), 57);
            fightscene.AddObject(new Vector2(355, 117), 58);
            fightscene.AddObject(new Vector2(173, 177), 57);
            fightscene.AddObject(new Vector2(215, 177), 58);
            fightscene.AddObject(new Vector2(246, 177), 55);
            fightscene.AddObject(new Vector2(302, 177), 56);
            fightscene.AddObject(new Vector2(339, 177), 59);
            fightscene.AddObject(new Vector2(379, 177), 59);

           

            Projectile crow;

            // Each crow is a Projectile with zero velocity, a 16 by 16 source rectangle from
            // crowup and StrikeMethod.none, placed along the top between y 30 and 43.
            crow = new Projectile(level, fightscene, new Vector2(20f, 35f), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            fightscene.Projectiles.Add(crow);

            crow = new Projectile(level, fightscene, new Vector2(130, 30f), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            fightscene.Projectiles.Add(crow);

            crow = new Projectile(level, fightscene, new Vector2(260, 43f), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            fightscene.Projectiles.Add(crow);

            crow = new Projectile(level, fightscene, new Vector2(400f, 36f), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            fightscene.Projectiles.Add(crow);
    
            crow = new Projectile(level, fightscene, new Vector2(630f, 30f), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            fightscene.Projectiles.Add(crow);

            crow = new Projectile(level, fightscene, new Vector2(560f, 38), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            

            //Perimiters

            Boundary boundary;

            // Every coordinate is multiplied by Backgroundzoom and then cut to int, so with a zoom
            // of 2 the first line's 135 would become 270; the first boundary added here is
            // Boundaries[0], read below for spawn heights.
            boundary = new Boundary(0, (int)(135 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);

            Person person;
            Person person2, person3, person4, zelius;

            CutSceneEvent ev;
             
            // EntryPoint 0 builds the full run from the left edge; any other value builds only the
            // final area with a shorter progress and trigger setup.
            if (fightscene.EntryPoint == 0)
            {
                // Enemy heights are offsets of 15 to 55 below Boundaries[0].y, so changing that
                // boundary moves every enemy in these groups with it.
                person = new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 25), 6, 399, false);
                person2 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 30), 6, 399, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 55), 6, 399, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // The Person built here is only added later, after zelius, so zelius precedes it
                // in the Persons list.
                person = new Person(level, fightscene, new Vector2(310, fightscene.Boundaries[0].y + 55), 6, 399, false);
                
                // zelius uses type 136 and is kept in its own variable because the first cutscene
                // sequence refers to it by name.
                zelius = new Person(level, fightscene, new Vector2(560, fightscene.Boundaries[0].y + 25), 136, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(zelius);
                person2 = new Person(level, fightscene, new Vector2(690, fightscene.Boundaries[0].y + 30), 6, 699, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(650, fightscene.Boundaries[0].y + 45), 6, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 15), 6, 699, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(650, fightscene.Boundaries[0].y + 30), 6, 699, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(675, fightscene.Boundaries[0].y + 50), 6, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 25), 6, 899, false);
                person2 = new Person(level, fightscene, new Vector2(850, fightscene.Boundaries[0].y + 30), 7, 899, false);
                person3 = new Person(level, fightscene, new Vector2(885, fightscene.Boundaries[0].y + 45), 6, 899, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 25), 6, 899, false);
                person2 = new Person(level, fightscene, new Vector2(750, fightscene.Boundaries[0].y + 30), 6, 899, false);
                person3 = new Person(level, fightscene, new Vector2(785, fightscene.Boundaries[0].y + 45), 6, 899, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 25), 6, 899, false);
                person2 = new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y + 30), 7, 899, false);
                person3 = new Person(level, fightscene, new Vector2(965, fightscene.Boundaries[0].y + 45), 6, 899, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                // Enemies are built in groups that share the fifth argument, here 1199; earlier
                // groups use 399, 699 and 899, each one below an entry of ProgressList.
                person = new Person(level, fightscene, new Vector2(1000, fightscene.Boundaries[0].y + 25), 6, 1199, false);
                person2 = new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 30), 7, 1199, false);
                person3 = new Person(level, fightscene, new Vector2(1085, fightscene.Boundaries[0].y + 45), 6, 1199, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1020, fightscene.Boundaries[0].y + 15), 6, 1199, false);
                person2 = new Person(level, fightscene, new Vector2(1090, fightscene.Boundaries[0].y + 30), 6, 1199, false);
                person3 = new Person(level, fightscene, new Vector2(1065, fightscene.Boundaries[0].y + 55), 6, 1199, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 6, 1199, false);
                person2 = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 30), 7, 1199, false);
                person3 = new Person(level, fightscene, new Vector2(1165, fightscene.Boundaries[0].y + 45), 6, 1199, false);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                
                // The last two groups share 1299; the three built at x 1470, 1495 and 1470 remain
                // in person, person2 and person3 and are the ones the later wakeup events refer
                // to.
                person = new Person(level, fightscene, new Vector2(1390, fightscene.Boundaries[0].y + 25), 6, 1299, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1395, fightscene.Boundaries[0].y + 35), 6, 1299, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1390, fightscene.Boundaries[0].y + 45), 6, 1299, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1470, fightscene.Boundaries[0].y + 25), 6, 1299, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1495, fightscene.Boundaries[0].y + 35), 6, 1299, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1470, fightscene.Boundaries[0].y + 45), 6, 1299, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                // The boss uses an absolute y of 135 rather than an offset from Boundaries[0], and
                // its last argument is true where all other enemies pass false.
                person4 = new Person(level, fightscene, new Vector2(1345, 135), 29, 1299, true);
                fightscene.Persons.Add(person4);
                fightscene.BossName = person4.Name;
                // A range of 50 is set on the boss after it is added; the object in the list is
                // the same one, so it sees the change.
                person4.WaitForWhatRange = 50;
               
                // Six progress values and three trigger values; the triggers 410 and 1210 sit just
                // past the 400 and 1200 progress entries.
                fightscene.ProgressList = new int[] { 400, 700, 900, 1200, 1500, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 410, 1210, 9999 };

                // The first sequence moves to x 455, plays conversation 405 with zelius, sets
                // zelius to flee with a value of 20, then ends with an endcutscene event.
                ev = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455, fightscene.Boundaries[0].y + 25), false);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 405, zelius);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, zelius, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ev);

                // The second sequence moves to (1265, 135) near the boss, plays conversation 141
                // with the boss and then wakes the boss and the last enemy group.
                ev = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1265, 135), false);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, person, PersonState.attack, 10);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 141, person4);
                fightscene.CutSceneEvents.Add(ev);
  
                // Each wakeup captures whatever Person its variable holds now; reassigning person,
                // person2 or person3 before these lines would wake a different group.
                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, person, PersonState.attack, 10);
 

                ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ev);

                //Start Recappp
                
                fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 35);
                // Player starts sit at the left edge, x 25 to 65, spaced 25 to 55 below
                // Boundaries[0].y like the enemies.
                fightscene.Player2Start = new Vector2(45, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(50, fightscene.Boundaries[0].y + 55);
                fightscene.Player4Start = new Vector2(25, fightscene.Boundaries[0].y + 50);
                
            }
            else
            {
               
                // Only the final two groups and the boss are built here, with 1199 as the shared
                // fifth argument instead of the 1299 used in the full run.
                person = new Person(level, fightscene, new Vector2(1390, fightscene.Boundaries[0].y + 25), 6, 1199, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1395, fightscene.Boundaries[0].y + 35), 6, 1199, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1390, fightscene.Boundaries[0].y + 45), 6, 1199, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(1470, fightscene.Boundaries[0].y + 25), 6, 1199, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(1495, fightscene.Boundaries[0].y + 35), 6, 1199, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(1470, fightscene.Boundaries[0].y + 45), 6, 1199, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);

                person4 = new Person(level, fightscene, new Vector2(1345, 135), 29, 1199, true);
                fightscene.Persons.Add(person4);
                fightscene.BossName = person4.Name;
                person4.WaitForWhatRange = 50;

                // ProgressList keeps only 1500 and 3000, and the first trigger value is 0 instead
                // of 410.
                fightscene.ProgressList = new int[] { 1500, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

            

                // The event list repeats the boss sequence of the full run, so the wakeups again
                // refer to the group at x 1470, 1495 and 1470 and to the boss.
                ev = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1265, 135), false);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 141, person4);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ev);

                ev = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(ev);

                //Start Recappp

                fightscene.Player1Start = new Vector2(1025, fightscene.Boundaries[0].y + 35);
                // The other starts are offsets of Player1Start at (1025, y + 35): player 2 is 20
                // lower, player 3 is 20 left, and player 4 is 20 left and 20 lower.
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }

            // SaveLine is set after the branch, so both entry points get the same value of 1200.
            fightscene.SaveLine = 1200;

        }
        #endregion
    }
}
