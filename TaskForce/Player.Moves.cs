using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// The moves the other pieces of Player start: each starter plays its animation, and the handler that
    /// Update calls on the animation's strike frame commits it (hits, releases, throws).
    /// </summary>
    internal partial class Player
    {
        #region Dashes

        /// <summary>
        /// Warns the persons that a dash is coming: some of them dodge it.
        /// </summary>
        public void SignalDash()
        {
            foreach (Person p in fightscene.Persons)
                p.WarnDash(this);
        }

        /// <summary>
        /// Plays a dash animation and dashes the way the player faces.
        /// </summary>
        void Dash(int animation, int speed)
        {
            sprite.PlayAnimation(level, fightAnimation, animation);
            isDashing = true;
            dashspeed = speed;
            // An unflipped sprite faces left. Velocity holds only the direction, and the speed is
            // kept apart in dashspeed.
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1f, 0f);
            }
        }

        public void CockSuperManPunch()
        {
            // Pressing again while the wind-up (121) or the punch (122) plays would charge the
            // special twice and restart the move.
            if (sprite.Playing == 121 || sprite.Playing == 122)
                return;

            // The Special attribute lowers the cost, truncated by integer division. At 10 it is 15
            // - 300/100 = 12, and at 25 it is 15 - 750/100 = 8.
            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            // Reset before the dash starts, so state left over from an earlier dash does not carry
            // into this one.
            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 121);

            SignalDash();
        }

        public void SuperManPunch()
        {
            PlayFlashSwooshSound();
            Dash(122, 3);
        }

        public void StartSweepDash()
        {
            // The same guard as CockSuperManPunch, for the sweep's wind-up (127) and dash (128).
            if (sprite.Playing == 127 || sprite.Playing == 128)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 127);

            SignalDash();
        }

        public void StrikeSweepDash()
        {
            PlayFlashSwooshSound();
            Dash(128, 3);
        }

        /// <summary>
        /// The right stick rolls the player out of the way (the roll cannot be hit).
        /// </summary>
        public void EscapeLeft()
        {
            Escape(-1);
        }

        public void EscapeRight()
        {
            Escape(1);
        }

        void Escape(int direction)
        {
            // A roll starts only on the ground with no person held, in front or overhead.
            if (!isOnGround || isHoldingPerson || isHoldingPersonOverhead)
                return;

            facingLeft = direction < 0;
            sprite.PlayAnimation(level, fightAnimation, 69);
            isRolling = true;
            // Direction is -1 or 1, so the roll runs at full move speed, for example -MaxMoveSpeed
            // to the left.
            velocity.X = direction * MaxMoveSpeed;
        }
        #endregion

        #region Jump Attacks

        /// <summary>
        /// The double jump: the player hangs in the air (129), then on its strike frame flies feet first (130).
        /// </summary>
        public void JumpKick()
        {
            // Two presses make the move. The first plays the hang (129), and a press during the
            // hang dives (130). Presses during the dive do nothing.
            if (sprite.Playing == 129)
            {
                isJumpKicking = true;
                ResetEnemyJumpKickStrikeAllowedState();
                PlayFlashSwooshSound();
                Dash(130, 3);
            }
            else if (sprite.Playing != 130)
            {
                PlaySwooshSound();
                sprite.PlayAnimation(level, fightAnimation, 129);
            }
        }

        /// <summary>
        /// Punch in the air: a dive that splashes the persons around where it lands (Land).
        /// </summary>
        public void JumpSplash()
        {
            if (sprite.Playing == 187)
                return;

            ResetEnemyDashStrikeAllowedState();
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 187);
        }

        /// <summary>
        /// Kick in the air: a diving kick that strikes close to the ground.
        /// </summary>
        public void LowJumpKick()
        {
            // A repeated press during the kick would restart it and reset its strike state.
            if (sprite.Playing == 108)
                return;

            ResetEnemyJumpKickStrikeAllowedState();
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 108);
        }

        /// <summary>
        /// Kick in the air with a person overhead: brings the person down in front to slam on landing.
        /// </summary>
        public void JumpSlam()
        {
            // The person moves from overhead to held in front, so the landing can break them like
            // a back breaker.
            isHoldingPersonOverhead = false;
            isHoldingPerson = true;
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 193);
        }

        /// <summary>
        /// The slam drives down faster (StopDashing ends it on landing).
        /// </summary>
        public void EndJumpSlam()
        {
            isDashingDown = true;
        }

        /// <summary>
        /// Lands from the slam: the ground shakes; 194 plays and its strike frame breaks the person (EndBackBreaker).
        /// </summary>
        public void LandJumpSlam()
        {
            fightscene.Shake(3);
            fightscene.StartSwinging(30.0f, 1.0f);
            StartVibration(333, 1f, 0f);
        }
        #endregion

        #region Holding a Person

        /// <summary>
        /// Takes hold of the person the grab reached.
        /// </summary>
        public void AttemptGrab(Person person)
        {
            int dir;

            if (flip == SpriteEffects.None)
                dir = -1;
            else
                dir = 1;

            // The grab overlaps the person, so the player stops being solid to objects.
            // attemptsolidifyTime sets when it tries to become solid again.
            person.GrabbedByPlayer(this, strength, dir, -5);
            issolidtoobject = false;
            attemptsolidifyTime = 1f;
            holdingthisperson = person;
            isHoldingPerson = true;
            sprite.PlayAnimation(level, fightAnimation, 27);
        }

        public void Hoist()
        {
            sprite.PlayAnimation(level, fightAnimation, 31);
        }

        /// <summary>
        /// The person is up overhead, carried like a lifted object.
        /// </summary>
        public void EndHoistAnimation()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = true;
            // From here the person is carried with the same idle, walk and jump set (12, 13) as a
            // lifted object.
            holdingthisperson.Hoisted();
            idleanimation = 12;
            talkanimation = 115;
            walkanimation = 13;
            runanimation = 13;
            jumpanimation = 12;
        }

        public void ThrowPerson()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, throwfromoverheadanimation);
        }

        public void BackBreaker()
        {
            sprite.PlayAnimation(level, fightAnimation, 109);
        }

        /// <summary>
        /// The person held is broken over the knee (109) or slammed down after a jump (194).
        /// </summary>
        public void EndBackBreaker()
        {
            // The person is let go before the hit. holdingthisperson is still read afterwards, so
            // the blow lands on the person just released.
            ReleasePerson();
            holdingthisperson.Hit(this, null, null, GetCharacterStrikeDamage(StrikeMethod.backbreaker, 0), 0.1f, 3, false, (int)StrikeMethod.backbreaker);
            PlayAnimationSound(2);
        }

        // grab attacks whose strike frame releases the person and strikes (Update: 38, 144, 145)
        public void Knee()
        {
            sprite.PlayAnimation(level, fightAnimation, 38);
        }

        public void Pummel()
        {
            sprite.PlayAnimation(level, fightAnimation, 144);
        }

        public void Pounce()
        {
            sprite.PlayAnimation(level, fightAnimation, 145);
        }

        // grab attacks that let go first and strike the person on their own strike frame
        public void HeadButt()
        {
            ReleasePerson();
            holdingthisperson.StartConfused(1);
            sprite.PlayAnimation(level, fightAnimation, 30);
        }

        public void CraneKick()
        {
            ReleasePerson();
            holdingthisperson.StartConfused(1);
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 143);
        }

        public void FlipKick()
        {
            ReleasePerson();
            holdingthisperson.StartConfused(1);
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 39);
        }

        /// <summary>
        /// The strike frame of ThrowAndKick (126).
        /// </summary>
        public void ReleaseAndStrikePerson()
        {
            ReleasePerson();
            holdingthisperson.StartConfused(1);
            TestStrikeCollision();
        }

        public void Kiss()
        {
            PlayKissSound();
            sprite.PlayAnimation(level, fightAnimation, 56);
        }

        /// <summary>
        /// With enough special the kissed enemy changes sides and follows Hella (the Hotness attribute lowers
        /// the special needed, as the Special attribute lowers costs); otherwise the kiss strikes.
        /// </summary>
        public void EndKiss()
        {
            ReleasePerson();

            // Hotness lowers the special needed. With maxskill 100 and the attribute at 20 it is
            // 100 - 4000/100 = 60.
            int skillneeded = maxskill - (maxskill * uniqueattributevalue * 2 / 100);
            // All four must hold: conversion allowed, the scene's cap not yet reached, enough
            // special, and an enemy held. Otherwise the kiss only strikes.
            if (fightscene.CanConvert && fightscene.Conversions < fightscene.MaxConversions && skill >= skillneeded && holdingthisperson.IsEnemy)
            {
                // The special is spent only when the person actually converts.
                skill -= skillneeded;
                holdingthisperson.SwitchSides();
                controlledpeople.Add(holdingthisperson);
                Global.playerglobals[(int)logicalgamerindex].EnemiesConverted++;
            }
            else
            {
                holdingthisperson.StartConfused(1);
                TestStrikeCollision();
            }
        }

        public void KissToPunch()
        {
            PlayKissSound();
            sprite.PlayAnimation(level, fightAnimation, 147);
        }

        /// <summary>
        /// The strike frame of KissToPunch (147): the person is let go and punched away.
        /// </summary>
        public void EndExplosivePunch()
        {
            ReleasePerson();
            holdingthisperson.StartConfused(1);
            TestStrikeCollision();
            fightscene.Shake(3);
        }
        #endregion

        #region Holding an Object

        /// <summary>
        /// Throws the object held, or the person held overhead, on the strike frame of throwfromoverheadanimation.
        /// </summary>
        public void ThrowObject()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, throwfromoverheadanimation);
        }

        public void ReleaseThrownObjectOrPerson()
        {
            if (isHoldingPersonOverhead)
            {
                // Cleared before each throw, so the thrown person can strike again state left from
                // an earlier throw.
                ResetEnemyThrownPersonStrikeAllowedState();
                ReleasePerson();
                // A person leaves with 4, while thrown objects leave with 0.
                holdingthisperson.Thrown(this, flip, 4f);
            }
            else if (isHoldingObject)
            {
                ReleaseObject(0);
                liftedobject.ThrownByPlayer(this, flip, 0f);
            }
        }

        public void Swing()
        {
            // A plain swing must not throw, even if an earlier throw was cut short with the flag
            // still set.
            throwweapon = false;
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, swingbluntanimation);
        }

        /// <summary>
        /// Swings the blunt object and lets go of it on the strike frame (TestStrikeCollision: ReleaseThrownWeapon).
        /// </summary>
        public void ThrowWeapon()
        {
            // The flag makes the strike frame of the swing let go of the object instead of only
            // hitting.
            throwweapon = true;
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, swingandthrowbluntanimation);
        }

        public void ReleaseThrownWeapon()
        {
            // Cleared first so the next plain swing keeps the object.
            throwweapon = false;
            ReleaseObject(0);
            liftedobject.ThrownByPlayer(this, flip, 0f);
        }

        public void ThrowKnife()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, throwknifeanimation);
        }

        public void ReleaseKnife()
        {
            ReleaseObject(0);
            liftedobject.ThrownByPlayer(this, flip, 0f);
        }
        #endregion

        #region Strikes and Specials

        /// <summary>
        /// Blocking and punching strikes behind: only the characters with a back strike have one (the last boss).
        /// </summary>
        public void Elbow()
        {
            // A negative backstrikeanimation means the character has no back strike.
            if (backstrikeanimation < 0 || sprite.Playing == backstrikeanimation)
                return;

            PlaySwordSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, backstrikeanimation);
        }

        /// <summary>
        /// The spinning kick: combo carries the frame on from the kick it follows.
        /// </summary>
        public void SpinKick(bool combo)
        {
            // With combo the spin kick carries on from the frame of the kick before it instead of
            // starting over.
            sprite.PlayAnimation(level, fightAnimation, 41, combo);
        }

        public void FreeSpinningBackFist()
        {
            sprite.PlayAnimation(level, fightAnimation, 40);
        }

        public void LegSweep()
        {
            // A repeated press during the sweep would charge the special again.
            if (sprite.Playing == 120)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 120);
        }

        /// <summary>
        /// Stomps the person lying in front (TestStompCollision chose the stomp up or down).
        /// </summary>
        public void Stomp(int stompanimation)
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, stompanimation);
        }

        /// <summary>
        /// Fires the gun while shooting, a shot at most every 200 milliseconds.
        /// </summary>
        public void Shoot()
        {
            // The timer is set to 200 milliseconds, so holding fire gives at most five shots a
            // second.
            if (lastbulletfiredtimer > 0)
                return;

            lastbulletfiredtimer = 200;
            FirePistol();
        }

        /// <summary>
        /// The caller has checked the special; the bomb costs it when planted.
        /// </summary>
        public void StartPlantBomb()
        {
            if (sprite.Playing == 150)
                return;

            // The cost is taken here without a check, so the caller must make sure the special
            // covers it. With the Special attribute at 10 it is 75 - 1500/100 = 60.
            skill -= 75 - (75 * specialattributevalue * 2 / 100);
            sprite.PlayAnimation(level, fightAnimation, 150);
        }

        public void PlantBomb()
        {
            reuseObjectBombFromPool(position);
            PlayBombTimerSound();
        }

        /// <summary>
        /// A planted bomb (object 192) goes off: it hurts the enemies around it.
        /// </summary>
        public void ExplodeBomb(Vector2 bombposition)
        {
            // The explosion object sits 30 below the bomb position.
            fightscene.reuseObjectFromPool(ObjectType.explosion, bombposition + new Vector2(0, 30), false, null);
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            fightscene.Shake(5);
            StartVibration(333, 1f, 0f);

            int damage = GetCharacterStrikeDamage(StrikeMethod.bomb, 0);
            // A 120 by 100 box centred on the bomb. Contains needs the whole collision rectangle
            // inside it, so a character only partly in the box takes no damage.
            Rectangle explosionbox = new Rectangle((int)bombposition.X - 60, (int)bombposition.Y - 50, 120, 100);

            foreach (Person p in fightscene.Persons)
            {
                // Persons must be alive to be hit, while AI characters are filtered on
                // isInvincible instead.
                if (p.IsEnemy && p.IsAlive && explosionbox.Contains(p.CollisionRectangle))
                    p.Hit(this, null, null, damage, 0.3f, 3, false, (int)StrikeMethod.bomb);
            }

            foreach (AICharacter ai in fightscene.AICharacters)
            {
                if (ai.IsEnemy && ai.isInvincible == false && explosionbox.Contains(ai.CollisionRectangle))
                    ai.HitByExplosion(damage);
            }
        }

        /// <summary>
        /// A spinning kick's strike frame throws one of the player's projectiles (bees, pixies, hearts,
        /// Kodoshin's, the last boss's stars) to the left (-1) or the right (1).
        /// </summary>
        public void ReleaseBee(int direction)
        {
            // Integer division makes small attribute values give no discount. At 10 the cost is 3
            // - 60/100 = 3; at 17 it is 3 - 102/100 = 2.
            int skillused = 3 - (3 * specialattributevalue * 2 / 100);
            if (skill < skillused)
                return;

            // The special is spent only when the pool hands back a projectile, so a throw that
            // finds no free projectile costs nothing. It spawns 10 pixels ahead in the throw
            // direction and 22 above the position, moving 20 per update step that way.
            if (reuseProjectileFromPool(position - new Vector2(-10 * direction, 22), new Vector2(20f * direction, 0f)))
            {
                skill -= skillused;
                if (type == TaskForceMember.robotunicorn)
                    PlayPixieThrowSound();
                else
                    PlayBeeThrowSound();
            }
        }

        /// <summary>
        /// Hearts and Kodoshin's projectiles take the same path and cost as the bees.
        /// </summary>
        public void ReleaseHeart(int direction)
        {
            ReleaseBee(direction);
        }

        public void ReleaseKodoshinProjectile(int direction)
        {
            ReleaseBee(direction);
        }

        /// <summary>
        /// Leaves fire on the ground behind the sword dash.
        /// </summary>
        public void ReleaseFire()
        {
            fightscene.reuseTrapFromPool(position, TrapType.fire);
        }
        #endregion
    }
}
