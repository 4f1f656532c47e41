/*
 * Plays a strip animation whose frames sit side by side in one texture, each frame as wide as the
 * texture is tall. PlayAnimation must run before Draw. Draw advances the frame by elapsed game
 * time and draws it centred on the position, at the zoom taken from the level.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
	struct AnimationPlayer
	{
		public Animation Animation
		{
			get { return animation; }
		}
		Animation animation;

		public int FrameIndex
		{
			get { return frameIndex; }
		}
		int frameIndex;

		public float Zoom
		{
			get { return zoom; }
		}
		float zoom;

		public Vector2 Origin
		{
			get { return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f); }
		}
		
		float time;

		/// <summary>
		/// Frame, timer and zoom reset only for a different Animation instance, so later changes to
		/// the level's Zoom don't reach an animation that is already running.
		/// </summary>
		public void PlayAnimation(Level level, Animation animation)
		{
			// If this animation is already running, do not restart it.
			if ((object)Animation == (object)animation)
				return;

			// Start the new animation.
			this.animation = animation;
			this.frameIndex = 0;
			this.time = 0.0f;
			this.zoom = level.Zoom;
		}

		public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position,
				SpriteEffects spriteEffects, Color color, float rotate)
		{
			if (Animation == null)
				throw new NotSupportedException("No animation is currently playing.");

			// Process passing time.
			if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing) time += (float)gameTime.ElapsedGameTime.TotalSeconds;
			// The loop catches up when a frame runs long: with FrameTime 0.1 and time 0.25 it
			// advances two frames and keeps 0.05. A looping 4-frame animation then wraps from 3 to
			// 0, while a non-looping one stays on 3.
			while (time > Animation.FrameTime)
			{
				time -= Animation.FrameTime;

				// Advance the frame index; looping or clamping as appropriate.
				if (Animation.IsLooping)
				{
					frameIndex = (frameIndex + 1) % Animation.FrameCount;
				}
				else
				{
					frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
				}
			}

			Rectangle source = new Rectangle(FrameIndex * Animation.Texture.Height, 0, Animation.Texture.Height, Animation.Texture.Height);
			spriteBatch.Draw(Animation.Texture, position, source, color, rotate, Origin, zoom, spriteEffects, 0);
		}
		public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
		{
			Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0);
		}
	}
}
