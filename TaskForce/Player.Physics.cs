/*
 * Turns each frame's gamepad and keyboard state into the player's action flags, then moves the
 * player by those flags and settles jumps, landings and collisions. GetInput runs first and fills
 * fields such as movement, movementy, jumping, holdingDefend and the strike flags, which
 * ApplyPhysics, DoJump and the Press*Button methods then read. Keyboard input counts only for
 * LogicalGamerIndex.One. Paired isholding* flags make one-shot actions fire once per press: a
 * Press method sets its flag, and GetInput clears it once the input is released. Height is
 * PositionZ, where negative values are above the ground and a value above zero means the player
 * has reached the ground and lands.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
	/// <summary>
	/// Our fearless adventurer!
	/// </summary>
	partial class Player
	{
		/// <summary>
		/// Reads the pad bound to this player's logical gamer index and the shared keyboard once,
		/// then derives every input flag for the frame. Analog sticks are read first and the D-pad
		/// or keys then overwrite them, so digital input always wins over a partial stick tilt.
		/// </summary>
		public virtual void GetInput(GameTime gameTime)
		{
			KeyboardState keyboardState = Keyboard.GetState();
			GamePadState currentGamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalgamerindex));
			
			// Player One is never flagged unplugged even without a pad, because the keyboard also
			// drives that player.
			if (currentGamePadState.IsConnected == false && (logicalgamerindex != LogicalGamerIndex.One))
			    {
				unplugged = true;
			}
			else unplugged = false;
			
			// Testing to see if the fancy new new button is pressed and if so put it into the SpecialButton 360 code
			
			holdingSpecial = currentGamePadState.IsButtonDown(Buttons.RightTrigger);
			
			
			
            movement = currentGamePadState.ThumbSticks.Left.X * 1.0f;
            // The stick's Y is negated so that pushing up gives a negative movementy, matching the
            // D-pad and keys below, where up is -1.
            movementy = -(currentGamePadState.ThumbSticks.Left.Y * 1.0f);
            
            rightstickmovement =currentGamePadState.ThumbSticks.Right.X * 1.0f;
            
            // Dead zone: a tilt under 0.5 becomes zero and larger tilts pass through unchanged, so
            // 0.4 gives 0.0 and 0.7 stays 0.7.
            if (Math.Abs(movement) < 0.5f) movement = 0.0f;
            if (Math.Abs(movementy) < 0.5f) movementy = 0.0f;
            if (Math.Abs(rightstickmovement) < 0.5f) rightstickmovement = 0.0f;
            
            // When both directions are held, left is tested first and wins. The chosen direction
            // replaces any analog value with a full -1 or 1.
            if (currentGamePadState.IsButtonDown(Buttons.DPadLeft)
                || (keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft) && logicalgamerindex == LogicalGamerIndex.One)
                )
            { movement = -1.0f; }
            else if (currentGamePadState.IsButtonDown(Buttons.DPadRight)
                     || (keyboardState.IsKeyDown(Global.KeyBindings.MoveRight) && logicalgamerindex == LogicalGamerIndex.One)
                )
                 { movement = 1.0f; }
            
            // Down is tested before up, so holding both gives movementy = 1.
            if (currentGamePadState.IsButtonDown(Buttons.DPadDown)
                || (keyboardState.IsKeyDown(Global.KeyBindings.MoveDown) && logicalgamerindex == LogicalGamerIndex.One)
                )
            { movementy = 1.0f; }
            else if (currentGamePadState.IsButtonDown(Buttons.DPadUp)
                || (keyboardState.IsKeyDown(Global.KeyBindings.MoveUp) && logicalgamerindex == LogicalGamerIndex.One)
                )
                 { movementy = -1.0f; }
            
            //test Roll with player one
            if ((keyboardState.IsKeyDown(Global.KeyBindings.ROLL) && logicalgamerindex == LogicalGamerIndex.One))
            {
                // The roll key fakes a full right-stick flick toward the facing side, so a roll
                // goes through the same once-per-flick gating below as a real stick flick.
                if (facingLeft) rightstickmovement = -1.0f; else rightstickmovement = 1.0f;
            }
                
            // This check is tied to the B key itself and not to a key binding.
            bbuttoninteracting = (((keyboardState.IsKeyDown(Keys.B) == true)) && (logicalgamerindex == LogicalGamerIndex.One));
            
            // Right-stick input only counts on the first frame it leaves centre. Later frames are
            // forced to zero until the stick returns inside the dead zone, so holding the stick
            // still counts as a single flick for TestRightStickWiggle.
            if (rightstickmovement != 0.0f)
            {
            	
            	if (holdingrightstick == true) rightstickmovement = 0.0f; else
            	{
	            	holdingrightstick = true;
	            	TestRightStickWiggle();
            	}
            	
            }
            else holdingrightstick = false;
            
            // Facing changes only when there is horizontal movement, so standing still keeps the
            // last direction. holdingright is set only in keyboard-only mode, but it is cleared in
            // any mode whenever the player is not moving right.
            if (movement > 0.0f)
            {
            	facingLeft = false;
            	if (Global.KEYBOARDONLY == true) { holdingright = true; }	
            }
            else holdingright = false;
            
            if (movement < 0.0f)
            {
            	facingLeft = true;
            	if (Global.KEYBOARDONLY == true) { holdingleft = true; }
            }
            else holdingleft = false;
            
            // Pad X, or the bound key for player One. A keyboard special below may also set this
            // to true later in the same call.
            punching = currentGamePadState.IsButtonDown(Buttons.X)
                || (keyboardState.IsKeyDown(Global.KeyBindings.SIMPLEPUNCH) && logicalgamerindex == LogicalGamerIndex.One)
                ;
            
            kicking = currentGamePadState.IsButtonDown(Buttons.Y)
                || (keyboardState.IsKeyDown(Global.KeyBindings.SIMPLEKICK) && logicalgamerindex == LogicalGamerIndex.One)
                ;
            
            // Only the pad button is read here. The keyboard grab key is handled further down,
            // where it first tries a stomp.
            grabbing = currentGamePadState.IsButtonDown(Buttons.B)
            	;
            
            // The three special keys and heal exist only on the keyboard, so only player One can
            // raise them.
            pressingSimpleSpecial1 = (keyboardState.IsKeyDown(Global.KeyBindings.SIMPLESPECIAL) && logicalgamerindex == LogicalGamerIndex.One);
            pressingSimpleSpecial2 = (keyboardState.IsKeyDown(Global.KeyBindings.SIMPLESPECIAL2) && logicalgamerindex == LogicalGamerIndex.One);
            pressingSimpleSpecial3 = (keyboardState.IsKeyDown(Global.KeyBindings.SIMPLESPECIAL3) && logicalgamerindex == LogicalGamerIndex.One);
            
            
            
            pressingHeal = (keyboardState.IsKeyDown(Global.KeyBindings.HEAL) && logicalgamerindex == LogicalGamerIndex.One);
            
            // The grab key first tries a stomp. Any non-zero stomp type performs it and returns at
            // once, so everything below (specials, jump, defend, vision, start) keeps last frame's
            // values for this frame.
            if ((keyboardState.IsKeyDown(Global.KeyBindings.SIMPLEGRAB) && logicalgamerindex == LogicalGamerIndex.One)
            )
            {
            	
            	int stomptype = TestStompCollision();
            	
            	if (stomptype != 0)
            	{
            		Stomp(stomptype);
            		grabbing = false;
            		return;
            	}
            	else
            	{
            	
            	grabbing = true;
            	
            	}
            	
            }
            
            
            //test simpleSpecial
            if (pressingSimpleSpecial1) PressSimpleSpecial1Button();
            // These Press methods are called on every frame the key is down. Their own isholding
            // flag limits them to one action per press, and the flags they set override the values
            // read above.
            if (pressingSimpleSpecial2) PressSimpleSpecial2Button();
            if (pressingSimpleSpecial3) PressSimpleSpecial3Button();
            if (pressingHeal)          PressHealButton();
            presstoggleplayericon = (currentGamePadState.IsButtonDown(Buttons.LeftStick)
                || (keyboardState.IsKeyDown(Global.KeyBindings.IconButton) && logicalgamerindex == LogicalGamerIndex.One)
                );
                              
            // Clearing each hold flag once its input is up lets the next press count as a new one.
            if (bbuttoninteracting == false) isholdingbinteractionbutton = false;
            if (grabbing == false) isholdinggrabbutton = false;
            if (punching == false) isholdingpunchbutton = false;
            if (kicking == false) isholdingkickbutton = false;
            if (pressingSimpleSpecial1 == false) isholdingSimpleSpecial1 = false;
            if (pressingSimpleSpecial2 == false) isholdingSimpleSpecial2 = false;
            if (pressingSimpleSpecial3 == false) isholdingSimpleSpecial3 = false;
            if (pressingHeal == false) isholdinghealbutton = false;
            
            // Edge-triggered: the icon toggles on the first frame of a press and not again until
            // the input is released.
            if (presstoggleplayericon == true)
            { if (isholdingtoggleplayericonbutton == false) TogglePlayerIndicatorIcon();
             isholdingtoggleplayericonbutton = true; }
            else isholdingtoggleplayericonbutton = false;
            
            jumping = currentGamePadState.IsButtonDown(Buttons.A)
                || (keyboardState.IsKeyDown(Global.KeyBindings.SIMPLEJUMP) && logicalgamerindex == LogicalGamerIndex.One)
                ;
            
            // The skip key only counts in DebugMode and only for player One.
            isSkipping = Global.DebugMode && (keyboardState.IsKeyDown(Keys.N) && logicalgamerindex == LogicalGamerIndex.One);
            
            
            holdingDefend = ((currentGamePadState.IsButtonDown(Buttons.LeftTrigger) 
                                              || (keyboardState.IsKeyDown(Global.KeyBindings.DEFEND) && logicalgamerindex == LogicalGamerIndex.One))
                                              );
            
            // While defend is released, defendTime is reset to 2.0. While it is held,
            // PullLeftTrigger runs every frame, and it runs before the CanDefend check below, so
            // it is called even when defending is not allowed.
            if (holdingDefend == false) defendTime = 2.0f;
            
            if (holdingDefend == true) PullLeftTrigger();
              
            holdingVision = currentGamePadState.IsButtonDown(Buttons.RightShoulder) 
                || (Global.DebugMode && (keyboardState.IsKeyDown(Keys.V) && logicalgamerindex == LogicalGamerIndex.One))
                ;
            
            if (holdingVision == false) isholdingvisionbutton = false;
            
            // When defending is not allowed, holdingDefend is cleared after the trigger handling,
            // so later readers such as ApplyPhysics still let the player steer.
            if (CanDefend == false)  holdingDefend = false;
            
            // && binds tighter than ||, so the movement key only counts for player One. On the
            // keyboard, moving left or right also counts as holding that shoulder.
            holdingRightShoulder = currentGamePadState.IsButtonDown(Buttons.RightShoulder) 
            	||  keyboardState.IsKeyDown(Global.KeyBindings.MoveRight) && logicalgamerindex == LogicalGamerIndex.One
                ;
            
            holdingLeftShoulder = currentGamePadState.IsButtonDown(Buttons.LeftShoulder) 
            	||  keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft) && logicalgamerindex == LogicalGamerIndex.One
                ;
            
            // The zoom controls exist only in DebugMode and share D-pad up and down with movement.
            holdingZoomIn = Global.DebugMode && (currentGamePadState.IsButtonDown(Buttons.DPadUp) || (keyboardState.IsKeyDown(Keys.U) && logicalgamerindex == LogicalGamerIndex.One ) );
            
            holdingZoomOut = Global.DebugMode && (currentGamePadState.IsButtonDown(Buttons.DPadDown) || (keyboardState.IsKeyDown(Keys.Y) && logicalgamerindex == LogicalGamerIndex.One));
            
            holdingStart = currentGamePadState.IsButtonDown(Buttons.Start) || (keyboardState.IsKeyDown(Keys.P) && logicalgamerindex == LogicalGamerIndex.One);
        
        	holdingUp = movementy > 0.0f;
        }

		/// <summary>
		/// Turns the first keyboard special key into the matching pad strike flag plus
		/// holdingSpecial, so later strike handling treats it like that button pressed while the
		/// right trigger is held. It does nothing while the key is still held from an earlier frame
		/// or while the scene auto-scrolls.
		/// </summary>
		public void PressSimpleSpecial1Button()
		{
			if (isholdingSimpleSpecial1) return;
			
			if (fightscene.IsAutoScroll == true) return;
			
			isholdingSimpleSpecial1 = true;
			
			// SpecialStartedFromKeyboard marks that this special came from a key and not from the
			// pad trigger.
			SpecialStartedFromKeyboard = true;

			// for holding objects we are remapping waveblaster to any normal strike, so that we can use the item attack button as waveblaster
			if ((isHoldingObject || isHoldingPerson)
			    && type != TaskForceMember.lastboss)
			{
				
				// While carrying an object or person, any character but lastboss just gets a plain
				// kick, and holdingSpecial is left unset.
				kicking = true;

			}
			else
			{

			// Each character type maps to one strike flag. For example drkarate sets kicking and
			// decapitan sets grabbing. A type with no case here sets no strike flag but still gets
			// holdingSpecial.
			switch (type)
			{
					//kick X
				case TaskForceMember.drkarate:
					kicking = true;
					break;
				case TaskForceMember.steroid:
					kicking = true;
					break;
				case TaskForceMember.hella:
					kicking = true;
					break;
					//punch X
				case TaskForceMember.beekeeper:
					punching = true;
					break;
				case TaskForceMember.ogrady:
					punching = true;
					break;
				case TaskForceMember.kid:
					punching = true;
					break;
				case TaskForceMember.preston:
					punching = true;
					break;
					//grab x
				case TaskForceMember.decapitan:
					grabbing = true;
					break;
				case TaskForceMember.steve:
					punching = true;
					break;
				case TaskForceMember.ash:
					punching = true;
					break;
				case TaskForceMember.zotmeister:
					kicking = true;
					break;
				case TaskForceMember.kodoshin:
					kicking = true;
					break;
				case TaskForceMember.milkman:
					punching = true;
					break;
				case TaskForceMember.wolfman:
					kicking = true;
					break;
				case TaskForceMember.lastboss:
					punching = true;
					break;
				case TaskForceMember.robotunicorn:
					kicking = true;
					break;
				case TaskForceMember.redmohamed:
					kicking = true;
					break;
				case TaskForceMember.greenmohamed:
					kicking = true;
					break;
				case TaskForceMember.goldmohamed:
					punching = true;
					break;
				case TaskForceMember.alhazardous:
					punching = true;
					break;
				case TaskForceMember.evilclown:
					kicking = true;
					break;
				case TaskForceMember.pumpkinhead:
					punching = true;
					break;
				case TaskForceMember.bathsalt:
					kicking = true;
					break;
			}

			holdingSpecial = true;
			}
		         
		}
		
		/// <summary>
		/// Second special key. It has the same once-per-press and auto-scroll guards, but no
		/// carried-object branch, so the per-type mapping always applies. For example drkarate
		/// grabs here.
		/// </summary>
		public void PressSimpleSpecial2Button()
		{
			if (isholdingSimpleSpecial2) return;
			
			if (fightscene.IsAutoScroll == true) return;
			
			isholdingSimpleSpecial2 = true;			
			
			SpecialStartedFromKeyboard = true;
			
			// The per-type mapping differs from the first special key. For example beekeeper kicks
			// here instead of punching.
			switch (type)
			{   //grab
				case TaskForceMember.drkarate:
					grabbing = true;
					break;
				case TaskForceMember.steroid:
					punching = true;
					break;
				case TaskForceMember.hella:
					punching = true;
					break;
					//kick
				case TaskForceMember.beekeeper:
					kicking = true;
					break;
				case TaskForceMember.ogrady:
					kicking = true;
					break;
				case TaskForceMember.kid:
					kicking = true;
					break;
				case TaskForceMember.preston:
					kicking = true;
					break;
					//punch
				case TaskForceMember.decapitan:
					punching = true;
					break;
				case TaskForceMember.steve:
					kicking = true;
					break;
				case TaskForceMember.ash:
					kicking = true;
					break;
				case TaskForceMember.zotmeister:
					punching = true;
					break;
				case TaskForceMember.kodoshin:
					punching = true;
					break;
				case TaskForceMember.milkman:
					kicking = true;
					break;
				case TaskForceMember.wolfman:
					kicking = true;
					break;
				case TaskForceMember.lastboss:
					kicking = true;
					break;
				case TaskForceMember.robotunicorn:
					punching = true;
					break;
				case TaskForceMember.redmohamed:
					punching = true;
					break;
				case TaskForceMember.greenmohamed:
					punching = true;
					break;
				case TaskForceMember.goldmohamed:
					kicking = true;
					break;
				case TaskForceMember.alhazardous:
					kicking = true;
					break;
				case TaskForceMember.evilclown:
					kicking = true;
					break;
				case TaskForceMember.pumpkinhead:
					punching = true;
					break;
				case TaskForceMember.bathsalt:
					kicking = true;
					break;
			}

			holdingSpecial = true;
		         
		} 
		
		/// <summary>
		/// Third special key. It works the same way as the second, with its own mapping table and
		/// hold flag.
		/// </summary>
		public void PressSimpleSpecial3Button()
		{
			if (isholdingSimpleSpecial3) return;
			
			if (fightscene.IsAutoScroll == true) return;
			
			isholdingSimpleSpecial3 = true;
			
			SpecialStartedFromKeyboard = true;
			
			// For example beekeeper, kid and robotunicorn grab with this key, and drkarate
			// punches.
			switch (type)
			{   //punch
				case TaskForceMember.drkarate:
					punching = true;
					break;
				case TaskForceMember.steroid:
					kicking = true;
					break;
				case TaskForceMember.hella:
					kicking = true;
					break;
					//grab
				case TaskForceMember.beekeeper:
					grabbing = true;
					break;
				case TaskForceMember.ogrady:
					punching = true;
					break;
				case TaskForceMember.kid:
					grabbing = true;
					break;
				case TaskForceMember.preston:
					punching = true;
					break;
					//kick
				case TaskForceMember.decapitan:
					kicking = true;
					break;
				case TaskForceMember.steve:
					punching = true;
					break;
				case TaskForceMember.ash:
					punching = true;
					break;
				case TaskForceMember.zotmeister:
					kicking = true;
					break;
				case TaskForceMember.kodoshin:
					kicking = true;
					break;
				case TaskForceMember.milkman:
					punching = true;
					break;
				case TaskForceMember.wolfman:
					kicking = true;
					break;
				case TaskForceMember.lastboss:
					punching = true;
					break;
				case TaskForceMember.robotunicorn:
					grabbing = true;
					break;
				case TaskForceMember.redmohamed:
					kicking = true;
					break;
				case TaskForceMember.greenmohamed:
					kicking = true;
					break;
				case TaskForceMember.goldmohamed:
					punching = true;
					break;
				case TaskForceMember.alhazardous:
					punching = true;
					break;
				case TaskForceMember.evilclown:
					kicking = true;
					break;
				case TaskForceMember.pumpkinhead:
					punching = true;
					break;
				case TaskForceMember.bathsalt:
					kicking = true;
					break;
			}

			holdingSpecial = true;
		         
		}
		
		/// <summary>
		/// Heals by calling SmallFirstAid(20) once per press of the heal key. It does nothing while
		/// the key is still held or while the scene auto-scrolls.
		/// </summary>
		public void PressHealButton()
		{
			if (isholdinghealbutton) return;
			
			if (fightscene.IsAutoScroll == true) return;
			
			isholdinghealbutton = true;
			
			
			SmallFirstAid(20);
		         
		}

		/// <summary>
		/// Right stick wiggling while you are held by another person.  It allows you to break away
		/// </summary>
		public void TestRightStickWiggle()
		{
			// C# binds the else to the inner if. So when the value changed and the player is held,
			// the flick is counted. When it changed and the player is not held, only
			// lastrightstickmovement is updated. An unchanged value does nothing.
			// lastrightstickmovement is never updated while the player is held.
			if (lastrightstickmovement != rightstickmovement)
			if (IsHeldByPerson == true)
			{
				pressestoescape++;
				
				// Equality means ReleasePlayer is called only on the exact 20th counted flick.
				// Flicks after that keep raising the count without calling it again.
				if (pressestoescape == 20) heldby.ReleasePlayer();
			
				// Every counted flick plays the wiggle sound at half the effects volume, scaled
				// down for multiplayer and panned to this player's side.
				Global.ScreenManager.PlaySound(Global.ScreenManager.wiggle, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
			}
			else
			{
				lastrightstickmovement = rightstickmovement;
				return;
			}
		
		}

		public void SetRidingAnimation()
		{
			// Animations are picked in priority order: crashed (168), then stopped (169), then
			// airborne, then normal riding.
			if (Crashed)
			{
				sprite.PlayAnimation(level, fightAnimation, 168);
			}
			else if (stopped)
			{
				sprite.PlayAnimation(level, fightAnimation, 169);
			}
			else if (IsOnGround == false)
			{
				sprite.PlayAnimation(level, fightAnimation, ridingjumpanimation);
				// In the air the vehicle is tilted to 24.
				vehicle.Rotate = 24.0f;
			}
			else
			{
				// If animation 192 is already playing, it is not restarted and the rotation is not
				// reset.
				if (sprite.Playing != 192)
				{
					sprite.PlayAnimation(level, fightAnimation, ridinganimation);
					vehicle.Rotate = 0.0f;
				}
				
				// Above run speed 30 the tilt becomes 25. This overrides the zero just set.
				if (RunSpeed > 30.0f) vehicle.Rotate = 25.0f;
			}
		}

		/// <summary>
		/// Applies physics
		/// </summary>
		/// <param name="gameTime"></param>
		public void ApplyPhysics(GameTime gameTime)
		{
			// Physics is skipped entirely during animations 129, 182 and 183. DoJump marks 182 as
			// the levitation animation.
			if (sprite.Playing == 129  || sprite.Playing == 182 || sprite.Playing == 183) return;
			
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// Saved so that a collision later in this call can put the player back where they
			// started the frame.
			Vector2 lastposition = Position;
			
			// No steering acceleration while defending, but existing velocity still decays through
			// the drag below.
			if (holdingDefend == false)
            {
            	velocity.X += movement * MoveAcceleration * elapsed;
            	velocity.Y += movementy * MoveAcceleration * elapsed;
            }
			
			float realgravityAcceleration;
			
			float gravmult = 1.0f;
			
			// Dashing down scales both the gravity acceleration and the fall-speed cap.
			if (isDashingDown == true) gravmult = dashdownspeed;
			
			// For animations 108, 130 and 187 (jumpkick), gravity grows with height because
			// PositionZ is negative in the air. For example, at PositionZ -40 the term adds 320 to
			// JumpKickGravityAcceleration.
			if (sprite.Playing == 108  || sprite.Playing == 130 || sprite.Playing == 187) realgravityAcceleration = JumpKickGravityAcceleration + ((-1.0f) * PositionZ * 8f);
			else realgravityAcceleration = GravityAcceleration;
				
				// Upward speed is capped at 500 and downward speed at MaxFallSpeed times the
				// dash-down multiplier.
				velocityZ = MathHelper.Clamp(velocityZ + realgravityAcceleration * gravmult * elapsed, -500.0f, MaxFallSpeed * gravmult);
			
			// DoJump runs after gravity, so during an active jump its launch curve replaces the
			// gravity-adjusted velocityZ.
			velocityZ = DoJump(velocityZ, gameTime);

			// Apply pseudo-drag horizontally.
			if (IsOnGround)
			{
				// Drag is a multiplier applied once per call, with a stronger brake on the ground
				// than in the air.
				velocity.X *= GroundDragFactor + GroundDragFactorPlus;
				velocity.Y *= GroundDragFactor + GroundDragFactorPlus;
			}
			
			else { velocity.X *= AirDragFactor; velocity.Y *= AirDragFactor; }

			// Prevent the player from running faster than his top speed.
			velocity.X = MathHelper.Clamp(velocity.X, -MaxMoveSpeed - RunSpeed, MaxMoveSpeed + RunSpeed);
			// Top speed on each axis grows by RunSpeed, so running raises the cap in both
			// directions.
			velocity.Y = MathHelper.Clamp(velocity.Y, -MaxMoveSpeed - RunSpeed, MaxMoveSpeed + RunSpeed);
			
			Position += velocity * elapsed;
			
			// Height changes only while airborne. On the ground velocityZ can build up but does
			// not move the player.
			if (IsOnGround == false)
			PositionZ += velocityZ * elapsed;
			// Position is rounded to whole units on every call. Math.Round rounds halves to even,
			// so 2.5 becomes 2 and 3.5 becomes 4.
			Position = new Vector2((float)Math.Round(Position.X), (float)Math.Round(Position.Y));
			
			// At this point the player has been moved up/down to his max jump position, or stopped moving upwards
			
			if (PositionZ > 0)
			{
				// Going below ground normally lands the player. During animation 130 the player is
				// put back at -5 and stays airborne.
				if (sprite.Playing != 130)
				Land(elapsed);
				else
				{
					PositionZ = -5.0f;
				}
			}

			// If the player collides, he is pushed back to his previous position and velocity is reset.
			if ( (IsOnGround && TestCollisions(IsSolidToPlayer)) || TestUnwalkableAreas())
			{
				//strike anims test their strike on collision
				if (sprite.Playing == 113 || sprite.Playing == 133 || sprite.Playing == 178 || sprite.Playing == 122 || sprite.Playing == 128 || sprite.Playing == 130 || sprite.Playing == 198)
					TestStrikeCollision();
				
				Position = lastposition;
				velocity.X = 0.0f;
				velocity.Y = 0.0f;
				
				//"the fix" - keep this code in
				if (justlanded == true)
				{
					// On the frame the player lands inside something, they stop being solid to
					// objects and attemptsolidifyTime is set to 1.0.
					issolidtoobject = false;
					attemptsolidifyTime = 1.0f;
				}
				

			}
			// justlanded is cleared every call, so it is only true for the collision check on the
			// same frame Land set it.
			justlanded = false;
			// Cutscene and tutorial triggers compare X against the current entry of each list,
			// indexed by the scene's trigger number. AI characters cannot trip them.
			if (fightscene.CutSceneTriggerList != null && IsAICharacter == false)
				{
					if (Position.X > fightscene.CutSceneTriggerList[fightscene.CutSceneTriggerNumber])
						{
                        fightscene.StartCutScene();
						}
				}
			
			//Test to see if we are crossing a tutorial line
			if (fightscene.TutorialTriggerXPosList != null && IsAICharacter == false)
				{	
					if (Position.X > fightscene.TutorialTriggerXPosList[fightscene.TutorialTriggerNumber])
					{
						fightscene.StartTutorial();
					}
				}
			
			// The save line is crossed once per scene. Only a non-enemy, non-AI player sets
			// CrossedSaveLine and resets ContinueEntryPoint to -1.
			if (Position.X >= fightscene.SaveLine && fightscene.CrossedSaveLine == false && IsEnemy == false && IsAICharacter == false)
			{
				fightscene.CrossedSaveLine = true;
				Global.ContinueEntryPoint = -1;
			}
			
		}

		/// <summary>
		/// Returns the vertical velocity for this frame. A jump starts only on the ground with
		/// releaselastbutton set, then continues while jumpTime stays above zero. The launch speed
		/// falls as (1 - (t/MaxJumpTime)^0.05), so most of the lift comes from the first frames: at
		/// t/MaxJumpTime = 0.01 the factor is about 0.21, at 0.5 it is about 0.03, and at 1 it is
		/// 0.
		/// </summary>
		private float DoJump(float velocityZ, GameTime gameTime)
		{
            // During animation 130 the jump logic is bypassed and the incoming velocity is
            // returned unchanged.
            if (sprite.Playing == 130) return velocityZ;
            
			// A player carrying a person cannot jump.
			if (jumping == true && isHoldingPerson == false)
			{
				if ((releaselastbutton == true && IsOnGround == true) || jumpTime > 0.0f)
				{
								// When lastboss has skill above 50 and holds special at takeoff,
								// the jump is marked to turn into levitation at its end.
								if (Type == TaskForceMember.lastboss && skill > 50.0f && holdingSpecial == true  )
								{
								startedLevitate = true;
								}
					
					// isOnGround is cleared right away so that ApplyPhysics moves the player
					// vertically on this same call.
					isOnGround = false;
					
					//Play the jump sound
					if (jumpTime == 0.0f)
					{
                        PlayJumpSound();
					}

					// Keep track of how long the jump button has been held.
					jumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                }
				
				// Once jumpTime passes MaxJumpTime it is reset to 0. Because the player is then
				// airborne, holding jump cannot start a new jump until they land.
				if (0.0f < jumpTime && jumpTime <= MaxJumpTime)
				{
					// Begin or continue a jump
					
					//exponential:
					velocityZ = (JumpLaunchVelocity+powerUpJumpPower) * (1.0f - (float)Math.Pow(jumpTime / MaxJumpTime, 0.05f ) );
					
				}
				else
					{
						//activates levitation at end of the jump
						if (startedLevitate == true && PositionZ < -50.0f)
						{
							// Levitation only begins after the jump window ends and the player is
							// more than 50 above the ground.
							IsLevitating = true;
			
							sprite.PlayAnimation(level, fightAnimation, 182);	//levitation anim
						}
					
					// Reached the apex of the jump
					jumpTime = 0.0f;
				}
			}
			else
			{
				// Continues not jumping or cancels a jump in progress
				jumpTime = 0.0f;
			}
			
			return velocityZ;
		}
		
		/// <summary>
		/// Can the player land here?
		/// </summary>
		public void Solidify()
		{
        	// With no overlap the player becomes solid to both players and objects. Otherwise
        	// attemptsolidifyTime is set to 1.0 and the player stays non-solid to players.
        	if (TestSolidifyCollisions() == false)
        	{
        		IsSolidToPlayer = true;
        		IsSolidToObject = true;
	
        	}
        	else
        	{
        		attemptsolidifyTime = 1.0f;
        		issolidtoplayer = false;
        	}
		}
		
		public void SolidifyToObjects()
		{
        	// Same test as Solidify, but on failure the player also stops being solid to objects.
        	if (TestSolidifyCollisions() == false)
        	{
        		IsSolidToPlayer = true;
        		IsSolidToObject = true;
	
        	}
        	else
        	{
        		attemptsolidifyTime = 1.0f;
        		issolidtoplayer = false;
        		IsSolidToObject = false;
        	}
		}

		/// <summary>
		/// Ok the player is coming down to the ground, this is called when they land
		/// </summary>
		/// <param name="elapsed"></param>
		private void Land(float elapsed)
		{

			// justlanded tells ApplyPhysics that this frame was a landing. 84 is the default
			// standing animation.
			startedLevitate = false;
			justlanded = true;
			int stand = 84;
			
			// A jump-kick landing makes four smoke puffs that rise. A normal landing makes four
			// dust puffs instead.
			if (isJumpKicking)
			{
				fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-10,0), new Vector2(1f, -5f), 3f, Color.Gray * MaxJumpTime, .4f, .4f);
				fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(10,0), new Vector2(-1f, -5f), 3f, Color.Gray * MaxJumpTime, .4f, .4f);
				fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0,3), new Vector2(.5f, -5f), 3f, Color.Gray * 0.4f, .4f, .4f);
				fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0,3), new Vector2(-.5f, -5f), 3f, Color.Gray * 0.4f, .4f, .4f);
			
				isJumpKicking = false;
				
			}
			else
			{
				fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(-10,0), new Vector2(1f, 2f), 3f, Color.Gray * 0.2f, .4f, .1f);
				fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(10,0), new Vector2(-1f, 2f), 3f, Color.Gray * 0.2f, .4f, .1f);
				fightscene.reuseParticleFromPool(ParticleType.dust3, position + new Vector2(0,3), new Vector2(.5f, 2f), 3f, Color.Gray * MaxJumpTime, .4f, .1f);
				fightscene.reuseParticleFromPool(ParticleType.dust3, position + new Vector2(0,3), new Vector2(-.5f, 2f), 3f, Color.Gray * MaxJumpTime, .4f, .1f);
			}
			
			// With nothing underfoot the landing is clean: height is zeroed and landing effects
			// are played.
			if (TestCollisions(IsSolidToPlayer) == false)
			{
				positionz = 0.0f;
				isOnGround = true;
				
				// A jumpkick landing shakes and swings the scene and tests for splash damage.
				if (sprite.Playing == 187) //jumpkick
				{
					fightscene.Shake(3);
					fightscene.StartSwinging(30.0f, 1.0f);
					
					TestSplashAttack();
					
					
				}
				
				if (sprite.Playing == 193)//jumpslam
				{
					stand = 194;
					LandJumpSlam();
				}
				
				
				// Dashing stops on every clean landing. Unless the player is down, the standing
				// animation plays when there is no idle animation and no movement, or after a
				// jumpslam.
				StopDashing();
				// Recovery from the jump
				if (IsDown == false)
				{
					if ( (idleanimation == 0 && movement == 0.0f) || stand == 194) sprite.PlayAnimation(level, fightAnimation, stand);
					else sprite.PlayAnimation(level, fightAnimation, idleanimation);
				}
			}
			else
			{
				// The loop repeats until TestCollisions finds nothing. It makes overlapping
				// persons non-solid and re-solidifies them, turns this player non-solid to other
				// players, and nudges the player 1 unit up past jumpable objects or 1 unit down
				// off other solid objects. Its condition re-reads IsSolidToPlayer, so once that is
				// false, other players and AI stop being tested.
				while (TestCollisions(IsSolidToPlayer))
				{
					foreach (Person person in fightscene.Persons)
						if (this.CollisionRectangle.Intersects(person.CollisionRectangle) && person.IsAlive)
					{
						person.IsSolid = false;
						person.Solidify();
					}
					
					foreach (Player otherPlayer in fightscene.Players)
						if (otherPlayer != this)
							if (this.CollisionRectangle.Intersects(otherPlayer.CollisionRectangle))
					{
						//bring the player UP into space
						this.IsSolidToPlayer = false;
						this.Solidify();
					}
					
					foreach (AICharacter aiplayer in fightscene.AICharacters)
						if (aiplayer != this)
							if (this.CollisionRectangle.Intersects(aiplayer.CollisionRectangle))
					{
						//bring the player UP into space
						this.IsSolidToPlayer = false;
						this.Solidify();
					}
					
					foreach (Object obj in fightscene.Objects)
						if (this.CollisionRectangle.Intersects(obj.CollisionRectangle) && obj.Solid == true)
					{
						if (obj.IsJumpable == true) Position -= new Vector2(0,1);
						else Position += new Vector2(0,1);
						this.IsSolidToObject = false;
						this.Solidify();
					}
					
				}
				positionz = 0.0f;
				isOnGround = true;
				
				// After a blocked landing, jumpkick forces stand 84 and jumpslam forces 194. Both
				// shake the scene, but only jumpkick tests splash damage.
				int idleanim = idleanimation;
				
				if (sprite.Playing == 187) //jumpkick
				{
					idleanim = 84;
				
					fightscene.Shake(3);
					fightscene.StartSwinging(30.0f, 1.0f);
					TestSplashAttack();
				}
				else if (sprite.Playing == 193) 
				{
					stand = 194;
					idleanim = 194;
					
					fightscene.Shake(3);
					fightscene.StartSwinging(30.0f, 1.0f);
					
				}
				
				sprite.PlayAnimation(level, fightAnimation, idleanim);
			}
	        
	        // Deferred death and knockdown are applied only once the player touches down.
	        TestDeferredDeath();

		}
		
		
		
		/// <summary>
		/// A fall to death kills at once. Otherwise the survival check and knockdown recovery
		/// timers are applied.
		/// </summary>
		void TestDeferredDeath()
		{
		
        if (felltodeath == true)
        {
	        isAlive = false;
	        Death();
        }
        else
        {
            //test cant continue code for survival so you cant keep coming back when you have no lives left
            if (fightscene.Type == 55)
            if (fightscene.CantContinue == true)
            {
            
            sprite.PlayAnimation(level, fightAnimation, 59);
            isAlive = false;
            }
            

            if (IsDown == true)
            {
                // A downed player drops any carried object, unless they are lastboss.
                if (isHoldingObject == true)
                if (type != TaskForceMember.lastboss) DropKO();

                // Animation 8 plays unless one of 7, 8, 9 or 59 is already playing. With health
                // left, a getup timer of 2.0 is set. At zero health, 59 plays under the same
                // guard.
                if (sprite.Playing != 7 && sprite.Playing != 8 && sprite.Playing != 9 && sprite.Playing != 59) sprite.PlayAnimation(level, fightAnimation, 8);
                
                knockdownTime = 1f;

                downTime = MaxDownTime;

                if (health > 0.0f) getupTime = 2.0f;
                else if (sprite.Playing != 7 && sprite.Playing != 8 && sprite.Playing != 9 && sprite.Playing != 59) sprite.PlayAnimation(level, fightAnimation, 59);

                kodamage = 0;

                isRunning = false;
                
                
            }
        }
		}

		/// <summary>
		/// 
		/// Init collisions with other player
		/// </summary>
		public virtual void CollideWithPlayer()
		{
			
		}
		
		/// <summary>
		/// Returns true at the first blocker found, in this order: progress line, boundaries,
		/// unwalkable persons, then the viewport's left, right and bottom edges (the top edge is
		/// not tested). Pits are tested last, and only when balance is set and the player is
		/// grounded and not knocked back.
		/// </summary>
		public virtual bool TestUnwalkableAreas()
		{
		
			//lock the player back
        	if (position.X > fightscene.PlayerProgressLine)
        		return true;
						
					foreach (Boundary boundary in fightscene.Boundaries)
					{
						if (boundary.Intersects(CollisionRectangle))
						{
							return true;
						}
					}
					
					foreach (PersonChild1 pchild in fightscene.UnwalkablePersons)
					{
                    if (pchild.UnwalkableCollisionRectangle.Intersects(CollisionRectangle))
                    {
                        return true;
                    }
					}
					
					//Collide with playable boundaries
					if (position.X < fightscene.ViewportBounds.X)
                    {
                        return true;
                    }
				   	else
                    if (position.X > fightscene.ViewportBounds.X+fightscene.ViewportBounds.Width)
                    {
                        return true;
                    }
				   	else
					if (position.Y > fightscene.ViewportBounds.Y+fightscene.ViewportBounds.Height)
                    {
                        return true;
                    }
					
					//Test pit collisions
					if (balance == true)
					{
					if (IsOnGround && IsKnockedBack == false)
					foreach (Trap pit in fightscene.Pits)
					{
						if (this.CollisionRectangle.Intersects(pit.CollisionRectangle))
						{
							return true;
						}
					}
					}
					
					return false;
		}
		
		/// <summary>
		/// Only the unwalkable-person check from TestUnwalkableAreas.
		/// </summary>
		public bool TestVanCollisions()
		{
					//Again with this more unwalkable pchild
					foreach (PersonChild1 pchild in fightscene.UnwalkablePersons)
					{
                    if (pchild.UnwalkableCollisionRectangle.Intersects(CollisionRectangle))
                    {
                        return true;
                    }
					}
					
					return false;
		}
		
		/// <summary>
		/// 
		/// 
		/// Tests all collisions
		/// 
		/// @input
		/// testotherplayers = true/false, test other players or not
		/// 
		/// </summary>
		/// <param name="testotherplayers"></param>
		/// <returns></returns>
		public bool TestCollisions(bool testotherplayers)
		{
            // Players under cutscene or tutorial control, or set to ignore collisions, never
            // collide.
            if (playerControl == PlayerControlState.cutscene || playerControl == PlayerControlState.tutorial) return false;
			
			if (IgnoreCollisions == true) return false;
			
			// During animation 131, each call adds to a counter. On the 16th call, running and
			// dashing stop and the idle animation starts. Player and person checks are skipped in
			// this branch, but objects are still tested below.
			if (sprite.Playing == 131)// if running
			{
			runningkickloopcounter++;
			
			if (runningkickloopcounter > 15)
				{
					runningkickloopcounter = 0;
					isRunning = false;
					
					StopDashing();
					sprite.PlayAnimation(level, fightAnimation, idleanimation);
				}
				
			}
				else
				{
					//Now test player and NPC collisions
					if (testotherplayers == true)
					if (fightAnimation.AnimationIsDash[sprite.Playing] == 0)
					{
					foreach (Player otherPlayer in fightscene.Players)
                    {
						if (otherPlayer != this && otherPlayer.IsAlive)
                        if (this.CollisionRectangle.Intersects(otherPlayer.CollisionRectangle))
                        {
                            // The base CollideWithPlayer has an empty body. Overriding it lets a
                            // subclass react before true is returned.
                            CollideWithPlayer();
                            
                            return true;
                        }
                    }
					
					if (IsEnemy == false)
					foreach (AICharacter otherPlayer in fightscene.AICharacters)
                    {
						if (otherPlayer != this && otherPlayer.IsAlive && otherPlayer.IsSolidToPlayer)
                        if (CollisionRectangle.Intersects(otherPlayer.CollisionRectangle))
                        {
							// Animation 19 used by robotunicorn, ogrady or bathsalt deals charge
							// damage to the AI it runs into.
							if (sprite.Playing == 19 && (type == TaskForceMember.robotunicorn || type == TaskForceMember.ogrady || type == TaskForceMember.bathsalt))
								otherPlayer.Hit( GetCharacterStrikeDamage(StrikeMethod.charge, 0), false, null, this, 3, false, true, false);
                            
                            return true;
                        }
                    }
					}//end test other players
					
					
					//Test Person collisions right here
					foreach (Person person in fightscene.Persons)
                    if (CollisionRectangle.Intersects(person.CollisionRectangle) && person.IsAlert == true && person.IsAlive == true && person.PositionZ == 0.0f)
					{
						// Dash animations hit each standing enemy once per player through
						// DashStrikeAllowed, indexed by the logical gamer index, and do not block
						// movement.
						if (fightAnimation.AnimationIsDash[sprite.Playing] > 1)
						{
							if (person.IsDown == false && person.IsEnemy == true && person.DashStrikeAllowed[(int)logicalgamerindex] == true)
							{
								int damage = GetCharacterStrikeDamage(sprite.Animation.StrikeMethods[sprite.Playing], 0);
								
								person.Hit( this, null, null, damage, 0.1f,sprite.Animation.AnimationKnockDownFactor[sprite.Playing], false, (int)sprite.Animation.StrikeMethods[sprite.Playing]);
								
								person.DashStrikeAllowed[(int)logicalgamerindex] = false;
							}
							
						}
						else
						if ( (person.IsSolid == true && person.IsDown == false && IsEnemy == false) ||
						    person.CurrentState == PersonState.captured)
                        {
                        	// Touching a captured person frees them and counts as a collision.
                        	// Solid standing persons block only non-enemy players.
                        	if (person.CurrentState == PersonState.captured)
                        	{
                        		person.Free();
                        	}
                        	else
                          { if (person.IsEnemy == true) {  
							// Animation 19 for robotunicorn or ogrady deals charge damage to an
							// enemy person it runs into.
							if (sprite.Playing == 19 && (type == TaskForceMember.robotunicorn || type == TaskForceMember.ogrady))
								person.Hit( this, null, null, GetCharacterStrikeDamage(StrikeMethod.charge, 0), 0.2f, 3, true, (int)StrikeMethod.charge);
								}
                        }
                            return true;
                        }
					}
				}//endif test person collisions
					
					//Test finally for object collision
					if (issolidtoobject == true)
					foreach (Object obj in fightscene.Objects)
                    if (CollisionRectangle.Intersects(obj.CollisionRectangle) && obj.Solid == true)
					{
						return true;
					}

				return false;

		}



	}
}
