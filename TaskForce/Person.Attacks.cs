using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Person
    {
        /// <summary>
        /// Boss move that calls in prisoner minions. A summon needs a roll under 30, fewer than 50
        /// persons in the scene and fewer than 4 earlier summons. Each summon drops 4 prisoners at
        /// (300, 300), so one boss can call at most four rains.
        /// </summary>
        public void PrisonBossAttacks()
        {
            if (fightscene.GetRandom() < 30)
                if (fightscene.Persons.Count < 50 && MinionRainTimesCalled < 4)
                {
                    fightscene.CallMinionRain(new Vector2(300, 300), PersonType.Prisoner, 4);
                    idleanimation = pointanimation;
                    TauntDialog();
                    // The wait state plus one-second sense timers hold the boss in the pointing
                    // taunt after the summon.
                    currentstate = PersonState.wait;
                    senseTime = 1;
                    senseTime2 = 1;
                    // This counter is what caps the summons at four.
                    MinionRainTimesCalled++;
                }
        }
        /// <summary>
        /// Each branch makes its own roll, so a miss on one branch does not carry over to the next.
        /// As health/maxhealth falls, the threshold (health / maxhealth) * 100 falls with it, so
        /// the stomp, spin kick and disappear branches become more likely.
        /// </summary>
        public void SwamiDefends()
        {
            // After a percentage of his health is gone he will do the 
            // ground stomp, spin kick, or disappear.

            if (fightscene.GetRandom() > (health / maxhealth) * 100)
            {
                // The stomp only sets the animation and a wait here; the impact effects come from
                // LandShakeStomp.
                GroundShakingStomp();
            }
            else if (fightscene.GetRandom() > (health / maxhealth) * 100)
            {
                SuperSpinKick();
            }
            else if (fightscene.GetRandom() < 50)
            {
                // Checked without any health term, so at any health level this is a roll against a
                // flat 50.
                SwamiTell();
            }
            else if (fightscene.GetRandom() > (health / maxhealth) * 100)
            {
                SwamiDisappears();
            }
            else
            {
                // No special move was chosen, so he halts in place and waits one second.
                sprite.PlayAnimation(level, fightAnimation, 48);
                movementx = 0;
                movementy = 0;
                velocity.X = 0;
                velocity.Y = 0;
                // Clearing knockbackTime along with velocity stops any leftover push from moving
                // him during the wait.
                knockbackTime = 0;
                currentstate = PersonState.wait;
                stateTime = 1;
            }
        }
        /// <summary>
        /// Offensive version of SwamiDefends with no stomp or disappear branch. Each check makes a
        /// fresh roll, and the spin kick becomes more likely as health drops.
        /// </summary>
        public void SwamiAttacks()
        {
            if (fightscene.GetRandom() > (health / maxhealth) * 100)
            {
                SuperSpinKick();
            }
            else if (fightscene.GetRandom() < 50)
            {
                SwamiTell();
            }
            else sprite.PlayAnimation(level, fightAnimation, 48);
        }
        /// <summary>
        /// Plays the spin kick animation and spawns two bursts, the first 2 units above the
        /// position, without changing state or timers.
        /// </summary>
        void SuperSpinKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 123);
            fightscene.reuseParticleFromPool(ParticleType.collectburst1, position - new Vector2(0, 2), new Vector2(0, 1), 1, Color.White, 0.55f, 1);
            fightscene.reuseParticleFromPool(ParticleType.collectburst1, position - new Vector2(0, 0), new Vector2(0, 1), 1, Color.White, 0.55f, 1);
        }
        /// <summary>
        /// Teleport move: yellow smoke rises from his spot, then he reappears high above the
        /// targeted player's X and falls as an attack.
        /// </summary>
        void SwamiDisappears()
        {
            playSoundAndVibrateWhenLand = true;
            Global.ScreenManager.PlaySound(Global.ScreenManager.swamiwarp,0.5f*Global.SoundEffectsVolume, 0,0,false,false,false,false);
            // Each pass spawns four smoke puffs, and each pass places them 10 units further from
            // the position. After 20 passes the puffs reach about 200 units up, forming a rising
            // column.
            for (int i = 0; i < 20; i++)
            {
                fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-10 + i, i*10), new Vector2(1, -5), 3, Color.Yellow * .9f, .4f, .4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(10 - i, i * 10), new Vector2(-1, -5), 3, Color.Yellow * .9f, .4f, .4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(i, 3 - i*10), new Vector2(.5f, -5), 3, Color.Yellow * .7f, .4f, .4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(-i, 3 - i * 10), new Vector2(-.5f, -5), 3, Color.Yellow * .7f, .4f, .4f);
            }
            // A Z of -500, the X of the current target player, and isDropping and jumping together
            // set up a drop onto that player. playSoundAndVibrateWhenLand, set above, asks for
            // effects on landing.
            PositionZ = -500;
            position.X = fightscene.Players[currentplayertarget].Position.X;
            isDropping = true;
            jumping = true;
            currentstate = PersonState.attack;

        }
        /// <summary>
        /// Generic drop attack: wakes the Person, picks a target and drops it from a random height.
        /// </summary>
        public void RainDown()
        {
            WakeUp(PersonState.attack, 1);
            TargetPlayer();
            
            // Adds the roll to 400 so that persons raining down together start at different
            // heights and land at different times.
            PositionZ = -400 - fightscene.GetRandom();
            isDropping = true;
            jumping = true;
            currentstate = PersonState.attack;
        }
        /// <summary>
        /// Telegraph pose before an attack: he freezes for two seconds with both sense timers also
        /// at 2, giving players a visible warning.
        /// </summary>
        void SwamiTell()
        {
            sprite.PlayAnimation(level, fightAnimation, 129);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;
            stateTime = 2;
            senseTime = 2;
            senseTime2 = 2;
        }
        /// <summary>
        /// Only starts the stomp wind-up and a one-second wait. The damage and effects are applied
        /// separately in LandShakeStomp.
        /// </summary>
        public void GroundShakingStomp()
        {
            sprite.PlayAnimation(level, fightAnimation, 56);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;
            stateTime = 1;
        }
        /// <summary>
        /// Impact of a stomp: smoke, sound, rumble, screen shake and swinging, then area damage and
        /// per-type follow-ups.
        /// </summary>
        public void LandShakeStomp()
        {
            // The first two puffs are tinted by MaxHurtTime and the next two by a fixed 0.4.
            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-10, 0), new Vector2(1, -5), 3, Color.Gray * MaxHurtTime, .4f, .4f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(10, 0), new Vector2(-1, -5), 3, Color.Gray * MaxHurtTime, .4f, .4f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0, 3), new Vector2(.5f, -5), 3, Color.Gray * 0.4f, .4f, .4f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0, 3), new Vector2(-.5f, -5), 3, Color.Gray * 0.4f, .4f, .4f);
            Global.ScreenManager.PlaySound(Global.ScreenManager.enemystomp, 0.5f * Global.SoundEffectsVolume, -0.5f, 0, false, false, false, false);
            fightscene.StartVibrationAllPlayers(750, 1, 0);
            fightscene.Shake(7);
            fightscene.StartSwinging(70, 1);
            //Create a rect that will be the collision rectangle for this attack
            Rectangle cr = new Rectangle((int)Position.X - 65, (int)Position.Y - 30,
               130, 60);
            foreach (Player player in fightscene.Players)
            {
                // Only living players standing on the ground can be hit, so a jump avoids the
                // stomp. Rectangle.Contains with a rectangle needs the player's whole collision
                // box inside the area, not just an overlap. Damage is 60% of Strength cast to int,
                // so a Strength of 25 deals 15.
                if (player.IsAlive && player.IsOnGround)
                    if (cr.Contains(player.CollisionRectangle))
                        player.Hit((int)(this.Strength * .6f), false, this, null, KnockBackOpponent, true, false, false);

            }
            // The Swami always vanishes after stomping, and adds a ring of fire when the scene
            // Type is 29.
            if (type == (int)PersonType.Swami)
            {
                if (fightscene.Type == 29)
                    fightscene.CallRingOfFire(position);
                SwamiDisappears();
            }
            if (type == (int)PersonType.KarateChampBoss)
                fightscene.CallRingOfFire(position);
            // The wave is started only when it is not already active, so repeated stomps never
            // restart a wave in flight.
            if (type == (int)PersonType.Whaleman)
                if (!greenwave1.IsActive)
                    greenwave1.ActivateWithPosition(new Vector2(Position.X, Position.Y + 30));
            if (fightscene.Type == 48) fightscene.CallWave(this.fightscene.Players[currentplayertarget].Position, 30);
        }
        /// <summary>
        /// Plays the jump kick animation and sets the direction, but leaves currentstate unchanged.
        /// </summary>
        public void CockJumpingDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 65);
            // FlipHorizontally maps to +1 and any other flip to -1. The same mapping recurs in
            // each dash move below.
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1;
            else
                dashattackdirection = -1;
            stateTime = 1;
        }
        /// <summary>
        /// When attack_flashkick is above 0, a roll above 50 swaps the move for FlashingDashKick.
        /// The swoosh sound plays first either way.
        /// </summary>
        public void JumpingDashKick()
        {
            PlaySwooshSound();
            if (fightscene.GetRandom() > 50 && attack_flashkick > 0)
            {
                FlashingDashKick();
                return;
            }
            // A negative attack_jumpkick skips the kick even after the swoosh has played, while a
            // value of 0 still allows it.
            if (attack_jumpkick < 0) return;
            sprite.PlayAnimation(level, fightAnimation, 66);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1;
            else
                dashattackdirection = -1;
            currentstate = PersonState.dashattacking;
            // The dashattacking state with dashattackspeed and stateTime drives the dash.
            // isSolidToPerson is set to false so the dash passes through other persons.
            dashattackspeed = 100;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            jumping = true;
            isSolidToPerson = false;
        }
        /// <summary>
        /// Same as JumpingDashKick, except it always dashes left at speed 200 and plays no swoosh.
        /// </summary>
        public void JumpOntoYachtKick()
        {
            if (fightscene.GetRandom() > 50 && attack_flashkick > 0)
            {
                FlashingDashKick();
                return;
            }
            if (attack_jumpkick < 0) return;
            sprite.PlayAnimation(level, fightAnimation, 66);
            dashattackdirection = -1;
            currentstate = PersonState.dashattacking;
            dashattackspeed = 200;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            jumping = true;
            isSolidToPerson = false;
        }
        /// <summary>
        /// Shortest dash in this file: half a second at speed 200, and unlike the jump kicks it
        /// does not set jumping.
        /// </summary>
        public void FlashingDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 71);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1;
            else
                dashattackdirection = -1;
            currentstate = PersonState.dashattacking;
            dashattackspeed = 200;
            stateTime = .5f;
            sprite.FrameIndexReset = true;
            isSolidToPerson = false;
        }
        /// <summary>
        /// Charge speed and animation come from the per-person fields ChargeSpeed and
        /// chargeAnimation. A Person in waitforrange ignores the call.
        /// </summary>
        public void StartHugeCharge()
        {
            if (currentstate == PersonState.waitforrange) return;
            sprite.PlayAnimation(level, fightAnimation, chargeAnimation);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1;
            else
                dashattackdirection = -1;
            currentstate = PersonState.dashattacking;
            dashattackspeed = ChargeSpeed;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            isSolidToPerson = false;
        }
        /// <summary>
        /// Plays the spinning kick and sets the direction, but only waits one second rather than
        /// entering dashattacking.
        /// </summary>
        public void CockSpinningDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 67);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1;
            else
                dashattackdirection = -1;
            currentstate = PersonState.wait;
            stateTime = 1;
        }
        /// <summary>
        /// Two-second dash at speed 150 with animation 49.
        /// </summary>
        public void SpinningDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 49);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1;
            else
                dashattackdirection = -1;
            currentstate = PersonState.dashattacking;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            dashattackspeed = 150;
            isSolidToPerson = false;
        }
        /// <summary>
        /// Ends any dash by waiting for MaxJumpTime with horizontal movement cleared. The caller
        /// chooses whether the idle animation plays again.
        /// </summary>
        public void EndDashAttack(bool playidleanimation)
        {
            currentstate = PersonState.wait;
            stateTime = MaxJumpTime;
            movementx = 0;
            if (playidleanimation) sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }
        /// <summary>
        /// Tells every entry in projectiles to flock as crows, without checking its type.
        /// </summary>
        public void WakeUpBirds()
        {
            foreach (Projectile proj in projectiles)
            {
                proj.CrowFlock();
            }

        }
        public void WakeUpDrones()
        {
            foreach (Drone d in drones)
                d.WakeUp();

        }
        public void DirectBirds()
        {
            foreach (Projectile proj in projectiles)
            {
                proj.CrowFlock();
            }

        }
        /// <summary>
        /// Only projectiles of type enemycat are woken; any other entries are skipped.
        /// </summary>
        public void WakeUpCats()
        {
            foreach (Projectile proj in projectiles)
            {
                if (proj.Type == (int)ProjectileType.enemycat)
                    proj.WakeCat();
            }

        }
        /// <summary>
        /// Each projectile gets its own roll: under 75 it attacks, otherwise it only wakes.
        /// </summary>
        public void WakeUpSkunks()
        {
            foreach (Projectile proj in projectiles)
            {
                int r = fightscene.GetRandom();
                if (r < 75)
                    proj.SkunkAttack();
                else proj.WakeSkunk();
            }
        }
        public void EscapeCrows()
        {
            foreach (Projectile proj in projectiles)
            {
                proj.CrowEscape();
            }

        }
        /// <summary>
        /// As in WakeUpCats, only enemycat projectiles are told to escape.
        /// </summary>
        public void EscapeCats()
        {
            foreach (Projectile proj in projectiles)
            {
                if (proj.Type == (int)ProjectileType.enemycat)
                    proj.CatEscape();
            }

        }
        public void EscapeSkunks()
        {
            foreach (Projectile proj in projectiles)
            {
                proj.SkunkEscape();
            }

        }
        /// <summary>
        /// Choice of projectile by priority: a bodysize of 3 throws the huge projectile first, then
        /// ninja stars, then grenades, and otherwise a rock at 175 units per second. The order
        /// matters if several flags are set at once.
        /// </summary>
        public void ReleaseProjectile()
        {
            if (bodysize == 3)
            {
                ReleaseHugeProjectile();
                return;
            }
            if (throwsninjastars)
            {
                ReleaseNinjaStar();
                return;
            }
            if (throwsgrenades)
            {
                ReleaseGrenade();
                return;
            }
            // FrameIndexReset is set to false before each throw, which the launch methods here all
            // repeat.
            sprite.FrameIndexReset = false;
            if (FacingLeft)
                fightscene.reuseProjectileFromPool(ProjectileType.rock, position - new Vector2(0, 35), new Vector2(-175, 0),false,null,0,0,0);
            else fightscene.reuseProjectileFromPool(ProjectileType.rock, position - new Vector2(0, 35), new Vector2(175, 0),false,null,0,0,0);
        }
        /// <summary>
        /// Throws a fan of three grenades toward the facing side. The X speeds of 0.75, 1.25 and
        /// 1.75 paired with Y of 0.25, 0.5 and 0.75 spread the landing points.
        /// </summary>
        public void ReleaseGrenade()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.enemythrowgrenade, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            sprite.FrameIndexReset = false;
            if (FacingLeft)
            {
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade, position - new Vector2(5, 5), new Vector2(-.75f, .25f), false,null,0,0,0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade, position - new Vector2(5, 5), new Vector2(-1.25f, .5f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade, position - new Vector2(5, 5), new Vector2(-1.75f, .75f), false, null, 0, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade, position - new Vector2(-5, 5), new Vector2(.75f, .25f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade, position - new Vector2(-5, 5), new Vector2(1.25f, .5f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade, position - new Vector2(-5, 5), new Vector2(1.75f, .75f), false, null, 0, 0, 0);
            }

        }
        public void ReleaseNinjaStar()
        {

            // Motorcyclists release the star 28 units above the position instead of 35, so it
            // comes out lower.
            if (type == (int)PersonType.Motorcyclist)
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.ninjastar, position - new Vector2(0, 28), new Vector2(-175, 0), false, null, 0, 0, 0);
                else fightscene.reuseProjectileFromPool(ProjectileType.ninjastar, position - new Vector2(0, 28), new Vector2(175, 0), false, null, 0, 0, 0);
            }
            else
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.ninjastar, position - new Vector2(0, 35), new Vector2(-175, 0), false, null, 0, 0, 0);
                else fightscene.reuseProjectileFromPool(ProjectileType.ninjastar, position - new Vector2(0, 35), new Vector2(175, 0), false, null, 0, 0, 0);
            }
        }

        /// <summary>
        /// Hefty throws an axe at 175 and calls out; every other huge thrower throws a knife at
        /// 235.
        /// </summary>
        public void ReleaseHugeProjectile()
        {
            PlaySwooshSound();
            if (type == (int)PersonType.Hefty)
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.enemyaxe, position - new Vector2(20, 8), new Vector2(-175, 0), false, null, 0, 0, 0);
                else fightscene.reuseProjectileFromPool(ProjectileType.enemyaxe, position - new Vector2(-20, 8), new Vector2(175, 0), false, null, 0, 0, 0);
                AddDialog(" AXE!");
            }
            else
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.enemyknife, position - new Vector2(20, 15), new Vector2(-235, 0), false, null, 0, 0, 0);
                else fightscene.reuseProjectileFromPool(ProjectileType.enemyknife, position - new Vector2(-20, 15), new Vector2(235, 0), false, null, 0, 0, 0);
                // A roll above healthpercent + 20 shortens senseTime2 to 0.5 for a quick
                // follow-up. For example, at a healthpercent of 40 a roll above 60 is needed.
                if (fightscene.GetRandom() > healthpercent + 20) senseTime2 = .5f;
            }
        }
        /// <summary>
        /// Fires one shot of a burst from the held gun, or hands off to ReleaseFlame for
        /// flamethrowers.
        /// </summary>
        public void ReleaseBullet()
        {
            if (heldobject.IsFlameThrower)
            { ReleaseFlame(); return; }

            sprite.FrameIndexReset = false;
            if (heldobject.Type != (int)ObjectType.milkcannon)
            {
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(heldobject.ShootsThisBullet, position - new Vector2(5, 22), new Vector2(-275, 0), false, null, 0, 0, 0);
                else fightscene.reuseProjectileFromPool(heldobject.ShootsThisBullet, position - new Vector2(-5, 22), new Vector2(275, 0), false, null, 0, 0, 0);
            }
            else
            {
                // The milk cannon passes this Person as the projectile owner argument and varies
                // the launch height per shot.
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.bullet, position - new Vector2(18, 18 - currentshotheight), new Vector2(-275, 0), false, this, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.bullet, position - new Vector2(-18, 18 - currentshotheight), new Vector2(275, 0), false, this, 0, 0, 0);
                }
                //Make the shots rotate around the top
                currentshotheight += 2;
                if (currentshotheight == 6) currentshotheight = 0;
            }
            fightscene.StartVibrationAllPlayers(250, .5f, .5f);
            if (heldobject.Type == (int)ObjectType.lucite)
                Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            else Global.ScreenManager.PlaySound(Global.ScreenManager.shootsounds[0], 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            // Burst control: while currentshotnumber stays at or below gunBurstSize,
            // ContinueShootGun queues the next shot. The first count above it sets a two-second
            // pause. With a burst size of 3 and a count starting at 0, four shots fire before the
            // pause.
            currentshotnumber++;
            if (currentshotnumber > gunBurstSize) senseTime2 = 2;
            else ContinueShootGun();

        }
        /// <summary>
        /// Picks the robot's next ranged attack. It returns at once while the current animation is
        /// locked.
        /// </summary>
        public void StartFireMilkBotLaser()
        {
            if (Global.AnimationManager.AnimationLock[sprite.Playing]) return;
            // Barrages fire only while the robot's X lies within the viewport. The first comes
            // below a quarter of MaxHealth with 5 volleys. Once one has fired, the else-if allows
            // a second below a tenth with 10 volleys. With a MaxHealth of 400 these come below 100
            // and below 40.
            if (health < MaxHealth / 4 && MilkBotBarragesFired < 1)
            {
                if (position.X > fightscene.ViewportBounds.X && position.X < fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                {
                    StartFireSkyRockets();
                    MilkBotBarragesFired++;
                    MilkBotMaxBarrageCount = 5;
                    return;
                }
            }
            else if (health < MaxHealth / 10 && MilkBotBarragesFired < 2)
            {
                if (position.X > fightscene.ViewportBounds.X && position.X < fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                {
                    StartFireSkyRockets();
                    MilkBotBarragesFired++;
                    MilkBotMaxBarrageCount = 10;
                    return;
                }
            }
            // Off-screen or used-up barrages fall through to here. Below a quarter health, a roll
            // above health / maxhealth * 200 fires rockets instead of the laser.
            if (health < MaxHealth / 4 && fightscene.GetRandom() > health / maxhealth * 200)
            {
                StartFireRockets();
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 118);
            currentstate = PersonState.wait;
            stateTime = 1;
            senseTime = 1;
            senseTime2 = 1;
        }
        /// <summary>
        /// One angled laser blast always fires. A roll above 50 adds blasts at X speeds of 235 and
        /// 315, on either side of the main 275.
        /// </summary>
        public void ReleaseMilkbotLaser()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.milkbotlaser, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            //Main laser
            if (FacingLeft)
                fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled, position - new Vector2(10, 82), new Vector2(-275, 200), false,null,0,0,0);
            else fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled, position - new Vector2(-10, 82), new Vector2(275, 200), false, null, 0, 0, 0);

            if (fightscene.GetRandom() > 50)
            {
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled, position - new Vector2(10, 82), new Vector2(-235, 200), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled, position - new Vector2(10, 82), new Vector2(-315, 200), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled, position - new Vector2(-10, 82), new Vector2(235, 200), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled, position - new Vector2(-10, 82), new Vector2(315, 200), false, null, 0, 0, 0);
                }

            }
            stateTime = .5f;
            senseTime2 = .5f;
            currentstate = PersonState.wait;
        }
        /// <summary>
        /// A rocket flies at an X speed of 225 with a Y of -50, and two more spread at 185 and 265
        /// when the roll is above 0. The Person then waits half a second.
        /// </summary>
        public void ReleaseMilkbotRockets()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.milkbotrockets, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            int launchheight = 45;
            if (FacingLeft)
                fightscene.reuseProjectileFromPool(ProjectileType.rocket, position - new Vector2(10, launchheight), new Vector2(-225, -50), false, null, 0, 0, 0);
            else fightscene.reuseProjectileFromPool(ProjectileType.rocket, position - new Vector2(-10, launchheight), new Vector2(225, -50), false, null, 0, 0, 0);

            if (fightscene.GetRandom() > 0)
            {
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, position - new Vector2(10, launchheight), new Vector2(-185, 100), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, position - new Vector2(10, launchheight), new Vector2(-265, 80), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, position - new Vector2(-10, launchheight), new Vector2(185, 100), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, position - new Vector2(-10, launchheight), new Vector2(265, 80), false, null, 0, 0, 0);
                }

            }
            stateTime = .5f;
            senseTime2 = .5f;
            currentstate = PersonState.wait;
        }
        /// <summary>
        /// Launches a pair of skyrockets from 75 units up with mirrored sideways speeds, then
        /// chains volleys while a barrage is running.
        /// </summary>
        public void ReleaseMilkbotSkyRockets()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.milkbotskyrockets, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);

            int launchheight = 75;
            fightscene.reuseProjectileFromPool(ProjectileType.skyrocket, position - new Vector2(7, launchheight), new Vector2(5, -50), false, null, 0, 0, 1);
            fightscene.reuseProjectileFromPool(ProjectileType.skyrocket, position - new Vector2(-7, launchheight), new Vector2(-5, -50), false, null, 0, 0, 0);

            stateTime = MaxStateTime;
            senseTime2 = MaxStateTime;
            stateTime = MaxStateTime;
            currentstate = PersonState.wait;
            // A MilkBotMaxBarrageCount above 1 means a barrage is running. With a count of 5 and
            // the counter starting at 0, the first four calls continue. The fifth reaches 5, so it
            // resets the count to 1 and the counter to 0, ending the barrage.
            if (MilkBotMaxBarrageCount > 1)
            {
                MilkBotCurrentRocket++;
                if (MilkBotCurrentRocket < MilkBotMaxBarrageCount)
                {
                    ContinueFireSkyRockets();
                    return;
                }
                else
                {
                    MilkBotMaxBarrageCount = 1;
                    MilkBotCurrentRocket = 0;
                }
            }
            else if (health < MaxHealth / 2)
            {
                if (fightscene.GetRandom() > health / maxhealth + 25)
                    ContinueFireSkyRockets();
            }

        }
        /// <summary>
        /// Does nothing unless FlameAllowed permits it. Otherwise it fires one fireball and holds
        /// senseTime2 at 3 before the next action.
        /// </summary>
        public void ReleaseFlame()
        {
            if (!FlameAllowed()) return;
            sprite.FrameIndexReset = false;
            if (FacingLeft)
                fightscene.reuseProjectileFromPool(ProjectileType.enemyfireball, position - new Vector2(20, 22), new Vector2(-175, 190),false,null,0,0,0);
            else fightscene.reuseProjectileFromPool(ProjectileType.enemyfireball, position - new Vector2(-20, 22), new Vector2(175, 190), false, null, 0, 0, 0);
            senseTime2 = 3;
            Global.ScreenManager.PlaySound(Global.ScreenManager.shootsounds[1], 0.15f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
        }
        /// <summary>
        /// Drops the held object and restores the default idle and walk animations. The run and
        /// jump animations go back to fixed ids 19 and 14.
        /// </summary>
        public void ReleaseObject()
        {
            isHoldingObject = false;
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            heldobject.Release(1);
        }
        public void StartMotorcycle(Vector2 direction, float speed)
        {
            motorcycle.StartMotorcycle(direction, speed);
        }
        /// <summary>
        /// Returns true only when the duck starts. It never ducks while holding an object, while
        /// docile or in any of the listed special states. Otherwise the chance is a roll at or
        /// below JumpKickDefense / 2; for example, a defense of 60 needs a roll of 30 or less.
        /// </summary>
        public bool AttemptDuck()
        {
            if (isHoldingObject) return false;
            if (isDocile) return false;
            if (currentstate == PersonState.walkingout || currentstate == PersonState.kidnapping || sprite.Playing == (int)PlayerAction.Win || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.ridingmotorcycle) return false;
            if (currentstate == PersonState.captured) return false;
            if (fightscene.GetRandom() > JumpKickDefense / 2) return false;
            currentstate = PersonState.defend;
            sprite.PlayAnimation(level, fightAnimation, (int)PlayerAction.Dodge2);
            stateTime = 1;
            return true;


        }
        /// <summary>
        /// Only records the jumping player in playertoevade when every check passes; the evade
        /// itself happens elsewhere. A JumpKickDefense below 50 means a Person never records one.
        /// </summary>
        public void EvadeJump(Player jumper)
        {
            if (JumpKickDefense < 50) return;
            if (IsDown) return;
            if (isDocile) return;
            if (isFleeing) return;
            if (currentstate == PersonState.kidnapping) return;
            if (Global.AnimationManager.AnimationLock[sprite.Playing]) return;
            if (currentstate == PersonState.walkingout) return;
            if (currentstate == PersonState.waitforrange) return;
            if (currentstate == PersonState.confused) return;
            if (currentstate == PersonState.ridingmotorcycle) return;

            // The second semicolon is an empty statement with no effect.
            playertoevade = jumper; ;
        }
        /// <summary>
        /// Reaction to a nearby jumping player. After the state checks, a roll at or below
        /// JumpKickDefense is needed, and the player must be within 80 units.
        /// </summary>
        public void WarnJump(Player player)
        {
            if (!IsAlive) return;
            if (IsDown) return;
            if (currentstate == PersonState.confused) return;
            if (currentstate == PersonState.walkingout) return;
            if (currentstate == PersonState.waitforrange) return;
            if (Global.AnimationManager.AnimationLock[sprite.Playing]) return;
            if (!isEnemy) return;
            if (currentstate == PersonState.kidnapping) return;
            if (currentstate == PersonState.ridingmotorcycle || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.captured || isDocile) return;
            if (fightscene.GetRandom() > JumpKickDefense) return;
            float distance = Vector2.Distance(player.Position, Position);
            if (distance < 80)
            {
                StartEvade(player);
            }
        }
        /// <summary>
        /// Reaction to a dashing player. A Person can trigger StartEvade from the distance check
        /// and again from the direction checks, so one warning may start an evade twice.
        /// </summary>
        public void WarnDash(Player player)
        {
            if (!IsAlive) return;
            if (IsDown) return;
            if (currentstate == PersonState.confused) return;
            if (currentstate == PersonState.walkingout) return;
            if (currentstate == PersonState.waitforrange) return;
            if (Global.AnimationManager.AnimationLock[sprite.Playing]) return;
            if (!isEnemy) return;
            if (currentstate == PersonState.kidnapping) return;
            if (currentstate == PersonState.ridingmotorcycle || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.captured || isDocile) return;

            if (fightscene.GetRandom() > DashDefense) return;
            float distance = Vector2.Distance(player.Position, Position);
            if (distance < 80)
            {
                StartEvade(player);
            }
            // A player on the left triggers the evade when moving right faster than 1. A player on
            // the right triggers it when its Y velocity is negative.
            if (player.Position.X < Position.X)
            {
                if (player.Velocity.X > 1)
                    StartEvade(player);
            }
            else if (player.Position.X > Position.X)
            {
                if (player.Velocity.Y < 0)
                    StartEvade(player);
            }

        }
        /// <summary>
        /// The chance roll is made before the state checks, so it is drawn even when the method
        /// returns early.
        /// </summary>
        public void WarnStrike(Player player)
        {
            int chance = fightscene.GetRandom();
            if (!IsAlive) return;
            if (IsDown) return;
            if (currentstate == PersonState.walkingout) return;
            if (currentstate == PersonState.waitforrange) return;
            if (Global.AnimationManager.AnimationLock[sprite.Playing]) return;
            if (chance > StrikeDefense) return;
            if (currentstate == PersonState.confused) return;
            if (isDocile) return;
            // A second roll splits the reaction: under 40 defends, 40 to 49 evades, and 50 or more
            // does nothing.
            int roll = fightscene.GetRandom();
            if (roll < 40)
                StartDefend();
            else if (roll < 50)
                StartEvade(player);
        }
        /// <summary>
        /// Tries to catch a player who jump-kicks this Person. It fails unless the Person is
        /// standing, not running, free-handed, in a controllable and hittable animation that does
        /// not absorb damage, and the roll is at or below grabjumpkicker_probability.
        /// </summary>
        public bool GrabJumpKicker(Player kicker)
        {
            if (IsDown) return false;
            if (!Global.AnimationManager.AnimationPlayerControl[sprite.Playing]) return false;
            if (isHoldingPlayer) return false;
            if (!isOnGround || isRunning)
                return false;
            if (!Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing]) return false;
            if (Global.AnimationManager.AbsorbDamage[sprite.Playing]) return false;
            if (fightscene.GetRandom() > grabjumpkicker_probability) return false;
            // Turns to face the kicker: a kicker on the right gives an offset of +1 and a flipped
            // sprite, and one on the left gives -1 and no flip.
            if (kicker.Position.X > Position.X)
            {
                heldoffsetx = 1;
                flip = SpriteEffects.FlipHorizontally;
            }
            else
            {
                heldoffsetx = -1;
                flip = SpriteEffects.None;
            }

            // The kicker is grabbed first, and then this side records the hold. The holdingplayer
            // state lasts up to 10 seconds.
            kicker.GrabbedByPerson(this, 100, heldoffsetx, -5);
            holdingthisplayer = kicker;

            isHoldingPlayer = true;
            currentstate = PersonState.holdingplayer;
            stateTime = 10;

            return true;
        }
        /// <summary>
        /// Sets the autoescape direction away from the centre of the visible screen. For example,
        /// with a screen X of 1000 and a width of 800 the centre is 1400, so a Person at 1500 gets
        /// -1.
        /// </summary>
        public void TriggerAutoEscape()
        {
            float cx = fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width / 2f;
            if (position.X > cx)
            {
                autoescape = -1;
            }
            else autoescape = 1;
        }
    }
}
