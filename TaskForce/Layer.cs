/*
 * Loads one background texture and draws it as a parallax layer that follows the camera, can
 * auto-scroll, and can cycle through frames stacked vertically in the texture. Update moves the
 * layer's offsets by its scroll speeds and wraps them, using the zoom stored by the most recent
 * Draw. StartSlowDown, StopScrolling and SpeedUp change the horizontal speed between frames. Sky
 * layers are stretched across the visible viewport instead.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
	class Layer
	{
		public float depth;
		public Color color;
		public Texture2D Texture { get; private set; }
		public float ScrollRate { get; private set; }
		private float drawx;
		public float DrawX
		{
			get { return drawx; }
			set { this.drawx = value; }
		}


		private Vector2 position = new Vector2();
		public Vector2 Position
		{
			get { return position; }
			set { position = value; }
		}

		private float drawy;

		public float DrawY
		{
			get { return drawy; }
			set { this.drawy = value; }
		}

		private bool isSky;

		public float autoscrollspeedx;

		public float autoscrollspeedy;

		public float AutoScrollSpeedY
		{
			get { return autoscrollspeedy; }
			set { autoscrollspeedy = value; }
		}

		public float backgroundzoom;

		/// <summary>
		/// The shorter constructors default to no auto-scroll, a single frame and an animation
		/// interval of one second.
		/// </summary>
		public Layer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy, bool isSky)
			: this(content, basePath, scrollRate, depth, color, drawx, drawy, isSky, 0, 1, 1)
		{
		}

		public Layer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy, bool isSky, float autoscrollrate)
			: this(content, basePath, scrollRate, depth, color, drawx, drawy, isSky, autoscrollrate, 1, 1)
		{
		}


		float animationspeed;
		float time;
		public Layer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy, bool isSky, float autoscrollrate, int framecount, float animationspeed)
		{
			Texture = content.Load<Texture2D>(basePath);
			ScrollRate = scrollRate;
			this.depth = depth;
			this.color = color;
			this.drawy = drawy;
			this.drawx = drawx;
			this.isSky = isSky;
			this.autoscrollspeedx = autoscrollrate;
			this.framecount = framecount;
			this.animationspeed = animationspeed;
			// drawsourcey is the source height of one frame: a 400-pixel-tall texture with 4
			// frames gives 100. Single-frame layers use the full height, plus 50 pixels except for
			// one named texture.
			if (framecount > 1) drawsourcey = Texture.Height / framecount;
			else if (basePath == "Graphics/Backgrounds/Dog Show/dog show wall") drawsourcey = Texture.Height;
			else drawsourcey = Texture.Height + 50;
		}
		int drawsourcey;

		public virtual void Update(GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// With a texture 800 wide at zoom 1, drawx jumps forward by 1600 once it passes -800.
			// backgroundzoom is zero until the first Draw sets it.
			drawx -= autoscrollspeedx * elapsed;
			if (drawx < -Texture.Width * backgroundzoom)
				drawx += Texture.Width * backgroundzoom * 2;
			// The slowdown never takes the speed below 40 per second, so only StopScrolling halts
			// the layer.
			if (slowdownamount > 0)
				autoscrollspeedx = Math.Max(40, autoscrollspeedx - slowdownamount *
					(float)gameTime.ElapsedGameTime.TotalSeconds);

			drawy -= autoscrollspeedy * elapsed;
			if (drawy < -Texture.Height * backgroundzoom)
				drawy += Texture.Width * backgroundzoom * 2;
		}

		public void StopScrolling()
		{
			autoscrollspeedx = 0;
			slowdownamount = 0;
		}

		float slowdownamount = 0;
		public void StartSlowDown(int seconds)
		{
			// This is the rate that would bring the current speed to zero over the given seconds.
			// For example, a speed of 200 over 4 seconds loses 50 per second until it reaches the
			// floor of 40 in Update.
			slowdownamount = autoscrollspeedx / seconds;
		}

		public void SpeedUp(float howmuch)
		{
			autoscrollspeedx += howmuch;
		}

		float scaleoverride = 0;
		public void SetZoom(float zoom)
		{
			scaleoverride = zoom;
		}

		int framecount = 1;
		int frameIndex = 0;

		public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch, Level level,
			float cameraPositionx, Color color, float backgroundzoom, float autoscrollspeed)
		{
			// The stored zoom is the caller's value, taken before any SetZoom override, so
			// wrapping in Update ignores the override.
			this.backgroundzoom = backgroundzoom;
			if (scaleoverride != 0) backgroundzoom = scaleoverride;

			if (framecount > 1)
			{
				time += (float)gameTime.ElapsedGameTime.TotalSeconds;

				while (time > animationspeed)
				{
					time -= animationspeed;
					frameIndex = (frameIndex + 1) % framecount;
				}
			}

			if (isSky)
			{
				spriteBatch.Draw(
					this.Texture,
					new Rectangle(
						(int)(cameraPositionx / level.FreeZoom),
						0,
						(int)(spriteBatch.GraphicsDevice.Viewport.Width / level.FreeZoom),
						(int)this.drawy),
					this.color);
			}
			else
			{
				// Parallax comes from the source rectangle. Camera 400, zoom 2, FreeZoom 1 and
				// ScrollRate 0.5 give an offset of 100, so an 800-wide texture is drawn from x 100
				// with width 700.
				float offsetX = cameraPositionx / backgroundzoom / level.FreeZoom * ScrollRate;
				var sourceRectangle = new Rectangle(
					(int)offsetX,
					frameIndex * (Texture.Height / framecount),
					this.Texture.Width - (int)offsetX,
					drawsourcey);
				Vector2 origin = new Vector2(0, 0);
				this.position = new Vector2(cameraPositionx / level.FreeZoom + this.drawx, this.drawy);
				
				
				spriteBatch.Draw(this.Texture, this.position,
					sourceRectangle, this.color, 0, origin, backgroundzoom, SpriteEffects.None, this.depth);

				// Draw a second time if need be
				if (autoscrollspeedx > 0)
				{
					// The copy starts where the first, scaled draw ends, filling the space left as
					// auto-scroll moves the layer left.
					spriteBatch.Draw(Texture, position + new Vector2(sourceRectangle.Width * backgroundzoom, 0), new Rectangle(0, 0, 500, Texture.Height + 50), this.color,
						0, origin, backgroundzoom, SpriteEffects.None, this.depth);
				}
			}
		}
	}
}
