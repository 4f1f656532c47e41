/*
 * Advances one player by one frame. Update first syncs the active flag, vibration and a forced
 * Death, then splits into a dead path (revive and continue handling) and an alive path. The alive
 * path runs in this order: timer countdowns, a control-state dispatch, physics, button commands,
 * the choice of movement and animation, run-speed tuning, shooting, and finally the strike-frame
 * action tied to the current animation. UpdateTimers, UpdateDefuse and UpdateRevive count
 * second-based timers down with Math.Max clamps and act when a timer lands exactly on zero. The
 * cutscene, tutorial and hang handlers clear every command flag, so later steps in that frame see
 * no presses.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace TaskForce
{
	partial class Player
	{
		#region Update and Draw

		public virtual void Update(GameTime gameTime)
		{
			UpdateDebugging(gameTime);

            // This only switches the player off when the global slot is inactive; nothing here
            // switches it back on.
            if (!Global.playerisactive[logicalGamerIndex] && isActive) isActive = false;
            if (VibrationOn)
            {
                // Milliseconds is the millisecond component of the elapsed time, not the total,
                // which matches the total only for frames shorter than one second.
                VibrationTimeInMilliseconds -= gameTime.ElapsedGameTime.Milliseconds;
                if (VibrationTimeInMilliseconds <= 0)
                {
                    StopVibration();
                }
            }
            // Whenever animation 7 is playing on a player who is still alive, Death is called; the
            // dead path below keeps replaying animation 7 every frame.
            if (sprite.Playing == 7)
            {
              if (IsAlive) Death();
            }
            
            
			if (!isAlive) // DEAD PLAYER //
			{
                GetInput(gameTime);
				sprite.PlayAnimation(level, fightAnimation, 7);
                if (CanBeRevived) UpdateRevive(gameTime);

                // The continue controls run when the player is in CAMPAIGN mode with the NORMAL
                // campaign setting, or when usedonlylife is false and HIZBOLLIAMODE is set.
                if (!((Global.CurrentGameMode != GameMode.CAMPAIGN || Global.playerglobals[(int)logicalgamerindex].CampaignMode != CampaignMode.NORMAL) && (usedonlylife || !Global.HIZBOLLIAMODE)))
                {
                    // The wait accumulates in seconds. A jump press at 2.5 seconds does nothing;
                    // one after 3 seconds calls Continue(-1).
                    waittocontinueTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (jumping && waittocontinueTime > 3) Continue(-1);
                    if (holdingRightShoulder) CharacterAdvance(gameTime);
                    if (holdingLeftShoulder) CharacterBack(gameTime);
                }
			}
			else // ALIVE PLAYER //
			{
				// COUNTDOWN TIMERS

				UpdateDefuse(gameTime);
				UpdateTimers(gameTime);

                #region Count down button and direction timers
                
				// These millisecond windows feed double-tap detection: a press reloads the window,
				// and a second press counts only while it is above zero.
				if (lastbuttontimer > 0)
				{
					lastbuttontimer = Math.Max(lastbuttontimer - gameTime.ElapsedGameTime.Milliseconds, 0);
				}
				if (lastdirectiontimer > 0)
				{
					lastdirectiontimer = Math.Max(lastdirectiontimer - gameTime.ElapsedGameTime.Milliseconds, 0);
				}
				if (aimingtimer > 0)
				{
					aimingtimer = Math.Max(aimingtimer - gameTime.ElapsedGameTime.Milliseconds, 0);
				}
				if (lastbulletfiredtimer > 0)
				{
					lastbulletfiredtimer = Math.Max(lastbulletfiredtimer - gameTime.ElapsedGameTime.Milliseconds, 0);
				}

				#endregion

				// Reset every alive frame; UpdateHeld later overwrites it from the holder's frame
				// table when this player is being carried.
				freezeframe = -1; // prevents animation to freeze

				#region Player Control

				switch (playerControl)
				{
					case PlayerControlState.player:

                        // Input is read only while the animation table marks the current animation
                        // as player-controlled. Running halves vertical stick input, so 1 becomes
                        // 0.5.
                        if (fightAnimation.AnimationPlayerControl[sprite.Playing]) GetInput(gameTime);
                        if (isRunning) movementy *= 0.5f;
						break;

                    case PlayerControlState.cutscene:
                        UpdateCutSceneControl(gameTime);
                        break;

                    case PlayerControlState.tutorial:
                        UpdateTutorialControl(gameTime);
                        break;

                    // Hanging locks X to the holder plus an offset. Above the hang height the
                    // player falls under physics with animation 14; otherwise Y is snapped. The
                    // return skips the rest of the frame, including strike events and trap tests.
                    case PlayerControlState.hang:
                        UpdateHang(gameTime);

                        position.X = holdingthisobject.Position.X + helicopterxoffset;
                        if (position.Y + positionz < holdingthisobject.Position.Y + helicopteryoffset)
                        {
                            ApplyPhysics(gameTime);
                            sprite.PlayAnimation(level, fightAnimation, 14);
                        }
                        else
                        {
                            falldepthoffset = helicopterdepthoffset;
                            // Subtracting positionz makes position.Y + positionz equal the hang
                            // height plus 1. That is just past the threshold, so the else branch
                            // keeps being chosen on later frames.
                            position.Y = holdingthisobject.Position.Y + (helicopteryoffset + 1f) - positionz;
                            sprite.PlayAnimation(level, fightAnimation, catchhelicopterAnimation);
                        }
                        return;
				}

				#endregion

				// Animations that the table marks as non-moving cancel all stick movement for this
				// frame.
				if (!fightAnimation.AnimationPlayerMovement[sprite.Playing])
				{
					movement = 0;
					movementy = 0;
				}

				// Don't flip if this player is holding or in a certain animation
				if (!IsHoldingPerson & !IsHeldByPerson & sprite.Playing != 130)
				{
					// Sprites are drawn unflipped when facing left, and they are mirrored when
					// facing right.
					if (FacingLeft) flip = SpriteEffects.None;
					else flip = SpriteEffects.FlipHorizontally;
				}

				if (sprite.Playing == 5)
				{
					movement = 0;
					movementy = 0;
				}
				// If dashing
				if (isDashing)
				{
					// A dash replaces the stick direction and forces running on.
					movement = dashDirection;
					isRunning = true;
				}
				// If knocked back
				if (IsKnockedBack)
				{
					// Knockback is applied after the dash override, so it wins over it. Its
					// vertical component is halved.
					movement = knockbackdirection;
					movementy = knockbackdirectiony * 0.5f;
				}
				
				// If not being held by someone else - update position 
				if (!IsHeldByPerson) ApplyPhysics(gameTime);
                else holdingDefend = false;

                #region BOYFRIEND BACK KICK FRAME LOCK

                // Only the hella type runs this position update.
                if (type == TaskForceMember.hella) UpdateBoyFriendMaxPos();

                #endregion

                // Keeps player from acting while down and half of the action animations
				// If not one of the death or knocked out animations

				if (isAlive && !IsDown)
				{
					// Defending, or playing the back-strike animation, skips commands and movement
					// and falls through to the defend branch further down.
					if (!holdingDefend && sprite.Playing != backstrikeanimation)
					{
						// COMMANDS
						if (holdingSpecial) PressSpecialButton();
						else if (specialengaged) ReleaseSpecialButton();
                        if (punching) PressPunchButton();
                        if (kicking) PressKickButton();
                        else holdingspecialkickdirection = false;
						if (grabbing) PressGrabButton();
						if (bbuttoninteracting) PressBButtonInteractButton();

						// jumping is normally handled by jump tests, but is special handled for doublejump-kicks
						if (jumping)
						{
							// A jump kick needs an earlier A press that was released, a window
							// that is still open, and positionz below -20.
							if (lastbutton == Buttons.A && lastbuttontimer > 0 && releaselastbutton && positionz < -20)
							{
                                JumpKick();
							}
                            
                            // The window is reloaded on every frame that jump is held. Setting
                            // releaselastbutton to false stops a held button from counting as a
                            // second press.
                            lastbuttontimer = MaxFallSpeed;
							lastbutton = Buttons.A;
                            
                            releaselastbutton = false;
						}
						else
						{
							releaselastbutton = true;
							isholdingjumpbutton = false;
						}

						// Power up
						if (!holdingSpecial) poweraura.Deactivate();

						// A carried player only follows the holder. The return also skips strikes,
						// trap tests and the clearing of movement at the end of Update.
						if (isHeldByPerson)
						{
							UpdateHeld();
							return; // player cannot move
						}

						// Right stick escape
                        if (rightstickmovement > 0)
                        {
                            EscapeRight();
                        }
                        else if (rightstickmovement < 0)
                        {
                            EscapeLeft();
                        }
						// Dash, run or jump direction
						if (movement > 0) // right
						{
							// Running starts when the same direction is pressed again after a
							// release within the window, and only if the player holds no object
							// (the lastboss type is exempt), no person and no special.
							if (lastdirection == Buttons.DPadRight && lastdirectiontimer > 0 && releaselastdirection) 
								if (!isHoldingObject || type == TaskForceMember.lastboss) if (!isHoldingPerson && !holdingSpecial) isRunning = true;
							lastdirection = Buttons.DPadRight;
							lastdirectiontimer = MaxFallSpeed;
							releaselastdirection = false;
						}
						else if (movement < 0)
						{
                            if (lastdirection == Buttons.DPadLeft && lastdirectiontimer > 0 && releaselastdirection)
                                if (!isHoldingObject || type == TaskForceMember.lastboss) if (!isHoldingPerson && !holdingSpecial) isRunning = true;

							lastdirection = Buttons.DPadLeft;
							lastdirectiontimer = MaxFallSpeed;
							releaselastdirection = false;
						}
						else
						{
							// A neutral stick arms the next direction press for a double tap and
							// stops running.
							releaselastdirection = true;
							isRunning = false;
						}

						// The gun charge resets on every frame that the player is not defending;
						// it builds only in the defend branch.
						gunCharge = 0;
						
                        // If not aiming...
						if (!isAiming)
						{
							// A speed above 0.02 on either axis counts as moving, provided the
							// animation allows it. The branches below are checked in priority
							// order, so an earlier match blocks the later ones.
							if (((Math.Abs(Velocity.X) - 0.02f > 0) || (Math.Abs(Velocity.Y) - 0.02f > 0)) && fightAnimation.AnimationPlayerMovement2[sprite.Playing])
							{
								if (sprite.Playing == 108 || sprite.Playing == 187 || sprite.Playing == 193 || sprite.Playing == 16) sprite.PlayAnimation(level, fightAnimation, sprite.Playing);
								else if (IsLevitating) { if (sprite.Playing != 183) sprite.PlayAnimation(level, fightAnimation, 182); }
								else if (sprite.Playing == 106) sprite.PlayAnimation(level, fightAnimation, sprite.Playing);
								else if (fightAnimation.AnimationIsDash[sprite.Playing] > 0) sprite.PlayAnimation(level, fightAnimation, sprite.Playing);
                                else if (!isOnGround) sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                                else if (isRolling) sprite.PlayAnimation(level, fightAnimation, 69);
                                else if (isRunning) sprite.PlayAnimation(level, fightAnimation, runanimation);
                                else if (sprite.Playing != 84) sprite.PlayAnimation(level, fightAnimation, walkanimation);
							}
							else
							{
                                // When standing still, the player keeps an overhead hold, keeps
                                // certain animations or falls back to hold, idle, levitate or jump
                                // poses, in this order.
                                if (IsHoldingPersonOverhead && sprite.Playing != throwfromoverheadanimation && sprite.Playing != 24 && sprite.Playing != 32 && sprite.Playing != 109) sprite.PlayAnimation(level, fightAnimation, holdingobjectanimation);
								else if (sprite.Playing == 113) sprite.PlayAnimation(level, fightAnimation, 113);
								else if (sprite.Playing == 198) sprite.PlayAnimation(level, fightAnimation, 198);
								else if (isHoldingPerson && sprite.Playing != 126 && sprite.Playing != 124 && sprite.Playing != 31 && sprite.Playing != 56 && sprite.Playing != 38 && sprite.Playing != 144 && sprite.Playing != 147 && sprite.Playing != 145 && sprite.Playing != 194 && sprite.Playing != 193 && sprite.Playing != 147 && sprite.Playing != 145 && sprite.Playing != 67) sprite.PlayAnimation(level, fightAnimation, 27);
								else if (isRolling) sprite.PlayAnimation(level, fightAnimation, idleanimation);
                                else if (IsLevitating) { if (sprite.Playing != 183) sprite.PlayAnimation(level, fightAnimation, 182); }
								else if (!isOnGround && sprite.Playing != 106 && sprite.Playing != 108 && sprite.Playing != 187 
                                    && sprite.Playing != 193 && sprite.Playing != 16 && sprite.Playing != 129 && sprite.Playing != 19 && sprite.Playing != throwfromoverheadanimation) sprite.PlayAnimation(level, fightAnimation, jumpanimation);

                                // Run and walk animations that are still set after the choice
                                // above are replaced with idle, because the player is not moving.
                                if (sprite.Playing == runanimation || sprite.Playing == 113 || sprite.Playing == 133 || sprite.Playing == 178) { isRunning = false; sprite.PlayAnimation(level, fightAnimation, idleanimation); }
                                if (sprite.Playing == walkanimation || sprite.Playing == 18 || sprite.Playing == 15) sprite.PlayAnimation(level, fightAnimation, idleanimation);
								if (isDashing) StopDashing();
							}
						}
                        // If aiming, check aiming timer and cease aiming if complete
						else
						{
							// Aiming ends only when its millisecond timer has run out.
							if (aimingtimer <= 0)
							{
								isAiming = false;
							}
						}

                        ///
                        /// APPLY RUNNING - APPLY RUNNING  / DASHING / KNOCKED BACK VALUES TO VELOCITY
                        ///

						if (isRunning) // IS RUNNING VALUES
						{
							// The run animation is forced unless the player is rolling, airborne
							// or already in a dash animation.
							if (!isRolling && isOnGround && fightAnimation.AnimationIsDash[sprite.Playing] == 0)
							sprite.PlayAnimation(level, fightAnimation, runanimation);

							GroundDragFactorPlus = 0.1f + powerUpRunPower;

							RunSpeed = PlayerSpeed;
							// If dashing - TYPE 1 SKILL = MOVE TO REGULAR MECHANICS
							if (fightAnimation.AnimationIsDash[sprite.Playing] > 0)
							{
								// Example with PlayerSpeed 120, dashspeed 2 and perks 7 and 8 both
								// unlocked: the multiplier becomes 4, so 120 × 4 = 480, which is
								// then capped at 400.
								float dashmultiplier = dashspeed;

                                if (sprite.Playing == 131)
                                {
                                    // Animation 131 adds a speed bonus before multiplying and
                                    // takes no perk bonus.
                                    if (ragemodeon) RunSpeed += 60;
                                    else RunSpeed += speedattributevalue * 3;
                                }
                                else
                                {
                                    if (ragemodeon || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 7] == 1) dashmultiplier++;
                                    if (ragemodeon || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 8] == 1) dashmultiplier++;
                                }
								

								RunSpeed *= dashmultiplier;
								if (RunSpeed > 400) RunSpeed = 400;
								GroundDragFactorPlus = 0.9f + powerUpRunPower;
							}
							else // If running -- IMPORTANT VALUES TO DETERMINE HOW FAST YOU RUN - SETS SPEED
							{
								// For a plain run, speedattributevalue 5 adds 15 to PlayerSpeed,
								// and rage mode adds a flat 30 instead.
								if (ragemodeon) RunSpeed += 30;
                                else RunSpeed += speedattributevalue * 3;
							}
						}

                        #region If knocked back
						else if (IsKnockedBack)
						{
							// Knockback speed is PlayerSpeed scaled by half of dashspeed. The drag
							// bonus follows the remaining knockbackTime, so it shrinks as the
							// knockback expires.
							RunSpeed = PlayerSpeed;
							RunSpeed *= dashspeed / 2;
							GroundDragFactorPlus = knockbackTime + powerUpRunPower;
						}
						else
                        {
                            // With no run or knockback the drag bonus is cleared. Rage mode keeps
                            // a base speed of 20.
                            GroundDragFactorPlus = 0;
                            if (ragemodeon) RunSpeed = 20;
                            else RunSpeed = 0;
                        }
						#endregion
					}
					else
					{
						// The charge grows once per frame, not per second, and stops at 100.
						gunCharge++;
						if (gunCharge > 100) gunCharge = 100;
						if (holdingSpecial) PullLeftTriggerSpecial();
						// Defending stops the player on the spot unless the player is carrying
						// something; the lastboss type is exempt from that exception.
						if ((!IsHoldingObject && !IsHoldingPerson && !IsHoldingPersonOverhead) || type == TaskForceMember.lastboss)
						{
							isDashing = false;
							velocity.X = 0;
							if (movementy > 0) sprite.PlayAnimation(level, fightAnimation, 18);
							else if (punching && !isholdingpunchbutton)
							{
                                Elbow();
							}
							else if (!(sprite.Playing == backstrikeanimation)) sprite.PlayAnimation(level, fightAnimation, 15);
						}
					}
				}
                else
                {
                    // While the player is down, knockback speed and drag are still refreshed, so
                    // the push continues during a knockdown.
                    if (IsKnockedBack)
                    {
                        RunSpeed = PlayerSpeed;
                        RunSpeed *= dashspeed / 2;
                        GroundDragFactorPlus = knockbackTime + powerUpRunPower;
                    }
                }

				#region Shooting
				if (isShooting) Shoot();
				#endregion

				#region Commit Animation Frame Event Strike - AFTER GRAB TIMER TO ALLOW FOR ANIMATON CHANGE
				// Both flags are cleared first, so each strike frame fires its action once. The
				// action is chosen by the animation index, and TestStrikeCollision handles every
				// index that is not listed.
				if (sprite.StrikeFrame && sprite.FrameIndexReset)
				{
					sprite.FrameIndexReset = false;
					sprite.StrikeFrame = false;
                    if (sprite.Playing == 26) TestGrabCollision();
					else if (sprite.Playing == 31) EndHoistAnimation();
					else if (sprite.Playing == 32) EndDropPersonAnimation();
					else if (sprite.Playing == throwknifeanimation) ReleaseKnife();
					else if (sprite.Playing == throwfromoverheadanimation) ReleaseThrownObjectOrPerson();
					else if (sprite.Playing == 36 || sprite.Playing == setdownbluntanimation || sprite.Playing == setdownknifeanimation || sprite.Playing == 57) ReleaseObject(0);
                    else if (sprite.Playing == 38 || sprite.Playing == 144 || sprite.Playing == 145)
                    {
                        // The person is released before being confused and struck, and
                        // holdingthisperson is still used after the release.
                        ReleasePerson();
                        holdingthisperson.StartConfused(1);
					    TestStrikeCollision();
                    }
                    else if (sprite.Playing == 147) { EndExplosivePunch(); }
					else if (sprite.Playing == 56) EndKiss();
					else if (sprite.Playing == 60) TestAimSlingShot();
					else if (sprite.Playing == 62) SpecialHolstered();
					else if (sprite.Playing == 63) EndSlingShotFire();
					else if (sprite.Playing == 64) SlingShotReloaded();
					else if (sprite.Playing == 65) SpecialHolstered();
					else if (sprite.Playing == 67) EndStunGunHit();
					else if (sprite.Playing == 107) ConfiscateObject();
					else if (sprite.Playing == 109 || sprite.Playing == 194) EndBackBreaker();
					else if (sprite.Playing == 110) TestSonicWeapon();
					else if (sprite.Playing == 121) SuperManPunch();
                    else if (sprite.Playing == 125) StrikeGroundStomp();
					else if (sprite.Playing == 126) ReleaseAndStrikePerson();
					else if (sprite.Playing == 127) StrikeSweepDash();
					else if (sprite.Playing == 129) JumpKick();
					else if (sprite.Playing == 132) KidSlide();
					else if (sprite.Playing == 135) RiotKick();
					else if (sprite.Playing == 150) PlantBomb();
					else if (sprite.Playing == 10) GetUp();
					else if (sprite.Playing == 154) EndGotStunnedByPlayer();
					else if (sprite.Playing == 170) TestAimGun();
					else if (sprite.Playing == 172) SpecialHolstered();
					else if (sprite.Playing == 173) EndGunFire();
					else if (sprite.Playing == 174) ReleaseFireball();
					else if (sprite.Playing == 175) StrikePsychicPush();
					else if (sprite.Playing == 177) WolfRoll();
					else if (sprite.Playing == 183) ReleaseNinjaStar();
					else if (sprite.Playing == 184) FireSlingShot();
					else if (sprite.Playing == 185) FireSlingShotGrenade();
					else if (sprite.Playing == 186) FirePistol();
					else if (sprite.Playing == 193) EndJumpSlam();
					else TestStrikeCollision();
				}
				#endregion

				// Traps are tested on every alive frame that reaches this point; the hang and held
				// returns skip it.
				TestTrapCollisions();

				// velocity applied, now clear
				movement = 0;
				movementy = 0;
				// stick movement
				rightstickmovement = 0;

				// Rolling must be set again each frame by whatever causes it.
				isRolling = false;
			}
		}
        
        /// <summary>
        /// Revivable mirrors the collision test on every frame. ReviveButtonTimer counts down in
        /// seconds, and when it hits zero the required button changes and progress restarts.
        /// </summary>
        public void UpdateRevive(GameTime gameTime)
        {
            if (TestReviveCollisions())
            {
                Revivable = true;
            }
            else
            {
                Revivable = false;
            }

            ReviveButtonTimer = Math.Max(0f, ReviveButtonTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (ReviveButtonTimer == 0)
            {
                ChangeReviveButton();
                ReviveButtonProgess = 0;
            }
        }
		/// <summary>
		/// Player counts other than 2, 3 or 4 leave DefuseButtonTimerMax unchanged.
		/// </summary>
		public void AdjustDefuseForMultiPlayer(int numberofplayers)
		{
			if (numberofplayers == 2) DefuseButtonTimerMax = 6;
			if (numberofplayers == 3) DefuseButtonTimerMax = 7;
			if (numberofplayers == 4) DefuseButtonTimerMax = 8;
		}
		public void UpdateDefuse(GameTime gameTime)
		{
			// Defusing continues only while interact or grab is held, animation 148 plays and
			// DownDefusing is set. Any lapse resets the timer, so the hold must start over.
			if ((isholdingbinteractionbutton || isholdinggrabbutton) && sprite.Playing == 148 && DownDefusing)
			{
				DefuseButtonTimer = Math.Max(0f, DefuseButtonTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (DefuseButtonTimer == 0)
				{
					// The bombs (type 284) are counted first, so the last remaining bomb can tell
					// the level to end.
					int bombscount = 0;
					foreach (Object o in fightscene.Objects)
					{
						Object ob = o;
						if (ob.Type == 284)
						{
							bombscount++;
						}
					}
					foreach (Object o in fightscene.Objects)
					{
						Object ob = o;
						if (ob.Type == 284)
						{
							// Example with two bombs and the player overlapping one: the count is
							// 2, endlevel is false, the count drops to 1 and the countdown keeps
							// running. If the player overlaps both, the second bomb defused gets
							// endlevel true. If none overlaps, the timer stays at zero and the
							// check repeats on every held frame.
							if (CollisionRectangle.Intersects(ob.LiftRectangle))
							{

								bool endlevel = false;
								if (bombscount == 1) endlevel = true;
								ob.DefuseBomb(endlevel);
								DefuseButtonTimer = DefuseButtonTimerMax;
								DownDefusing = false;

								bombscount--;
							}
						}
					}
					// The countdown stops once the count reaches zero, which also covers a level
					// with no bombs.
					if (bombscount < 1)
					{
						fightscene.StopCountdownTimer();
					}
				}
			}
			else
			{
				DefuseButtonTimer = DefuseButtonTimerMax;
				DownDefusing = false;
			}
		}

		/// <summary>
		/// The carried player's X, height and frame come from per-animation, per-frame tables,
		/// indexed by the holder's current animation and frame, so the player tracks the holder's
		/// motion frame by frame.
		/// </summary>
		public void UpdateHeld()
		{
			// move to holders hands
			// this change to make chop look more like he is chokeslamming persons
			// set the players position relative to the persons hold position

			position.X = heldby.Position.X + heldoffsetx * Global.AnimationManager.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
			position.Y = heldby.Position.Y;
			// Setting freezeframe here overrides the -1 that Update set earlier in the frame.
			PositionZ = Global.AnimationManager.ObjectYOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
			freezeframe = Global.AnimationManager.PersonFrameToFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
		}

		/// <summary>
		/// Several half-second ticks can run in one long frame: 1.2 s elapsed gives two ticks with
		/// 0.2 s left over. Because the test is &gt; 0.5, exactly 0.5 s waits for the next frame.
		/// </summary>
		public void UpdateTimers(GameTime gameTime)
		{
			// Group timers into 0.5 second timer
			timer1 += (float)gameTime.ElapsedGameTime.TotalSeconds;
			while (timer1 > 0.5)
			{
				timer1 -= 0.5f;
				if (PlayerControl != PlayerControlState.cutscene && PlayerControl != PlayerControlState.tutorial)
				{
					// Skill and health recover only outside cutscenes and tutorials.
					if (skill < maxskill) skill += skillrecoveryrate;
					// Health regeneration needs perk 15 or debug mode, and it never applies to AI
					// characters or on survival levels.
					if (health < maxhealth && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 15] == 1 || Global.DebugMode) && !IsAICharacter && !fightscene.IsSurvivalLevel()) health += healthrecoveryrate;
				}

                if (sprite.Playing == 148)
                {
                    // While animation 148 plays, each tick grants 1 experience, but only while the
                    // character's level is below 2.
                    int currentlvl = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Level];
                    if (currentlvl < 2) AddExperience(1);
                }

			}

			// COUNTDOWN COMBO CHAIN TIMERS
			if (IsInComboChain)
			{
				// When the combo timer reaches zero, the chain length is reported through
				// ComboOver and then reset.
				chaintimer = Math.Max(0f, chaintimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (chaintimer == 0)
				{
					Global.playerglobals[(int)logicalgamerindex].ComboOver(hitchain, type);
					hitchain = 0;
				}
			}

			if (grabchaintimer > 0)
			{
				grabchaintimer = Math.Max(0f, grabchaintimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (grabchaintimer == 0)
				{
					grabchain = 0;
				}
			}

			if (StartReplaceLegTimer > 0)
			{
				StartReplaceLegTimer = Math.Max(0f, StartReplaceLegTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}

			// Each status timer drains only while its matching state is active and stops at zero.
			if (IsHurt)
			{
				hurtTime = Math.Max(0f, hurtTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}
			if (CantInteract)
			{
				cantinteractTime = Math.Max(0f, cantinteractTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}
			if (IsHurtByTrap)
			{
				hurtbytrapTime = Math.Max(0f, hurtbytrapTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}
			if (CantHeal)
			{
				canthealTime = Math.Max(0f, canthealTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}
			if (IsKnockedDown) knockdownTime = Math.Max(0f, knockdownTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			if (IsKnockedBack) knockbackTime = Math.Max(0f, knockbackTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			if (IsDown)
			{
				downTime = Math.Max(0f, downTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
				// When downtime ends, a player with no health dies, and the return skips the
				// remaining timers.
				if (downTime == 0)
				{
					if (health <= 0)
					{
						Death();
						return;
					}

					// A player lying under an unwalkable person replays animation 9 and is kept
					// down for another 0.9 s, then checked again.
					foreach (PersonChild1 p in fightscene.UnwalkablePersons)
					{
						if (p.UnwalkableCollisionRectangle.Intersects(CollisionRectangle))
						{
							sprite.PlayAnimation(level, fightAnimation, 9);
							downTime = 0.9f;
						}
					}
				}
			}
			if (IsGettingUp)
			{
				getupTime = Math.Max(0f, getupTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}
			// The rage icon steps through 3, 2, 1 and 0 every 0.1 s and wraps back to 3. Rage mode
			// ends when flashTime runs out.
			if (IsFlashing)
			{
				RageIconFlashTimer = Math.Max(0f, RageIconFlashTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (RageIconFlashTimer == 0)
				{
					RageIconFlashTimer = 0.1f;
					RageIconFlash--;
					if (RageIconFlash == -1) RageIconFlash = 3;
				}

				flashTime = Math.Max(0f, flashTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (flashTime == 0 && ragemodeon) EndRageMode();
			}
			if (CanDefend) defendTime = Math.Max(0f, defendTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			if (JustBlocked) blockTime = Math.Max(0f, blockTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			// Solidify is called once, on the frame the timer reaches zero; the > 0 guard stops
			// repeats.
			if (attemptsolidifyTime > 0)
			{
				attemptsolidifyTime = Math.Max(0f, attemptsolidifyTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (attemptsolidifyTime == 0) Solidify();
			}
            if (ShowPlayerIconTimer > 0) ShowPlayerIconTimer = Math.Max(0f, ShowPlayerIconTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
		}

		public void UpdateDebugging(GameTime gameTime)
		{
		}

		/// <summary>
		/// Input is read only so that a jump can skip dialog. isholdingcutscenecancel makes this
		/// fire once per press rather than on every held frame.
		/// </summary>
		public void UpdateCutSceneControl(GameTime gameTime)
		{
			GetInput(gameTime);

			if (jumping)
			{
				if (!isholdingcutscenecancel) fightscene.SkipDialog();
				isholdingcutscenecancel = true;
			}
			else isholdingcutscenecancel = false;

			// All commands are cleared so that the alive path in Update acts on nothing during the
			// cutscene.
			punching = false;
			kicking = false;
			grabbing = false;
			bbuttoninteracting = false;
			isDashing = false;
			isholdingbinteractionbutton = false;
			isholdinggrabbutton = false;
			isholdingpunchbutton = false;
			isholdingkickbutton = false;
			jumping = false;
			holdingDefend = false;
			holdingSpecial = false;
			rightstickmovement = 0;
			movement = 0;
			movementy = 0;

            // The beekeeper and hella types keep their followers moving during the cutscene.
            if (type == TaskForceMember.beekeeper) MakeProjectilesFollow();
            if (type == TaskForceMember.hella) MakePeopleFollow();

			// play idle unless specified
			switch (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].Type)
			{
				case CutSceneEventType.movetoposition:
                    if (reachedcutsceneposition)
                    {
                        PlayIdleAnimation();
                    }
                    else
					{
						// The player steers toward the target with a tolerance of 1 unit. With a
						// target X of 100, X 98 gives movement 1, and X 99.5 gives 0.
						if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].X - 1 > Position.X) movement = 1;
						else if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].X + 1 < Position.X) movement = -1;
						else movement = 0;
						if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].Y - 1 > Position.Y) movementy = 1;
						else if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].Y + 1 < Position.Y) movementy = -1;
						else movementy = 0;
						isRunning = fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].Running;
						// Reaching the target on both axes sets the reached flag, plays idle and
						// lets the scene test whether it can advance. After that, the idle branch
						// above handles the player.
						if (movement == 0 && movementy == 0)
						{
							reachedcutsceneposition = true;
                            PlayIdleAnimation();
							fightscene.TestCutSceneProgress();
						}
						// Facing is updated only while the player moves horizontally; at zero the
						// previous facing stays.
						if (movement > 0) facingLeft = false;
						if (movement < 0) facingLeft = true;
					}

					break;
				case CutSceneEventType.endcutscene:
					fightscene.EndCutScene();
					break;
			}

		}

        /// <summary>
        /// Any jump, punch, kick or grab press moves every tutorial overlay to its next phase, once
        /// per press.
        /// </summary>
        public void UpdateTutorialControl(GameTime gameTime)
        {
            GetInput(gameTime);

            if (jumping || punching || kicking || grabbing)
            {
                if (!isholdingcutscenecancel)
                {
                    foreach (TutorialOverlayObject t in level.GamePlayScreen.TutorialObjects)
                    {
                        t.UserMovesToNextPhase();
                    }
                }
                isholdingcutscenecancel = true;
            }
            else isholdingcutscenecancel = false;

            // All commands are cleared so that the tutorial does not trigger real actions.
            punching = false;
            kicking = false;
            grabbing = false;
            bbuttoninteracting = false;
            isDashing = false;
            isholdingbinteractionbutton = false;
            isholdinggrabbutton = false;
            isholdingpunchbutton = false;
            isholdingkickbutton = false;
            jumping = false;
            holdingDefend = false;
            holdingSpecial = false;
            rightstickmovement = 0;
            movement = 0;
            movementy = 0;

            if (type == TaskForceMember.beekeeper) MakeProjectilesFollow();
            if (type == TaskForceMember.hella) MakePeopleFollow();

            // Animation 131 is replaced with idle while the tutorial controls the player.
            if (Sprite.Playing == 131)
            {
                PlayIdleAnimation();
            }

        }

        /// <summary>
        /// Every command and all stick movement are cleared, so the hang branch in Update acts only
        /// on position.
        /// </summary>
        public void UpdateHang(GameTime gameTime)
        {
            // HUMAN HELICOPTER HANG
            punching = false;
            kicking = false;
            grabbing = false;
            bbuttoninteracting = false;
            isDashing = false;
            isholdingbinteractionbutton = false;
            isholdinggrabbutton = false;
            isholdingpunchbutton = false;
            isholdingkickbutton = false;
            jumping = false;
            holdingDefend = false;
            holdingSpecial = false;
            rightstickmovement = 0;
            movement = 0;
            movementy = 0;
        }
		#endregion
	}
}
