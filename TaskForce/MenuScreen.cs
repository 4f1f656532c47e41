#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Base class for screens that contain a menu of options. The user can
    /// move up and down to select an entry, or cancel to back out of the screen.
    /// The entries are drawn centred on the screen, the first one at TitleStartY
    /// and the others below it; the menu title, if any, is drawn above them.
    /// </summary>
    public abstract class MenuScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// selectedEntry indexes this list. A derived screen that removes entries must keep it
        /// below Count, since selecting reads menuEntries[selectedEntry].
        /// </summary>
        List<MenuEntry> menuEntries = new List<MenuEntry>();
        int selectedEntry = 0;
        string menuTitle;
        /// <summary>
        /// Default y of the first entry's middle, in pixels.
        /// </summary>
        float titleStartY = 300;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the list of menu entries, so derived classes can add
        /// or change the menu contents.
        /// </summary>
        protected IList<MenuEntry> MenuEntries
        {
            get { return menuEntries; }
        }

        /// <summary>
        /// the y of the first menu entry's middle; screens move their menu
        /// (or push it off the screen) by changing it.
        /// </summary>
        protected float TitleStartY
        {
            get { return titleStartY; }
            set { titleStartY = value; }
        }

        /// <summary>
        /// the height of one menu entry (a line of the menu font); the entries
        /// are one and a half of it apart.
        /// </summary>
        protected int MenuEntryHeight
        {
            get { return ScreenManager.Font.LineSpacing; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public MenuScreen(string menuTitle)
        {
            this.menuTitle = menuTitle;

            // Both transitions last half a second. They drive TransitionPosition and
            // TransitionAlpha used when drawing.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// puts the first menu entry at the given y, e.g. the bottom of the title
        /// safe area for the skip entry of the cut scenes.
        /// </summary>
        protected void TitleStartYAdjust(int y)
        {
            // Same effect as setting TitleStartY.
            titleStartY = y;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Move to the previous menu entry?
            if (input.IsMenuUp(ControllingPlayer) && menuEntries.Count > 1)
            {
                // Moving up from the first entry wraps to the last. The Count > 1 guard keeps a
                // one-entry menu from moving or blipping.
                selectedEntry--;

                if (selectedEntry < 0)
                    selectedEntry = menuEntries.Count - 1;

                ScreenManager.PlayBlip1();
            }

            // Move to the next menu entry?
            if (input.IsMenuDown(ControllingPlayer) && menuEntries.Count > 1)
            {
                // Moving down from the last entry wraps to the first.
                selectedEntry++;

                if (selectedEntry >= menuEntries.Count)
                    selectedEntry = 0;

                ScreenManager.PlayBlip1();
            }

            // Accept or cancel the menu? We pass in our ControllingPlayer, which may
            // either be null (to accept input from any player) or a specific index.
            // If we pass a null controlling player, the InputState helper returns to
            // us which player actually provided the input. We pass that through to
            // OnSelectEntry and OnCancel, so they can tell which player triggered them.
            PlayerIndex playerIndex;

            // Select is tested first, so if both select and cancel arrive in one frame, only
            // select runs. The sound plays before the handler, so it still plays if the handler
            // leaves the screen.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                ScreenManager.PlayExit(2);
                OnSelectEntry(selectedEntry, playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                ScreenManager.PlayExit(1);
                OnCancel(playerIndex);
            }
        }

        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            // A menu with no entries must not get a select: menuEntries[0] would throw.
            menuEntries[entryIndex].OnSelectEntry(playerIndex);
        }

        /// <summary>
        /// Handler for when the user has cancelled the menu.
        /// </summary>
        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }

        /// <summary>
        /// Helper overload makes it easy to use OnCancel as a MenuEntry event handler.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            OnCancel(e.PlayerIndex);
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Allows the screen the chance to position the menu entries. By default
        /// all menu entries are lined up in a vertical list, centered on the screen,
        /// and slide to the left as the screen transitions on and off.
        /// </summary>
        protected virtual void UpdateMenuEntryLocations()
        {
            // Make the menu slide into place during transitions, using a
            // power curve to make things look more interesting.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // Only Y carries from entry to entry. X is recomputed for each one.
            Vector2 position = new Vector2(0f, titleStartY);

            // Each entry sits 1.5 of its height below the previous one, using integer division.
            // With a height of 25 the step is 25 + 12 = 37.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                // each entry is to be centered horizontally
                position.X = ScreenManager.GraphicsDevice.Viewport.Width / 2 - menuEntry.GetWidth(this) / 2;
                // Centred first, then slid left by the squared transition. A TransitionPosition of
                // 0.5 gives 0.25 × 200 = 50 pixels.
                position.X -= transitionOffset * 200;

                // set the entry's position
                menuEntry.Position = position;

                // move down for the next entry the size of this entry and a half
                position.Y += menuEntry.GetHeight(this) + menuEntry.GetHeight(this) / 2;
            }
        }

        /// <summary>
        /// Updates the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Update each nested MenuEntry object.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                // Only an active screen has a selected entry. Otherwise every entry fades back to
                // white.
                bool isSelected = IsActive && (i == selectedEntry);

                menuEntries[i].Update(this, isSelected, gameTime);
            }
        }

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // make sure our entries are in the right place before we draw them
            UpdateMenuEntryLocations();

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Entries draw inside this Begin/End in list order, so MenuEntry.Draw must not start
            // its own batch. PointClamp keeps the font unfiltered.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            // Draw each menu entry in turn.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, isSelected, gameTime);
            }

            // Draw the menu title centered above the entries.
            if (!string.IsNullOrEmpty(menuTitle))
            {
                float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

                // The title sits two entry heights above the first entry's middle. With
                // titleStartY 300 and LineSpacing 25 that is y = 250.
                Vector2 titlePosition = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2, titleStartY - 2 * MenuEntryHeight);
                // Half the measured size as origin centres the title on titlePosition.
                Vector2 titleOrigin = font.MeasureString(menuTitle) / 2;

                // Uses the same slide as the entries, so title and menu move together.
                titlePosition.X -= transitionOffset * 200;

                spriteBatch.DrawString(font, menuTitle, titlePosition, Color.White * TransitionAlpha, 0,
                                       titleOrigin, 1.0f, SpriteEffects.None, 0);
            }

            spriteBatch.End();
        }

        #endregion
    }
}
