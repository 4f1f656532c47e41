/*
 * Draws the perk screen for the player at logicalGamerIndex and the fighter in characternum. The
 * screen has a dimmed backdrop and a title bar of five section labels, with a box around the
 * second. Below that are a lime grid under the main frame, control hints for keyboard or gamepad,
 * the fighter's stats and animation on the left, a scrolling perk list in the middle and a
 * description panel on the right. Almost everything goes through one immediate-mode sprite batch,
 * and every colour is scaled by the same transition alpha. While drawing the list, Draw writes
 * currHighlightedPerkNumOutOfAllPerks, which the description panel and the perk icon read later in
 * the same call, so the list must stay ahead of them. The icon gets its own batch so that locked
 * perks can be drawn through a black-and-white effect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class PerksScreen : MenuScreen
    {
        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // transalpha stays 1 (fully opaque) unless ShowTransition is set, in which case
            // TransitionAlpha is used. Every colour below is multiplied by it, so the whole screen
            // fades as one.
            float transalpha = 1.0f;
            
            if (ShowTransition == true)
            {
                transalpha = TransitionAlpha;
            }

            // First render the background; black with some transparency.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // The matrix scales Z to zero and translates by nothing, so X and Y pass through
            // unchanged. It is handed to both Begin calls, so the icon batch at the end uses the
            // same transform.
            Matrix translationmatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                Matrix.CreateTranslation(0, 0, 0);

            // Immediate sort mode sends each draw in call order, so later draws paint over earlier
            // ones; the grid-then-frame-then-text layering depends on that order. Point-clamp
            // sampling keeps the one-texel pixel-sheet strips sharp when they are stretched.
            spriteBatch.Begin(SpriteSortMode.Immediate,
                BlendState.AlphaBlend,
                SamplerState.PointClamp, null,null,null,translationmatrix);

            int renderstartx = 0;
            int renderstarty = 0;
            int Renderwidth = 0;
            int RenderHeight = 0;

            int titleframeheight = 0;
            int padding = 0;

            int PerkDescriptionWidth = 0;
            int PerkDescriptionHeight = 0;
            
            // padding is the vertical gap between the bottom of the title frame and the top of the
            // main frame.
            padding = 4;

            // A single texel at (1,1) of the pixel sheet is stretched over the whole viewport.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1), Color.White * transalpha);
            // Render Characters Frame.
            renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            // All frames sit inside a 10% margin. With a 1280x720 viewport the title frame starts
            // at (128,72) and is 1024 wide and 60 tall.
            renderstarty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
            Renderwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            titleframeheight = 60;
            spriteBatch.Draw(
                ScreenManager.titleFrameTexture,
                new Rectangle(renderstartx, renderstarty, Renderwidth, titleframeheight),
                Color.White * (0.7f * transalpha)
                );

            // The short gamertag for this player index is drawn at the left end of the title
            // frame.
            string tempgamertag = Global.playergamertagshort[(int)logicalGamerIndex];
            spriteBatch.DrawString(
                ScreenManager.SmallFont,
                tempgamertag,
                new Vector2(renderstartx+35,renderstarty+23),Color.White * transalpha);

            // render the three characters row texts
            bool newpoints = Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)characternum] > 0;
            // newlevel (the Points attribute is above zero) drives the first label, and newpoints
            // (perk points in the player globals) drives the second.
            bool newlevel = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Points] > 0;
            
            // While points are pending, the label is drawn only on frames where flashingshow is
            // true, so it blinks in yellow with "!" appended. The centring still measures the text
            // without the "!", so the mark hangs to the right. Otherwise the label is drawn
            // steadily in white.
            if (newlevel)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText1+"!",
                        new Vector2(renderstartx + 213 - (ScreenManager.Font.MeasureString(mainText1).X / 2), renderstarty + 22),
                        Color.Yellow *transalpha);
                }
            }
            else
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    mainText1,
                    new Vector2(renderstartx + 213 - (ScreenManager.Font.MeasureString(mainText1).X / 2), renderstarty + 22),
                    Color.White *transalpha);

            // Same blink rule as the first label, driven by newpoints instead.
            if (newpoints)
            {
                if (flashingshow == true)
                    spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText2+"!",
                        new Vector2(renderstartx + 383 - (ScreenManager.Font.MeasureString(mainText2).X / 2), renderstarty + 22),
                        Color.Yellow *transalpha);
            }
            else
                spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText2,
                        new Vector2(renderstartx + 383 - (ScreenManager.Font.MeasureString(mainText2).X / 2), renderstarty + 22),
                        Color.White * transalpha);

            // Labels three to five never flash. The label centres are 170 pixels apart: 213, 383,
            // 553, 723 and 893 from the frame's left edge.
            spriteBatch.DrawString(
                    ScreenManager.Font,
                    mainText3,
                    new Vector2(renderstartx + 553 - (ScreenManager.Font.MeasureString(mainText3).X / 2), renderstarty + 22),
                    Color.White * transalpha);
            spriteBatch.DrawString(
                    ScreenManager.Font,
                    mainText4,
                    new Vector2(renderstartx + 723 - (ScreenManager.Font.MeasureString(mainText4).X / 2), renderstarty + 22),
                    Color.White * transalpha);
            spriteBatch.DrawString(
                    ScreenManager.Font,
                    mainText5,
                    new Vector2(renderstartx + 893 - (ScreenManager.Font.MeasureString(mainText5).X / 2), renderstarty + 22),
                    Color.White * transalpha);

            // Let's render the highlight for the three texts
            {
                // the highlight box starts a little above the text row.
                int currHiliteRenderX=0;
                int currHiliteRenderY = renderstarty + 22 - 10;

                int MenuLength = 0;

                // The box is fixed around the second label. It starts 70 pixels left of that
                // label's centre at 383 and is 170 wide (one label spacing), so it spans 313 to
                // 483.
                currHiliteRenderX = renderstartx + 383-70;
                MenuLength = 170;
                int HiliteHeight = 30;
                // draw the box
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(currHiliteRenderX, currHiliteRenderY, MenuLength, 5),
                new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

                // Each side is a 5-pixel strip cut from texel (1,0). The bottom strip starts at
                // HiliteHeight, so the box is 35 pixels tall overall.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(currHiliteRenderX, currHiliteRenderY + HiliteHeight, MenuLength, 5),
                new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(currHiliteRenderX, currHiliteRenderY, 5, HiliteHeight),
                new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(currHiliteRenderX + MenuLength - 5, currHiliteRenderY, 5, HiliteHeight),
                new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);
            }


            // set the render height and starty values for the main frame
            renderstarty += titleframeheight + padding;
            // render the main frame
            {
                Renderwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
                // Subtracting the title height and padding puts the main frame's bottom edge at
                // 90% of the viewport height. At 720 high it starts at 136, is 512 tall and ends
                // at 648.
                RenderHeight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.8)-(titleframeheight+padding);
                

                // The counts are whole 25-pixel cells after a 20-pixel inset, and the leftover
                // pixels plus 10 become the offset of the first line. With RenderHeight 512:
                // 492/25 gives 19 horizontal lines with remainder 17, so the first line sits 27
                // pixels below the frame top.
                int gridys = (RenderHeight - 20) / 25;	// 25 because charactersize is 25
	            int gridxs = (Renderwidth - 20) / 25;

	            int gridoffsetx = (Renderwidth - 20) % 25 + 10;		// 10 is the minimum x offset
	            int gridoffsety = (RenderHeight - 20) % 25 + 10;


	            // Draw Surrounding Grids
	            for (int l = 0; l < gridys; ++l)
	            {
		            // Horizontal Lines		
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                        new Rectangle(renderstartx, renderstarty + gridoffsety + l * 25, Renderwidth, 3),
                        new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * transalpha);
	            }

	            // With Renderwidth 1024: 1004/25 gives 40 vertical lines with remainder 4, so the
	            // first line is 14 pixels in. The lines are drawn before the frame texture, so the
	            // 70%-opaque frame lies over them.
	            for (int l = 0; l < gridxs; ++l)
	            {
		            // Vertical Lines		
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                        new Rectangle(renderstartx + gridoffsetx + l * 25, renderstarty, 3, RenderHeight),
                        new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * transalpha);
	            }


                // Draw the main frame.
                spriteBatch.Draw(
                    ScreenManager.mainFrameTexture,
                    new Rectangle(renderstartx, renderstarty, Renderwidth, RenderHeight),
                    Color.White * (0.7f * transalpha)
                    );
            }
            // Let's render character data.
            renderstarty = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            // Control hints are anchored 50 pixels above the bottom margin; at 720 high
            // renderstarty is 598.
            renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 140;

            // The keyboard branch centres two rows of key bubbles and labels on the middle of the
            // viewport.
            if (KeyBoardOnly == true)
            {
                renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);

                int totallength1 = Global.KeyBindings.KeyboardKeyDisplayedLength("Z") +
                    Global.KeyBindings.KeyboardKeyDisplayedLength("X") +
                    Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");

                // The fixed terms must match the advances used while drawing: 5 after Z, 5 after
                // X, 15 after CHANGE FIGHTER and 5 after SPACE. If a gap below changes without
                // changing it here, the row is no longer centred.
                totallength1 += 5 + 5 + (int)(this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X) + 15 + 5 + (int)(this.ScreenManager.Font.MeasureString("PURCHASE PERK").X);

                renderstartx -= totallength1/2;

                Vector2 currbubblepos1 = new Vector2(renderstartx, renderstarty-30);
                // Key bubbles sit 10 pixels above their labels. Y is lifted before each key is
                // drawn and restored before each label.
                currbubblepos1.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("Z", spriteBatch, currbubblepos1, transalpha);
                currbubblepos1.X += Global.KeyBindings.KeyboardKeyDisplayedLength("Z")+5;
                
                Global.KeyBindings.DisplayAsKeyboardKey("X", spriteBatch, currbubblepos1, transalpha);
                currbubblepos1.X += Global.KeyBindings.KeyboardKeyDisplayedLength("X")+5;

                currbubblepos1.Y += 10;
                spriteBatch.DrawString(ScreenManager.Font,
                    "CHANGE FIGHTER", currbubblepos1, Color.Yellow * transalpha);
                currbubblepos1.X +=(int)(this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X)+15;
                currbubblepos1.Y-=10;
                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, currbubblepos1, transalpha);
                currbubblepos1.Y += 10;
                currbubblepos1.X += Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE")+5;

                spriteBatch.DrawString(ScreenManager.Font,
                    "PURCHASE PERK", currbubblepos1, Color.Yellow * transalpha);

                // The second row is centred the same way: 5 pixels after each key and 15 after
                // PREV and NEXT, matching the total below.
                renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);

                int totallength2 = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") +
                    Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") +
                    Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                totallength2 += 5 + (int)(this.ScreenManager.Font.MeasureString("PREV").X) + 15 + 5 + (int)(this.ScreenManager.Font.MeasureString("NEXT").X) +
                    15 + 5 + (int)(this.ScreenManager.Font.MeasureString("EXIT").X);

                renderstartx -= totallength2 / 2;

                // The second row starts at renderstarty + 10, so its labels fall 40 pixels under
                // the first row's labels at renderstarty - 30.
                Vector2 currbubblepos2 = new Vector2(renderstartx, renderstarty + 10);

                currbubblepos2.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, currbubblepos2, transalpha);
                currbubblepos2.Y += 10;
                currbubblepos2.X += Global.KeyBindings.KeyboardKeyDisplayedLength("BACK")+5;
                spriteBatch.DrawString(ScreenManager.Font,
                    "PREV", currbubblepos2, Color.Yellow * transalpha);

                currbubblepos2.X += (int)(this.ScreenManager.Font.MeasureString("PREV").X) + 15;
                currbubblepos2.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, currbubblepos2, transalpha);
                currbubblepos2.Y += 10;
                currbubblepos2.X += Global.KeyBindings.KeyboardKeyDisplayedLength("TAB")+5;
                spriteBatch.DrawString(ScreenManager.Font,
                    "NEXT", currbubblepos2, Color.Yellow * transalpha);

                currbubblepos2.X += (int)(this.ScreenManager.Font.MeasureString("NEXT").X) + 15;
                currbubblepos2.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, currbubblepos2, transalpha);

                currbubblepos2.Y += 10;
                currbubblepos2.X += Global.KeyBindings.KeyboardKeyDisplayedLength("ESC")+5;
                spriteBatch.DrawString(ScreenManager.Font,
                    "EXIT", currbubblepos2, Color.Yellow * transalpha);
            }
            else
            {
                // xbox controls
                spriteBatch.Draw(ScreenManager.LBButtonImage,
                         new Vector2(renderstartx - 50, renderstarty + 10),
                         new Rectangle(0, 0, 20, 20), Color.White * transalpha, 0,
                         new Vector2(0, 20), 2.0f, 0, 2000);
                // Each gamepad icon uses the 20x20 source corner, origin (0,20) and scale 2. The
                // given position is therefore the icon's bottom-left corner, and the 40x40 image
                // rises above it. Under Immediate sorting the depth argument does not change draw
                // order.
                spriteBatch.Draw(ScreenManager.RBButtonImage,
                   new Vector2(renderstartx + 20, renderstarty + 10),
                   new Rectangle(0, 0, 20, 20), Color.White * transalpha, 0,
                   new Vector2(0, 20), 2.0f, 0, 2000);
                renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 30;
                spriteBatch.DrawString(ScreenManager.Font,
                    "CHANGE FIGHTER", new Vector2(renderstartx, renderstarty + 20), Color.Yellow * transalpha);

                // The remaining hints are laid out from 20 pixels left of the centre, at offsets
                // -100, 0, +100 and +270. Each label starts at its icon's x, 10 pixels below the
                // icon's bottom edge.
                renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - 20;

                spriteBatch.Draw(ScreenManager.LTButtonImage,
                 new Vector2(renderstartx - 100, renderstarty + 10),
                 new Rectangle(0, 0, 20, 20), Color.White * transalpha, 0,
                 new Vector2(0, 20), 2.0f, 0, 2000);
                spriteBatch.DrawString(ScreenManager.Font,
                    "PREV", new Vector2(renderstartx - 100, renderstarty + 20), Color.Yellow * transalpha);
                spriteBatch.Draw(ScreenManager.RTButtonImage,
                    new Vector2(renderstartx, renderstarty + 10),
                    new Rectangle(0, 0, 20, 20), Color.White * transalpha, 0,
                    new Vector2(0, 20), 2.0f, 0, 2000);
                spriteBatch.DrawString(ScreenManager.Font,
                    "NEXT", new Vector2(renderstartx, renderstarty + 20), Color.Yellow * transalpha);
                spriteBatch.Draw(ScreenManager.AButtonImage,
                   new Vector2(renderstartx + 100, renderstarty + 10),
                   new Rectangle(0, 0, 20, 20), Color.White * transalpha, 0,
                   new Vector2(0, 20), 2.0f, 0, 2000);
                spriteBatch.DrawString(ScreenManager.Font,
                    "PURCHASE", new Vector2(renderstartx + 100, renderstarty + 20), Color.Yellow * transalpha);
                spriteBatch.Draw(ScreenManager.BButtonImage,
                new Vector2(renderstartx + 270, renderstarty + 10),
                new Rectangle(0, 0, 20, 20), Color.White * transalpha, 0,
                new Vector2(0, 20), 2.0f, 0, 2000);
                spriteBatch.DrawString(ScreenManager.Font,
                    "EXIT", new Vector2(renderstartx + 270, renderstarty + 20), Color.Yellow * transalpha);
            }

            // ReRender Character Stats.
            // Render Perk Points
            int InitialPointsStartX = 160;
            // The shown count comes from PerkPointsToAssign for the current fighter, not from the
            // player-global PerkPoints that drive the title-bar flash.
            string pointtotext = "POINTS:" + (PerkPointsToAssign[(int)characternum].ToString());

            // The left column is centred 130 pixels into the frame (10% of width + 160/2 + 50),
            // which is x 258 at 1280 wide. The text is centred on that line, 40 pixels below the
            // main frame top.
            Vector2 currPointsVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 + 50 - (int)(font.MeasureString(pointtotext).X / 2),
                    (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + titleframeheight + padding + 40);
            
            // The text blinks yellow on flashingshow frames while points remain, and stays steady
            // white once the count is zero.
            if(PerkPointsToAssign[(int)characternum] >0)
            {
                if(flashingshow==true)
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    pointtotext,
                    currPointsVect2,
                    Color.Yellow * transalpha);
            }
            else
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    pointtotext,
                    currPointsVect2,
                    Color.White * transalpha);


            // The animation uses the same column centre, 190 pixels below the points text. Its
            // transparency is set before Draw so it fades with the rest of the screen.
            Vector2 currCharacterAnimVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 + 50,
                    currPointsVect2.Y + InitialPointsStartX + 30);
            animation.transparency = transalpha;
            animation.Draw(gameTime, spriteBatch, currCharacterAnimVect2);

            // Put Character Name
            string charactername = Global.characternames[(int)CharacterNum * 2];
            // Global.characternames holds two entries per fighter: the name at index 2n and the
            // title at 2n+1. Both are upper-cased before drawing.
            charactername = charactername.ToUpper();

            Vector2 currNameVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 -
                font.MeasureString(charactername).X / 2 + 50,
                currCharacterAnimVect2.Y + 10);

            spriteBatch.DrawString(ScreenManager.Font,
                charactername, 
                currNameVect2, 
                Color.White * transalpha);

            string charactertitle = Global.characternames[(int)CharacterNum * 2 + 1];
            charactertitle = charactertitle.ToUpper();


            Vector2 currTitleVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 -
               font.MeasureString(charactertitle).X / 2 + 50,
               currNameVect2.Y + 25);

            spriteBatch.DrawString(ScreenManager.Font,
                charactertitle,
                currTitleVect2,
                Color.White * transalpha);



            // Render Level
            string currlevel = "LEVEL:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Level];

            // The four stat lines use SmallFont and centre on a point 15 pixels right of the name
            // column. Level sits 40 below the title, and each following stat sits 25 below the one
            // before.
            Vector2 currLevelVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2+15 -
                font.MeasureString(currlevel).X / 2 + 50,
                currTitleVect2.Y + 40);
            spriteBatch.DrawString(ScreenManager.SmallFont,
                currlevel, 
                currLevelVect2, 
                Color.White * transalpha);
            // Render Exp
            string currexp = "EXP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Experience];

            Vector2 currExpVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 + 15 -
                font.MeasureString(currexp).X / 2 + 50,
                currLevelVect2.Y + 25);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                currexp,
                currExpVect2,
                Color.White * transalpha);

            // Render Max HP
            string currhp = "MAX HP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxHealth[(int)characternum];

            Vector2 currHpVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 + 15 -
                font.MeasureString(currhp).X / 2 + 50,
                currExpVect2.Y + 25);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                currhp,
                currHpVect2,
                Color.White * transalpha);

            // Render MAX SP
            string currsp = "MAX SP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxSpecial[(int)characternum];

            Vector2 currSpVect2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + InitialPointsStartX / 2 + 15 -
                font.MeasureString(currsp).X / 2 + 50,
                currHpVect2.Y + 25);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                currsp,
                currSpVect2,
                Color.White * transalpha);


            // LeftPerkMenuWidth reserves the stats column; the perk list and its highlight bar
            // start to the right of it.
            int LeftPerkMenuWidth = 200;

            renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + LeftPerkMenuWidth + 40;

            // The highlight bar moves 45 pixels per slot, the same pitch as the list rows, and
            // slot 0 starts 20 pixels below the main frame top.
            renderstarty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + titleframeheight + padding + 20 + (currHighlightedSlotNum) * 45;

            // At 1280 wide the bar starts at x 368 and is 312 wide (40% of width minus 200).
            Renderwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 200);
            RenderHeight = 45;

            // draw the highlighted bar

            // draw the box
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx, renderstarty, Renderwidth, 5),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx, renderstarty + RenderHeight, Renderwidth, 5),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx, renderstarty, 5, RenderHeight),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx + Renderwidth - 5, renderstarty, 5, RenderHeight),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);


            // draw the arrow if we're at the top boundary
            if (currFirstDisplayedPerkNum < 10)
            {
                // 315 is seven 45-pixel rows below the first slot. Adding the bar height and 15
                // more places the arrow just under the seventh slot. A 13x7 source cell of
                // ObjectSheet[2] is drawn at double size, with its left edge at the bar's
                // midpoint.
                int arrowrenderstarty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + titleframeheight + padding + 20 + 315+RenderHeight+15;
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                   new Rectangle(renderstartx + Renderwidth / 2, arrowrenderstarty, 26, 14),
                   new Rectangle(26 * 16, 896, 13, 7), Color.Lime * TransitionAlpha);

            }

            renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            renderstarty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + titleframeheight + padding + 35;


            renderstartx += LeftPerkMenuWidth + 50;

            int gridi = 0;
            // gridi is the on-screen slot of entry i, so starting at -currFirstDisplayedPerkNum
            // skips the scrolled-off entries. With first = 3 and TotalVisiblePerks = 7, entries
            // 0-2 are skipped, entries 3-9 fill slots 0-6, and the loop breaks after entry 9.
            gridi -= currFirstDisplayedPerkNum;
            int currPerkIndex = 0; ;

            // render available perks
            for (int i = 0; i < totalPerksThatCanBeUnhidden; ++i)
            {
                if (gridi >= 0)
                {
                    // SortedPerkOrder maps a list position to the perk index used by
                    // PerksUnlocked, GetPerkName and the description panel.
                    currPerkIndex = SortedPerkOrder[i];

                    // Positions below totalUnhiddenPerks show the perk name: in the fighter's
                    // colour when PerksUnlocked is 1, and gray for any other value. Positions past
                    // that show a gray "?????".
                    if (i < totalUnhiddenPerks)
                    {
                        if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, currPerkIndex] == 1)
                        {
                            spriteBatch.DrawString(
                                ScreenManager.Font,
                                GetPerkName(currPerkIndex),
                                new Vector2(renderstartx, renderstarty),
                                characterColors[(int)characternum] * transalpha);
                        }
                        else
                        {
                            spriteBatch.DrawString(
                                ScreenManager.Font,
                                GetPerkName(currPerkIndex),
                                new Vector2(renderstartx, renderstarty),
                                Color.Gray * transalpha);
                        }
                    }
                    else
                    {
                        spriteBatch.DrawString(
                            ScreenManager.Font,
                            "?????",
                            new Vector2(renderstartx, renderstarty),
                            Color.Gray * transalpha);
                    }
                    // Y advances only for rows that are actually drawn, 45 pixels each, so rows
                    // line up with the highlight bar.
                    renderstarty += 45;

                    if (gridi == currHighlightedSlotNum)
                    {
                        // This records the perk under the highlight bar, or -1 when the slot holds
                        // a "?????" entry. If the loop never reaches the highlighted slot, the
                        // field keeps its value from an earlier frame.
                        currHighlightedPerkNumOutOfAllPerks = (i < totalUnhiddenPerks) ? currPerkIndex : -1;
                    }
                }
                ++gridi;
                // At most TotalVisiblePerks rows are drawn per frame.
                if (gridi >= TotalVisiblePerks)
                    break;
            }


            // Now let's render perk text for the currently highlighted perk.

            // the description box is pretty much the entire view of the flipside of the menu
            renderstarty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + titleframeheight + padding + 20;

            // The panel starts 20 pixels right of the highlight bar and its right edge sits 30
            // pixels inside the main frame. At 1280 wide it starts at x 700 and is 422 wide (40%
            // of width minus 90).
            renderstartx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + LeftPerkMenuWidth + 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 200) + 10; ;
            PerkDescriptionWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8) - (LeftPerkMenuWidth + 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 200)) - 40;
            // The panel is exactly TotalVisiblePerks rows tall, and its top lines up with slot 0
            // of the list.
            PerkDescriptionHeight = 45 * TotalVisiblePerks;

            // draw the box
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx, renderstarty, PerkDescriptionWidth, 5),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx, renderstarty + PerkDescriptionHeight, PerkDescriptionWidth, 5),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx, renderstarty, 5, PerkDescriptionHeight),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
            new Rectangle(renderstartx + PerkDescriptionWidth - 5, renderstarty, 5, PerkDescriptionHeight),
            new Rectangle(1, 0, 1, 1), Color.Lime * transalpha);


            Effect ef = null;
            // The defaults give unlocked perks the fighter's colour and a null effect, so the icon
            // batch uses default sprite shading.
            Color perkcolor = characterColors[(int)characternum];
            // render the description of the currently selected perk
            if (currHighlightedPerkNumOutOfAllPerks >= 0)
            {
                // A PerksUnlocked value of 0 marks a locked perk. Its header and text turn gray,
                // and its icon will be drawn through the black-and-white effect.
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, currHighlightedPerkNumOutOfAllPerks] == 0)
                {
                    ef = ScreenManager.BlackAndWhiteEffect;
                    perkcolor = Color.Gray;
                }

                // Write the header
                renderstarty += 25;
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    GetPerkName(currHighlightedPerkNumOutOfAllPerks),
                    new Vector2(renderstartx + (int)(PerkDescriptionWidth * 0.5) - (int)(ScreenManager.Font.MeasureString(GetPerkName(currHighlightedPerkNumOutOfAllPerks)).X * 0.5), renderstarty),
                    perkcolor * transalpha);
                // The description sits 150 pixels below the header. ParseText receives a target
                // rectangle, the font and 1, and the string it returns is drawn 15 pixels inside
                // the panel's left edge.
                renderstarty += 150;
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    ParseText(GetPerkDescription(currHighlightedPerkNumOutOfAllPerks), new Rectangle(renderstartx + 15, renderstarty +(int)(PerkDescriptionHeight*0.3) -48 + 20, PerkDescriptionWidth - 30, (int)(PerkDescriptionHeight * 0.7) - 96 - 20), ScreenManager.Font,1),
                    new Vector2(renderstartx + 15, renderstarty),
                    perkcolor * transalpha);
            }
            else
            {
                // A "?????" slot gets a placeholder header and a fixed hint text. No icon follows,
                // because the index check after End fails for -1.
                ef = ScreenManager.BlackAndWhiteEffect;
                perkcolor = Color.Gray;

                // Write the header
                renderstarty += 25;
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    "?????",
                    new Vector2(renderstartx + (int)(PerkDescriptionWidth * 0.5) - (int)(ScreenManager.Font.MeasureString("?????").X * 0.5), renderstarty),
                    perkcolor * transalpha);
                renderstarty += 150;
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    ParseText("You'll need to get a little further in the game to reveal this perk.", new Rectangle(renderstartx + 15, renderstarty +(int)(PerkDescriptionHeight*0.3) -48 + 20, PerkDescriptionWidth -30, (int)(PerkDescriptionHeight * 0.7) - 96 - 20), ScreenManager.Font,1),
                    new Vector2(renderstartx + 15, renderstarty),
                    perkcolor * transalpha);
            }

            // The main batch must end here so that a new Begin can carry the per-perk effect.
            spriteBatch.End();

            if (currHighlightedPerkNumOutOfAllPerks >= 0)
            {
                // The second batch uses the same sort, blend, sampler and transform as the first.
                // Only the effect differs, and it is null for unlocked perks.
                spriteBatch.Begin(SpriteSortMode.Immediate,
                    BlendState.AlphaBlend,
                     SamplerState.PointClamp, null, null, ef, translationmatrix);

                // draw the perk icon
                renderstarty -= 125;

                // renderstarty was the description line, 175 below the panel top. After
                // subtracting 125 it is 50 below the top, which places the icon between the header
                // at +25 and the description.
                DrawPerkIcon(currHighlightedPerkNumOutOfAllPerks, spriteBatch, renderstartx, PerkDescriptionWidth, renderstarty, PerkDescriptionHeight, transalpha);

                spriteBatch.End();
            }

            // base.Draw runs only after every batch opened here has ended.
            base.Draw(gameTime);
        }
    }
}
