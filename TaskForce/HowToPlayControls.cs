/*
 * Draws a full-screen help overlay that lists the keyboard keys bound to each player action. The
 * control-name labels come from fixed strings, and the key text is read from Global.KeyBindings on
 * every frame, so a rebinding shows up on the next draw. Draw picks one of two nearly identical
 * layouts based on Global.HIZBOLLIAMODE. They differ only in which row of the alphabet sheet the
 * title glyphs come from and in the wording of the heal line. Each layout opens one SpriteBatch
 * pass, draws the background, title, key captions, two large sprites and a text block, then ends
 * the batch before handing off to MenuScreen.Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace TaskForce {
  /// <summary>
  /// A menu screen with an empty title and one menu entry, so MenuScreen supplies the entry
  /// handling while this class overrides only the drawing.
  /// </summary>
  class HowToPlayControls : MenuScreen {
   
    /// <summary>
    /// Set once in the constructor from the gamepad check there and not changed afterwards by any
    /// code in this class.
    /// </summary>
    private bool KeyBoardOnly = false;

    /// <summary>
    /// The playerindex argument is not used here. Pad connection is read once, when the screen is
    /// built, so a pad plugged in later does not change KeyBoardOnly.
    /// </summary>
    public HowToPlayControls(PlayerIndex playerindex)
      : base("") {

      // Logical gamer slots One to Four are mapped to physical PlayerIndex values before their pad
      // state is read, so the check covers every slot regardless of which controller a gamer uses.
      GamePadState TestState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
      GamePadState TestState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
      GamePadState TestState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
      GamePadState TestState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

      // True only when all four pads report disconnected; one connected pad anywhere leaves
      // KeyBoardOnly false.
      if (!TestState.IsConnected && !TestState2.IsConnected && !TestState3.IsConnected && !TestState4.IsConnected)
        KeyBoardOnly = true;

      // The entry's text is empty, so it contributes no visible label of its own while still
      // giving the menu one item.
      MenuEntry ReturnEntry = new MenuEntry("");
      MenuEntries.Add(ReturnEntry);

      
    }

    /// <summary>
    /// Only the mode flag decides the layout. Both branches draw the same bindings in the same
    /// positions.
    /// </summary>
    public override void  Draw(GameTime gameTime) {

      if (Global.HIZBOLLIAMODE)
        DrawHizbollia(gameTime);
      else
      DrawFP(gameTime);
    }
    /// <summary>
    /// Builds the standard layout in a single batch. Every color is multiplied by totalAlpha, so
    /// the entire overlay fades together with the screen's transition.
    /// </summary>
    public void DrawFP(GameTime gameTime) {
      // The 1.0f is overwritten straight away by TransitionAlpha, which is what every draw below
      // uses.
      float totalAlpha = 1.0f;
      // not sure why but if it's just put as "TransitionAlpha * TransitionAlpha" at Draw(.., .., TransitionAlpha * TransitionAlpha) the thing will dissapear
      totalAlpha = TransitionAlpha;

      SpriteBatch sb = ScreenManager.SpriteBatch;

      // Scaling Z by 0 flattens depth, and the zero translation leaves X and Y unchanged, so the
      // transform passed to Begin keeps sprites at plain pixel coordinates.
      Matrix ScreenCoords = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
      // adds depth control
      sb.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, ScreenCoords);
      int x = 0;
      int y = 0;

      // A single texel at (1,1) of PixelSheet is stretched across the whole viewport at 85% of the
      // transition alpha, forming the backdrop for everything drawn after it.
      sb.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, sb.GraphicsDevice.Viewport.Width, sb.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * totalAlpha * 0.85f);

      int viewportwidth = sb.GraphicsDevice.Viewport.Width;
      int viewportheight = sb.GraphicsDevice.Viewport.Height;

      // Drawing keyboard directions
      // positon of "C"
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.5);
      // For example, a 720-pixel-high viewport gives 36 plus 40, so the title row is drawn at y
      // 76. The same y is reused later as the starting point for the additional-controls list.
      y = (int)(sb.GraphicsDevice.Viewport.Height * 0.05);
      y += 40;
      // push it a little to the left
      int push = -156;
      // Draw "C"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * totalAlpha);
      // Each glyph takes a 22x20 cell from the alphabet sheet and draws it at 44x40, so stepping
      // by 44 places the glyphs edge to edge. The offsets run from -156 to 152, which puts the
      // eight glyphs at x+(-156) through x+196. At a width of 1280 that is 484 to 836.
      push += 44;
      // Draw "O"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "N"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(286, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "T"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "R"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "O"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * totalAlpha);
    
      push += 44;
      // Draw "L"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(242, 0, 22, 20), Color.White * totalAlpha);
            push += 44;
      // Draw "S"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * totalAlpha);


      // Set to zero, so every key position below is an absolute pixel coordinate. These do not
      // scale with the viewport size.
      Vector2 picpos = new Vector2(0,0);

      // Every action follows the same three steps. First the key is drawn at keypos. Then keypos
      // moves up 20 pixels. Finally it shifts right by half the key's displayed length minus half
      // the caption's width, which centres the caption above the key.
      Vector2 keypos = new Vector2(670, 420) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      // Worked example: with a key 60 wide and a caption 40 wide, X moves by 30 - 20 = 10, so both
      // centres line up at keypos.X + 30.
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2 - (ScreenManager.Font.MeasureString("JUMP").X / 2));


      sb.DrawString(ScreenManager.Font, "JUMP", keypos, Color.Yellow * totalAlpha);

      // The grab, special, escape and punch keys are placed as a fixed cluster between x 400 and
      // 670. The movement keys form a second cluster from x 900 to 1140.
      keypos = new Vector2(650, 290) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2 - (ScreenManager.Font.MeasureString("GRAB/STOMP").X / 2));


      sb.DrawString(ScreenManager.Font, "GRAB/STOMP", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(520, 250) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2 - (ScreenManager.Font.MeasureString("SPECIAL").X / 2));


      sb.DrawString(ScreenManager.Font, "SPECIAL", keypos, Color.Yellow * totalAlpha);

      // The ROLL binding is drawn here with the caption ESCAPE. The text on screen comes only from
      // the string literal, not from the binding's name.
      keypos = new Vector2(520, 190) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2 - (ScreenManager.Font.MeasureString("ESCAPE").X / 2));


      sb.DrawString(ScreenManager.Font, "ESCAPE", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(400, 290) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2 - (ScreenManager.Font.MeasureString("PUNCH").X / 2));


      sb.DrawString(ScreenManager.Font, "PUNCH", keypos, Color.Yellow * totalAlpha);

      // LEFT, DOWN and RIGHT sit in one row at y 280, spaced 120 apart. UP is drawn above DOWN, at
      // the same x of 1020 and 60 pixels higher.
      keypos = new Vector2(900, 280) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveLeftString()) / 2 - (ScreenManager.Font.MeasureString("LEFT").X / 2));


      sb.DrawString(ScreenManager.Font, "LEFT", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1020, 280) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveDownString()) / 2 - (ScreenManager.Font.MeasureString("DOWN").X / 2));


      sb.DrawString(ScreenManager.Font, "DOWN", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1140, 280) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveRightString()) / 2 - (ScreenManager.Font.MeasureString("RIGHT").X / 2));


      sb.DrawString(ScreenManager.Font, "RIGHT", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1020, 220) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveUpString()) / 2 - (ScreenManager.Font.MeasureString("UP").X / 2));


      sb.DrawString(ScreenManager.Font, "UP", keypos, Color.Yellow * totalAlpha);



      // Draw the computer
      sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth / 2 - 300, viewportheight/3) + picpos, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * totalAlpha, 0.0f, new Vector2(0, 0), 6.0f, SpriteEffects.None, 1.0f);

      // The same 64x76 sheet region is drawn twice at half opacity and 6x scale, which makes each
      // copy 384x456 pixels. The first is at (width/2 - 300, height/3), and this one, mirrored
      // horizontally, is at (width - 400, height/3); at 1280x720 that gives x 340 and 880, both at
      // y 240. Their layer depth is 1.0 while the other draws use the default of 0, so under
      // FrontToBack sorting their order against the other sprites follows depth, not call order.
      sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth - 400, viewportheight / 3) + picpos, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * totalAlpha, 0.0f, new Vector2(0, 0), 6.0f, SpriteEffects.FlipHorizontally, 1.0f);

      // ADDITIONAL CONTROLS
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.05);

      // The list is drawn from the left, at 5% of the width, so it stays clear of the key clusters
      // drawn above it.
      Color colorToUse = Color.Yellow;

      string displayText = "ADDITIONAL CONTROLS";

      // y still holds the title row, so the list starts 350 pixels below it. At 720 high that is
      // 76 + 350 = 426, and the six lines that follow step by 30, down to 606.
      y += 350;
      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      
      // Each line joins a fixed label with the binding's current text, as returned by
      // Global.KeyBindings, and is drawn as plain text, not as a key graphic.
      displayText = "SPECIAL ATTACK 2: " +  Global.KeyBindings.SIMPLESPECIAL2String();
      
      // Each line's string is assigned before y is advanced, and it is drawn at the new y. Keep
      // this order when adding lines so that each label lands on its own row.
      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "SPECIAL ATTACK 3: " + Global.KeyBindings.SIMPLESPECIAL3String();
      
      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "KICK: " + Global.KeyBindings.SIMPLEKICKString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "DEFEND: " + Global.KeyBindings.DEFENDString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      // The one line whose wording differs from DrawHizbollia, which prints just HEAL.
      displayText = "HEAL (IF UNLOCKED): " + Global.KeyBindings.HEALString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);

      // The batch must end before base.Draw runs, so that everything MenuScreen draws is submitted
      // outside this batch.
      sb.End();
      // Draws the inherited menu on top of the overlay, including the single empty entry added in
      // the constructor.
      base.Draw(gameTime);
    }
    /// <summary>
    /// Matches DrawFP in every position and binding. It differs only in the title glyph row and in
    /// the heal line's wording.
    /// </summary>
    public void DrawHizbollia(GameTime gameTime) {
      float totalAlpha = 1.0f;
      // not sure why but if it's just put as "TransitionAlpha * TransitionAlpha" at Draw(.., .., TransitionAlpha * TransitionAlpha) the thing will dissapear
      totalAlpha = TransitionAlpha;

      SpriteBatch sb = ScreenManager.SpriteBatch;

      Matrix ScreenCoords = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
      // adds depth control
      sb.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, ScreenCoords);
      int x = 0;
      int y = 0;

      sb.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, sb.GraphicsDevice.Viewport.Width, sb.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * totalAlpha * 0.85f);

      int viewportwidth = sb.GraphicsDevice.Viewport.Width;
      int viewportheight = sb.GraphicsDevice.Viewport.Height;

      // Drawing keyboard directions
      // positon of "C"
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.5);
      y = (int)(sb.GraphicsDevice.Viewport.Height * 0.05);
      // The title glyphs below use the same x offsets as DrawFP but a source Y of 42, so they come
      // from a second row of the alphabet sheet with the same 22x20 cell size.
      y += 40;
      // push it a little to the left
      int push = -156;
      // Draw "C"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(44, 42, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "O"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(308, 42, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "N"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(286, 42, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "T"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(418, 42, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "R"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(374, 42, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "O"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(308, 42, 22, 20), Color.White * totalAlpha);
    
      push += 44;
      // Draw "L"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(242, 42, 22, 20), Color.White * totalAlpha);
            push += 44;
      // Draw "S"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, y, 44, 40), new Rectangle(396, 42, 22, 20), Color.White * totalAlpha);


      Vector2 picpos = new Vector2(0,0);

      // Uses the same centring steps as DrawFP: draw the key, move up 20, then offset by the
      // half-length difference so the caption sits centred above the key.
      Vector2 keypos = new Vector2(670, 420) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2 - (ScreenManager.Font.MeasureString("JUMP").X / 2));


      sb.DrawString(ScreenManager.Font, "JUMP", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(650, 290) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2 - (ScreenManager.Font.MeasureString("GRAB/STOMP").X / 2));


      sb.DrawString(ScreenManager.Font, "GRAB/STOMP", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(520, 250) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2 - (ScreenManager.Font.MeasureString("SPECIAL").X / 2));


      sb.DrawString(ScreenManager.Font, "SPECIAL", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(520, 190) + picpos;

      // As in DrawFP, the ROLL binding is captioned ESCAPE.
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2 - (ScreenManager.Font.MeasureString("ESCAPE").X / 2));


      sb.DrawString(ScreenManager.Font, "ESCAPE", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(400, 290) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2 - (ScreenManager.Font.MeasureString("PUNCH").X / 2));


      sb.DrawString(ScreenManager.Font, "PUNCH", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(900, 280) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveLeftString()) / 2 - (ScreenManager.Font.MeasureString("LEFT").X / 2));


      sb.DrawString(ScreenManager.Font, "LEFT", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1020, 280) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveDownString()) / 2 - (ScreenManager.Font.MeasureString("DOWN").X / 2));


      sb.DrawString(ScreenManager.Font, "DOWN", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1140, 280) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveRightString()) / 2 - (ScreenManager.Font.MeasureString("RIGHT").X / 2));


      sb.DrawString(ScreenManager.Font, "RIGHT", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1020, 220) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveUpString()) / 2 - (ScreenManager.Font.MeasureString("UP").X / 2));


      sb.DrawString(ScreenManager.Font, "UP", keypos, Color.Yellow * totalAlpha);



      // Draw the computer
      sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth / 2 - 300, viewportheight/3) + picpos, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * totalAlpha, 0.0f, new Vector2(0, 0), 6.0f, SpriteEffects.None, 1.0f);

      // The mirrored half of the same pair of half-transparent 6x sprites as in DrawFP, at the
      // same viewport-relative positions and depth 1.0.
      sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth - 400, viewportheight / 3) + picpos, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * totalAlpha, 0.0f, new Vector2(0, 0), 6.0f, SpriteEffects.FlipHorizontally, 1.0f);

      // ADDITIONAL CONTROLS
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.05);

      Color colorToUse = Color.Yellow;

      string displayText = "ADDITIONAL CONTROLS";

      y += 350;
      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      
      displayText = "SPECIAL ATTACK 2: " +  Global.KeyBindings.SIMPLESPECIAL2String();
      
      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "SPECIAL ATTACK 3: " + Global.KeyBindings.SIMPLESPECIAL3String();
      
      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "KICK: " + Global.KeyBindings.SIMPLEKICKString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "DEFEND: " + Global.KeyBindings.DEFENDString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      // Here the heal line has no unlock qualifier; apart from that the additional-controls block
      // is identical to DrawFP's.
      displayText = "HEAL: " + Global.KeyBindings.HEALString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);
      displayText = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();

      y += 30;

      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x, y), colorToUse * totalAlpha);

      // Ends the batch before the base menu draws, for the same reason as in DrawFP.
      sb.End();
      base.Draw(gameTime);
    }
    /// <summary>
    /// A third layout that is not reached from Draw. It centres two lines of text, lays out a 3x2
    /// grid of extra bindings with captions to the right of each key, then draws a sheet image with
    /// the basic keys and the two large sprites shifted by picpos.
    /// </summary>
    public void DrawOld(GameTime gameTime) {
      float totalAlpha = 1.0f;
      // not sure why but if it's just put as "TransitionAlpha * TransitionAlpha" at Draw(.., .., TransitionAlpha * TransitionAlpha) the thing will dissapear
      totalAlpha = TransitionAlpha;
      
      SpriteBatch sb = ScreenManager.SpriteBatch;

      Matrix ScreenCoords = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
      // adds depth control
      sb.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, ScreenCoords);
      int x = 0;
      // Here y is a float, so each glyph call casts it back to int for the destination Rectangle,
      // while the text rows below use it directly in Vector2.
      float y = 0;

      sb.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, sb.GraphicsDevice.Viewport.Width, sb.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * totalAlpha * 0.85f);

      // Drawing keyboard directions
      // positon of "C"
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.5);
      y = (int)(sb.GraphicsDevice.Viewport.Height * 0.05);
      y += 40;
      // push it a little to the left
      int push = -156;
      // Draw "C"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "O"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "N"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(286, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "T"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "R"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "O"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "L"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(242, 0, 22, 20), Color.White * totalAlpha);
      push += 44;
      // Draw "S"
      sb.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + push, (int)y, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * totalAlpha);

      

      // Leaves 100 pixels between the title row and the first explanatory line.
      y += 100;

      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.5);
      string displayText = "The basic Fist Puncher controls are shown at the bottom of the screen";
      // Half the measured width is subtracted from the mid-screen x, so the text is centred. For
      // example, a 600-pixel line at width 1280 starts at 640 - 300 = 340.
      push = (int)ScreenManager.SmallFont.MeasureString(displayText).X / 2;
      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x - push, y), Color.Yellow * totalAlpha);
      y += 35;
      displayText = "Use additional controls for more attacks and abilities";
      push = (int)ScreenManager.SmallFont.MeasureString(displayText).X / 2;
      sb.DrawString(ScreenManager.SmallFont, displayText, new Vector2(x - push, y), Color.Yellow * totalAlpha);
      
      // The grid rows are 45 pixels apart, and each row uses columns at 10%, 40% and 60% of the
      // viewport width.
      y += 45;
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.1f);
      Vector2 keypos = new Vector2(x, y);
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL2String(), sb, keypos, totalAlpha);
      // Unlike the centred captions below, grid captions sit to the right of their key: 10 pixels
      // past its displayed length and 5 pixels lower, to line up with the key graphic.
      keypos.X = keypos.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL2String()) + 10;
      keypos.Y = keypos.Y + 5;

      sb.DrawString(ScreenManager.Font, "SPECIAL ATTACK 2", keypos, Color.Yellow * totalAlpha);

      // Only X is recomputed for the next column. keypos.Y is reset to the row's y because the
      // previous caption step moved it 5 pixels down.
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.4f);
      keypos.X = x;
      keypos.Y = y;
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEKICKString(), sb, keypos, totalAlpha);
      keypos.X = keypos.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEKICKString()) + 10;
      keypos.Y = keypos.Y + 5;

      sb.DrawString(ScreenManager.Font, "KICK", keypos, Color.Yellow * totalAlpha);

      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.6f);
      keypos.X = x;
      keypos.Y = y;
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.HEALString(), sb, keypos, totalAlpha);
      keypos.X = keypos.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.HEALString()) + 10;
      keypos.Y = keypos.Y + 5;

      sb.DrawString(ScreenManager.Font, "HEAL (IF UNLOCKED)", keypos, Color.Yellow * totalAlpha);

      // The second row reuses the same three columns, so each column pairs two related bindings
      // vertically.
      y += 45;
      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.1f);
      keypos = new Vector2(x, y);
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL3String(), sb, keypos, totalAlpha);
      keypos.X = keypos.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL3String()) + 10;
      keypos.Y = keypos.Y + 5;

      sb.DrawString(ScreenManager.Font, "SPECIAL ATTACK 3", keypos, Color.Yellow * totalAlpha);

      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.4f);
      keypos.X = x;
      keypos.Y = y;
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.DEFENDString(), sb, keypos, totalAlpha);
      keypos.X = keypos.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.DEFENDString()) + 10;
      keypos.Y = keypos.Y + 5;

      sb.DrawString(ScreenManager.Font, "DEFEND", keypos, Color.Yellow * totalAlpha);

      x = (int)(sb.GraphicsDevice.Viewport.Width * 0.6f);
      keypos.X = x;
      keypos.Y = y;
      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.IconButtonString(), sb, keypos, totalAlpha);
      keypos.X = keypos.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.IconButtonString()) + 10;
      keypos.Y = keypos.Y + 5;

      sb.DrawString(ScreenManager.Font, "SHOW/HIDE ICONS", keypos, Color.Yellow * totalAlpha);

      int viewportwidth = sb.GraphicsDevice.Viewport.Width;
      int viewportheight = sb.GraphicsDevice.Viewport.Height;

      // The offset depends on viewport width. At 1280 wide, picpos is (-180, 200), which moves
      // every key below 180 pixels left and 200 down from its listed coordinates.
      Vector2 picpos = new Vector2(1100 - viewportwidth, 200);

      // A 234x70 region of CutSceneSheet is stretched to viewport width + 400 by 1000 pixels,
      // starting at picpos.X and y 360, with layer depth 1.0.
      sb.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)picpos.X, 360, viewportwidth + 400, 1000), new Rectangle(1814, 1318, 234, 70), Color.White * totalAlpha, 0.0f, new Vector2(0, 0), SpriteEffects.None, 1.0f);


      // The basic-control captions match DrawFP's, but each position also adds picpos. JUMP, for
      // example, lands at (490, 620) at 1280 wide.
      keypos = new Vector2(670, 420) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2 - (ScreenManager.Font.MeasureString("JUMP").X / 2));


      sb.DrawString(ScreenManager.Font, "JUMP", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(650, 290) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2 - (ScreenManager.Font.MeasureString("GRAB/STOMP").X / 2));


      sb.DrawString(ScreenManager.Font, "GRAB/STOMP", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(520, 250) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2 - (ScreenManager.Font.MeasureString("SPECIAL ATTACK").X / 2));


      sb.DrawString(ScreenManager.Font, "SPECIAL ATTACK", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(520, 190) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2 - (ScreenManager.Font.MeasureString("ESCAPE").X / 2));


      sb.DrawString(ScreenManager.Font, "ESCAPE", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(400, 290) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2 - (ScreenManager.Font.MeasureString("PUNCH").X / 2));


      sb.DrawString(ScreenManager.Font, "PUNCH", keypos, Color.Yellow * totalAlpha);
      
      // In this layout the direction keys are spaced 110 apart at y 270, so they sit 30 pixels
      // left and 10 pixels higher than in the other two layouts before picpos is added.
      keypos = new Vector2(870, 270) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveLeftString()) / 2 - (ScreenManager.Font.MeasureString("LEFT").X / 2));


      sb.DrawString(ScreenManager.Font, "LEFT", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(980, 270) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveDownString()) / 2 - (ScreenManager.Font.MeasureString("DOWN").X / 2));


      sb.DrawString(ScreenManager.Font, "DOWN", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(1100, 270) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), sb, keypos, totalAlpha);
      keypos.Y = keypos.Y - 20;
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveRightString()) / 2 - (ScreenManager.Font.MeasureString("RIGHT").X / 2));


      sb.DrawString(ScreenManager.Font, "RIGHT", keypos, Color.Yellow * totalAlpha);

      keypos = new Vector2(980, 210) + picpos;

      Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), sb, keypos, totalAlpha);
      // Here X is centred before Y moves up. The two adjustments are independent, so the order
      // does not change the result.
      keypos.X = keypos.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveUpString()) / 2 - (ScreenManager.Font.MeasureString("UP").X / 2));
      keypos.Y = keypos.Y - 20;
      sb.DrawString(ScreenManager.Font, "UP", keypos, Color.Yellow * totalAlpha);



      // Draw the computer
      sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth / 2 - 300, viewportheight/3) + picpos, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * totalAlpha, 0.0f, new Vector2(0, 0), 6.0f, SpriteEffects.None, 1.0f);

      // Both large sprites also add picpos in this layout, so they move together with the key
      // captions.
      sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth - 400, viewportheight / 3) + picpos, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * totalAlpha, 0.0f, new Vector2(0, 0), 6.0f, SpriteEffects.FlipHorizontally, 1.0f);

      sb.End();
      base.Draw(gameTime);
    }


    /// <summary>
    /// Draws text with a one-pixel drop shadow, taking the batch, font and color from the caller;
    /// the batch must already be between Begin and End.
    /// </summary>
    void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color) {
      // The black copy is submitted first, one pixel down and right. In a batch that keeps
      // submission order, the colored text then covers it and only a one-pixel dark edge shows.
      spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
      spriteBatch.DrawString(font, value, position, color);
    }


  }
}
