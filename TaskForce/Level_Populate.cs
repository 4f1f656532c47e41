/*
 * Fills in the shared fightscene, and in one case level, for two stages. Each method adds
 * background layers and images, props through AddObject, and Boundary objects before it spawns any
 * Person or AICharacter, because every spawn position is computed from Boundaries[0].y. Progress
 * is set as plain data: ProgressList and CutSceneTriggerList are int arrays, and CutSceneEvents is
 * a flat list grouped by endcutscene entries. Player start positions are set last. Nothing is
 * returned; the methods only change fightscene and level, so calling one on an already filled
 * scene adds to its collections rather than replacing them.
 */
using System;

#region File Description
//-----------------------------------------------------------------------------
// Level_Populate.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements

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
        /// Builds the playground stage. fightscene.EntryPoint chooses between a full run from the
        /// left edge, with the street kids, the jump-rope cutscene and the boss, and a shortened
        /// setup that starts the players near the boss at x 1211. Background, props and boundaries
        /// are shared by both cases and must exist before the character region reads Boundaries[0].
        /// </summary>
        public void PlaygroundOGradyKid()
        {

            #region Background setup
            //Music
            fightscene.Background_Name = "none";



            // Experience is left unscaled here, unlike HospitalRoom1, which sets 2.25.
            fightscene.ExperienceMultiplier = 1f;

            //moving Background layers
            Layer back = new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.2f, 0.95f, Color.White, 0, 40, true);
            fightscene.Layers.Add(back);

            Layer back1 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings1", 0.4f, 0.96f, Color.White, 0, 0, false);
            fightscene.Layers.Add(back1);

            Layer back2 = new Layer(content, "Graphics/Backgrounds/Overpass/buildings2", 0.8f, 0.97f, Color.White, 0, 3, false);
            fightscene.Layers.Add(back2);

            //Image backgrounds sky back layer
            BackgroundImage backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Lost Pier/Sky", new Vector2(0, 0), new Rectangle(0, 0, 1500, 1), new Rectangle(0, 0, 1, 1), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);


            //playground ground:
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/Playground5a", new Vector2(0, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 174), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);
            // The three ground tiles use the same 1175-wide region at scale .75 and sit at x 0,
            // 1175 * .75 = 881.25 and 2350 * .75 = 1762.5, so each starts where the previous
            // scaled tile ends; changing the scale means changing these offsets with it.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/Playground6a", new Vector2(1175 * .75f, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 174), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/Playground5a", new Vector2(2350 * .75f, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 24, 1175, 174), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999f);
            fightscene.BackgroundImages.Add(backimage);

            //sand texture
            float yval = 256;
            // The inner loop's yval carries over between columns. The first column at x -150
            // starts with yval 256, which already fails yval < 200, so it gets no sand. Each later
            // column resets yval to 110 and places tiles at yval 110 and 184, drawn at y 147 and
            // 221, with x stepping by 112 from -38 up to 1978.
            for (float xval = -150; xval < 2000; xval += 112, yval = 110)
                for (; yval < 200; yval += 74)
                {
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(xval, 37 + yval), new Rectangle(0, 0, 0, 0), new Rectangle(00, 00, 150, 50), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9999f);
                    backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Cemetery/Sand", new Vector2(xval, 37 + yval), new Rectangle(0, 0, 0, 0), new Rectangle(00, 00, 150, 50), Color.White, 0f, new Vector2(0, 0), .75f, SpriteEffects.FlipVertically, 9999f);
                    fightscene.BackgroundImages.Add(backimage);
                }


            // The sign and fountain use depth 99999, the largest in this method, and scale 1
            // instead of the .75 used for the ground.
            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/playsign", new Vector2(650, 30), new Rectangle(0, 0, 0, 0), new Rectangle(00, 00, 50, 50), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 99999f);
            fightscene.BackgroundImages.Add(backimage);

            backimage = new BackgroundImage(fightscene, "Graphics/Backgrounds/Playground/lion fountain2", new Vector2(790, 51), new Rectangle(0, 0, 0, 0), new Rectangle(00, 00, 40, 40), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 99999f);
            fightscene.BackgroundImages.Add(backimage);


            // An unseeded Random gives a different layout on each load; Next(6) + 1 adds 1 to 6
            // units of jitter. The loop steps 160 from -25, so 13 objects of type 35 are placed at
            // y 215, the first between x -4 and 1.
            Random random = new Random();
            for (float xval = -25; xval < 2000; xval += (40 * 4))
            {
                int addy = random.Next(6) + 1;
                fightscene.AddObject(new Vector2(xval + 20 + addy, 215), 35);
            }
            //trash cans
            for (float xval = 25; xval < 2000; xval += (40 * 5))
            {
                // Ten objects of type 50 at y 187, every 200 units from x 25 to 1825.
                fightscene.AddObject(new Vector2(xval, 187), 50);
            }
            //bus stop
            fightscene.AddObject(new Vector2(293, 95), 201);
            //bus
            fightscene.AddObject(new Vector2(293, 94), 51);
            // The second type 51 object sits 92 units right of the first, both at y 94, one less
            // than the bus stop's 95.
            fightscene.AddObject(new Vector2(385, 94), 51);


            // Added first, so this is Boundaries[0]; every spawn and player start below is offset
            // from its y, so reordering the boundary adds moves all characters. Sizes are scaled
            // by fightscene.Backgroundzoom, which this method reads but does not set, and the
            // (int) casts truncate the products.
            Boundary lowerbound = new Boundary(0, (int)(115 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(lowerbound);

            Boundary backbound = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(backbound);

            Boundary leftbound = new Boundary(0, (int)(105 * fightscene.Backgroundzoom), 1, (int)(135 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(leftbound);

            // The right boundary sits at 2200 scaled units, short of the 2500 span of the first
            // two, and its last argument is 155 against 135 for the left one.
            Boundary rightbound = new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(105 * fightscene.Backgroundzoom), 1, (int)(155 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(rightbound);

            #endregion

            #region Character and progress setup

            // EntryPoint 0 is the full stage; any other value takes the else branch, which skips
            // everything before the boss.
            if (fightscene.EntryPoint == 0)
            {

                // These three kids pass only type 1 through the shorter constructor, unlike the
                // groups further right, which also pass a number and PersonState.waitforrange.
                Person kidP = new Person(level, fightscene, new Vector2(320, fightscene.Boundaries[0].y + 25), 1);
                Person kidP2 = new Person(level, fightscene, new Vector2(370, fightscene.Boundaries[0].y + 30), 1);
                Person kidP3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 45), 1);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);


                // The jump-rope kid, type 136, is the person the first cutscene talks to and wakes
                // into flee, so the reference is kept in kidJumpRope. Its 749, and the 999, 1149
                // and 1499 on later groups, are each one less than an entry of ProgressList.
                Person kidJumpRope = new Person(level, fightscene, new Vector2(560, fightscene.Boundaries[0].y + 25), 136, 749f, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidJumpRope);


                kidP = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 15), 1, 749f, false, PersonState.waitforrange);
                kidP2 = new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 30), 1, 749f, false, PersonState.waitforrange);
                kidP3 = new Person(level, fightscene, new Vector2(700, fightscene.Boundaries[0].y + 45), 1, 749f, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);


                kidP = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 1, 999, false, PersonState.waitforrange);
                kidP2 = new Person(level, fightscene, new Vector2(920, fightscene.Boundaries[0].y + 30), 1, 999, false, PersonState.waitforrange);
                kidP3 = new Person(level, fightscene, new Vector2(940, fightscene.Boundaries[0].y + 50), 1, 999, false, PersonState.waitforrange);

                kidP = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 15), 1, 999, false, PersonState.waitforrange);
                kidP2 = new Person(level, fightscene, new Vector2(910, fightscene.Boundaries[0].y + 30), 1, 999, false, PersonState.waitforrange);
                kidP3 = new Person(level, fightscene, new Vector2(925, fightscene.Boundaries[0].y + 15), 1, 999, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);

                kidP = new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y + 15), 1, 999, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidP);


                kidP = new Person(level, fightscene, new Vector2(1100, fightscene.Boundaries[0].y + 25), 1, 1149, false, PersonState.waitforrange);
                kidP2 = new Person(level, fightscene, new Vector2(1110, fightscene.Boundaries[0].y + 30), 1, 1149, false, PersonState.waitforrange);
                kidP3 = new Person(level, fightscene, new Vector2(1125, fightscene.Boundaries[0].y + 45), 1, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);

                kidP = new Person(level, fightscene, new Vector2(1110, fightscene.Boundaries[0].y + 15), 1, 1149, false, PersonState.waitforrange);
                fightscene.Persons.Add(kidP);



                // This last group of street kids, between x 1225 and 1470, starts in
                // PersonState.dead rather than waitforrange, close to the boss pair.
                kidP = new Person(level, fightscene, new Vector2(1300, fightscene.Boundaries[0].y + 15), 1, 1499, false, PersonState.dead);
                kidP2 = new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 30), 1, 1499, false, PersonState.dead);
                kidP3 = new Person(level, fightscene, new Vector2(1225, fightscene.Boundaries[0].y + 45), 1, 1499, false, PersonState.dead);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);

                kidP = new Person(level, fightscene, new Vector2(1270, fightscene.Boundaries[0].y + 25), 1, 1499, false, PersonState.dead);
                kidP2 = new Person(level, fightscene, new Vector2(1350, fightscene.Boundaries[0].y + 30), 1, 1499, false, PersonState.dead);
                kidP3 = new Person(level, fightscene, new Vector2(1325, fightscene.Boundaries[0].y + 45), 1, 1499, false, PersonState.dead);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);


                kidP = new Person(level, fightscene, new Vector2(1470, fightscene.Boundaries[0].y + 20), 1, 1499, false, PersonState.dead);
                kidP2 = new Person(level, fightscene, new Vector2(1450, fightscene.Boundaries[0].y + 33), 1, 1499, false, PersonState.dead);
                kidP3 = new Person(level, fightscene, new Vector2(1465, fightscene.Boundaries[0].y + 40), 1, 1499, false, PersonState.dead);
                fightscene.Persons.Add(kidP);
                fightscene.Persons.Add(kidP2);
                fightscene.Persons.Add(kidP3);



                // The kid and ogrady AI characters form the boss encounter. Ogrady is registered
                // as WhoIsBossAICharacter with IsBossPerson false, so the boss is an AICharacter
                // rather than a Person, and IsBossActive starts false. Both take
                // LogicalGamerIndex.One.
                AICharacter kid = new AICharacter(level, fightscene, new Vector2(1420, fightscene.Boundaries[0].y + 15), TaskForceMember.kid, LogicalGamerIndex.One);
                fightscene.AICharacters.Add(kid);
                AICharacter ogrady = new AICharacter(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 35), TaskForceMember.ogrady, LogicalGamerIndex.One);
                fightscene.AICharacters.Add(ogrady);
                fightscene.WhoIsBossAICharacter = ogrady;
                fightscene.IsBossPerson = false;
                fightscene.IsBossActive = false;
                fightscene.BossName = "O'Grady";
                // Seven values from 400 to 3000; the else branch keeps only the last three, 1500,
                // 2400 and 3000.
                fightscene.ProgressList = new int[] { 400, 750, 1000, 1150, 1500, 2400, 3000 };

                // Three trigger values; the events below form three groups, each closed by an
                // endcutscene: the jump-rope scene, the boss scene and a lone endcutscene.
                fightscene.CutSceneTriggerList = new int[] { 410, 1210, 9999 };
                // The first group moves to (455, 115), plays conversation 82 with the jump-rope
                // kid, wakes that kid into flee with 20, and then ends.
                CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455, 115), false);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 82, kidJumpRope);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, kidJumpRope, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(cse);
                // Every endcutscene entry in this file passes (1000, 105) and true.
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);
                // The second group moves to (1295, 115), five units past SaveLine 1290, plays
                // conversation 83 with ogrady, and wakes ogrady and then kid into attack with 10.
                cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1295, 115), false);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, kidP, PersonState.attack, 10);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 83, ogrady);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, ogrady, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, kid, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, kidP, PersonState.attack, 10);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);

                // Forms a third group on its own, after the boss scene's closing entry.
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);



                // Players start at x 25 to 65 near the left boundary, offset by +25 to +55 from
                // Boundaries[0].y.
                fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 35);
                fightscene.Player2Start = new Vector2(45, fightscene.Boundaries[0].y + 25);
                fightscene.Player3Start = new Vector2(50, fightscene.Boundaries[0].y + 55);
                fightscene.Player4Start = new Vector2(25, fightscene.Boundaries[0].y + 50);
            }
            else
            {
                // Repeats the boss setup of the first branch, so a change to the boss, its name or
                // its conversation must be made in both branches.
                AICharacter kid = new AICharacter(level, fightscene, new Vector2(1420, fightscene.Boundaries[0].y + 15), TaskForceMember.kid, LogicalGamerIndex.One);
                fightscene.AICharacters.Add(kid);
                AICharacter ogrady = new AICharacter(level, fightscene, new Vector2(1400, fightscene.Boundaries[0].y + 35), TaskForceMember.ogrady, LogicalGamerIndex.One);
                fightscene.AICharacters.Add(ogrady);
                fightscene.WhoIsBossAICharacter = ogrady;
                fightscene.IsBossPerson = false;
                fightscene.IsBossActive = false;
                fightscene.BossName = "O'Grady";
                fightscene.ProgressList = new int[] { 1500, 2400, 3000 };

                // The first trigger is 0 rather than 410 or 1210, and the events hold only the
                // boss group and a trailing endcutscene.
                fightscene.CutSceneTriggerList = new int[] { 0, 9999 };
                CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1295, 115), false);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 83, ogrady);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, ogrady, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, kid, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cse);
                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);

                cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cse);


                // Only Player1Start is absolute and the others derive from it; for example,
                // Player4Start becomes (1191, Player1Start.Y + 20), so moving Player1Start moves
                // all four.
                fightscene.Player1Start = new Vector2(1211, fightscene.Boundaries[0].y + 35);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            // Set after the branch, so both entry points share SaveLine 1290, which lies between x
            // 1211 of Player1Start in the else branch and x 1295 of the boss group's move target.
            fightscene.SaveLine = 1290;

            #endregion
        }








        /// <summary>
        /// Builds a small interior room. It turns on carrying time and life over, unlocks level 12,
        /// sets level.FreeZoom, fixes Backgroundzoom at 1 before any boundary is built, and places
        /// three waiting persons, two props, a door and one short cutscene.
        /// </summary>
        public void HospitalRoom1()
        {
            #region Background setup

            //carry over time to next levels
            fightscene.CarryOverTime = true;

            //unlock next level
            fightscene.UnlockLevels.Add(12);

            //carry over life to next level
            fightscene.CarryOverLife = true;

            //parameters for rooms
            fightscene.IsSealedRoom = false;

            //freezoom
            level.FreeZoom = 5.0f;

            //experience
            fightscene.ExperienceMultiplier = 2.25f;

            //Music
            fightscene.Background_Name = "none";


            // Set here before any Boundary is built, so every scaled boundary value below equals
            // its literal; for example, the lower boundary gets y argument 70.
            fightscene.Backgroundzoom = 1f;

            fightscene.CameraOffsetY = -50.0f;

            //Image backgrounds
            Color tint = Color.LightPink;
            // Both images take 320 by 200 regions of interiors1 at scale .75 with the LightPink
            // tint. The second one comes from x 1160, is placed at 160 * .65 = 104, and uses depth
            // 9998.1, just above the first one's 9998.
            BackgroundImage backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(960, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f);
            fightscene.BackgroundImages.Add(backimage);
            backimage = new BackgroundImage(fightscene, "interiors1", new Vector2(160 * .65f, 0), new Rectangle(0, 0, 0, 0), new Rectangle(1160, 200, 320, 200), tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f);
            fightscene.BackgroundImages.Add(backimage);


            //doors
            fightscene.AddDoorToNewLevel(new Vector2(26, 110), 107, 14, 1, false);

            // As in the playground, this first boundary is Boundaries[0], whose y is the base for
            // every position below.
            Boundary lowerbound = new Boundary(0, ((int)(70 * fightscene.Backgroundzoom)), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(lowerbound);

            Boundary backbound = new Boundary(0, (int)(133 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(backbound);

            // The side boundaries at x 0 and 204 use slope types uptop and downtop, while the two
            // straight ones at x 0 and 256 use none; all four pass true as their last argument.
            Boundary leftbound = new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true);
            fightscene.Boundaries.Add(leftbound);

            Boundary rightbound = new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true);
            fightscene.Boundaries.Add(rightbound);

            // Its x of 256 equals the single ProgressList value set below.
            Boundary rightbound2 = new Boundary((int)(256 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(rightbound2);

            Boundary leftbound2 = new Boundary((int)(0 * fightscene.Backgroundzoom), (int)(0 * fightscene.Backgroundzoom), (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true);
            fightscene.Boundaries.Add(leftbound2);


            #endregion

            #region Character and progress setup

            // All three persons are type 145 and pass 1 where the playground groups passed 749 and
            // above; kidP2 is the speaker for conversation 113.
            Person kidP = new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 25), 145, 1, false, PersonState.waitforrange);
            Person kidP2 = new Person(level, fightscene, new Vector2(165, fightscene.Boundaries[0].y + 30), 145, 1, false, PersonState.waitforrange);
            Person kidP3 = new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 45), 145, 1, false, PersonState.waitforrange);
            fightscene.Persons.Add(kidP);
            fightscene.Persons.Add(kidP2);
            fightscene.Persons.Add(kidP3);

            // Objects 234 and 235 sit 50 units apart, at an offset of 15 from Boundaries[0].y.
            fightscene.AddObject(new Vector2(90, fightscene.Boundaries[0].y + 15), 234);
            fightscene.AddObject(new Vector2(140, fightscene.Boundaries[0].y + 15), 235);


            fightscene.ProgressList = new int[] { 256 };

            // Three trigger values starting with 0, while CutSceneEvents forms two groups closed
            // by endcutscene: move, conversation 113 and end, then a lone end.
            fightscene.CutSceneTriggerList = new int[] { 0, 9999, 9999 };
            // With the lower boundary built from 70 at zoom 1, this target works out to (95, 95).
            CutSceneEvent cse = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(95, fightscene.Boundaries[0].y + 25), false);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 113, kidP2);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);
            cse = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cse);

            // On that same base of 70, the starts come to (65, 100), (60, 115), (55, 130) and (95,
            // 130).
            fightscene.Player1Start = new Vector2(65, fightscene.Boundaries[0].y + 30);
            fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 45);
            fightscene.Player3Start = new Vector2(55, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(95, fightscene.Boundaries[0].y + 60);
            #endregion
        }




    }
}
