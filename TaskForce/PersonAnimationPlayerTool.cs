/*
 * Advances and draws a character animation built from separate leg, flesh, body and head sprites.
 * PlayAnimation selects an animation number and resets all timing state; each Draw or Draw2 call
 * then adds the elapsed time and steps the frame index. It looks up the frame's cells and offsets
 * in Global.AnimationManager tables and issues SpriteBatch draws with rising layer depths. Because
 * this is a struct, frame progress only persists on the stored instance, not on a copy. Draw2 is a
 * variant that adds a shadow and a jittering, alpha-faded overlay, and plays no sounds.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
	internal struct PersonAnimationPlayerTool
	{
		/// <summary>
		/// Kept only so that PlayAnimation can pass it back in when a non-looping animation chains
		/// to the next one.
		/// </summary>
		private Level level;

		/// <summary>
		/// Stays null in a default struct, so every Draw path throws until PlayAnimation has been
		/// called once.
		/// </summary>
		private PersonAnimation animation;

		private float headrotateangle;

		private Rectangle headsource;

		private Vector2 headdrawposition;

		private Vector2 bodydrawposition;

		private Rectangle bodysource;

		private Rectangle fleshsource;

		private Rectangle legsource;

		private bool isLooping;

		private bool replacelegs;

		private bool strikeframe;

		private bool frameindexreset;

		/// <summary>
		/// Animation number that indexes every per-animation table in Global.AnimationManager
		/// (frames, looping, speed, strike frame, sounds, Y offsets).
		/// </summary>
		private int playing;

		/// <summary>
		/// Position within AnimationFrameArray[playing]; always kept below framecount by the
		/// stepping logic.
		/// </summary>
		private int frameIndex;

		private int legframeIndex;

		/// <summary>
		/// Cached length of AnimationFrameArray[playing], taken when the animation starts.
		/// </summary>
		private int framecount;

		/// <summary>
		/// Ranges over 0 to 7, one step per frame tick while rotation is requested.
		/// </summary>
		private int rotatestep;

		private float rotateangle;

		private int direction;

		private float zoom;

		private float size;

		/// <summary>
		/// Seconds accumulated toward the next frame step; any remainder carries into the next Draw
		/// call.
		/// </summary>
		private float time;

		private float legtime;

		private Color headcolor;

		private Color fleshcolor;

		private Color bodycolor;

		private Color legcolor;

		public PersonAnimation Animation
		{
			get
			{
				return this.animation;
			}
		}

		public bool IsLooping
		{
			get
			{
				return this.isLooping;
			}
		}

		public bool ReplaceLegs
		{
			get
			{
				return this.replacelegs;
			}
		}

		public bool StrikeFrame
		{
			get
			{
				return this.strikeframe;
			}
			set
			{
				this.strikeframe = value;
			}
		}

		public bool FrameIndexReset
		{
			get
			{
				return this.frameindexreset;
			}
			set
			{
				this.frameindexreset = value;
			}
		}

		public int Playing
		{
			get
			{
				return this.playing;
			}
		}

		public int FrameIndex
		{
			get
			{
				return this.frameIndex;
			}
		}

		public int LegFrameIndex
		{
			get
			{
				return this.legframeIndex;
			}
		}

		public float Zoom
		{
			get
			{
				return this.zoom;
			}
		}

		/// <summary>
		/// Uses FrameWidth for both coordinates.
		/// </summary>
		public Vector2 Origin
		{
			get
			{
				return new Vector2((float)this.Animation.FrameWidth / 2f, (float)this.Animation.FrameWidth);
			}
		}

		/// <summary>
		/// Horizontal centre, two pixels above the bottom edge, so legs scale and rotate about
		/// their foot line.
		/// </summary>
		public Vector2 LegsOrigin
		{
			get
			{
				return new Vector2(this.Animation.LegSize.X / 2f, this.Animation.LegSize.Y - 2f);
			}
		}

		/// <summary>
		/// Centre of the head cell, so the per-frame head tilt pivots around the middle of the
		/// head.
		/// </summary>
		public Vector2 HeadOrigin
		{
			get
			{
				return new Vector2(this.Animation.HeadSize.X / 2f, this.Animation.HeadSize.Y / 2f);
			}
		}

		/// <summary>
		/// Bottom centre of the body cell, raised 2.5 pixels; flesh and body share it so the two
		/// layers stay aligned.
		/// </summary>
		public Vector2 BodyOrigin
		{
			get
			{
				return new Vector2(this.Animation.BodySize.X / 2f, this.Animation.BodySize.Y - 2.5f);
			}
		}

		public Vector2 ShadowOrigin
		{
			get
			{
				return new Vector2(10f, 11f);
			}
		}

		public Vector2 LegOrigin
		{
			get
			{
				return new Vector2((float)this.Animation.FrameWidth / 2f, 30f);
			}
		}

		/// <summary>
		/// Centre of a full frame; Draw uses its Y to lift the figure by half a frame height while
		/// it rotates.
		/// </summary>
		public Vector2 RotateOrigin
		{
			get
			{
				return new Vector2((float)this.Animation.FrameWidth / 2f, (float)this.Animation.FrameHeight / 2f);
			}
		}

		/// <summary>
		/// Resets every timing field, so calling it again with the same number restarts that
		/// animation from frame 0. The parameter a must index every AnimationManager table.
		/// FrameIndexReset is set so callers can see a fresh start even before the first tick.
		/// </summary>
		public void PlayAnimation(Level level, PersonAnimation animation, int a)
		{
			this.replacelegs = false;
			this.level = level;
			this.animation = animation;
			this.playing = a;
			this.frameIndex = 0;
			this.time = 0f;
			this.legtime = 0f;
			this.zoom = 1f;
			this.size = 0f;
			// A zero-length frame array would make the looping modulo in Draw divide by zero.
			this.framecount = Global.AnimationManager.AnimationFrameArray[this.playing].Length;
			this.isLooping = Global.AnimationManager.AnimationLooping[this.playing];
			this.strikeframe = false;
			this.rotatestep = 0;
			this.rotateangle = 0f;
			this.frameindexreset = true;
		}

		/// <summary>
		/// Each call both advances time and draws, so calling it twice in one update steps the
		/// animation twice as fast. Throws NotSupportedException when no animation has been set.
		/// </summary>
		public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe, bool replegs)
		{
			if (this.Animation == null)
			{
				throw new NotSupportedException("No animation is currently playing.");
			}
			// Per-frame vertical offset, read with the frame index from before this call's
			// stepping.
			Vector2 drawposition = position + new Vector2(0f, (float)Global.AnimationManager.YDrawOffset[this.playing][this.FrameIndex]);
			float layertweak = 0.001f;
			// A non-white tint replaces only the head and flesh colours; body and legs always keep
			// the animation's own colours.
			if (color != Color.White)
			{
				this.headcolor = color;
				this.fleshcolor = color;
				this.bodycolor = this.Animation.BodyColor;
				this.legcolor = this.Animation.LegColor;
			}
			else
			{
				this.headcolor = this.Animation.HeadColor;
				this.fleshcolor = this.Animation.FleshColor;
				this.bodycolor = this.Animation.BodyColor;
				this.legcolor = this.Animation.LegColor;
			}
			this.time += (float)gameTime.ElapsedGameTime.TotalSeconds;
			// Frame duration is the base quality value times this character's speed variation.
			// Several frames can pass in one call: with a 0.1 s duration and 0.25 s accumulated,
			// the loop steps twice and leaves 0.05 s.
			while (this.time > Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing])
			{
				this.time -= Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing];
				if (this.IsLooping)
				{
					this.frameIndex = (this.frameIndex + 1) % this.framecount;
				}
				else
				{
					// Non-looping animations clamp at the last index. Reaching it immediately
					// restarts through PlayAnimation, either with the configured follow-up or with
					// the person's idle animation. That zeroes time, so with a positive duration
					// the loop stops there, and the checks below already see the new animation at
					// frame 0.
					this.frameIndex = Math.Min(this.frameIndex + 1, this.framecount - 1);
					if (this.frameIndex == this.framecount - 1)
					{
						if (Global.AnimationManager.AnimationPlayNext[this.playing] != 0)
						{
							this.PlayAnimation(this.level, animation, Global.AnimationManager.AnimationPlayNext[this.playing]);
						}
						else
						{
							this.PlayAnimation(this.level, animation, this.Animation.Person.IdleAnimation);
						}
					}
				}
				if (rotate > 0f)
				{
					if (spriteEffects == SpriteEffects.None)
					{
						// The flip state sets the spin direction: forward when unflipped, backward
						// when mirrored.
						this.rotatestep++;
					}
					else
					{
						this.rotatestep--;
					}
					if (this.rotatestep > 7)
					{
						this.rotatestep = 0;
					}
					if (this.rotatestep < 0)
					{
						this.rotatestep = 7;
					}
					// Each step takes off about 45 degrees (0.785375 is close to pi/4) from
					// roughly a full turn. Step 0 gives 6.283 (upright) and step 2 gives about
					// 4.712.
					this.rotateangle = 6.283f - 0.785375f * (float)this.rotatestep;
				}
				else
				{
					this.rotateangle = 0f;
				}
				// StrikeFrame latches true here and is cleared only by PlayAnimation or by a
				// caller through the setter.
				if (this.frameIndex == Global.AnimationManager.AnimationStrikeFrames[this.playing])
				{
					this.strikeframe = true;
				}
				// A positive sound id on the newly reached frame is played once per step, not once
				// per Draw call.
				if (Global.AnimationManager.PlaySound[this.playing][this.FrameIndex] > 0)
				{
					animation.Person.PlayAnimationSound(Global.AnimationManager.PlaySound[this.playing][this.FrameIndex]);
				}
				if (this.frameIndex == 0)
				{
					this.frameindexreset = true;
				}
			}
			if (rotate > 0f)
			{
				// While rotating, the per-frame Y offset is dropped and the figure is raised by
				// half a frame so it spins about its centre.
				drawposition = new Vector2(position.X, position.Y - this.RotateOrigin.Y);
			}
			int f;
			// A freezeframe of zero or more overrides the animation table and is never mirrored.
			if (freezeframe > -1)
			{
				f = freezeframe;
			}
			else if (Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex] < 0)
			{
				f = Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex] * -1;
				if (spriteEffects == SpriteEffects.None)
				{
					spriteEffects = SpriteEffects.FlipHorizontally;
				}
				else
				{
					spriteEffects = SpriteEffects.None;
				}
			}
			else
			{
				f = Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex];
			}
			// Body cells are laid out 20 per row across three rows. Cell 47 gives row 2, column 7;
			// any cell of 40 or more stays in row 2.
			int bodycell = Global.AnimationManager.FourPanelFrameFramework[f][3];
			int row;
			if (bodycell < 20)
			{
				row = 0;
			}
			else if (bodycell < 40)
			{
				row = 1;
			}
			else
			{
				row = 2;
			}
			int frame = Global.AnimationManager.FourPanelFrameFramework[f][3] - row * 20;
			if (spriteEffects == SpriteEffects.None)
			{
				this.direction = 1;
			}
			else
			{
				// direction multiplies every horizontal offset below, so mirrored frames place
				// parts on the opposite side.
				this.direction = -1;
			}
			// Each source rectangle is the part's atlas origin plus the cell index times the cell
			// size. Head and leg cells come from columns 6 and 0 of the frame entry; flesh reuses
			// the body's row and column.
			this.headsource = new Rectangle((int)animation.headtopleft.X + Global.AnimationManager.FourPanelFrameFramework[f][6] * (int)this.Animation.HeadSize.X, (int)animation.headtopleft.Y, (int)this.Animation.HeadSize.X, (int)this.Animation.HeadSize.Y);
			this.bodysource = new Rectangle((int)animation.bodytopleft.X + frame * (int)this.Animation.BodySize.X, (int)animation.bodytopleft.Y + row * (int)this.Animation.BodySize.Y, (int)this.Animation.BodySize.X, (int)this.Animation.BodySize.Y);
			this.legsource = new Rectangle((int)animation.legtopleft.X + Global.AnimationManager.FourPanelFrameFramework[f][0] * (int)this.Animation.LegSize.X, (int)animation.legtopleft.Y, (int)this.Animation.LegSize.X, (int)this.Animation.LegSize.Y);
			this.fleshsource = new Rectangle((int)animation.fleshtopleft.X + frame * (int)this.Animation.BodySize.X, (int)animation.fleshtopleft.Y + row * (int)this.Animation.BodySize.Y, (int)this.Animation.BodySize.X, (int)this.Animation.BodySize.Y);
			// Column 9 holds a head tilt in degrees, converted to radians by the pi/180 factor and
			// mirrored by direction.
			this.headrotateangle = 0.017452778f * (float)Global.AnimationManager.FourPanelFrameFramework[f][9] * (float)this.direction;
			// Head position combines a per-size base offset (type columns 14 and 15), the
			// animation's fixed head offset, and the frame's head offset scaled by the size
			// factors.
			this.headdrawposition = drawposition + (new Vector2((float)Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][14], (float)Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][15]) + this.Animation.HeadDrawOffset + new Vector2((float)(Global.AnimationManager.FourPanelFrameFramework[f][7] * this.direction) * this.Animation.SizeFactorX, (float)Global.AnimationManager.FourPanelFrameFramework[f][8] * this.Animation.SizeFactorY));
			this.bodydrawposition = drawposition + new Vector2((float)(Global.AnimationManager.FourPanelFrameFramework[f][4] * this.direction) * this.Animation.SizeFactorX, (float)Global.AnimationManager.FourPanelFrameFramework[f][5] * this.Animation.SizeFactorY);
			// Depths rise from legs through flesh and body to the head, so a depth-sorted batch
			// keeps that stacking. Only the legs get the horizontal shift from column 1.
			spriteBatch.Draw(Global.ScreenManager.LegSheet[this.Animation.LegSheetNumber], drawposition + new Vector2((float)(Global.AnimationManager.FourPanelFrameFramework[f][1] * this.direction), 0f), new Rectangle?(this.legsource), this.legcolor, this.rotateangle, this.LegsOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0003f + layertweak);
			spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.FleshSheetNumber], this.bodydrawposition, new Rectangle?(this.fleshsource), this.fleshcolor, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0005f + layertweak);
			spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.BodySheetNumber], this.bodydrawposition, new Rectangle?(this.bodysource), this.bodycolor, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0007f + layertweak);
			// The head is drawn at scale 1, ignoring zoom and the size factor, and uses its own
			// tilt instead of the spin angle.
			spriteBatch.Draw(Global.ScreenManager.HeadSheet[this.Animation.HeadSheetNumber], this.headdrawposition, new Rectangle?(this.headsource), this.headcolor, this.headrotateangle, this.HeadOrigin, 1f, spriteEffects, layer + 0.0009f + layertweak);
		}

		public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
		{
			// replegs is always passed as false here.
			this.Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, freezeframe, false);
		}

		public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
		{
			// Default draw: animation colours, no spin, layer 0, and no frozen frame.
			this.Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0f, 0f, -1);
		}

		/// <summary>
		/// Uses the same stepping rules as Draw but never plays frame sounds. Its source rectangles
		/// start at the sheet's origin (0,0) rather than at the animation's top-left offsets.
		/// </summary>
		public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
		{
			if (this.Animation == null)
			{
				throw new NotSupportedException("No animation is currently playing.");
			}
			Vector2 drawposition = position + new Vector2(0f, (float)Global.AnimationManager.YDrawOffset[this.playing][this.FrameIndex]);
			// The shadow stays at the raw position, unaffected by the per-frame Y offset and by
			// rotation.
			Vector2 shadowposition = position;
			if (color != Color.White)
			{
				this.headcolor = color;
				this.fleshcolor = color;
				this.bodycolor = this.Animation.BodyColor;
				this.legcolor = this.Animation.LegColor;
			}
			else
			{
				this.headcolor = this.Animation.HeadColor;
				this.fleshcolor = this.Animation.FleshColor;
				this.bodycolor = this.Animation.BodyColor;
				this.legcolor = this.Animation.LegColor;
			}
			this.time += (float)gameTime.ElapsedGameTime.TotalSeconds;
			while (this.time > Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing])
			{
				this.time -= Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing];
				if (this.IsLooping)
				{
					this.frameIndex = (this.frameIndex + 1) % this.framecount;
				}
				else
				{
					this.frameIndex = Math.Min(this.frameIndex + 1, this.framecount - 1);
					if (this.frameIndex == this.framecount - 1)
					{
						if (Global.AnimationManager.AnimationPlayNext[this.playing] != 0)
						{
							this.PlayAnimation(this.level, animation, Global.AnimationManager.AnimationPlayNext[this.playing]);
						}
						else
						{
							this.PlayAnimation(this.level, animation, this.Animation.Person.IdleAnimation);
						}
					}
				}
				if (rotate > 0f)
				{
					if (spriteEffects == SpriteEffects.None)
					{
						this.rotatestep++;
					}
					else
					{
						this.rotatestep--;
					}
					if (this.rotatestep > 7)
					{
						this.rotatestep = 0;
					}
					if (this.rotatestep < 0)
					{
						this.rotatestep = 7;
					}
					this.rotateangle = 6.283f - 0.785375f * (float)this.rotatestep;
				}
				else
				{
					this.rotateangle = 0f;
				}
				if (this.frameIndex == Global.AnimationManager.AnimationStrikeFrames[this.playing])
				{
					this.strikeframe = true;
				}
				if (this.frameIndex == 0)
				{
					this.frameindexreset = true;
				}
			}
			if (rotate > 0f)
			{
				drawposition = new Vector2(position.X, position.Y - this.RotateOrigin.Y);
			}
			int f;
			if (freezeframe > -1)
			{
				f = freezeframe;
			}
			else if (Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex] < 0)
			{
				f = Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex] * -1;
				if (spriteEffects == SpriteEffects.None)
				{
					spriteEffects = SpriteEffects.FlipHorizontally;
				}
				else
				{
					spriteEffects = SpriteEffects.None;
				}
			}
			else
			{
				f = Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex];
			}
			int bodycell = Global.AnimationManager.FourPanelFrameFramework[f][3];
			int row;
			// Here body cells use only two rows: cell 45 gives row 1, column 25.
			if (bodycell < 20)
			{
				row = 0;
			}
			else
			{
				row = 1;
			}
			int frame = Global.AnimationManager.FourPanelFrameFramework[f][3] - row * 20;
			if (spriteEffects == SpriteEffects.None)
			{
				this.direction = 1;
			}
			else
			{
				this.direction = -1;
			}
			this.headsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[f][6] * (int)this.Animation.HeadSize.X, 0, (int)this.Animation.HeadSize.X, (int)this.Animation.HeadSize.Y);
			this.bodysource = new Rectangle(frame * (int)this.Animation.BodySize.X, row * (int)this.Animation.BodySize.Y, (int)this.Animation.BodySize.X, (int)this.Animation.BodySize.Y);
			Rectangle legsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[f][0] * (int)this.Animation.LegSize.X, 0, (int)this.Animation.LegSize.X, (int)this.Animation.LegSize.Y);
			this.headrotateangle = 0.017452778f * (float)Global.AnimationManager.FourPanelFrameFramework[f][9] * (float)this.direction;
			this.headdrawposition = drawposition + (new Vector2((float)Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][14], (float)Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][15]) + this.Animation.HeadDrawOffset + new Vector2((float)(Global.AnimationManager.FourPanelFrameFramework[f][7] * this.direction) * this.Animation.SizeFactorX, (float)Global.AnimationManager.FourPanelFrameFramework[f][8] * this.Animation.SizeFactorY));
			this.bodydrawposition = drawposition + new Vector2((float)(Global.AnimationManager.FourPanelFrameFramework[f][4] * this.direction) * this.Animation.SizeFactorX, (float)Global.AnimationManager.FourPanelFrameFramework[f][5] * this.Animation.SizeFactorY);
			// The shadow is drawn at half the zoom with a fixed origin and no rotation or flip.
			spriteBatch.Draw(this.Animation.ShadowTexture, shadowposition, new Rectangle?(this.Animation.ShadowSource), Color.White, 0f, this.ShadowOrigin, this.zoom / 2f, SpriteEffects.None, layer + 0.0009f);
			spriteBatch.Draw(Global.ScreenManager.LegSheet[this.Animation.LegSheetNumber], drawposition, new Rectangle?(legsource), this.Animation.LegColor2, this.rotateangle, this.LegsOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.009f);
			// All four channels are set to the fight scene's TheyLiveAlpha value.
			Color alphacolor = new Color((byte)this.Animation.Person.FightScene.TheyLiveAlpha, (byte)this.Animation.Person.FightScene.TheyLiveAlpha, (byte)this.Animation.Person.FightScene.TheyLiveAlpha, (byte)this.Animation.Person.FightScene.TheyLiveAlpha);
			// Non-riot-cop figures get a black silhouette of the flesh cell, with the overlay body
			// sheet on top of it.
			if (!this.Animation.Person.IsRiotCop)
			{
				spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.FleshSheetNumber], this.bodydrawposition, new Rectangle?(this.bodysource), Color.Black, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
				// GetRandom is sampled fresh on every call, so the overlay is shifted by a new
				// small offset each frame. Its range depends on GetRandom; a result of 75 and 50
				// gives no shift.
				spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.BodySheetNumberTheyLive], this.bodydrawposition + new Vector2((float)(75 - this.Animation.Person.FightScene.GetRandom()) / 50f, (float)(50 - this.Animation.Person.FightScene.GetRandom()) / 100f), new Rectangle?(this.bodysource), alphacolor, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
			}
			spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.BodySheetNumber], this.bodydrawposition, new Rectangle?(this.bodysource), this.Animation.BodyColor2, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
			spriteBatch.Draw(Global.ScreenManager.HeadSheet[this.Animation.HeadSheetNumberTheyLive], this.headdrawposition + new Vector2((float)(50 - this.Animation.Person.FightScene.GetRandom()) / 100f, (float)(50 - this.Animation.Person.FightScene.GetRandom()) / 100f), new Rectangle?(this.headsource), alphacolor, this.headrotateangle, this.HeadOrigin, 1.25f, spriteEffects, layer + 0.02f);
			if (this.Animation.Person.IsRiotCop)
			{
				// Riot cops draw flesh above the head layer, scaled by zoom plus size rather than
				// by the size factor; size is 0 after PlayAnimation.
				spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.FleshSheetNumber], this.bodydrawposition, new Rectangle?(this.bodysource), this.fleshcolor, this.rotateangle, this.BodyOrigin, this.zoom + this.size, spriteEffects, layer + 0.011f);
			}
			spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.BodySheetNumberTheyLive], this.bodydrawposition + new Vector2((float)(50 - this.Animation.Person.FightScene.GetRandom()) / 100f, (float)(50 - this.Animation.Person.FightScene.GetRandom()) / 100f), new Rectangle?(this.bodysource), alphacolor, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
		}

		/// <summary>
		/// Nested in the struct, so outside code refers to it as
		/// PersonAnimationPlayerTool.AnimationType. The Draw methods here select animations by
		/// integer number instead.
		/// </summary>
		public enum AnimationType
		{
			Idle,
			Walk,
			RightPunch,
			LeftPunch
		}
	}
}
