/*
 * Builds two fight-scene levels by filling the shared fightscene and level objects of the
 * Level_Populate partial class. It sets scene flags, tiled background images, doors and props,
 * boundaries, enemy groups, progress thresholds and an ordered cutscene queue. Each method adds
 * images first, then Boundaries, then Persons, because enemy and player positions are computed
 * from Boundaries[0].y, which exists only once the first boundary has been added. Enemy groups
 * carry an integer just below an entry of ProgressList, pairing each group with one of its
 * thresholds. AnarchyWay builds either the whole chapter or only its final stage, depending on
 * fightscene.EntryPoint, and then sets the save line and rain for both paths.
 */
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TaskForce
{
    partial class Level_Populate
    {
       /// <summary>
       /// Lays out a corridor scene: floor tiles under corridor walls, three doors to other levels
       /// with an object above each, four boundaries, five enemy stages with a boss in the last,
       /// and a cutscene that moves the players, runs a conversation and then releases the boss
       /// group.
       /// </summary>
       public void HospitalWestWingOld()
        {
            // Scene flags are set before anything is built; time and life carry-over are switched
            // on, and BossCompletesLevel is false even though a boss is named further down.
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            fightscene.CarryOverLife = true;
            level.FreeZoom = 5f;
            // Background_Name is "none" here because the scene is drawn from the Layer and
            // BackgroundImages, whereas AnarchyWay names the same texture it also draws.
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            // The backdrop goes into Layers, a list separate from BackgroundImages, and is tinted
            // LightBlue like the floor tiles below.
            Layer backdrop = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", .6f, .96f, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(backdrop);
            BackgroundImage background;
            // Floor tiles are 80×40 in the source, and 80×0.75 = 60 and 40×0.75 = 30 match the x
            // and y steps, so with 0.75 acting as scale the tiles meet edge to edge; x runs 0 to
            // 2280 (39 columns) and y runs 70.5 to 280.5 (8 rows), giving 312 tiles.
            float x = 0;
            float y = 70.5f;
            while (x < 2300)
            {
                while (y < 300)
                {
                    background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.LightBlue, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(background);
                    y = y + 30;
                }
                x = x + 60;
                // y must be reset here; otherwise it stays at 310.5 after the first column and the
                // inner loop would never run again.
                y = 70.5f;
            }
            // make hallways
            x = 0;
            // x is reset to 0 just above; corridor1 is placed at x 0, 165 and 330, where 165 is
            // the 220-pixel source width times 0.75.
            while (x < 400)
            {
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 220, 110), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(background);
                x = x + 165;
            }
            // x is not reset, so corridor2 continues from 495 and places 11 tiles up to 2145,
            // covering the rest of the hall behind the first three.
            while (x < 2300)
            {
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 220, 110), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(background);
                x = x + 165;
            }
            
            //doors and props
            fightscene.AddDoorToNewLevel(new Vector2(425 + 183.75f, 71.25f), 105, 12);
            // Doors sit at 608.75, 773.75 and 938.75, which are 165 apart, the same width as one
            // corridor tile; they share 105 as the second argument and differ in the third (12,
            // 14, 26).
            fightscene.AddDoorToNewLevel(new Vector2(590 + 183.75f, 71.25f), 105, 14);
            fightscene.AddDoorToNewLevel(new Vector2(755 + 183.75f, 71.25f), 105, 26);
            // Each object shares its door's X and sits higher at y 23.75; object 77 is used again
            // below at 13.5 + 183.0 = 196.5.
            fightscene.AddObject(new Vector2(425 + 183.75f, 23.75f), 77);
            fightscene.AddObject(new Vector2(590 + 183.75f, 23.75f), 74);
            fightscene.AddObject(new Vector2(755 + 183.75f, 23.75f), 76);
            fightscene.AddObject(new Vector2(13.5f + 183.0f, 40), 77);

            // boundaries
            Boundary boundary = new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            // All boundary values are multiplied by Backgroundzoom; the first two have extents
            // 2800 and 1 at y 95 and 275, and Boundaries[0], the one at 95, is the y origin for
            // every Person below.
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(275 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            // The two side boundaries at x 0 and 2800 start at y 40 and extend 265, reaching 305,
            // past the bottom line at 275.
            boundary = new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            
            //PEOPLE
            Person p1, p2, p3, p7;
            //stage 1
            p1 = new Person(level, fightscene, new Vector2(300f, (fightscene.Boundaries[0].y + 55f)), (int)PersonType.AnarchistWithCocktail, 379, false);
            // Each y is Boundaries[0].y plus an offset, so the enemies follow if the top boundary
            // moves; 379 is one below the first ProgressList entry, 380, and the bool is true only
            // for the boss in stage 5.
            p2 = new Person(level, fightscene, new Vector2(350f, (fightscene.Boundaries[0].y + 10f)), (int)PersonType.AnarchistWithCocktail, 379, false);
            p3 = new Person(level, fightscene, new Vector2(350f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.AnarchistWithCocktail, 379, false);
            p7 = new Person(level, fightscene, new Vector2(340f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.AnarchistWithCocktail, 379, false);
            // Persons receives entries in Add order, so p7 comes first in the list even though it
            // was built last.
            fightscene.Persons.Add(p7);
            fightscene.Persons.Add(p1);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
           
            
            //stage2
            p1 = new Person(level, fightscene, new Vector2(500f, (fightscene.Boundaries[0].y + 55f)), (int)PersonType.AnarchistWithCocktail, 549, false);
            // Only p2 of this group gets waitforrange; p1 and p3 use whatever state the shorter
            // constructor gives.
            p2 = new Person(level, fightscene, new Vector2(530f, (fightscene.Boundaries[0].y + 10f)), (int)PersonType.AnarchistWithCocktail, 549, false, PersonState.waitforrange);
            p3 = new Person(level, fightscene, new Vector2(530f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.AnarchistWithCocktail, 549, false);
            fightscene.Persons.Add(p1);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);
            //stage3
            p1 = new Person(level, fightscene, new Vector2(900f, (fightscene.Boundaries[0].y + 55f)), (int)PersonType.Thug, 999, false);
            // Stage 3 uses 999 against the ProgressList entry 1050, not one below it as the other
            // stages do.
            p2 = new Person(level, fightscene, new Vector2(950f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.Thug, 999, false, PersonState.waitforrange);
            p3 = new Person(level, fightscene, new Vector2(950f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.Thug, 999, false, PersonState.waitforrange);
            fightscene.Persons.Add(p1);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);

           

            //stage4
            p1 = new Person(level, fightscene, new Vector2(1200f, (fightscene.Boundaries[0].y + 55)), (int)PersonType.AnarchistWithCocktail, 1299, false);
            // 1299 pairs with the ProgressList entry 1300.
            p2 = new Person(level, fightscene, new Vector2(1250, (fightscene.Boundaries[0].y + 30)), (int)PersonType.AnarchistWithCocktail, 1299, false);
            p3 = new Person(level, fightscene, new Vector2(1225, (fightscene.Boundaries[0].y + 15)), (int)PersonType.AnarchistWithCocktail, 1299, false);
            fightscene.Persons.Add(p1);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);

            //stage5            
            Person boss = new Person(level, fightscene, new Vector2(1450f, 115f), (int)PersonType.GiantAnarchist, 1499, true);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // p1–p3 are reassigned here, so the wakeup events below target these three escorts and
            // not the earlier persons the same variables held.
            p1 = new Person(level, fightscene, new Vector2(1485, (fightscene.Boundaries[0].y + 55)), (int)PersonType.AnarchistWithCocktail, 1499, false, PersonState.waitforrange);
            p2 = new Person(level, fightscene, new Vector2(1480, (fightscene.Boundaries[0].y + 30)), (int)PersonType.AnarchistWithCocktail, 1499, false, PersonState.waitforrange);
            p3 = new Person(level, fightscene, new Vector2(1485, (fightscene.Boundaries[0].y + 15)), (int)PersonType.AnarchistWithCocktail, 1499, false, PersonState.waitforrange);
            fightscene.Persons.Add(p1);
            fightscene.Persons.Add(p2);
            fightscene.Persons.Add(p3);

            //finish scene and script
            fightscene.ProgressList = new int[] { 380, 550, 1050, 1300, 1500, 2400, 3000 };
            // The first five ProgressList entries line up with the stage integers (380/379,
            // 550/549, 1050/999, 1300/1299, 1500/1499); the cutscene trigger 1310 lies just past
            // 1300, and the move target 1345 lies between it and the boss at 1450.
            fightscene.CutSceneTriggerList = new int[] { 1310, 9999 };
            // CutSceneEvents keeps Add order, so the sequence is: move, conversation, wakeups,
            // then the end events.
            CutSceneEvent cutscene = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1345f, 115f), false);
            fightscene.CutSceneEvents.Add(cutscene);

            // The conversation is bound to the boss object, so boss must be built before this
            // line.
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 121, boss);
            fightscene.CutSceneEvents.Add(cutscene);

            // Each wakeup switches one person to the attack state; the boss and all three
            // waitforrange escorts get one.
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack,10);
            fightscene.CutSceneEvents.Add(cutscene);
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p1, PersonState.attack,10);
            fightscene.CutSceneEvents.Add(cutscene);
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack,10);
            fightscene.CutSceneEvents.Add(cutscene);
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.attack,10);
            fightscene.CutSceneEvents.Add(cutscene);
            // Both end events use the same position (1000, 105) and the flag true.
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene,new Vector2(1000f,105f), true);
            fightscene.CutSceneEvents.Add(cutscene);
            cutscene = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
            fightscene.CutSceneEvents.Add(cutscene);
            

        }

        /// <summary>
        /// Builds the street chapter; EntryPoint 0 populates all five stages and any other value
        /// populates only stage 5, with players placed just before it.
        /// </summary>
        public void AnarchyWay()
        {
            // The name matches the texture of the first BackgroundImage below.
            fightscene.Background_Name = "Graphics/Backgrounds/Anarchy Way/anarchy way";
            level.FreeZoom = 5f;
            fightscene.ExperienceMultiplier = 1.25f;
            BackgroundImage background;

            // draw background
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Anarchy Way/anarchy way", new Vector2(1092.75f, 0),
              new Rectangle(0, 0, 0, 0), new Rectangle(16, 0, 1000, 108), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            // The source starts 16 pixels in and takes 1000×108, so at 0.75 it covers 750×81,
            // placed from x 1092.75.
            fightscene.BackgroundImages.Add(background);
            // Unlike the tiled images, the first rectangle here gives a 2000×180 area at y 86,
            // while the source is a single 1×1 pixel.
            background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/tealsquare", new Vector2(0, 0),
              new Rectangle(0, 86, 2000, 180), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(background);
            // Runs for xmove 0 to 1971 (10 passes) and adds two strips per pass, at y 81 and 81 +
            // 86 = 167; 293×0.75 = 219.75 against a step of 219, so neighbours overlap by 0.75.
            float xmove = 0;
            while (xmove < 2000)
            {
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalk2gray", new Vector2(xmove, 81), new Rectangle(0, 0, 0, 0), new Rectangle(0, 1, 293, 21), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalk3gray", new Vector2(xmove, 81 + 86), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 22), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                xmove = xmove + 219;
            }
            // xmove must be reset or this loop would not run, since it left the last loop at 2190;
            // stripes go at y 128 for x 0 to 1925 (12 of them), 234×0.75 = 175.5 against a step of
            // 175.
            xmove = 0;
            while (xmove < 2000)
            {
                background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/stripe1", new Vector2(xmove, 128), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 234, 6), Color.White, 0f, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
                fightscene.BackgroundImages.Add(background);
                xmove = xmove + 175;

            }

            // draw trashcans
            fightscene.AddObject(new Vector2(1040f, 160f), 2);
            // Both calls use object type 2, at the same y 160.
            fightscene.AddObject(new Vector2(580f, 160f), 2);

            //boundaries
            Boundary boundary = new Boundary(0, (int)(102 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1);
            // Boundaries[0] is the top line at 102 × Backgroundzoom and the second is the bottom
            // line at 195; enemy and player rows below are offsets from the first.
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary(0, (int)(102 * fightscene.Backgroundzoom), 1, (int)(138 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);
            boundary = new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(138 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary);

            // draw people
            //entry point 0 is from the beginning of the chapter
            if (fightscene.EntryPoint == 0)
            {
                // The else branch repeats this branch's stage 5 exactly, so a change to those
                // persons must be made in both places.
                Person p1, p2, p3, p4, p5, p6;
                //stage 1
                p1 = new Person(level, fightscene, new Vector2(240f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.Anarchist);
                // Stage 1 uses the short constructor, so these six get no ProgressList integer and
                // no boss flag.
                p2 = new Person(level, fightscene, new Vector2(260f, (fightscene.Boundaries[0].y + 60f)), (int)PersonType.Anarchist);
                p3 = new Person(level, fightscene, new Vector2(250f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.Anarchist);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);
                //stage 1b
                p4 = new Person(level, fightscene, new Vector2(270f, (fightscene.Boundaries[0].y + 35f)), (int)PersonType.Anarchist);
                // Stage 1b adds three more at x 270 to 290, right behind stage 1 at 240 to 260.
                p5 = new Person(level, fightscene, new Vector2(280f, (fightscene.Boundaries[0].y + 60f)), (int)PersonType.Anarchist);
                p6 = new Person(level, fightscene, new Vector2(290f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.Anarchist);

                fightscene.Persons.Add(p4);
                fightscene.Persons.Add(p5);
                fightscene.Persons.Add(p6);


                //stage2
                //XPS4
                p1 = new Person(level, fightscene, new Vector2(610f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.Anarchist, 649, false, PersonState.waitforrange);
                // 649 pairs with the ProgressList entry 650 and is shared with the RedBandanaTough
                // group below, so six persons share it.
                p2 = new Person(level, fightscene, new Vector2(630f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.Anarchist, 649, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(600f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.Anarchist, 649, false, PersonState.waitforrange);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                // XPS3
                p1 = new Person(level, fightscene, new Vector2(500f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.RedBandanaTough, 649, false);
                // The XPS comments have no effect on the code; these three omit the state
                // argument, unlike the waitforrange group above.
                p2 = new Person(level, fightscene, new Vector2(550f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.RedBandanaTough, 649, false);
                p3 = new Person(level, fightscene, new Vector2(525f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.RedBandanaTough, 649, false);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //XPS4
                p1 = new Person(level, fightscene, new Vector2(710f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.RedBandanaTough, 899, false);
                // 899 pairs with the ProgressList entry 900 and is shared with the stage 3 group.
                p2 = new Person(level, fightscene, new Vector2(790f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.RedBandanaTough, 899, false);
                p3 = new Person(level, fightscene, new Vector2(750f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.RedBandanaTough, 899, false);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //stage3
                // XPS3
                p1 = new Person(level, fightscene, new Vector2(860f, (fightscene.Boundaries[0].y + 15f)), (int)PersonType.Anarchist, 899, false, PersonState.waitforrange);
                // All three are created in waitforrange with 899.
                p2 = new Person(level, fightscene, new Vector2(830f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.Anarchist, 899, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(855f, (fightscene.Boundaries[0].y + 55f)), (int)PersonType.Anarchist, 899, false, PersonState.waitforrange);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);


                //stage4
                //XPS3
                p1 = new Person(level, fightscene, new Vector2(1020f, (fightscene.Boundaries[0].y + 15f)), (int)PersonType.Anarchist, 1149, false, PersonState.waitforrange);
                // 1149 sits below the ProgressList entry 1200 and is shared by both stage 4
                // groups.
                p2 = new Person(level, fightscene, new Vector2(1100f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.Anarchist, 1149, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(1020f, (fightscene.Boundaries[0].y + 50f)), (int)PersonType.Anarchist, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                // XPS4
                p1 = new Person(level, fightscene, new Vector2(1150f, (fightscene.Boundaries[0].y + 15f)), (int)PersonType.RedBandanaTough, 1149, false, PersonState.waitforrange);
                // Same x band (1130 to 1150) and integer as the Anarchist group, with three rows
                // at 15, 30 and 50.
                p2 = new Person(level, fightscene, new Vector2(1130f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.RedBandanaTough, 1149, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(1150f, (fightscene.Boundaries[0].y + 50f)), (int)PersonType.RedBandanaTough, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //stage 5
                //XPS3
                p1 = new Person(level, fightscene, new Vector2(1382f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.Anarchist, 1449, false, PersonState.waitforrange);
                // 1449 sits below the ProgressList entry 1500; p1–p3 now refer to these persons,
                // which the wakeups target.
                p2 = new Person(level, fightscene, new Vector2(1400f, (fightscene.Boundaries[0].y + 10f)), (int)PersonType.Anarchist, 1449, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(1382f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.Anarchist, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //XPS4
                p4 = new Person(level, fightscene, new Vector2(1420f, (fightscene.Boundaries[0].y + 15f)), (int)PersonType.RedBandanaTough, 1449, false, PersonState.waitforrange);
                // p4–p6 are assigned only here in this branch, so they are the persons the wakeups
                // for p4–p6 reach.
                p5 = new Person(level, fightscene, new Vector2(1400f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.RedBandanaTough, 1449, false, PersonState.waitforrange);
                p6 = new Person(level, fightscene, new Vector2(1420f, (fightscene.Boundaries[0].y + 55f)), (int)PersonType.RedBandanaTough, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p4);
                fightscene.Persons.Add(p5);
                fightscene.Persons.Add(p6);

                //XPS5
                Person smg3 = new Person(level, fightscene, new Vector2(1350f, (fightscene.Boundaries[0].y + 35f)), (int)PersonType.AssaultRifleShooter, 1449, true, PersonState.waitforrange);
                // The boss flag is true, and BossName is taken from this person after it has been
                // added.
                fightscene.Persons.Add(smg3);
                fightscene.BossName = smg3.Name;


                //finish scene and script
                fightscene.ProgressList = new int[] { 400, 650, 900, 1200, 1500, 2400, 3000 };
                // The trigger 1210 lies just past the 1200 entry, and the move target 1245 lies
                // ahead of all stage 5 persons at 1350 to 1420.
                fightscene.CutSceneTriggerList = new int[] { 1210, 9999 };
                CutSceneEvent cutscene = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245f, 115f), false);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, p1, PersonState.attack, 10);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 1003, smg3);

                // Conversation 1003 is bound to smg3, so smg3 must already exist.
                fightscene.CutSceneEvents.Add(cutscene);
                // The boss wakes first, then the six escorts in order p1 to p6.
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, smg3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);

                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p1, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p5, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p6, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);

                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, p1, PersonState.attack, 10);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                // As in the other method, two end events with the same arguments close the queue.
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                fightscene.CutSceneEvents.Add(cutscene);
                // Players start at x 100 to 175, before stage 1 at 240; each y is an offset from
                // Boundaries[0].y.
                fightscene.Player1Start = new Vector2(125f, (fightscene.Boundaries[0].y + 35f));
                fightscene.Player2Start = new Vector2(175f, (fightscene.Boundaries[0].y + 25f));
                fightscene.Player3Start = new Vector2(100f, (fightscene.Boundaries[0].y + 55f));
                fightscene.Player4Start = new Vector2(150f, (fightscene.Boundaries[0].y + 50f));
            }
            else
            {
                // from end of stage 4
                Person p1, p2, p3, p4, p5, p6;
                
                //stage 5
                //XPS3
                p1 = new Person(level, fightscene, new Vector2(1382f, (fightscene.Boundaries[0].y + 25f)), (int)PersonType.Anarchist, 1449, false, PersonState.waitforrange);
                // Identical to the stage 5 of the full branch: same types, positions, integer 1449
                // and waitforrange.
                p2 = new Person(level, fightscene, new Vector2(1400f, (fightscene.Boundaries[0].y + 10f)), (int)PersonType.Anarchist, 1449, false, PersonState.waitforrange);
                p3 = new Person(level, fightscene, new Vector2(1382f, (fightscene.Boundaries[0].y + 45f)), (int)PersonType.Anarchist, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p1);
                fightscene.Persons.Add(p2);
                fightscene.Persons.Add(p3);

                //XPS4
                p4 = new Person(level, fightscene, new Vector2(1420f, (fightscene.Boundaries[0].y + 15f)), (int)PersonType.RedBandanaTough, 1449, false, PersonState.waitforrange);
                p5 = new Person(level, fightscene, new Vector2(1400f, (fightscene.Boundaries[0].y + 30f)), (int)PersonType.RedBandanaTough, 1449, false, PersonState.waitforrange);
                p6 = new Person(level, fightscene, new Vector2(1420f, (fightscene.Boundaries[0].y + 55f)), (int)PersonType.RedBandanaTough, 1449, false, PersonState.waitforrange);
                fightscene.Persons.Add(p4);
                fightscene.Persons.Add(p5);
                fightscene.Persons.Add(p6);

                //XPS5
                Person boss = new Person(level, fightscene, new Vector2(1350f, (fightscene.Boundaries[0].y + 35f)), (int)PersonType.AssaultRifleShooter, 1449, true, PersonState.waitforrange);
                // The boss flag and BossName are handled as in the full branch.
                fightscene.Persons.Add(boss);
                fightscene.BossName = boss.Name;


                //finish scene and script
                fightscene.ProgressList = new int[] { 1500, 2400, 3000 };
                // ProgressList keeps only the last three entries of the full list, and the first
                // trigger is 0 instead of 1210, below the 1215 start X.
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };
                CutSceneEvent cutscene = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1245f, 115f), false);
                fightscene.CutSceneEvents.Add(cutscene);

                // Same conversation 1003 and event order as the full branch, bound to boss here.
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 1003, boss);
                fightscene.CutSceneEvents.Add(cutscene);

                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p1, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p4, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p5, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p6, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutscene);

                

                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                fightscene.CutSceneEvents.Add(cutscene);
                cutscene = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                fightscene.CutSceneEvents.Add(cutscene);
                // Player1Start sits at x 1215, the same value as SaveLine; for example, the others
                // go to (1215, y+55), (1195, y+35) and (1195, y+55), where y is Boundaries[0].y.
                fightscene.Player1Start = new Vector2(1215f, (fightscene.Boundaries[0].y + 35f));
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20f);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20f, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20f, fightscene.Player1Start.Y + 20f);
            }

            // set save point
            fightscene.SaveLine = 1215;

            // Runs after either branch, so SaveLine 1215 and AddRain with 1500 apply whichever
            // EntryPoint was used.
            fightscene.AddRain(1500);
        }

    }
}
