/*
 * Runs the per-frame behaviour of a non-player Person in a fight scene: movement, AI state
 * handling, physics, animation choice and attack timing. Update is the entry point. Riding,
 * captured and kidnapping states go to their own handlers and return early. Otherwise Update
 * counts down timers, runs periodic sensing and calls the Update* method for the current state,
 * which only sets the movementx/movementy intent and timers. ApplyPhysics turns that intent into
 * displacement, undoes blocked moves and calls Land on touchdown. Update then picks an animation
 * from the motion and fires attacks on strike frames. StartChainStun stores damage that
 * EndChainStun deals when the stun animation reaches its strike frame.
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
    /// <summary>
    /// AI states that Update dispatches on. ridinghelicopter, captured, ridingmotorcycle and
    /// kidnapping are caught before the general path, so their switch cases are reached only
    /// through that early handling.
    /// </summary>
    enum PersonState
    {
        wait,
        defend,
        /// <summary>
        /// Forced by Update on every frame in which isHoldingPlayer is set, whatever state was
        /// chosen before.
        /// </summary>
        holdingplayer,
        attack,
        charge,
        evade,
        flank,
        snipe,
        /// <summary>
        /// Idle until a player comes within WaitForWhatRange. Chain stuns and person collisions are
        /// ignored in this state.
        /// </summary>
        waitforrange,
        flee,
        /// <summary>
        /// Used when autoescape is non-zero. ApplyPhysics pins Y while in this state, and
        /// collisions do not stop the running.
        /// </summary>
        escapecorner,
        talk,
        walkingout,
        confused,
        walkleft,
        dashattacking,
        threatensuicide,
        followplayer,
        ridinghelicopter,
        captured,
        kidnapping,
        movetospot,
        /// <summary>
        /// Entered from movetospot once the spot is reached. It keeps the AI timers pinned so no
        /// new choice is made.
        /// </summary>
        waitinline,
        ridingmotorcycle,
        tornadoattacking,
        jumpingdown,
        dead
    }

    

    partial class Person
    {
        /// <summary>
        /// Starts a deferred electrical stun. It plays animation 104 and stores half of power
        /// together with the attacker. The hit is dealt later by EndChainStun, which Update calls
        /// when animation 104 reaches its strike frame.
        /// </summary>
        public void StartChainStun(Player stunnedby, int power)
        {
            // Running stops even when the stun is refused below.
            isRunning = false;

            // The cocktail drop and the dash end happen before the refusal checks, so a person who
            // then ignores the stun still loses them.
            if (sprite.Playing == 55) DropCocktail();
            if (sprite.Playing == 87) EndDashAttack(false);

            // The stun is refused for dead or downed persons, for animations marked as not
            // hittable, and while fleeing, kidnapping, being held, escaping a corner, walking out
            // or waiting for range.
            if (!IsAlive || IsDown || !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] || isFleeing ||
                currentstate == PersonState.kidnapping || isHeld || currentstate == PersonState.escapecorner ||
                currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange)
            {
                return;
            }
            else
            {
                // Suicide bombers react with TestExplode instead of being stunned.
                if (suicidebombing > 0)
                {
                    TestExplode();
                }

                else
                {
                    // Bosses return here without being stunned, although the cocktail drop and
                    // dash end above still apply to them.
                    if (isBoss) return;

                    sprite.PlayAnimation(level, fightAnimation, 104);
                    // Integer division, so power 25 stores 12 damage and power 1 stores 0.
                    chaintaserdamage = power / 2;
                    chaintaserplayer = stunnedby;
                    IsElectrified = true;
                }
            }
        }

        /// <summary>
        /// Only deals with the held object. An ordinary held object is dropped 5 units below the
        /// person's position, and a molotov is deactivated. Batons and women stay held.
        /// </summary>
        public void TestChainStun(Player stunnedby, int power)
        {
            if (isHoldingObject && !heldobject.IsBaton && !heldobject.IsMolotov && !heldobject.IsWoman)
            {
                heldobject.Position = position + new Vector2(0f, 5f);
                ReleaseObject();
            }

            if (isHoldingObject && heldobject.IsMolotov) heldobject.IsActive = false;
        }

        public void EndChainStun()
        {
            // Deals the damage and attacker stored by StartChainStun in one Hit. MaxJumpTime is
            // passed as one of the hit arguments.
            Hit(chaintaserplayer, null, null, chaintaserdamage, MaxJumpTime, 1, false, 15);

            // Clearing the flag here marks the stun as finished.
            IsElectrified = false;
        }

        /// <summary>
        /// Per-frame driver for this person. The order is: special states, then timers, then
        /// sensing, then the state handler, then physics, then animation, then strike events, then
        /// facing. The state handlers rely on movementx and movementy being zeroed near the end of
        /// each call.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            // These states bypass timers, sensing and collisions. Kidnapping still calls
            // ApplyPhysics because it moves the person across the stage.
            if (currentstate == PersonState.ridinghelicopter)
            {
                UpdateRidingHelicopter();
                return;
            }

            else if (currentstate == PersonState.captured)
            {
                UpdateCaptured();
                return;
            }

            else if (currentstate == PersonState.ridingmotorcycle)
            {
                UpdateRidingMotorcycle(gameTime);
                return;
            }

            else if (currentstate == PersonState.kidnapping)
            {
                UpdateKidnapping();
                ApplyPhysics(gameTime);
                return;
            }

            // Cleared on every frame. UpdateHeld sets it again, so a frozen frame lasts only while
            // the person is held.
            freezeframe = -1;

            // Persons that are not alert get no update at all. UpdateFlee clears the flag once the
            // person has left the stage.
            if (IsAlert)
            {
                // Subtracting (5, -0.75) moves a corpse 5 units left and 0.75 down on each frame,
                // so it keeps pace with the auto-scrolling scene.
                if (!IsAlive && fightscene.IsAutoScroll) Position -= new Vector2(5f, -0.75f); 

                // A dead person keeps the dead pose unless it is playing the knockout-to-death
                // animation or fell to its death.
                if (!IsAlive && sprite.Playing != knockouttodeathAnimation && !felltodeath) sprite.PlayAnimation(level, fightAnimation, deadAnimation); // don't get up if dead
                else if (isThrown)
                {
                    UpdateThrown();
                }
                else if (isFleeing)
                {
                    UpdateFlee();
                    ApplyPhysics(gameTime);
                }

                else
                {

                    // Holding a player overrides whatever state the AI picked.
                    if (isHoldingPlayer) currentstate = PersonState.holdingplayer;
                    // Reset on every frame. UpdateHeld sets it again while the person is held.
                    sprite.heldShadowOffset = 0;
                    // A held person skips physics and all AI, because its position comes from the
                    // holder.
                    if (isHeld)
                    {
                        UpdateHeld(gameTime);
                        // don't update physics, other states!
                    }
                    else
                    {
                        // Update state

                        if (cooldowntime > 0) cooldowntime = Math.Max(0, cooldowntime - (float)gameTime.ElapsedGameTime.TotalSeconds);

                        // When the bee break timer runs out, the sting count is reset.
                        if (beebreaktimer > 0)
                        {
                            beebreaktimer = Math.Max(0, beebreaktimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                            if (beebreaktimer == 0) StingCount = 0;
                        }

                        // knockbackTime only counts down while IsKnockedBack is true.
                        if (IsKnockedBack) knockbackTime = Math.Max(0, knockbackTime - (float)gameTime.ElapsedGameTime.TotalSeconds);

                        // Pending retry scheduled by Solidify, Desolidify or ApplyPhysics. If the
                        // retry fails, Solidify schedules another one, so the person stays
                        // non-solid until a clear spot is found.
                        if (attemptsolidifyTime > 0)
                        {
                            attemptsolidifyTime = Math.Max(0, attemptsolidifyTime - (float)gameTime.ElapsedGameTime.TotalSeconds);

                            if (attemptsolidifyTime == 0) Solidify();
                        }

                        // Once hitstringTime runs out, the combo counter returns to 0.
                        if (hitstringTime > 0)
                        {
                            hitstringTime = Math.Max(0, hitstringTime - (float)gameTime.ElapsedGameTime.TotalSeconds);

                            if (hitstringTime == 0) hitstring = 0;
                        }


                        // downTime and hurtTime act as flags, 1 or 0, derived from the current
                        // animation on every frame.
                        if (sprite.Playing == 9 || sprite.Playing == 84 || sprite.Playing == knockoutAnimation || sprite.Playing == 46) downTime = 1;
                        else downTime = 0;

                        if (sprite.Playing == 6 || sprite.Playing == 46 || sprite.Playing == 20) hurtTime = 1;
                        else hurtTime = 0;

                        if (autoescape != 0) StartEscapeCorner(autoescape);

                        // Animation 104 is the chain-stun animation started by StartChainStun. Its
                        // strike frame is where the stored hit is dealt.
                        if (sprite.StrikeFrame && sprite.FrameIndexReset)
                        {
                            if (sprite.Playing == 104) EndChainStun();
                        }

                        // When the animation takes control away, the frame ends here and no
                        // physics runs. Knocked-back, falling and deferred-death persons continue
                        // so that they can still move and land.
                        if (!Global.AnimationManager.AnimationPlayerControl[sprite.Playing] && !IsKnockedBack && !felltodeath && !deathdeferred) return;

                        int random;

                        if (Global.AnimationManager.AnimationPlayerControl[sprite.Playing])
                        {
                            senseTime = Math.Max(0, senseTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                            senseTime2 = Math.Max(0, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);



                            // senseTime gates melee sensing to once every maxsenseTime seconds.
                            if (senseTime == 0)
                            {
                                senseTime = maxsenseTime;

                                if (!Global.AnimationManager.AnimationLock[sprite.Playing])
                                {
                                    // A queued counterattack may stomp or grab first, and then
                                    // always follows with a Swami defence or a counter kick in the
                                    // same tick.
                                    if (counterattacknext)
                                    {
                                        // The stomp happens when groundshakingstomp_probability is
                                        // greater than a fightscene.GetRandom() roll.
                                        if (groundshakingstomp_probability > fightscene.GetRandom()) GroundShakingStomp();
                                        else if (attack_electrocute == 100) Grab();

                                        if (type == (int)PersonType.Swami) SwamiDefends();
                                        else CounterKick();
                                    }
                                    else
                                    {
                                        // When nobody is close enough for TestProximity, a roll
                                        // below 50 tries to lift a nearby enemy.
                                        if (!TestProximity())
                                        {
                                            random = fightscene.GetRandom();

                                            if (random < 50) TestLiftCollision(); // chance to lift up nearby enemy
                                        }
                                    }
                                }

                                // The queued counterattack is cleared even when the animation lock
                                // blocked it.
                                counterattacknext = false;
                            }

                            if (senseTime2 == 0)
                            {
                                // Ranged sensing is suppressed during cut scenes, but its timer
                                // still resets.
                                if (!fightscene.CutSceneOn) TestRangeProximity();


                                senseTime2 = maxsenseTime2;

                                // Grenade throwers sense more often as they weaken. With maxhealth
                                // 100, health 40 is below 50, giving 3 seconds, and health 20 is
                                // below 25, giving 1 second. The new interval takes effect at the
                                // next reset, because senseTime2 has already been set.
                                if (throwsgrenades && health < (int)(0.25f * maxhealth)) maxsenseTime2 = 1f;
                                else if (throwsgrenades && health < (int)(0.5f * maxhealth)) maxsenseTime2 = 3f;

                            }

                        }

                        // State handlers only run when the person is not knocked back and its
                        // animation allows control. They set intent, which ApplyPhysics consumes
                        // below.
                        if (!IsKnockedBack && Global.AnimationManager.AnimationPlayerControl[sprite.Playing])
                        {
                            switch (currentstate)
                            {
                                case PersonState.wait:
                                    UpdateWait();
                                    break;

                                case PersonState.defend:
                                    UpdateDefend();
                                    break;

                                case PersonState.holdingplayer:
                                    UpdateHoldingPlayer();
                                    break;

                                case PersonState.attack:
                                    UpdateAttack();
                                    break;

                                case PersonState.charge:
                                    UpdateCharge();
                                    break;

                                case PersonState.evade:
                                    UpdateEvade();
                                    break;

                                case PersonState.flank:
                                    UpdateFlank();
                                    break;

                                case PersonState.snipe:
                                    UpdateSnipe();
                                    break;

                                case PersonState.waitforrange:
                                    UpdateWaitForRange();
                                    break;

                                case PersonState.flee:
                                    UpdateFlee();
                                    break;

                                case PersonState.escapecorner:
                                    UpdateEscapeCorner();
                                    break;

                                case PersonState.talk:
                                    UpdateTalk();
                                    break;

                                case PersonState.walkingout:
                                    UpdateWalkingOut();
                                    break;

                                case PersonState.confused:
                                    UpdateConfused();
                                    break;

                                case PersonState.dashattacking:
                                    UpdateDashAttacking();
                                    break;

                                case PersonState.walkleft:
                                    UpdateWalkLeft();
                                    break;

                                case PersonState.threatensuicide:
                                    UpdateThreatenSuicide();
                                    break;

                                case PersonState.followplayer:
                                    UpdateFollowPlayer();
                                    break;

                                case PersonState.ridinghelicopter:
                                    UpdateRidingHelicopter();
                                    break;

                                case PersonState.kidnapping:
                                    UpdateKidnapping();
                                    break;

                                case PersonState.movetospot:
                                    UpdateMoveToSpot();
                                    break;

                                case PersonState.waitinline:
                                    UpdateWaitInLine();
                                    break;

                                case PersonState.tornadoattacking:
                                    UpdateTornadoAttacking();
                                    break;


                            }
                        }

                        // dottime counts down on every update that gets this far.
                        dottime = Math.Max(0, dottime - (float)gameTime.ElapsedGameTime.TotalSeconds);

                        if (talktime > 0) talktime = Math.Max(0, talktime - (float)gameTime.ElapsedGameTime.TotalSeconds);

                        if (currentstate == PersonState.waitinline)
                        {
                            // lemonlinetime only counts down while waiting in line, so the talk
                            // cycle in UpdateWaitInLine pauses in any other state.
                            if (lemonlinetime > 0) lemonlinetime = Math.Max(0, lemonlinetime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                        }

                        stateTime = Math.Max(0, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                        // An expired state timer triggers a new AI decision, but never for the
                        // dead or for a death still pending on landing.
                        if (stateTime == 0 && isAlive && !deathdeferred) MakeAIChoice();

                        // Apply farce of gravity

                        ApplyPhysics(gameTime);



                        // reset animations if needed

                        if (IsOnGround)
                        {
                            // Velocity holds this frame's displacement. Any axis moving more than
                            // 0.02 counts as walking or running, and otherwise a walk or run
                            // animation falls back to idle.
                            if (Math.Abs(Velocity.X) - 0.02f > 0 || Math.Abs(Velocity.Y) - 0.02f > 0)
                            {
                                if (isAlive && !IsKnockedBack && !isThrown && currentstate != PersonState.dashattacking && sprite.Playing != droppingobjectanimation)
                                {
                                    if (isRunning) sprite.PlayAnimation(level, fightAnimation, runanimation);
                                    else sprite.PlayAnimation(level, fightAnimation, walkanimation);
                                }
                            }
                            else if (sprite.Playing == walkanimation || sprite.Playing == runanimation) sprite.PlayAnimation(level, fightAnimation, idleanimation);
                        }
                        else
                        {
                            // In the air the animation is chosen in this order: dropping, falling
                            // to death, then the generic airborne animation.
                            if (isDropping) sprite.PlayAnimation(level, fightAnimation, 77);
                            else if (felltodeath) sprite.PlayAnimation(level, fightAnimation, fallanimation);
                            else sprite.PlayAnimation(level, fightAnimation, 14);
                        }

                        // Strike events fire once per strike frame. Clearing both flags stops a
                        // repeat on the next update and also keeps the block below from firing for
                        // the same frame.
                        if (Global.AnimationManager.AnimationStrikeBox[sprite.Playing] > 0 && sprite.StrikeFrame && sprite.FrameIndexReset)
                        {
                            sprite.FrameIndexReset = false;
                            sprite.StrikeFrame = false;

                            // A specific action is picked by the animation playing. Any other
                            // animation with a strike box does a plain strike collision test.
                            if (sprite.Playing == grabAnimation) TestGrabCollisions(); // grab
                            else if (sprite.Playing == 47 || sprite.Playing == 89 || sprite.Playing == 95 || sprite.Playing == 110) LiftingPunchReleasePlayer();
                            else if (sprite.Playing == 56) LandShakeStomp();
                            else if (sprite.Playing == 59 || sprite.Playing == 103) ReleaseBullet(); // shoot pistol
                            else if (sprite.Playing == 65) JumpingDashKick(); // jump dash kick
                            else if (sprite.Playing == 67) SpinningDashKick();// spinning dash kick
                            else if (sprite.Playing == 70) ReleaseObject(); //  throw
                            else if (sprite.Playing == 73) Vaporize(); //  pyro vaporize
                            else if (sprite.Playing == 74) Explode();
                            else if (sprite.Playing == 115) ReleaseMilkbotRockets(); // milkbot rockets
                            else if (sprite.Playing == 116) ReleaseMilkbotSkyRockets(); // milkbot rockets
                            else if (sprite.Playing == 118) ReleaseMilkbotLaser(); // milkbot laser
                            else if (sprite.Playing == 119) ReleaseMilkbotSkyRockets(); // milkbot rockets
                            else if (sprite.Playing == 129) SwamiDisappears(); // Swami Snacks disappears
                            else TestStrikeCollision(); // strike
                        }


                        // Only reached with the flags still set when the animation has no strike
                        // box. This is how the projectile and cocktail animations fire.
                        if (sprite.StrikeFrame && sprite.FrameIndexReset)
                        {
                            if (sprite.Playing == 17 || sprite.Playing == 122 || sprite.Playing == 130 || sprite.Playing == 131) ReleaseProjectile(); //  throw
                            else if (sprite.Playing == 54) AddCocktail(); // toss cocktail
                            else if (sprite.Playing == 55) ReleaseCocktail(); // toss cocktail
                        }



                        // update side facing

                        if (!IsKnockedBack)
                        {
                            // While running, facing follows the direction of horizontal movement.
                            // A movementx of zero keeps the current facing.
                            if (isRunning)
                            {
                                if (movementx > 0)
                                {
                                    facingLeft = false;
                                    flip = SpriteEffects.FlipHorizontally;
                                }
                                else if (movementx < 0)
                                {
                                    facingLeft = true;
                                    flip = SpriteEffects.None;
                                }
                            }

                            // Horizontal intent is cleared so each state handler must set it again
                            // on the next frame.
                            movementx = 0;

                            // When standing and free, the person turns toward the closest target.
                            // Equal X leaves the facing unchanged.
                            if (!isRunning & !isHoldingPlayer & sprite.Playing != 14 && !isDocile && sprite.Playing != 87)
                            {
                                FindClosest();

                                if (position.X < CurrentTargetPosition.X)
                                {
                                    facingLeft = false;
                                    flip = SpriteEffects.FlipHorizontally;
                                }
                                else if (position.X > CurrentTargetPosition.X)
                                {
                                    facingLeft = true;
                                    flip = SpriteEffects.None;
                                }
                            }
                        }

                        // update up down facing

                        movementy = 0;
                    }
                }

            }
        }

        /// <summary>
        /// Places the held person using the holder's per-frame offset tables. The holder's current
        /// animation and frame select the offsets, so the held body follows the holder's animation.
        /// </summary>
        public void UpdateHeld(GameTime gameTime)
        {
            // update position and direction
            position.X = heldby.Position.X + (heldoffsetx * heldby.Sprite.Animation.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex]);
            // The vertical offset also includes the holder's height above ground.
            position.Y = heldby.Position.Y + heldby.Sprite.Animation.ObjectYOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex] + heldby.PositionZ;

            // add held shadow offset

            int heldshadowoffset = heldby.Sprite.Animation.ObjectYOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            // Only negative Y offsets, meaning raised above the holder's feet, shift the shadow.
            // None is applied while hoisted.
            if (heldshadowoffset > 0 || IsHoisted) heldshadowoffset = 0;
            sprite.heldShadowOffset = heldshadowoffset;

            // align with player frame array

            freezeframe = heldby.Sprite.Animation.PersonFrameToFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];

            // update escape time increment

            if (!isHoisted
                && heldby.Sprite.Playing != 38
                && heldby.Sprite.Playing != 144
                && heldby.Sprite.Playing != 145
                && heldby.Sprite.Playing != 147
                )
            {
                // The escape timer only runs when the person is not hoisted and the holder is not
                // playing one of the listed animations.
                escapeholdTime = Math.Max(0, escapeholdTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (escapeholdTime == 0)
                {
                    // When the timer expires, a roll above 50 frees the person unless the holder
                    // is playing 126. A failed roll restarts the full wait.
                    int random = fightscene.GetRandom();

                    if (random > 50 && heldby.Sprite.Playing != 126)
                    {
                        heldby.PersonEscapes();
                        IsElectrified = false;

                        // After escaping, the person goes straight into attack with a 1 second
                        // state timer.
                        senseTime = MaxJumpTime;
                        currentstate = PersonState.attack;
                        stateTime = 1f;
                    }
                    else escapeholdTime = maxescapeholdTime;
                }
            }
        }

        /// <summary>
        /// Moves a thrown person along an arc. X advances by thrownpower × throwndirection on each
        /// frame. Until thrownxbreak is passed, Y rises 0.5 per frame. After that, Y falls 4 per
        /// frame until it is back at thrownystart.
        /// </summary>
        public void UpdateThrown()
        {
            Vector2 originalposition = Position;

            position.X += (thrownpower * throwndirection);

            // With direction 1 and thrownxbreak at 300, the fall begins on the first frame X
            // exceeds 300.
            if (throwndirection == 1 && position.X > thrownxbreak) thrownmetbreak = true;
            else if (throwndirection == -1 && position.X < thrownxbreak) thrownmetbreak = true;

            if (thrownmetbreak)
            {
                position.Y += 4;
                if (position.Y >= thrownystart)
                {
                    // Snapping to thrownystart stops any overshoot from the 4-unit steps.
                    originalposition.Y = thrownystart;
                    position.Y = thrownystart;

                    // A landing that hits a pit only knocks the person down for 1 second. Any
                    // other landing deals the thrower's lift-and-throw damage.
                    if (TestPitThrowCollisions(thrownby))
                    {
                        sprite.PlayAnimation(level, fightAnimation, 9);
                        Solidify();
                        thrownystart = 0;
                        isThrown = false;
                        knockbackTime = 1f;
                    }
                    else
                    {
                        sprite.PlayAnimation(level, fightAnimation, 9);
                        Solidify();
                        thrownystart = 0;
                        isThrown = false;

                        int thrownstrikedamage = thrownby.GetCharacterStrikeDamage(StrikeMethod.liftandthrow, 0);
                        HitByStomp(thrownby, thrownstrikedamage, (int)StrikeMethod.liftandthrow);
                    }
                }
            }
            else
            {
                position.Y -= .5f;
            }

            // Forced every frame so the thrown pose cannot be replaced mid-flight.
            sprite.PlayAnimation(level, fightAnimation, 9);

            // Hitting a wall cancels horizontal travel. Marking the break makes the person drop
            // straight down from there.
            if (TestFlyingCollisions())
            {
                position.X = originalposition.X;
                throwndirection = 0; // was thrown into wall
                thrownpower = 0;
                thrownmetbreak = true;
            }
        }

        /// <summary>
        /// Moves away from playertoevade on both axes at evadespeed. Equal coordinates count as the
        /// player being on the lower side, so the person moves in the positive direction.
        /// </summary>
        public void UpdateEvade()
        {
            // No evasion while downed or while playing animation 6 or 20.
            if (sprite.Playing == 6 || sprite.Playing == 20 || IsDown) return;

            if (playertoevade.Position.X > Position.X) movementx = -1 * evadespeed;
            else movementx = evadespeed;

            if (playertoevade.Position.Y > Position.Y) movementy = -1 * evadespeed;
            else movementy = evadespeed;
        }

        /// <summary>
        /// Runs horizontally toward the target, offset by randomoffsetx. It stops once the target
        /// point is no more than 5 units to the right and no more than 1 unit to the left.
        /// </summary>
        public void UpdateCharge()
        {
            // A person holding an object approaches at walking speed instead of running.
            if (!isHoldingObject) isRunning = true;

            // With Position.X at 100, a target point at 106 moves right and one at 98 moves left.
            // Anything from 99 to 105 stops the charge.
            if (CurrentTargetPosition.X + randomoffsetx > Position.X + 5) // face right side, 5 to left (adjust for face sensitivity)
            {
                movementx = 1;
                facingLeft = false;
                flip = SpriteEffects.FlipHorizontally;
            }
            else if (CurrentTargetPosition.X + randomoffsetx < Position.X - 1) // face left side, 1 to right (adjust for face sensitivity)
            {
                movementx = -1;
                facingLeft = true;
                flip = SpriteEffects.None;
            }

            else
            {                 // in range to attack and so stop
                senseTime = .5f;
                StartWait();
                // Assigned after StartWait, so this 2 second value is the one in effect once the
                // charge ends.
                stateTime = 2f;
                isRunning = false;
            }

            movementy = 0;
        }

        /// <summary>
        /// Stands still. The taunt only happens on the frame that switches from a walk, run or 64
        /// animation to idle, so it is not repeated every frame.
        /// </summary>
        public void UpdateWait()
        {
            movementx = 0;
            movementy = 0;

            if (sprite.Playing == walkanimation || sprite.Playing == runanimation || sprite.Playing == 64)
            {
                sprite.PlayAnimation(level, fightAnimation, idleanimation);
                TauntDialog();
            }
        }

        /// <summary>
        /// Stands in line. Pinning all three timers at 1 second on every frame keeps sensing and
        /// MakeAIChoice from ever firing while in line.
        /// </summary>
        public void UpdateWaitInLine()
        {
            movementx = 0;
            movementy = 0;

            if (sprite.Playing == walkanimation || sprite.Playing == runanimation) sprite.PlayAnimation(level, fightAnimation, idleanimation);

            senseTime = 1f;
            senseTime2 = 1f;
            stateTime = 1f;

            // alternate talk

            if (lemonlinetime <= 0)
            {
                // Staggers the talk interval by person number. PersonNumber 7 gives 2 + 1 + 1.75 =
                // 4.75 seconds, so people in the same line do not speak together.
                lemonlinetime = 2f + (sprite.PersonNumber % 3) + (float)((sprite.PersonNumber % 10) * .25);

                // The first roll, below 40, decides whether to speak at all. The second roll picks
                // a line in bands of ten.
                if (FightScene.GetRandom() < 40)
                {
                    int random = fightscene.GetRandom();

                    if (random < 10) AddDialog("LEMON PHONE!");
                    else if (random < 20) AddDialog("NEED LEMON!");
                    else if (random < 30) AddDialog("WAITING SUCKS!");
                    else if (random < 40) AddDialog("LEMON!");
                    else if (random < 50) AddDialog("NEW PHONE!");
                    else if (random < 60) AddDialog("NO SKIPPING!");
                    else if (random < 70) AddDialog("LINES SUCK!");
                    else if (random < 80) AddDialog("SO EXCITED!");
                    else if (random < 90) AddDialog("LEMON PHONE!");
                    else AddDialog("IS THE LINE MOVING?");
                }
            }
        }

        public void UpdateDefend()
        {
        }

        /// <summary>
        /// Approaches the target until it is within PreferredAttackRange horizontally and within a
        /// small vertical band. Inside that range no movement is set, and the intent was already
        /// cleared by the previous Update.
        /// </summary>
        public void UpdateAttack()
        {
            // No repositioning while animation 62 plays.
            if (sprite.Playing == 62) return;

            // move so in range to attack
            if (CurrentTargetPosition.X > Position.X + PreferredAttackRange + randomoffsety) movementx = 1;
            else if (CurrentTargetPosition.X < Position.X - PreferredAttackRange + randomoffsety) movementx = -1;

            // move so in range to attack
            if (CurrentTargetPosition.Y > Position.Y + randomoffsety + 2) movementy = 1;
            else if (CurrentTargetPosition.Y < Position.Y + randomoffsety - 1) movementy = -1;

        }

        /// <summary>
        /// Walks to MoveToSpotPosition within 5 units horizontally and 3 vertically. When both axes
        /// are within tolerance, it switches to waiting in line.
        /// </summary>
        public void UpdateMoveToSpot()
        {
            bool hasX = false;
            bool hasY = false;

            // Animation 62 blocks movement here as well, so arrival cannot be detected while it
            // plays.
            if (sprite.Playing == 62) return;

            // move to spot until pretty close

            if (MoveToSpotPosition.X > Position.X + 5) movementx = 1;
            else if (MoveToSpotPosition.X < Position.X - 5) movementx = -1;
            else
            {
                hasX = true;
                movementx = 0;
            }

            // With Position.Y at 50, a spot Y anywhere from 47 to 53 counts as reached.
            if (MoveToSpotPosition.Y > Position.Y + 3) movementy = 1;
            else if (MoveToSpotPosition.Y < Position.Y - 3) movementy = -1;
            else
            {
                hasY = true;
                movementy = 0;
            }

            // switch to waiting in line otherwise

            if (hasY && hasX)
            {
                // Arrival on both axes is required. Arriving on one axis only zeroes that axis and
                // keeps moving on the other.
                StartWaitInLine();
            }

        }

        /// <summary>
        /// Horizontal intent only. Vertical intent stays as Update last cleared it.
        /// </summary>
        public void UpdateWalkLeft()
        {
            movementx = -1;
        }

        /// <summary>
        /// Picks the holding animation each frame. The animations 47, 89, 95 and 110 fire
        /// LiftingPunchReleasePlayer on their strike frames in Update.
        /// </summary>
        public void UpdateHoldingPlayer()
        {
            // A downed holder lets go.
            if (IsDown) ReleasePlayer();

            // Pinning both sense timers at 2 seconds keeps sensing from running while holding.
            senseTime = 2f;
            senseTime2 = 2f;

            // bodysize 3 chooses between two large-body animations, depending on type.
            if (bodysize == 3) // pink or black gorilla
            {
                if (type == (int)PersonType.blackGorilla) sprite.PlayAnimation(level, fightAnimation, 110);
                else sprite.PlayAnimation(level, fightAnimation, 89);

                movementx = 0;
                movementy = 0;
            }

            else if (grabandstab)
            {
                sprite.PlayAnimation(level, fightAnimation, 95);

                movementx = 0;
                movementy = 0;
            }

            else if (attack_electrocute > 0)
            {
                ElectrocuteReleasePlayer();
            }

            else // small - large
            {
                // Animation 27 is used while more than 8 seconds of the state remain, then 47.
                if (stateTime > 8) sprite.PlayAnimation(level, fightAnimation, 27);
                else sprite.PlayAnimation(level, fightAnimation, 47);

                movementx = 0;
                movementy = 0;
            }

        }

        /// <summary>
        /// Flanking has two phases, chosen by stateTime. Above 2.25 seconds the person moves only
        /// vertically. Below that it moves horizontally and becomes solid to persons so the pass
        /// can hit.
        /// </summary>
        public void UpdateFlank()
        {
            if (stateTime > 2.25)
            {
                movementy = flankdirectiony;
            }
            else
            {
                movementx = flankdirectionx;
                isSolidToPerson = true; // hit now
            }
        }

        /// <summary>
        /// Uses the same asymmetric horizontal window as UpdateCharge, but never stops. Inside the
        /// window no movement is set.
        /// </summary>
        public void UpdateSnipe()
        {
            if (CurrentTargetPosition.X + randomoffsetx > Position.X + 5) movementx = 1;
            else if (CurrentTargetPosition.X + randomoffsetx < Position.X - 1) movementx = -1;

            if (CurrentTargetPosition.Y > Position.Y + randomoffsety + 2) movementy = 1;
            else if (CurrentTargetPosition.Y < Position.Y + randomoffsety - 1) movementy = -1;
        }

        /// <summary>
        /// Waits until any player's X is greater than Position.X - WaitForWhatRange. With
        /// Position.X 500 and a range of 200, a player past X 300 triggers it.
        /// </summary>
        public void UpdateWaitForRange()
        {
            // A person behind a door starts walking out only once the door is fully open. The
            // branch below only sets the door to opening.
            if (StartsBehindDoor && WhichDoor.ThisDoorState == DoorState.open)
            {
                StartWalkOut();
            }

            // Idle is forced on every frame, so a walk-out started above still begins from idle.
            sprite.PlayAnimation(level, fightAnimation, idleanimation);

            foreach (Player player in fightscene.Players)
            {
                if (player.Position.X > Position.X - WaitForWhatRange)
                {
                    if (!StartsBehindDoor)
                    {
                        currentstate = PersonState.attack;
                        // Starting the attack with 10 seconds on the state timer delays the first
                        // AI re-choice.
                        stateTime = 10f; // start attack

                        // if boss scene start boss fight

                        if (IsBoss)
                        {
                            // The first boss to be triggered registers itself as the scene's
                            // active boss.
                            fightscene.WhoIsBoss = this;
                            fightscene.IsBossActive = true;
                        }
                    } else
                    {
                        WhichDoor.ThisDoorState = DoorState.opening;
                    }

                    

                }
            }
        }

        /// <summary>
        /// Runs left at run speed until X drops below -50. Clearing isAlert there makes Update skip
        /// this person from then on.
        /// </summary>
        public void UpdateFlee()
        {
            movementx = -1;
            isRunning = true;
            sprite.PlayAnimation(level, fightAnimation, runanimation);

            // remove from stage if offscreen
            if (Position.X < -50) isAlert = false;
        }

        /// <summary>
        /// escapeDirection supplies the run direction. Blocked runs are not cancelled in
        /// ApplyPhysics for this state.
        /// </summary>
        public void UpdateEscapeCorner()
        {
            movementx = escapeDirection; // go in direction of corner
            movementy = 0;
            isRunning = true;
            sprite.PlayAnimation(level, fightAnimation, runanimation);
        }

        public void UpdateTalk()
        {
            sprite.PlayAnimation(level, fightAnimation, talkanimation);
        }

        /// <summary>
        /// Walks down out of the doorway. The attack starts once the person is within 5 units of
        /// the lower play boundary or of the bottom of the viewport.
        /// </summary>
        public void UpdateWalkingOut()
        {
            movementy = 1;

            if (Position.Y > fightscene.Boundaries[1].y - 5) StartAttack();
            if (Position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height - 5) StartAttack();
        }

        public void UpdateConfused()
        {
            sprite.PlayAnimation(level, fightAnimation, 43);
        }

        /// <summary>
        /// dashattackdirection is scaled by dashattackspeed rather than walk or run speed in
        /// ApplyPhysics.
        /// </summary>
        public void UpdateDashAttacking()
        {
            movementx = dashattackdirection;
        }

        /// <summary>
        /// Each call replays animation 74 and sets all three timers back to 25 seconds.
        /// </summary>
        public void UpdateThreatenSuicide()
        {
            sprite.PlayAnimation(level, fightAnimation, 74);
            currentstate = PersonState.threatensuicide;
            stateTime = 25f;
            senseTime = 25f;
            senseTime2 = 25f;
        }

        /// <summary>
        /// Follows the player with a 10-unit horizontal dead zone and a small vertical band offset
        /// by randomoffsety.
        /// </summary>
        public void UpdateFollowPlayer()
        {
            if (followingthisplayer.Position.X > Position.X + 10) movementx = 1;
            else if (followingthisplayer.Position.X < Position.X - 10) movementx = -1;

            if (followingthisplayer.Position.Y > Position.Y + randomoffsety + 2) movementy = 1;
            else if (followingthisplayer.Position.Y < Position.Y + randomoffsety - 1) movementy = -1;
        }

        /// <summary>
        /// Rides at the vehicle's position plus vehicledrawoffset. DropFromAbove is called for each
        /// living player the rider has not yet reached, meaning the rider is to that player's left.
        /// </summary>
        public void UpdateRidingHelicopter()
        {
            Position = vehicle.Position + vehicledrawoffset;

            // drop after player
            foreach (Player player in fightscene.Players)
            {
                if (player.IsAlive && Position.X < player.Position.X)
                {
                    DropFromAbove(player);
                }
            }
        }

        /// <summary>
        /// Keeps the kidnapper running right. The state and 15 second timers are set again on every
        /// frame. FlipHorizontally is the right-facing flip used elsewhere, and Update applies the
        /// physics.
        /// </summary>
        public void UpdateKidnapping()
        {
            movementx = 1;
            stateTime = 15f;
            senseTime = 15f;
            currentstate = PersonState.kidnapping;

            isRunning = true;
            flip = SpriteEffects.FlipHorizontally;
            sprite.PlayAnimation(level, fightAnimation, runanimation);
        }

        /// <summary>
        /// Rides the motorcycle. The draw offset is subtracted when heading right and added when
        /// heading left, mirroring the rider about the vehicle.
        /// </summary>
        public void UpdateRidingMotorcycle(GameTime gameTime)
        {
            sprite.PlayAnimation(level, fightAnimation, 88);

            // Needed here because the general timer code in Update is skipped for riders.
            if (IsHurt) hurtTime = Math.Max(0, hurtTime - (float)gameTime.ElapsedGameTime.TotalSeconds);


            if (motorcycle.Direction.X > 0)
            {
                facingLeft = false;
                flip = SpriteEffects.FlipHorizontally;
                Position = motorcycle.Position - motorcycledrawoffset;
            }
            else
            {
                facingLeft = true;
                flip = SpriteEffects.None;
                Position = motorcycle.Position + motorcycledrawoffset;
            }

            // Golf carts and camels set fixed seat heights. Other vehicle types leave positionz
            // unchanged.
            if (motorcycle.Type == (int)ProjectileType.golfcart) positionz = -5;
            if (motorcycle.Type == (int)ProjectileType.camel) positionz = -18;
        }

        public void UpdateCaptured()
        {
            currentstate = PersonState.captured;
            sprite.PlayAnimation(level, fightAnimation, capturedanimation);
        }

        /// <summary>
        /// Steers exactly as UpdateAttack does, including the pause while animation 62 plays.
        /// </summary>
        public void UpdateTornadoAttacking()
        {
            if (sprite.Playing == 62) return;

            // move so in range to attack
            if (CurrentTargetPosition.X > Position.X + PreferredAttackRange + randomoffsety) movementx = 1;
            else if (CurrentTargetPosition.X < Position.X - PreferredAttackRange + randomoffsety) movementx = -1;

            // move so in range to attack
            if (CurrentTargetPosition.Y > Position.Y + randomoffsety + 2) movementy = 1;
            else if (CurrentTargetPosition.Y < Position.Y + randomoffsety - 1) movementy = -1;

        }

        /// <summary>
        /// Moves the person to a new position and height, then puts it in wait with 1 second timers
        /// and animation 0, so the AI decides again shortly.
        /// </summary>
        public void HijackUpdate(Vector2 newposition, float newzposition)
        {
            currentstate = PersonState.wait;
            Position = newposition;
            PositionZ = newzposition;
            senseTime = 1f;
            senseTime2 = 1f;
            stateTime = 1f;
            sprite.PlayAnimation(level, fightAnimation, 0);
        }

        #region Physics

        /// <summary>
        /// Converts this frame's movement intent into displacement, integrates height, and undoes
        /// any move that ends blocked. velocity is rebuilt from zero on each call, so it holds this
        /// frame's displacement and not a running speed. velocityZ does carry over between frames.
        /// </summary>
        public void ApplyPhysics(GameTime gameTime)
        {
            float time = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Base velocity is a combination of horizontal movement control and
            // acceleration downward due to gravity.
            velocity = new Vector2(0, 0);

            // Gravity accumulates into velocityZ, clamped to the range -500 to MaxFallSpeed.
            // Positive Z is downward, since PositionZ above 0 triggers Land.
            velocityZ = MathHelper.Clamp(velocityZ + GravityAcceleration * time, -500, MaxFallSpeed);

            velocityZ = DoJump(velocityZ, gameTime);

            // The -1000 value is replaced by 0 once the person is more than 40 units above ground.
            if (falldepthoffset == -1000 && PositionZ < -40) falldepthoffset = 0; // jump off ramp so is in front

            Vector2 previousposition = Position;

            // Speed choice: dash speed on X only while dash attacking, otherwise walk or run speed
            // on both axes.
            if (currentstate == PersonState.dashattacking)
            {
                velocity.X += movementx * dashattackspeed * time;
            }
            else if (!isRunning) // run cycle
            {
                velocity.X += movementx * WalkSpeed * time;
                velocity.Y += movementy * WalkSpeed * time;
            }
            else
            {
                velocity.X += movementx * RunSpeed * time;
                velocity.Y += movementy * RunSpeed * time;
            }

            // Knockback triples this frame's displacement.
            if (IsKnockedBack) velocity *= 3f; // can't move, kick back with pity move

            Position += velocity;

            // Height only changes while airborne. Crossing below zero height lands the person.
            if (!IsOnGround) PositionZ += velocityZ * time;

            if (PositionZ > 0) Land();

            // A blocked move restores the previous position. Running stops, except when escaping a
            // corner, and a dash ends.
            if (TestCollisions() || TestUnwalkableAreas())
            {
                if(!(currentstate == PersonState.escapecorner)) isRunning = false;
                Position = previousposition;
                velocity.X = 0;
                if (currentstate == PersonState.dashattacking) EndDashAttack(true);
                // If the restored position still collides, the person was already trapped. It
                // turns non-solid, and Update retries Solidify after 1 second.
                if (isSolid && TestCollisions()) // was trapped, become non-solid and retry later
                {
                    isSolid = false;
                    attemptsolidifyTime = 1f;
                }
                velocity.Y = 0;
                
            
            }

            // Escaping a corner is horizontal only, so any vertical drift is discarded.
            if (currentstate == PersonState.escapecorner) position.Y = previousposition.Y; // force y move
            
            // enemies that leave the stage on the left loop back in from the right
            if (endlessloop)
            {
                // Leaving 50 units past Boundaries[2].x moves the person to Boundaries[3].x. It
                // lands on one of three lanes, 15, 25 or 35 below Boundaries[0].y, chosen by rolls
                // above 66, above 33 or otherwise.
                if (position.X < fightscene.Boundaries[2].x - 50)
                {
                    position.X = fightscene.Boundaries[3].x;
                    int random = fightscene.GetRandom();
                    if (random > 66) position.Y = fightscene.Boundaries[0].y + 15;
                    else if (random > 33) position.Y = fightscene.Boundaries[0].y + 25;
                    else position.Y = fightscene.Boundaries[0].y + 35;
                }
            }
        }
        
        /// <summary>
        /// Computes the launch velocity when a jump starts. Because jumping is cleared as soon as
        /// the jump begins, the next call takes the else branch and resets jumpTime. The launch
        /// value is therefore set on the starting call only, and gravity takes over afterward.
        /// </summary>
        private float DoJump(float velocityZ, GameTime gameTime)
        {
            // Animation 130 leaves velocityZ untouched.
            if (sprite.Playing == 130) return velocityZ; // jump kick
            else if (jumping)
            {
                // Do the jump properly, based on how long button has been held.
                if (IsOnGround || jumpTime > 0f)
                {
                    // Begin or continue a jump
                    isOnGround = false;
                    jumping = false;
                    jumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    sprite.PlayAnimation(level, fightAnimation, 15); // 6/30/12 add jump up animation
                }

                // The factor 1 - (t/MaxJumpTime)^0.05 is small for short t. When t is 5% of
                // MaxJumpTime, 0.05^0.05 ≈ 0.861, so velocityZ is about 14% of JumpLaunchVelocity.
                if (0 < jumpTime && jumpTime <= MaxJumpTime)
                {
                    // Apply the diminishing launch force.
                    velocityZ = JumpLaunchVelocity * (1 - (float)Math.Pow(jumpTime / MaxJumpTime, 0.05));
                }
                else
                {
                    // Reached the apex of the jump
                    jumpTime = 0;
                }
            }
            else
            {
                // Continues not jumping or cancels a jump in progress
                jumpTime = 0;
            }

            return velocityZ;
        }


        #endregion

        #region State

        /// <summary>
        /// Handles touchdown. It zeroes height and clears the airborne and vehicle flags, plays the
        /// drop effects once, ends any dash, and then resolves a deferred death, a fatal fall or a
        /// normal landing.
        /// </summary>
        public void Land()
        {
            PositionZ = 0;
            isOnGround = true;
            isJumpingOntoYacht = false;
            isRidingInVan = false;

            // The stomp sound and vibration only play for a drop that requested them. Clearing the
            // flag keeps them from repeating on later landings. Swami uses twice the base volume,
            // and both are scaled by the global effects volume.
            if (isDropping && playSoundAndVibrateWhenLand)
            {
                fightscene.StartVibrationAllPlayers(500, .75f, 0f);
                float volume = .25f;
                if (type == (int)PersonType.Swami) volume = .5f;

                Global.ScreenManager.PlaySound(Global.ScreenManager.enemystomp, volume * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                playSoundAndVibrateWhenLand = false;
            }
            isDropping = false;

            EndDashAttack(false);

            if (deathdeferred) Killed(); // dying off air // 7/31/12 kidnapping airport
            else if (felltodeath)
            {
                // Passing the full current health as damage makes the fall fatal.
                HitByStomp(KilledBy, health, (int)StrikeMethod.fall);
                felltodeath = false;
            }
            else if (sprite.Playing != 8 && sprite.Playing != 9) // 11/12/12 fix strike bug: dropped strikes slow down game, locks frame index! also wait
            {
                // A normal landing plays animation 66. A 0.13 second state timer brings a new AI
                // choice almost at once, and the person tries to become solid again.
                sprite.PlayAnimation(level, fightAnimation, 66);
                stateTime = 0.13f;
                Solidify();
            }
        }

        /// <summary>
        /// Docile persons are never solid. Others become solid only where they collide with
        /// nothing, are outside unwalkable areas, and are neither fleeing nor kidnapping. Otherwise
        /// a retry is scheduled in 1 second through Update's countdown.
        /// </summary>
        public void Solidify()
        {
            if (isDocile)
            {
                isSolid = false;
            }

            else if (!TestSolidifyCollisions() && !TestUnwalkableAreas() && !isFleeing && currentstate != PersonState.kidnapping) isSolid = true;
            else
            {
                attemptsolidifyTime = 1f;
                isSolid = false;
            }
        }

        /// <summary>
        /// Turns the person non-solid and schedules a retry of Solidify in 1 second.
        /// </summary>
        public void Desolidify()
        {
            attemptsolidifyTime = 1f;
            isSolid = false;
        }

        /// <summary>
        /// Reacts to bumping another person. Queueing, lemon, waiting, fleeing and kidnapping
        /// persons ignore the contact. Contact involving a non-enemy makes this person wait for 1
        /// second. Two enemies flank instead.
        /// </summary>
        public void CollideWithPerson(Person collidingwith) // 6/26/12 breaks beach df move to spots dancing pistols
        {
            if (sprite.Playing == 55 || currentstate == PersonState.movetospot || currentstate == PersonState.waitinline) return; // lemon
            if (currentstate == PersonState.waitforrange || isFleeing || currentstate == PersonState.kidnapping) return;
            // A charge that runs into someone ends as a dash attack.
            if (sprite.Playing == chargeAnimation) EndDashAttack(true);

            if (!isEnemy || !collidingwith.IsEnemy)
            {
                stateTime = 1f;
                StartWait();
            }
            else
            {

                // Contact during the vertical phase of a flank skips straight to the horizontal
                // pass.
                if (currentstate == PersonState.flank && stateTime > 2.25) stateTime = 2.25f; // wait is done, hit

                StartFlank();
            }
        }

        /// <summary>
        /// Reacts to running into an object, and tries attacking when the person seems stuck.
        /// Persons coming from behind a door ignore this while waiting or walking out.
        /// </summary>
        public void CollideWithObject()
        {
            if (startsbehinddoor && (currentstate == PersonState.waitforrange || currentstate == PersonState.walkingout)) return;
            EndDashAttack(true);

            // try attacking if stuck
            if (Position == stuckonobjectposition)
            {
                attemptsolidifyTime = .25f;
                isSolid = false;
                StartAttack();
            }
            else // when stuck on object, try attacking
            {
                stuckonobjectposition = Position;
                currentstate = PersonState.wait;
                // A new position is recorded and counted instead. The count is not reset here, so
                // the sixth stuck event overall forces the attack.
                stuckonobjectcount++;
                if (stuckonobjectcount > 5)
                {
                    attemptsolidifyTime = .25f;
                    isSolid = false;
                    StartAttack();
                }
            }
        }

        /// <summary>
        /// Only assigns the state. Timers and animations are left unchanged.
        /// </summary>
        private void ChangeState(PersonState newstate)
        {
            currentstate = newstate;
        }

        #endregion
    }
    

    
}
