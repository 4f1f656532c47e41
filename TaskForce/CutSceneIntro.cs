/*
 * Plays a video clip behind black letterbox bars for a fixed 26-second timer, then closes itself
 * and, if asked, starts the fight-scene music. The constructor decides whether input is
 * keyboard-only and whether skipping is allowed. LoadContent stops the menu music, loads the clip
 * and creates the player. Update starts playback once and counts the timer down to zero. OnCancel
 * and OnSelectEntry let a skippable intro end early the same way. Draw paints the current video
 * frame first, then the bars and the skip prompt on top in screen coordinates.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace TaskForce
{
	/// <summary>
	/// Plays the intro video with letterbox bars; can be skipped when allowed.
	/// </summary>
	class CutSceneIntro : MenuScreen
	{
		ContentManager content;
		SpriteFont titleFont;
		SpriteFont newspapertextFont;
		SpriteFont newspaperheadlineFont;
		SpriteFont newspapersubheadFont;
		SpriteFont newspaper10headFont;
		SpriteFont storyFont;
		Texture2D sun;
		Rectangle textBox1;
		Rectangle textBox2;
		Rectangle textBox3;
		int lastspin;
		float rotatenewspaper;

		Video video;
		VideoPlayer player;
		Texture2D videoTexture;

		public CutSceneIntro(bool playmusic, bool skippable)
			: base("")
		{
			// All four logical gamers' pads are polled. Only when none is connected does
			// KeyBoardOnly become true, which changes the skip text and hides the A button image
			// in Draw.
			GamePadState checkstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
			GamePadState checkstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
			GamePadState checkstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
			GamePadState checkstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

			if (!checkstate1.IsConnected && !checkstate2.IsConnected && !checkstate3.IsConnected && !checkstate4.IsConnected) KeyBoardOnly = true;

			// Debug mode overrides the caller's choice, so the skip entry and the skip handlers
			// are always enabled there.
			if (Global.DebugMode) skippable = true;

			this.skippable = skippable;
			PlayMusic = playmusic;

			// Every construction of this screen sets player 0's game condition at index 5 to 1.
			Global.playerglobals[0].GameConditions[5] = 1;

			string skiptext = "SKIP";
			if (KeyBoardOnly) skiptext = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";

			MenuEntry skipMenuEntry = new MenuEntry(skiptext);
			skipMenuEntry.Selected += OnCancel;

			// When the intro is not skippable the menu gets no entries at all, and OnCancel and
			// OnSelectEntry also ignore input.
			if (skippable) MenuEntries.Add(skipMenuEntry);

			// TitleStartY is derived from the title-safe height plus the forced Y offset, minus
			// 10, then raised a further 50. Draw places the A button image at TitleStartY - 230.
			TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
			TitleStartY -= 50f;

			subtitles.Add("There's a note in his hand");
			subtitles.Add("");
			subtitles.Add("");
			subtitles.Add("");
			subtitles.Add("");
			subtitlenumber = 0;

			Global.StopVideo = false;
		}

		bool KeyBoardOnly = false;
		bool skippable = true;
		bool PlayMusic = true;
		List<string> subtitles = new List<string>();
		int subtitlenumber = 0;
		float subtitletimer = 5f;
		float readspeed = 5.1f;
		/// <summary>
		/// This is the screen's lifetime in seconds, counted separately from the clip's own length.
		/// When it reaches zero the screen exits, and ExitScreen stops the player even if the clip
		/// is still running.
		/// </summary>
		float videotimer = 26f;
		bool paused = false;
		float panrightspeed = 0.3f;
		float pandownspeed = 0f;
		float screenzoom = 1f;
		Vector2 cameraPosition = new Vector2(0f, 0f);
		float scalenewspaper = 2f;
		float spintimer = 0.01f;
		bool videostarted = false;

		public override void LoadContent()
		{
			// The content manager is created only once, so a repeated LoadContent reuses it.
			if (content == null)
				content = new ContentManager(ScreenManager.Game.Services, "Content");

			Global.ScreenManager.StopMediaPlayerMusic();

			video = content.Load<Video>("Sequence 01_2");
			player = new VideoPlayer();
			// Video volume is half the sound-effects volume, for example 0.8 gives 0.4.
			player.Volume = 0.5f * Global.SoundEffectsVolume;
		}

		/// <summary>
		/// Wraps the text so that each line fits inside the text box.
		/// </summary>
		string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
		{
			// Greedy word wrap. Each word is appended with a trailing space. A line break is
			// inserted before a word whenever the current line plus that word, scaled, would be
			// wider than the box. A single word wider than the box still gets a line of its own,
			// and if it is the first word the result starts with an empty line.
			string line = String.Empty;
			string returnString = String.Empty;
			string[] wordArray = text.Split(' ');

			foreach (string word in wordArray)
			{
				if (font.MeasureString(line + word).Length() * scale > textBox.Width)
				{
					returnString = returnString + line + '\n';
					line = String.Empty;
				}

				line = line + word + ' ';
			}

			return returnString + line;
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			if (!IsActive)
				return;

			// videostarted makes playback start only once. After the clip finishes, the player's
			// Stopped state does not restart it.
			if (player.State == MediaState.Stopped && !videostarted)
			{
				player.IsLooped = false;
				player.Play(video);
				videostarted = true;
			}

			// The timer is clamped at zero, so the exact equality test below is reliable.
			videotimer = Math.Max(0f, videotimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

			if (videotimer == 0f)
			{
				if (PlayMusic) Global.ScreenManager.PlayFightSceneMediaPlayerMusic(0);
				ExitScreen();
			}
		}

		public override void ExitScreen()
		{
			player.Stop();
			base.ExitScreen();
		}

		protected override void OnCancel(PlayerIndex playerIndex)
		{
			if (skippable)
			{
				player.Stop();
				if (PlayMusic) Global.ScreenManager.PlayFightSceneMediaPlayerMusic(0);
				base.OnCancel(playerIndex);
			}
		}

		protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
		{
			if (skippable)
			{
				player.Stop();
				if (PlayMusic) Global.ScreenManager.PlayFightSceneMediaPlayerMusic(0);
				base.OnSelectEntry(entryIndex, playerindex);
			}
		}

		public override void Draw(GameTime gameTime)
		{
			// The skip prompt is centred horizontally at Y 250. It slides left by
			// TransitionPosition squared times 200, so a transition at 0.5 moves it 50 pixels.
			Vector2 position = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2, 250f);

			// Slide the skip prompt during transitions.
			float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
			position.X -= transitionOffset * 200f;

			GraphicsDevice graphics = ScreenManager.GraphicsDevice;
			SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

			// With a zoom of 1 and the camera at the origin, this transform leaves video
			// coordinates unchanged.
			Matrix transform = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0f)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0f);

			spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);

			// The bars are twice the forced title-safe Y offset, or 144 pixels when that offset is
			// zero.
			int barheight = Global.ForcedTitleSafeAreaY * 2;
			if (barheight == 0) barheight = 144;

			// The frame is fetched only while the player is not stopped. Once it stops, the last
			// fetched frame stays in videoTexture and keeps being drawn.
			if (player.State != MediaState.Stopped)
				videoTexture = player.GetTexture();

			Rectangle screen = new Rectangle(graphics.Viewport.X, graphics.Viewport.Y, graphics.Viewport.Width, graphics.Viewport.Height);

			if (videoTexture != null)
			{
				spriteBatch.Draw(videoTexture, screen, Color.White);
			}

			spriteBatch.End();

			// The second batch uses an identity transform, so the bars and prompt stay in screen
			// coordinates whatever the camera does.
			transform = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) * Matrix.CreateTranslation(0f, 0f, 0f);

			spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);

			// Letterbox bars.
			spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, barheight),
				new Rectangle(788, 602, 1, 1), Color.Black, 0f, Vector2.Zero, SpriteEffects.None, 1009f);
			// Both bars stretch a single 1x1 sheet pixel tinted black. Their layer depth of 1009
			// sorts them before the prompt at 2000 under FrontToBack.
			spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - barheight, spriteBatch.GraphicsDevice.Viewport.Width, 200),
				new Rectangle(788, 602, 1, 1), Color.Black, 0f, Vector2.Zero, SpriteEffects.None, 1009f);

			if (!KeyBoardOnly && skippable)
			{
				// The 20x20 A button source is drawn at twice its size. Its origin at (10, 20)
				// anchors it by its bottom centre, and it fades with TransitionAlpha.
				spriteBatch.Draw(ScreenManager.AButtonImage, position + new Vector2(-70f, TitleStartY - 230f), new Rectangle(0, 0, 20, 20),
					Color.White * TransitionAlpha, 0f, new Vector2(10f, 20f), 2f, SpriteEffects.None, 2000f);
			}

			spriteBatch.End();

			base.Draw(gameTime);
		}
	}
}
