/*
 * Models animated floor hazards in a fight scene, set up per TrapType. The constructor stores its
 * inputs and calls LoadContent, which picks animations, damage, lifetime and collision insets for
 * the type. Each frame, Update counts down timers that swap animations, expire fire, spawn smoke
 * from the fight scene's particle pool, play sounds and scroll the trap left. Removal is signalled
 * through Destroy for the owner to act on, while pooled traps only go inactive and are revived by
 * ActivateWithPosition. IsActive tells callers whether the trap is currently dangerous.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using System;
using System.Linq;

namespace TaskForce
{
	class Trap
	{
		/// <summary>
		/// Set by TurnOff and consumed by Update, which calls EndTurnOff once the animation is back
		/// on frame 0.
		/// </summary>
		private bool turnoff = false;

		Vector2 position;
		private bool isActive;
		/// <summary>
		/// Collision insets used by CollisionRectangle: ycollision raises the top edge and
		/// xcollision trims both sides.
		/// </summary>
		private int ycollision = 0;
		private int xcollision = 0;
		/// <summary>
		/// Makes the traptimer2 animation swap in Update happen only once.
		/// </summary>
		private bool stoppedgrowing = false;
		/// <summary>
		/// Pixels per second subtracted from X while the fight scene auto scrolls.
		/// </summary>
		public float autoscrollspeed;
		/// <summary>
		/// Set when fire burns out unpooled, when the trap scrolls past X -100, or by Explode.
		/// </summary>
		public bool Destroy = false;
		private bool soundenabled = false;
		private bool soundhasplayed = false;
		/// <summary>
		/// The sound plays on this frame or the next.
		/// </summary>
		private int soundtriggerframe = 0;
		private float soundvol = 0.25f;
		/// <summary>
		/// No frame index matches -999, so smoke bursts only happen once a type such as steamvent
		/// sets this.
		/// </summary>
		private int smoketriggerframe = -999;
		private bool smokereleased = false;

		/// <summary>
		/// Running countdowns in seconds and the values ActivateWithPosition restores; LoadContent
		/// does not change the start values, so reactivation restores 5, 4.2 and 99 whatever the
		/// type.
		/// </summary>
		private float lifeTime = 5f;
		private float traptimer1 = 4.2f;
		private float traptimer2 = 99f;
		private float lifeTimestartval = 5f;
		private float traptimer1startval = 4.2f;
		private float traptimer2startval = 99f;
		/// <summary>
		/// Seconds between smoke puffs from burning fire.
		/// </summary>
		private float maxsmoketimer = 1f;
		private float smoketimer = 0f;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

		int damage;

		public int Damage
		{
			get { return damage; }
			set { damage = value; }
		}

		bool hurtsplayer = false;

		public bool HurtsPlayer
		{
			get { return hurtsplayer; }
			set { hurtsplayer = value; }
		}

		/// <summary>
		/// Added to Y to form the draw depth.
		/// </summary>
		int layeroffset = 0;

		ObjectAnimation trapAnimation;
		ObjectAnimation trapAnimation2;
		ObjectAnimationPlayer sprite;
		TrapType type;
		private Level level;
		FightScene fightscene;
		/// <summary>
		/// Height of CollisionRectangle; it stays 0 unless the type sets it (barrel, mine and
		/// septile use 3).
		/// </summary>
		int collisionheight = 0;

		public TrapType Type
		{
			get { return type; }
		}

		public Level Level
		{
			get { return level; }
		}

        public FightScene FightScene
        {
            get { return fightscene; }
        }
        private bool isPooled;

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

		SpriteEffects flip = SpriteEffects.None;

		/// <summary>
		/// Revives a pooled trap at a new position, rewinding the animation and every timer before
		/// picking a random start frame.
		/// </summary>
		public void ActivateWithPosition(Vector2 position)
		{
			this.position = position;
			sprite.FrameIndex = 0;
			sprite.time = 0;

			isActive = true;

			lifeTime = lifeTimestartval;
			traptimer1 = traptimer1startval;
			traptimer2 = traptimer2startval;

			stoppedgrowing = false;

			turnoff = false;

			if (type == TrapType.fire)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
			}
			else if (type == TrapType.growingfire)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 176, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
			}

			int r = fightscene.GetRandom();

			// Buckets the random value into a start frame: below 25 gives 0, below 50 gives 1,
			// below 75 gives 2, anything else 3; 60 gives frame 2.
			if (r < 25)
				r = 0;
			else if (r < 50)
				r = 1;
			else if (r < 75)
				r = 2;
			else
				r = 3;

			sprite.PlayAnimation(level, trapAnimation, r);

			// Staggers the first smoke puff by start frame, e.g. frame 2 gives 0.5 seconds and
			// frame 3 about 0.33.
			smoketimer = maxsmoketimer / r;
		}

		public void Deactivate()
		{
			isActive = false;
		}

		/// <summary>
		/// The left edge is Position.X minus the sprite origin plus xcollision and the width is the
		/// frame width minus twice xcollision; a fire frame of 16 with xcollision 3 is 10 wide,
		/// starting at 95 if X is 100 and the origin X is 8.
		/// </summary>
		public virtual Rectangle CollisionRectangle
		{

			get
			{
				int x = (int)Math.Round(Position.X - (sprite.Origin.X - xcollision));
				int y = (int)Math.Round(Position.Y) - ycollision;

				return new Rectangle(x, y, trapAnimation.FrameWidth - (xcollision * 2),collisionheight );
			}
		}

		/// <summary>
		/// A 6 by 6 square centred on Position.
		/// </summary>
		public virtual Rectangle CollisionRectangleExpanded
		{

			get
			{
				int x = (int)Math.Round(Position.X - 3);
				int y = (int)Math.Round(Position.Y - 3);

				return new Rectangle(x, y, 6, 6);
			}
		}


		Color color = Color.White;

		public void LoadContent()
		{
			// Every type starts harmful to the player; friendlyfire turns this off below.
			hurtsplayer = true;

			if (type == TrapType.fire)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, false);
				int r = fightscene.GetRandom();
				if (r < 25)
					r = 0;
				else if (r < 50)
					r = 1;
				else if (r < 75)
					r = 2;
				else
					r = 3;

				smoketimer = maxsmoketimer / r;

				// After 4.2 seconds Update switches to the non-looping second animation and stops
				// smoke; at 5 seconds the fire ends.
				lifeTime = 5;
				traptimer1 = 4.2f;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 20;

				sprite.PlayAnimation(level, trapAnimation, r);
			}
			else if (type == TrapType.fireline)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				int r = fightscene.GetRandom();
				if (r < 25)
					r = 0;
				else if (r < 50)
					r = 1;
				else if (r < 75)
					r = 2;
				else
					r = 3;

				smoketimer = maxsmoketimer / r;

				// Update counts lifeTime only for fire and friendlyfire, so fireline and permafire
				// never burn out by time.
				lifeTime = -1;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 50;

				sprite.PlayAnimation(level, trapAnimation, r);
			}

			else if (type == TrapType.growingfire)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 176, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, false);
				int r = fightscene.GetRandom();
				if (r < 25)
					r = 0;
				else if (r < 50)
					r = 1;
				else if (r < 75)
					r = 2;
				else
					r = 3;

				smoketimer = maxsmoketimer / r;

				lifeTime = 5;
				traptimer1 = 4.2f;
				// After 0.8 seconds Update replaces the growing animation with the normal fire
				// strip.
				traptimer2 = .8f;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 20;

				sprite.PlayAnimation(level, trapAnimation);
				// From here on the trap is treated as plain fire by Update, IsActive and the Type
				// property, which is what lets the traptimer2 branch in Update run.
				type = TrapType.fire;
			}
			else if (type == TrapType.permafire)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				int r = fightscene.GetRandom();
				if (r < 25)
					r = 0;
				else if (r < 50)
					r = 1;
				else if (r < 75)
					r = 2;
				else
					r = 3;

				smoketimer = maxsmoketimer / r;

				lifeTime = -1;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 20;

				sprite.PlayAnimation(level, trapAnimation, r);
			}
			else if (type == TrapType.spikes)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(1308, 45, 512, 32), new Rectangle(0, 0, 64, 32), 0.3f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(1308, 45, 512, 32), new Rectangle(0, 0, 64, 32), 2f, true);
				lifeTime = -1;

				layeroffset = -8;

				ycollision = 9;
				xcollision = 12;

				damage = 25;

				// With sound on, the spike sound plays on frame 1 or 2.
				if(soundenabled)
				soundtriggerframe = 1;

				sprite.PlayAnimation(level, trapAnimation, 0);
			}

			if (type == TrapType.steamvent)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(200, 40, 576, 32), new Rectangle(0, 0, 64, 32), 0.3f, true);
				// The second animation's source strip is only 64 pixels wide, one frame, and
				// EndTurnOff plays it when the vent is turned off.
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(200, 40, 64, 32), new Rectangle(0, 0, 64, 32), 2000f, true);
				lifeTime = -1;

				layeroffset = -8;

				ycollision = 9;
				xcollision = 12;

				damage = 30;

				if (soundenabled)
					soundtriggerframe = 0;
				// Update releases one burst of smoke each time the animation reaches frame 1.
				smoketriggerframe = 1;

				sprite.PlayAnimation(level, trapAnimation, 0);
			}

			

			if (type == TrapType.barrel)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 143, 96, 32), new Rectangle(0, 0, 24, 32), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 143, 96, 32), new Rectangle(0, 0, 24, 32), 0.2f, true);
				lifeTime = -1;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 0;

				damage = 20;

				sprite.PlayAnimation(level, trapAnimation);
				collisionheight = 3;
			}

			if (type == TrapType.friendlyfire)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
				int r = fightscene.GetRandom();
				if (r < 25)
					r = 0;
				else if (r < 50)
					r = 1;
				else if (r < 75)
					r = 2;
				else
					r = 3;

				lifeTime = 3;
				traptimer1 = 2.2f;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 5;

				hurtsplayer = false;

				color = Color.Yellow;

				sprite.PlayAnimation(level, trapAnimation, r);
			}


			// ycollision and xcollision are assigned twice here; the later 5 and 0 are the values
			// kept.
			if(type == TrapType.pit)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(0,0,1,1), new Rectangle(0, 0, 1, 1), 0.3f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 2f, true);
				ycollision = 9;
				xcollision = 12;

				damage = 0;
				lifeTime = -1;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 0;


				sprite.PlayAnimation(level, trapAnimation, 0);

				// A 1 by 1 transparent frame, so nothing visible is drawn.
				color = Color.Transparent;
			}

			if (type == TrapType.mine)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(68, 99, 9, 6), new Rectangle(0, 0, 9, 6), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(68, 99, 9, 6), new Rectangle(0, 0, 9, 6), 0.2f, true);
				lifeTime = -1;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 20;
				collisionheight = 3;
				sprite.PlayAnimation(level, trapAnimation);
			}

			if (type == TrapType.septile)
			{
				trapAnimation = new ObjectAnimation(2, new Rectangle(799, 1822, 16, 9), new Rectangle(0, 0, 16, 9), 0.2f, true);
				trapAnimation2 = new ObjectAnimation(2, new Rectangle(799, 1833, 16, 9), new Rectangle(0, 0, 16, 9), 0.2f, true);
				lifeTime = -1;

				layeroffset = 0;

				ycollision = 5;
				xcollision = 3;

				damage = 0;
				collisionheight = 3;
				sprite.PlayAnimation(level, trapAnimation);

				// Overrides the 0 set above, giving the tile the lowest draw depth at quarter
				// opacity.
				layeroffset = -9999;
				color = Color.White * .25f;


			}
		}

		/// <summary>
		/// Takes effect only when the animation next reaches frame 0.
		/// </summary>
		public void TurnOff()
		{
			
			turnoff = true;
		}

		/// <summary>
		/// Steam vents switch to their one-frame second animation; for other types this only clears
		/// the flag.
		/// </summary>
		public void EndTurnOff()
		{
			if (type == TrapType.steamvent)
			{
				sprite.PlayAnimation(level, trapAnimation2, 0);
			}
			
				turnoff = false;
		}

		/// <summary>
		/// Pushes the animation clock back so neighbouring traps fire out of step.
		/// </summary>
		public void StaggerTiming(float howmuch)
		{
			sprite.time -= howmuch;
		}

		public Trap(Level level, FightScene fightscene, Vector2 position, TrapType type) : this(level, fightscene, position, type, false)
		{
		}

		public Trap(Level level, FightScene fightscene, Vector2 position, TrapType type, bool hassound)
		{
			soundenabled = hassound;

			this.type = type;
			this.position = position;

			this.level = level;

			this.fightscene = fightscene;

			isActive = true;

			// Animations and stats are set before the first Update or Draw can use them.
			LoadContent();
		}

		public bool IsActive()
		{
			// Fire-like types are dangerous while the flag is set; spikes and steam vents only on
			// frames 2 to 5; any other type, including friendlyfire and septile, returns false.
			if (type == TrapType.fire || type == TrapType.permafire || type == TrapType.fireline || type == TrapType.barrel  || type == TrapType.pit || type == TrapType.mine || type == TrapType.growingfire)
				return isActive;
			else if (type == TrapType.spikes || type == TrapType.steamvent)
			return (sprite.FrameIndex > 1 && sprite.FrameIndex < 6);
			else return false;
		}

		public void Update(GameTime gameTime)
		{
			if (!isActive)
				return;

			// Deferring the turn-off to frame 0 swaps the animation at the start of a cycle.
			if (turnoff && sprite.FrameIndex == 0)
				EndTurnOff();

			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

			if (type == TrapType.fire || type == TrapType.friendlyfire)
			{
				// Clamping at 0 lets the equality checks below fire and stay true on later frames.
				lifeTime = Math.Max(0, lifeTime - dt);

				if (lifeTime == 0)
				{
					// Pooled traps are only deactivated so the pool can reuse them.
					if (isPooled)
					{
						isActive = false;
					}
					else
					{
						isActive = false;
						Destroy = true;
					}
				}

				traptimer1 = Math.Max(0, traptimer1 - dt);

				// Once expired this replays the second animation every frame, and 9999 seconds
				// keeps further smoke from this fire from appearing.
				if (traptimer1 == 0)
				{
					sprite.PlayAnimation(level, trapAnimation2);
					smoketimer = 9999;
				}

				traptimer2 = Math.Max(0, traptimer2 - dt);

				if (traptimer2 == 0 && !stoppedgrowing)
				{

					trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);

					int r = fightscene.GetRandom();

					if (r < 25)
						r = 0;
					else if (r < 50)
						r = 1;
					else if (r < 75)
						r = 2;
					else
						r = 3;

					sprite.PlayAnimation(level, trapAnimation, r);

					stoppedgrowing = true;
				}

				smoketimer = Math.Max(0, smoketimer - dt);

				// Two puffs rise from 10 pixels above the fire, one 3 pixels right and one 3 left.
				if (smoketimer == 0)
				{
					smoketimer = maxsmoketimer;

					fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-3, 10), new Vector2(1, -5), 3f, Color.Gray, 2f, 1f);
					fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(3, 10), new Vector2(0.5f, -3), 3f, Color.Gray, 2f, 1f);
				}
			}


			if (type == TrapType.permafire)
			{
				smoketimer = Math.Max(0, smoketimer - dt);

				if (smoketimer == 0)
				{
					smoketimer = maxsmoketimer;

					fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-3, 10), new Vector2(1, -5), 3f, Color.Gray, 2f, 1f);
					fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(3, 10), new Vector2(0.5f, -3), 3f, Color.Gray, 2f, 1f);
				}
			}


			if (fightscene.IsAutoScroll)
			{
				// At a speed of 60 and a 1/60 second frame the trap moves 1 pixel left per frame.
				position.X -= autoscrollspeed * dt;

				if (position.X < -100)
					Destroy = true;
			}


			if (soundenabled)
			{
				// soundhasplayed limits the sound to one play per animation cycle.
				if ((sprite.FrameIndex == soundtriggerframe || sprite.FrameIndex == soundtriggerframe + 1) && !soundhasplayed)
				{
					soundhasplayed = true;
					if (type == TrapType.spikes)
						Global.ScreenManager.PlaySound(Global.ScreenManager.spiketrapsound, 0.3f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
					else if (type == TrapType.steamvent)
						Global.ScreenManager.PlaySound(Global.ScreenManager.steamtrapsound, 0.05f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
				}
			}

			// Clearing both flags on the last two frames re-arms the sound and smoke for the next
			// loop.
			if (sprite.FrameIndex == trapAnimation.FrameCount - 2 || sprite.FrameIndex == trapAnimation.FrameCount - 1)
            {
                if (soundhasplayed)
                    soundhasplayed = false;
                if (smokereleased)
                    smokereleased = false;
            }

			if (sprite.FrameIndex == smoketriggerframe && !smokereleased)
			{
				ReleaseSmoke();
				smokereleased = true;
			}
		}

		/// <summary>
		/// Adds to the current scroll speed rather than replacing it.
		/// </summary>
		public void SpeedUp(float howmuch)
		{
			autoscrollspeed += howmuch;
		}

		public void SetAutoScroll(float whatspeed)
		{
			autoscrollspeed = whatspeed;
		}

		/// <summary>
		/// Only flags the trap for removal; it stays active until the owner acts.
		/// </summary>
		public void Explode()
		{
			Destroy = true;
		}

		private void ReleaseSmoke()
		{
			// Four translucent green puffs rise from 5 and 20 pixels either side of the trap.
			FightScene.reuseParticleFromPool(ParticleType.smoke, this.Position + new Vector2(5, 0), new Vector2(1, -6), 3f, Color.Lime * .4f, 2f, 1f);
			FightScene.reuseParticleFromPool(ParticleType.smoke, this.Position + new Vector2(-5, 0), new Vector2(0, -7), 3f, Color.Lime * .4f, 2f, 1f);

			FightScene.reuseParticleFromPool(ParticleType.smoke, this.Position + new Vector2(-20, 0), new Vector2(-1, -7), 3f, Color.Lime * .4f, 2f, 1f);
			FightScene.reuseParticleFromPool(ParticleType.smoke, this.Position + new Vector2(20, 0), new Vector2(0, -6), 3f, Color.Lime * .4f, 2f, 1f);
		}

		public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch)
		{
			if (!isActive)
				return;

			// Both paths use Y plus layeroffset as the depth; Draw2 is used while the scene's
			// vision mode is on.
			if (!fightscene.TheyLiveVisionOn)
				sprite.Draw(gameTime, spriteBatch, position, flip, color, 0, position.Y + layeroffset, -1, 0f);
			else
				sprite.Draw2(gameTime, spriteBatch, position, flip, color, 0, position.Y + layeroffset, -1, 0f);
		}
	}
}
