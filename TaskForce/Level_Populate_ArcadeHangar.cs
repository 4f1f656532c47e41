/*
 * Fills the shared fightscene and level with the hangar arcade stage: wall images, props, rockets,
 * boundaries, guards, a boss AICharacter, a scripted intro cutscene and player start points. In
 * ArcadeHangar, most spawn and start positions are computed from Boundaries[0].y, so the first
 * boundary added must stay first and must be added before those spawns. ChanceofFlys may spawn a
 * short row of fly projectiles on a random roll. BottomOfHUDYPos measures how far down the screen
 * the HUD text reaches, so placement code can start below it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Level_Populate
    {
        //*****************************************************************************************************************

        public void ArcadeHangar()
        {

            // Scene-wide settings: the ambient sound slot, the background name, a 3x experience
            // multiplier, and the zoom and camera placement.
            fightscene.backgroundsoundindex1 = 5;
            fightscene.Background_Name = "none";

            fightscene.ExperienceMultiplier = 3f;

            level.FreeZoom = 4f;
            fightscene.CameraOffsetY = 90;
            fightscene.CameraPosition = 600;

            //-----------------------------

            int startx = 32;

            // A white tint leaves the texture colours unchanged when drawn.
            Color TintBG = Color.White;

            //ADD WALL
            BackgroundImage newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3",
                       new Vector2(-28 * 16, 0),
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 558 + 0, 200),
                       TintBG,
                       0f,
                       new Vector2(0, 0),
                       1f,
                       SpriteEffects.None,
                       9999f);
            // This is the first of five copies of the same 558x200 wall image. It sits at x =
            // -28*16 = -448, so its right edge reaches 110, and the next copy starts at 109,
            // leaving no gap in the strip.
            fightscene.BackgroundImages.Add(newbgi);

            //ADD WALL
            newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3",
                       new Vector2(109, 0), 
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 558 + 0, 200),
                       TintBG,
                       0f,
                       new Vector2(0, 0),
                       1f,
                       SpriteEffects.None,
                       9999f);
            fightscene.BackgroundImages.Add(newbgi);

            //ADD WALL
            newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3",
                       new Vector2(667, 0),
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 558 + 0, 200),
                       TintBG,
                       0f,
                       new Vector2(0, 0),
                       1f,
                       SpriteEffects.None,
                       9999f);
            // Later copies step by about the 558 source width (667, 1226, 1785), so the last one
            // ends near 2343, past the boundary at x 2000.
            fightscene.BackgroundImages.Add(newbgi);

            //ADD WALL
            newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3",
                       new Vector2(1226, 0),
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 558 + 0, 200),
                       TintBG,
                       0f,
                       new Vector2(0, 0),
                       1f,
                       SpriteEffects.None,
                       9999f);
            fightscene.BackgroundImages.Add(newbgi);

            //ADD WALL
            newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/hangar3",
                       new Vector2(1785, 0),
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 558 + 0, 200),
                       TintBG,
                       0f,
                       new Vector2(0, 0),
                       1f,
                       SpriteEffects.None,
                       9999f);
            fightscene.BackgroundImages.Add(newbgi);



            // The loop runs while xposition is below 3200 - 1200 = 2000, taking the values 110,
            // 668, 1226 and 1784, so four bays are filled and 2342 stops it. The 558 step matches
            // the wall width, so each bay lines up with a wall copy.
            float xposition = 110;
            while (xposition < 3200 - 1200)
            {
                // Each bay gets two objects of kind 206, at offsets 112 and 334, and one of kind
                // 207 at offset 600, placed higher at y -60.
                fightscene.AddObject(new Vector2(xposition + 112, 60), 206);
                fightscene.AddObject(new Vector2(xposition + 334, 60), 206);

                fightscene.AddObject(new Vector2(xposition + 600, -60), 207);

                //ADD ROCKETS
                newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/rocket3",
                       new Vector2(xposition + 244, 118),
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 40, 93),
                       TintBG,
                       0f,
                       new Vector2(20, 93),
                       1f,
                       SpriteEffects.None,
                       9999.1f);
                // Each bay gets two rockets, at offsets 204 and 244. The origin (20, 93) is the
                // bottom centre of the 40x93 source, so y = 118 marks where each rocket stands.
                // Their layer value of 9999.1 differs slightly from the walls' 9999, which fixes
                // their draw order relative to the walls.
                fightscene.BackgroundImages.Add(newbgi);

                newbgi = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/rocket3",
                       new Vector2(xposition + 204, 118),
                       new Rectangle(0, 0, 0, 0),
                       new Rectangle(0, 0, 40, 93),
                       TintBG,
                       0f,
                       new Vector2(20, 93),
                       1f,
                       SpriteEffects.None,
                       9999.1f);
                fightscene.BackgroundImages.Add(newbgi);

                xposition += 558;

            }

            Boundary newboundary = new Boundary(0,
                    (int)(151 * fightscene.Backgroundzoom),
                    (int)(2000 * fightscene.Backgroundzoom),
                    1);
            fightscene.Boundaries.Add(newboundary);

            newboundary = new Boundary(0,
                (int)((385 - 115) * fightscene.Backgroundzoom),
                (int)(2000 * fightscene.Backgroundzoom),
                 1);
            fightscene.Boundaries.Add(newboundary);

            newboundary = new Boundary(0,
                 (int)(151 * fightscene.Backgroundzoom),
                 1,
                 (int)(130 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);

            newboundary = new Boundary((int)(2000 * fightscene.Backgroundzoom),
                 (int)(151 * fightscene.Backgroundzoom),
                 1,
                 (int)(180 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(newboundary);

            // Two guards stand at x 370, 20 and 50 below the first boundary; one is
            // Otis_Wrench_Armed and one is Otis_Wrench, and both start in waitforrange.
            Person newperson;

            //dumb security guys
            
            newperson = new Person(level, fightscene, new Vector2(370,
                fightscene.Boundaries[0].y + 20),
                (int)PersonType.Otis_Wrench_Armed, 599, false, PersonState.waitforrange);
            fightscene.Persons.Add(newperson);

            newperson = new Person(level, fightscene, new Vector2(370,
                fightscene.Boundaries[0].y + 50),
                (int)PersonType.Otis_Wrench, 599, false, PersonState.waitforrange);
            fightscene.Persons.Add(newperson);

            AICharacter newaicharacter;

            // The boss is an AICharacter rather than a Person, which is why IsBossPerson is false
            // and WhoIsBossAICharacter refers to this object.
            newaicharacter = new AICharacter(level, fightscene,
                         new Vector2(200,
                         fightscene.Boundaries[0].y + 30),
                         TaskForceMember.milkman,
                         LogicalGamerIndex.One);

            fightscene.AICharacters.Add(newaicharacter);

            fightscene.WhoIsBossAICharacter = newaicharacter;
            fightscene.IsBossPerson = false;
            // The boss starts inactive; the wakeup event queued below targets this same character
            // with PersonState.attack.
            fightscene.IsBossActive = false;
            fightscene.BossName = "Milk Man";
            newaicharacter.WaitForWhatRange = 25;

            fightscene.ProgressList = new int[] { 1500, 1500, 2400, 3000 };

            fightscene.CutSceneTriggerList = new int[] { 0, 2160, 9999, 9999 };

            //-----------------------------

            CutSceneEvent newcsevent;

            // The intro script is listed in sequence: move to x 80, conversation 503, move to x
            // 110, conversation 504, move to x 140, conversation 505, then the wakeup event and
            // the end events. Each move target is 30 units further right, at the same depth of
            // first boundary + 30.
            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
               new Vector2(80, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(newcsevent);




            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 503,
                      newaicharacter);
            fightscene.CutSceneEvents.Add(newcsevent);

            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
               new Vector2(110, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(newcsevent);


            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 504,
                    newaicharacter);
            fightscene.CutSceneEvents.Add(newcsevent);



            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
               new Vector2(140, fightscene.Boundaries[0].y + 30), false);
            fightscene.CutSceneEvents.Add(newcsevent);


            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 505,
                    newaicharacter);
            fightscene.CutSceneEvents.Add(newcsevent);




            // Puts the boss into PersonState.attack once the script reaches this point, after all
            // three conversations.
            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup,
                newaicharacter, PersonState.attack, 1);
            fightscene.CutSceneEvents.Add(newcsevent);



            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene,
               new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(newcsevent);

            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene,
               new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(newcsevent);

            newcsevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
               new Vector2(1245, 135), false);


            // Start points are measured from the first boundary, like the spawns above, so moving
            // Boundaries[0] moves the players with it. Players 1 and 3 start 10 below it and
            // players 2 and 4 start 30 below, further left.
            fightscene.Player1Start = new Vector2(60, fightscene.Boundaries[0].y + 10);
            fightscene.Player2Start = new Vector2(30, fightscene.Boundaries[0].y + 30);
            fightscene.Player3Start = new Vector2(50, fightscene.Boundaries[0].y + 10);
            fightscene.Player4Start = new Vector2(20, fightscene.Boundaries[0].y + 30);

            fightscene.Player2MoveToOffset = new Vector2(-10, -10);
            fightscene.Player3MoveToOffset = new Vector2(-28, 10);
            fightscene.Player4MoveToOffset = new Vector2(-38, -10);
        }
        //*****************************************************************************************************************
        public void ChanceofFlys()
        {
            // Returns early when GetRandom() is above 50, so flies spawn only on rolls of 50 or
            // less; the actual odds depend on the range of GetRandom.
            if (fightscene.GetRandom() > 50)
                return;

            // Four flies are placed in a row 10 units apart, from x 300 to x 330 at y 100. All
            // have velocity (10, 0), so they keep their fixed spacing as they move.
            fightscene.AddProjectile(new Vector2(300, 100), new Vector2(10, 0), 3, ProjectileType.enemyfly,
                   "", new Rectangle(0, 0, 10, 10), 1);
            fightscene.AddProjectile(new Vector2(310, 100), new Vector2(10, 0), 3, ProjectileType.enemyfly,
                "", new Rectangle(0, 0, 10, 10), 1);
            fightscene.AddProjectile(new Vector2(320, 100), new Vector2(10, 0), 3, ProjectileType.enemyfly,
                "", new Rectangle(0, 0, 10, 10), 1);
            fightscene.AddProjectile(new Vector2(330, 100), new Vector2(10, 0), 3, ProjectileType.enemyfly,
                "", new Rectangle(0, 0, 10, 10), 1);



        }
        //*****************************************************************************************************************
        public int BottomOfHUDYPos()
        {
            // The title safe area is the region XNA reports as clear of display overscan; the
            // measurement starts 10 pixels below its top.
            Rectangle titleSafeArea = Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;

            float textpos = titleSafeArea.Y + 10;
            float textheight = Global.ScreenManager.SmallFont.MeasureString("TEST").Y;
            int expheight = 10;
            int powheight = 40;

            // Adds one text line plus 20% spacing, the expheight (10) and powheight (40) bands,
            // and then a line sized by "COMBOx". For example, a safe-area Y of 36 and a text
            // height of 20 give 46 + 24 + 10 + 40 + 20 = 140.
            textpos += (textheight * 1.2f) + expheight + powheight;
            textpos += Global.ScreenManager.SmallFont.MeasureString("COMBOx").Y;
            // The cast truncates, so 139.6 returns 139.
            return (int)textpos;
        }
        //*****************************************************************************************************************
    }
}
