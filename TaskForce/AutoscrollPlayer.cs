/*
 * Runs a player who rides a spawned vehicle object with a sprite that always faces one way, and
 * who can take hits, crash and die. The constructor creates the vehicle only for active player
 * slots. Each Update counts down vibration, updates timers, reads input, applies turbo, triggers a
 * one-shot dash, runs physics and strike and trap checks, then clears the per-frame movement.
 * Crash subtracts health and, once health is negative, destroys the vehicle and calls Death. Death
 * either fails the level or makes the scene retarget enemies and refresh its live player list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using TaskForce;

namespace TaskForce
{
    class AutoscrollPlayer : Player
    {
        /// <summary>
        /// Grows while animation 192 plays and shrinks otherwise, and is copied into RunSpeed on
        /// every TestTurbo call.
        /// </summary>
        float turbospeed = 0;
        /// <summary>
        /// Latch so MotorcycleDash fires once per press rather than on every frame the input is
        /// held.
        /// </summary>
        bool holdingdash = false;

        public AutoscrollPlayer(Level level, FightScene f, Vector2 position, TaskForceMember t, LogicalGamerIndex playerindex) 
            :base(level,f, position, t, playerindex)
        {

            FightScene = f;
            Position = position;
            IsEnemy = false;


            jumpanimation = 167;
            LoadContent();
            DefineCharacteristics(t);

            if (Global.playerisactive[(int)playerindex])
            {

                // The vehicle is also added to the scene's object list so it sits alongside the
                // other scene objects.
                Vehicle = new Object(Level, FightScene, position, 195, this);
                FightScene.Objects.Add(Vehicle);
                SetRidingAnimation();
            }    

            ShowPlayerIconTimer = 0;

        }

        public override void Crash()
        {
            if (FightScene.IsComplete)
                return;
            

            // Damage applies only when IsHurtByTrap is false, and hurtbytrapTime is set to 1 after
            // each hit.
            if (!IsHurtByTrap)
            {
                // Scene type 139 deals 80 instead of 30, so from 100 health a rider there survives
                // one hit at 20.
                int damage = 30;
                if (FightScene.Type == 139)
                    damage = 80;

                if(Global.playerglobals[0].CampaignMode == CampaignMode.NORMAL)
                    Health -= damage;
                else
                    Health -= damage;


                hurtbytrapTime = 1;
                StartVibration(200, 1, 0);
                PlayHitSound();

            }
            
            // The test is strictly below zero, so 30 health hit for 30 leaves 0 and the rider
            // keeps going.
            if (Health < 0)
            {
                Vehicle.Destroy = true;
                FightScene.reuseObjectFromPool(ObjectType.explosion, Position + new Vector2(0, 40), false);
                StartVibration(1000, 1, 0);
                Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, (float)0.25 * Global.SoundEffectsVolume, 0, 0, false, false,false, false);
                Crashed = true;
                Death();
            }
        }

        public override void Death()
        {
            IsAlive = false;
            WaitToContinueTime = 5;

            Global.playerglobals[logicalGamerIndex].CharacterDied(Type);


            // IsAlive was cleared above, so this player already counts as dead and the flag stays
            // true only if every other player is dead too.
            bool gameover = true;



            foreach (Player player in FightScene.Players)
                if (player.IsAlive)
                    gameover = false;


            if (gameover)
            {


                FightScene.LevelFailed(true, FightScene.StandardLevelFailedTime);
            }
            else
            {
                FightScene.ChooseEnemyTargets();
                FightScene.UpdateLivePlayerList();
            }
        }

        public override void Update(GameTime gameTime)
        {
            UpdateDebugging(gameTime);
            //check vibration timings

            if (VibrationOn)
            {
                VibrationTimeInMilliseconds -= gameTime.ElapsedGameTime.Milliseconds;

                if (VibrationTimeInMilliseconds <= 0)
                {
                    StopVibration();

                }
            }



            UpdateTimers(gameTime);



            // Input is read only while the current animation allows player control and the scene
            // is not permanently completed.
            if (ThisFightAnimation.AnimationPlayerControl[Sprite.Playing])
                if(!FightScene.PermanentlyCompleted)
                    GetInput(gameTime);

            // Runs after GetInput, so while turbo is active its movement value replaces the one
            // from input before ApplyPhysics runs.
            TestTurbo();

            // A crashed rider drifts 3 units left and 0.75 units along +y on each update.
            if(Crashed)
              Position -= new Vector2(3, -0.75f);

            Flip = SpriteEffects.FlipHorizontally;



            if ((HoldingSpecial && kicking ||
                HoldingSpecial && punching ||
                HoldingSpecial && grabbing ||
                pressingSimpleSpecial1 ||
                pressingSimpleSpecial2 ||
                pressingSimpleSpecial3) && holdingdash == false)
            {
                holdingdash = true;
                MotorcycleDash();
            }

            // The latch clears only when every attack and simple special input is released, and
            // HoldingSpecial is not checked here.
            if (!kicking && !punching && !grabbing && !pressingSimpleSpecial1 && !pressingSimpleSpecial2 && !pressingSimpleSpecial3)
                holdingdash = false;

            if (IsActive)
                ApplyPhysics(gameTime);

            if (IsAlive || Crashed)
            {



                if (Jumping)
                {
                    isholdingjumpbutton = true;
                    releaselastbutton = false;
                }
                else
                {
                    releaselastbutton = true;
                    
                    isholdingjumpbutton = false;
                }

                // The strike frame is reset before the collision test, so each strike frame is
                // tested once.
                if (Sprite.StrikeFrame && Sprite.FrameIndexReset)
                {
                    Sprite.ResetStrikeFrame();
                    TestStrikeCollision();
                }
                SetRidingAnimation();
            }

            if(IsAlive)
                
            TestTrapCollisions();


            // Clearing these at the end lets the next update start from no movement.
            movement = 0;
            movementy = 0;
            IsRunning = false;
        }

        public void TestTurbo()
        {
            if (Sprite.Playing == 192)
            {
                // From 0, six updates give 55, 110, 165, 220, 275, then 330, which is clamped to
                // 300.
                turbospeed += 55f;
                if (turbospeed > 300)
                    turbospeed = 300;

                movement = 10;

            }
            else
            {
                if (turbospeed > 0)
                {
                    // At 25 per update, a full 300 falls to 0 in 12 updates.
                    turbospeed -= 25f;
                    movement = -10;
                }
                
            }

            RunSpeed = turbospeed;
            
        }
    }
}
