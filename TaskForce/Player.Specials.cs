/*
 * Special moves for the player character: aiming poses, stun gun grabs, area attacks, projectile
 * volleys, kicks and dashes. Most starters follow one pattern. They return early if their own
 * animation is already playing, and they charge skill with a cost that shrinks as
 * specialattributevalue grows. If skill is short they call NotEnoughSpecial. Otherwise they play
 * an animation and may set dash state (isDashing, dashspeed, dashDirection, Velocity) before
 * calling SignalDash. The Strike and End methods apply the effects afterwards. StunGunHit must run
 * before EndStunGunHit, because it stores the person that EndStunGunHit releases and hits. The aim
 * methods overwrite the idle, walk and jump animations, and SpecialHolstered restores them.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// Initial class for generic player character
    /// </summary>
    internal partial class Player
    {
        /// <summary>
        /// Launches a pooled grenade from 20 units above position at 5 units per step toward the
        /// facing side. The two branches differ only in the sign of the horizontal speed.
        /// </summary>
        public virtual void FireSlingShotGrenade()
        {
            PlaySwooshSound();
            if (FacingLeft)
                reuseGrenadeProjectileFromPool(position - new Vector2(0f, 20f), new Vector2(-5f, 0f));
            else
                reuseGrenadeProjectileFromPool(position - new Vector2(0f, 20f), new Vector2(5f, 0f));
        }



        /// <summary>
        /// Does nothing in keyboard-only mode. Otherwise it picks pose 61 when specialengaged is
        /// set and 62 when it is not, and copies that pose into idle, walk and jump so that moving
        /// or jumping keeps the aiming frame. runanimation is not touched here.
        /// </summary>
        public void TestAimSlingShot()
        {
            if (Global.KEYBOARDONLY)
                return;

            if (specialengaged)
            {
                sprite.PlayAnimation(level, fightAnimation, 61);
                idleanimation = 61;
                walkanimation = 61;
                jumpanimation = 61;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 62);
                idleanimation = 62;
                walkanimation = 62;
                jumpanimation = 62;
            }

        }

        /// <summary>
        /// Restores the movement animations that the aim, fire and reload methods overwrite,
        /// including runanimation. EndGotStunnedByPlayer uses the same four values on knockdown, so
        /// keep the two in step.
        /// </summary>
        public void SpecialHolstered()
        {
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
        }


        /// <summary>
        /// Plays the follow-through pose, 64 when specialengaged is set and 65 when it is not.
        /// Unlike the aim methods it has no keyboard-only early return.
        /// </summary>
        public void EndSlingShotFire()
        {
            if (specialengaged)
            {
                sprite.PlayAnimation(level, fightAnimation, 64);
                idleanimation = 64;
                walkanimation = 64;
                jumpanimation = 64;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 65);
                idleanimation = 65;
                walkanimation = 65;
                jumpanimation = 65;
            }

        }

        /// <summary>
        /// Returns to pose 61 whatever specialengaged is, so after a reload the engaged aiming pose
        /// is shown.
        /// </summary>
        public void SlingShotReloaded()
        {
            sprite.PlayAnimation(level, fightAnimation, 61);
            idleanimation = 61;
            walkanimation = 61;
            jumpanimation = 61;
        }

        /// <summary>
        /// Gun version of TestAimSlingShot: pose 171 when engaged and 172 when not, with the same
        /// keyboard-only early return.
        /// </summary>
        public void TestAimGun()
        {
            if (Global.KEYBOARDONLY)
                return;

            if (specialengaged)
            {
                sprite.PlayAnimation(level, fightAnimation, 171);
                idleanimation = 171;
                walkanimation = 171;
                jumpanimation = 171;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 172);
                idleanimation = 172;
                walkanimation = 172;
                jumpanimation = 172;
            }


        }


        /// <summary>
        /// Sets exactly the poses TestAimGun sets, so after a shot the player drops back into the
        /// aiming stance instead of a separate fire-end pose.
        /// </summary>
        public void EndGunFire()
        {
            if (Global.KEYBOARDONLY)
                return;

            if (specialengaged)
            {
                sprite.PlayAnimation(level, fightAnimation, 171);
                idleanimation = 171;
                walkanimation = 171;
                jumpanimation = 171;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 172);
                idleanimation = 172;
                walkanimation = 172;
                jumpanimation = 172;
            }

        }

        /// <summary>
        /// Grabs p with the stun gun and keeps hold of it. It stores p in holdingthisperson and
        /// sets isHoldingPerson, and EndStunGunHit depends on both. The damage computed here goes
        /// only to p.TestChainStun; p's own hit comes later from EndStunGunHit.
        /// </summary>
        public void StunGunHit(Person p)
        {
            int dir;

            // An unflipped sprite counts as facing left (-1). dir places the grab and puts the
            // electricity effect 18 units in front of the player.
            if (flip == SpriteEffects.None)
                dir = -1;
            else
                dir = 1;

            p.GrabbedByPlayer(this, 1, dir, -5);
            issolidtoobject = false;
            attemptsolidifyTime = 1f;
            p.IsElectrified = true;
            holdingthisperson = p;
            isHoldingPerson = true;

            // The effect is started only when inactive, so a repeated hit does not reset one
            // already running.
            if (electricity.IsActive == false)
                electricity.ActivateWithPosition(Position + new Vector2((float)(18 * dir), (float)-1));

            sprite.PlayAnimation(level, fightAnimation, 67);
            Global.ScreenManager.PlaySound(Global.ScreenManager.tasehitsound, 0.5f * Global.SoundEffectsVolume  * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);

            // The stungun strike damage is handed to TestChainStun for spreading the stun, not
            // applied to p here.
            int damage = GetCharacterStrikeDamage(StrikeMethod.stungun,0);

            p.TestChainStun(this, damage);
            StartVibration(750, 0f, 0.75f);
        }

        /// <summary>
        /// Needs holdingthisperson from StunGunHit. Bosses take 10 plus half of
        /// uniqueattributevalue, truncated: 30 gives 10 + 15 = 25, and 25 gives 10 + 12 = 22.
        /// </summary>
        public void EndStunGunHit()
        {
            int damage = GetCharacterStrikeDamage(StrikeMethod.stungun, 0);
            if (holdingthisperson.IsBoss)
                damage = 10 + (int)(uniqueattributevalue * 0.50);

            // The target is released before Hit is called, and IsElectrified is cleared only after
            // the hit.
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            holdingthisperson.ReleasedByPlayer();                  
            holdingthisperson.Hit(this, null, null, damage, 0.1f, 1, true, 15); 
            holdingthisperson.IsElectrified = false;
        }

        /// <summary>
        /// Starts the stun gun swing, animation 66. Its sound volume is scaled by RollTime. Contact
        /// with a target is handled by StunGunHit.
        /// </summary>
        public void UseStunGun()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.playeruniquesounds[0], RollTime * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            sprite.PlayAnimation(level, fightAnimation, 66);
        }

        /// <summary>
        /// Plays the taser hit sound at half the effects volume, scaled for multiplayer and panned
        /// to this player.
        /// </summary>
        public void StunGunHitsPlayer(Player p)
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.tasehitsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
        }

        /// <summary>
        /// Returns false and changes nothing when the current animation is flagged as not hittable.
        /// Otherwise it shows electricity on this player, plays animation 154, drops the defend
        /// hold, vibrates and returns true. The return value reports whether the stun took effect.
        /// </summary>
        public bool GotStunnedByPlayer()
        {
            // AnimationPlayerCanBeHit is indexed by the id of the animation now playing, so
            // immunity is a property of that animation.
            if (sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing] == false)
                return false;

            if (electricity.IsActive == false)
                electricity.ActivateWithPosition(Position + new Vector2(0, -1));

            sprite.PlayAnimation(level, fightAnimation, 154);
            holdingDefend = false;

            StartVibration(750, 0f, 0.75f);

            return true;
        }

        /// <summary>
        /// Applies a fixed stun of 20, reduced by defense. With defense 10, 20 * 10 * 2 / 100 = 4,
        /// so health drops by 16. kodamage grows by the full 20 whatever the defense, and
        /// specialengaged is cleared on every call.
        /// </summary>
        public void EndGotStunnedByPlayer()
        {
            int kAttack = 20;

            health -= kAttack - (kAttack * defense * 2 / 100);
            kodamage += kAttack;
            specialengaged = false;

            // A knockdown happens when health goes below zero or kodamage reaches the scaled
            // limit. With kodamagelimit 100 and a multiplier of 1.5, kodamage 150 knocks the
            // player down.
            if (health < 0 || kodamage >= (float)kodamagelimit*ragekodamagelimitmultipier)
            {
                jumping = false;
                // A held object is dropped on knockdown, except for the lastboss type.
                if (isHoldingObject && type != TaskForceMember.lastboss)
                    DropKO();

                sprite.PlayAnimation(level, fightAnimation, 8);
                knockdownTime = 1.0f;
                downTime = MaxDownTime;
                isDown = true;
                // With health above zero a 2 getup timer is set. At zero or below, animation 59
                // replaces the knockdown animation 8 and no getup timer is set.
                if (health > 0)
                    getupTime = 2f;
                else
                    sprite.PlayAnimation(level, fightAnimation, 59);
                // kodamage is reset only on a knockdown, so stuns below the limit keep adding up.
                kodamage = 0;
                poweraura.Deactivate();

                idleanimation = defaultidleanimation;
                walkanimation = 1;
                runanimation = 19;
                jumpanimation = 14;


            }
        }


        /// <summary>
        /// Only sound and animation 70. The bee or heart projectiles are released by
        /// ReleaseSingleBee.
        /// </summary>
        public void ThrowBee()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 70);
        }

        /// <summary>
        /// Returns while any animation from 71 to 78 is playing, so a spin kick already running is
        /// not restarted.
        /// </summary>
        public void JumpingSpinKick()
        {
            if (sprite.Playing > 70 && sprite.Playing < 79)
                return;

            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 71);
        }

        /// <summary>
        /// Same guard as JumpingSpinKick. The beekeeper type also gets a one-second vibration and
        /// the swarm sound, robotunicorn gets the pixie kick sound, and other types get only the
        /// swoosh. SpinningKickInitiatedFromCombo is cleared, so this kick does not count as coming
        /// from a combo.
        /// </summary>
        public void BeeSpinKick()
        {
            if (sprite.Playing > 70 && sprite.Playing < 79)
                return;

            PlaySwooshSound();
            if (type == TaskForceMember.beekeeper)
            {
                StartVibration(1000, 0f, 1f);
                PlayBeeSwarmSound();
            }
            else if  (type == TaskForceMember.robotunicorn)
            {
                PlayPixieKickSound();
            }

            sprite.PlayAnimation(level, fightAnimation, 71);

            SpinningKickInitiatedFromCombo = false;
        }

        /// <summary>
        /// Sets heartreleaseallowed from skill at a threshold of 50: skill 49.9 forbids the release
        /// and 50 allows it. No skill is spent here.
        /// </summary>
        public void HeartSpinKick()
        {
            if (sprite.Playing > 70 && sprite.Playing < 79)
                return;

            if (skill < 50f)
                heartreleaseallowed = false;
            else
                heartreleaseallowed = true;

            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 71);
        }

        /// <summary>
        /// Sets kodoshinreleaseallowed with the same threshold of 50 and plays the swoosh before
        /// the 71 to 78 guard, so both happen even when a spin kick is already playing.
        /// </summary>
        public void KodoshinSpinKick()
        {
            if (skill < 50f)
                kodoshinreleaseallowed = false;
            else
                kodoshinreleaseallowed = true;

            PlaySwooshSound();
            if (sprite.Playing > 70 && sprite.Playing < 79)
                return;

            sprite.PlayAnimation(level, fightAnimation, 71);
        }


        /// <summary>
        /// Guarded on its own animation 110. The cost is deducted before anything plays, and on a
        /// shortfall only NotEnoughSpecial runs. On success the screen shakes and scene object 119
        /// is added 30 units below position.
        /// </summary>
        public void SonicWeapon()
        {
            if (sprite.Playing == 110)
                return;

            // Integer cost formula. specialattributevalue 7 gives 280 / 100 = 2, so the cost is
            // 18. At 50 the cost reaches 0, and above 50 it turns negative.
            int skillused = 20 - (20 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            sprite.PlayAnimation(level, fightAnimation, 110);
            fightscene.Shake(5);

            fightscene.AddObject(new Vector2(Position.X, Position.Y + 30), 119);
        }

        /// <summary>
        /// Only spends skill and starts animation 125. The stomp's effects come from
        /// StrikeGroundStomp.
        /// </summary>
        public void StartGroundStomp()
        {
            if (sprite.Playing == 125)
                return;

            int skillused = 20 - (20 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            sprite.PlayAnimation(level, fightAnimation, 125);
        }

        /// <summary>
        /// Applies the stomp: sound, vibration, shake and swing, then an area chosen by character
        /// type and perks, then hits on enemies and AI characters inside that area.
        /// </summary>
        public void StrikeGroundStomp()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.playeruniquesounds[1], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);

            StartVibration(333, 1f, 0f);

            fightscene.Shake(5);

            fightscene.StartSwinging(70f, 1f);

            int damage = GetCharacterStrikeDamage(StrikeMethod.superstomp, 0);

            // Default area is 130 by 60, centred on position: X - 65 to X + 65 and Y - 30 to Y +
            // 30. Types not matched below keep this area but spawn no stomp effect.
            Rectangle dist = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
            // Branch order sets the area. AdamantSlam is tested first and gives 130 by 60,
            // AdamantStomp gives 100 by 40, and with neither the area is 70 by 30. DebugMode
            // satisfies the first test, so it always gets the widest area. HIZBOLLIAMODE grants
            // the slam area only to redmohamed and goldmohamed.
            if (type == TaskForceMember.steroid && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.AdamantSlam] == 1 || Global.DebugMode))
            {
                reuseStompFromPool(new Vector2(Position.X, Position.Y + 30f));
                dist = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
            }
            else if ((type == TaskForceMember.redmohamed || type == TaskForceMember.goldmohamed)  && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.AdamantSlam] == 1 || Global.DebugMode || Global.HIZBOLLIAMODE))
            {
                reuseStompFromPool(new Vector2(Position.X, Position.Y + 30f));    
                dist = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
            }
            else if (type == TaskForceMember.steroid && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.AdamantStomp] == 1 || Global.DebugMode))
            {
                reuseStompFromPool(new Vector2(Position.X, Position.Y + 30f));
                dist = new Rectangle((int)Position.X - 50, (int)Position.Y - 20, 100, 40);
            }
            else if ((type == TaskForceMember.redmohamed || type == TaskForceMember.goldmohamed)  && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.AdamantStomp] == 1 || Global.DebugMode))
            {
                reuseStompFromPool(new Vector2(Position.X, Position.Y + 30f));
                dist = new Rectangle((int)Position.X - 50, (int)Position.Y - 20, 100, 40);
            }
            //default for special powered - sets up default range

            else if (type == TaskForceMember.steroid)
            {
                reuseStompFromPool(new Vector2(Position.X, Position.Y + 30f));
                dist = new Rectangle((int)Position.X - 35, (int)Position.Y - 15, 70, 30);
            }
            else if (type == TaskForceMember.redmohamed || type == TaskForceMember.goldmohamed)
            {
                reuseStompFromPool(new Vector2(Position.X, Position.Y + 30f));
                dist = new Rectangle((int)Position.X - 35, (int)Position.Y - 15, 70, 30);
            }

            
            // Rectangle.Contains with a rectangle needs the whole collision rectangle inside the
            // area, so an enemy only partly overlapping is missed. Only alert enemies that are not
            // down are affected.
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsEnemy && p.IsAlert && !p.IsDown && dist.Contains(p.CollisionRectangle))
                {
                    // Enemies holding an object get the holding-object reaction instead of two
                    // units of confusion.
                    if (p.IsHoldingObject)
                        p.HitByGroundStompWhileHoldingObject(this);
                    else
                        p.StartConfused(2);

                    int r = fightscene.GetRandom();

                    // The value passed as Hit's fifth argument is 0.15 by default, 0.2 with
                    // AdamantStomp, and MaxJumpTime with AdamantSlam or DebugMode. The perks are
                    // looked up for this player's type, whichever area branch was taken.
                    float jt = 0.15f;
                    if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.AdamantSlam] == 1 || Global.DebugMode)
                        jt = MaxJumpTime;
                    else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.AdamantStomp] == 1)
                        jt = 0.2f;

                    // Every enemy in the area is confused or disarmed, but damage lands only when
                    // the roll exceeds 10.
                    if (r > 10)
                        p.Hit(this, null, null, damage, jt, 1, false, 20);
                }
            }

            // AI characters in the area are hit too, unless they are invincible or down.
            foreach (AICharacter ai in fightscene.AICharacters)
            {
                if (ai.isInvincible == false && ai.IsDown == false && dist.Contains(ai.CollisionRectangle))
                {
                    damage /= 2;
                    ai.Hit(damage, false, null, null, 0, true, false, false);
                }
            }


            
        }


        /// <summary>
        /// Same guard, cost and shortfall path as StartGroundStomp, for animation 175.
        /// StrikePsychicPush applies the effect.
        /// </summary>
        public void StartPsychicPush()
        {
            if (sprite.Playing == 175)
                return;

            int skillused = 20 - (20 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }
            
            sprite.PlayAnimation(level, fightAnimation, 175);
        }

        /// <summary>
        /// Works like StrikeGroundStomp with a fixed 130 by 60 area for every type. Enemies in the
        /// waitforrange state are skipped. Every enemy in range is hit, with no roll, using
        /// MaxJumpTime and 61 as the last argument where the stomp uses 20.
        /// </summary>
        public void StrikePsychicPush()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.playeruniquesounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);

            StartVibration(333, 1f, 0f);

            fightscene.Shake(5);

            fightscene.StartSwinging(70f, 1f);

            int damage = GetCharacterStrikeDamage(StrikeMethod.psychicpush, 0);

            Rectangle dist = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsEnemy && p.IsAlert && !p.IsDown && p.CurrentState != PersonState.waitforrange
                    && dist.Contains(p.CollisionRectangle))
                {
                    if (p.IsHoldingObject)
                        p.HitByGroundStompWhileHoldingObject(this);
                    else
                        p.StartConfused(2);

                    int r = fightscene.GetRandom();

                    p.Hit(this, null, null, damage, MaxJumpTime, 1, false, 61);
                }
            }

            foreach (AICharacter ai in fightscene.AICharacters)
            {
                if (ai.isInvincible == false && ai.IsDown == false && dist.Contains(ai.CollisionRectangle))
                {
                    damage /= 2;
                    ai.Hit(damage, false, null, null, 0, true, false, false);
                }
            }



        }




        /// <summary>
        /// Costs no skill and does not check IsEnemy or IsDown. Any alert person wholly inside the
        /// 130 by 60 area drops a held object and is confused, and takes 1 damage when the roll
        /// exceeds 50. AI characters in the area take a fixed 3.
        /// </summary>
        public void TestSonicWeapon()
        {

            Rectangle dist = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
            foreach (Person p in fightscene.Persons)
            {
                if (dist.Contains(p.CollisionRectangle) && p.IsAlert)
                {
                    if (p.IsHoldingObject)
                        p.ReleaseObject();
                    p.StartConfused(2);

                    int r = fightscene.GetRandom();

                    if (r > 50)
                        p.Hit(this, null, null, 1, 0.1f, 1, false, 20);
                }
            }

            foreach (AICharacter ai in fightscene.AICharacters)
            {
                if (ai.isInvincible == false && ai.IsDown == false && dist.Contains(ai.CollisionRectangle))
                {
                    ai.Hit(3, false, null, null, 0, true, false, false);
                }
            }

        }

        /// <summary>
        /// Four pooled smoke puffs rise from the feet: two placed 10 units to either side drifting
        /// outward, and two placed 3 units below with a slower spread.
        /// </summary>
        public void TestSplashAttack()
        {
            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-10.0f, 0.0f), new Vector2(1f, -5f), 3f, Color.Gray * 0.6f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(10.0f, 0.0f), new Vector2(-1f, -5f), 3f, Color.Gray * 0.6f, 0.5f, 0.5f);

            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0.0f, 3.0f), new Vector2(0.5f, -5f), 3f, Color.Gray * 0.7f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0.0f, 3.0f), new Vector2(-0.5f, -5f), 3f, Color.Gray * 0.7f, 0.5f, 0.5f);

            int damage;
            
            // The splash area is small, 50 by 40 centred on position. Only alive, alert enemies
            // outside waitforrange are hit, with splash strike damage and 66 as the last argument.
            Rectangle dist = new Rectangle((int)Position.X - 25, (int)Position.Y - 20, 50, 40);
            foreach (Person p in fightscene.Persons)
            {
                if (dist.Contains(p.CollisionRectangle) && p.IsAlert && p.IsEnemy && p.IsAlive && p.CurrentState != PersonState.waitforrange)
                {
                    damage = 1;
                    damage = GetCharacterStrikeDamage(StrikeMethod.splash, 0);
                    p.Hit(this, null, null, damage, 0.2f, 1, false, 66);
                }
            }

            // AI characters inside the area take a fixed 3, not the splash strike damage.
            foreach (AICharacter ai in fightscene.AICharacters)
            {
                if (ai.isInvincible == false && ai.IsDown == false && dist.Contains(ai.CollisionRectangle))
                {
                    ai.Hit(3, false, null, null, 0, true, false, false);
                }
            }


        }

        /// <summary>
        /// Adds to controlledprojectiles, which is a different list from the projectiles list that
        /// MakeProjectilesFollow walks.
        /// </summary>
        public void AddToProjectileList(Projectile thisprojectile)
        {
            controlledprojectiles.Add(thisprojectile);
        }

        /// <summary>
        /// Calls CalledByPlayer on each entry of projectiles, in index order.
        /// </summary>
        public void MakeProjectilesFollow()
        {
            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].CalledByPlayer();
            }
        }

        /// <summary>
        /// Raises each controlled person's MaximumX to at least 50 past the player and never lowers
        /// it. With the player at X 300, a MaximumX of 320 becomes 350, while 400 stays 400.
        /// </summary>
        public void UpdateBoyFriendMaxPos()
        {
            foreach (Person p in controlledpeople)
                p.MaximumX = (float)Math.Max((position.X + 50), p.MaximumX);
        }

        /// <summary>
        /// Calls CalledByPlayer on every person in controlledpeople, passing this player.
        /// </summary>
        public void MakePeopleFollow()
        {
            foreach (Person p in controlledpeople)
                p.CalledByPlayer(this);
        }

        /// <summary>
        /// The integer cost is 3 - (3 * specialattributevalue * 2 / 100). At 25 that is 3 - 1 = 2.
        /// Skill is checked first but deducted only when the first projectile comes from the pool.
        /// Extra projectiles add no cost and their results are ignored.
        /// </summary>
        public void ReleaseSingleBee()
        {
            ProjectileType pt = ProjectileType.heart;

            if (type == TaskForceMember.beekeeper)
                pt = ProjectileType.bee;

            int skillused = 3 - (3 * specialattributevalue * 2 / 100);
            if (skill < skillused)
            {
                NotEnoughSpecial();
                return;
            }


            // FlybyBee is tested first and gives 3 throws, and BeeBombardment gives 2. DebugMode
            // satisfies the first test, so it gets 3.
            int numthrows = 1;
            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.FlybyBee] == 1 ||
               Global.DebugMode == true)
                numthrows = 3;
            else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkUniqueType.BeeBombardment] == 1 ||
               Global.DebugMode == true)
                numthrows = 2;


            // h = 1 - Next(2) is 1 or 0, and one value is used for every projectile in the volley.
            Random r = new Random();

            int h = 1 - r.Next(2);

            bool released = false;
            if (FacingLeft)
            {

                // Projectiles start 10 units ahead in the facing direction and 22, 20 and 24 units
                // above position, moving 20 units per step horizontally.
                released = reuseProjectileFromPool(position - new Vector2(10, 22), new Vector2(-20f, h));
                if (numthrows > 1)
                    reuseProjectileFromPool(position - new Vector2(10, 20), new Vector2(-20f, h));
                if (numthrows > 2)
                    reuseProjectileFromPool(position - new Vector2(10, 24), new Vector2(-20f, h));

                if (released)
                    skill -= skillused;
            }
            else
            {
                released = reuseProjectileFromPool(position - new Vector2(-10, 22), new Vector2(20f, h));
                if (numthrows > 1)
                    reuseProjectileFromPool(position - new Vector2(-10, 20), new Vector2(20f, h));
                if (numthrows > 2)
                    reuseProjectileFromPool(position - new Vector2(-10, 24), new Vector2(20f, h));

                if (released)
                    skill -= skillused;
            }

            
            // Vibration and the throw sound happen only when the first projectile was released.
            if (released)
            {
                StartVibration(100, 0f, 1f);

                PlayBeeThrowSound();
            }
        }

        /// <summary>
        /// Works like ReleaseSingleBee, with a pixie projectile launched 17 units above position,
        /// no perk-based extra throws and no vibration. The same cost formula applies.
        /// </summary>
        public void ReleaseSinglePixie()
        {
            ProjectileType pt = ProjectileType.pixie;

            int skillused = 3 - (3 * specialattributevalue * 2 / 100);
            if (skill < skillused)
            {
                NotEnoughSpecial();
                return;
            }


            int numthrows = 1;

            Random r = new Random();

            int h = 1 - r.Next(2);

            bool released = false;
            if (FacingLeft)
            {
                released = reuseProjectileFromPool(position - new Vector2(10, 17), new Vector2(-20f, h));
                if (numthrows > 1)
                    reuseProjectileFromPool(position - new Vector2(10, 17), new Vector2(-20f, h));
                if (numthrows > 2)
                    reuseProjectileFromPool(position - new Vector2(10, 19), new Vector2(-20f, h));

                if (released)
                    skill -= skillused;
            }
            else
            {
                released = reuseProjectileFromPool(position - new Vector2(-10, 17), new Vector2(20f, h));
                if (numthrows > 1)
                    reuseProjectileFromPool(position - new Vector2(-10, 15), new Vector2(20f, h));
                if (numthrows > 2)
                    reuseProjectileFromPool(position - new Vector2(-10, 19), new Vector2(20f, h));

                if (released)
                    skill -= skillused;
            }


            if (released)
            {
                PlayPixieThrowSound();
            }
        }


        /// <summary>
        /// drkarate and kid pick at random between kick 5 and their own alternative, 123 or 140,
        /// with 5 chosen when the roll exceeds 50. All other types use kickanimation.
        /// </summary>
        public void Kick()
        {
            int d;

            if (type == TaskForceMember.drkarate)
            {
                d = fightscene.GetRandom();
                if (d > 50)
                    sprite.PlayAnimation(level, fightAnimation, 5);
                else
                    sprite.PlayAnimation(level, fightAnimation, 123);


            }
            else if (type == TaskForceMember.kid)
            {
                d = fightscene.GetRandom();
                if (d > 50)
                    sprite.PlayAnimation(level, fightAnimation, 5);
                else
                    sprite.PlayAnimation(level, fightAnimation, 140);
            }
            else
                sprite.PlayAnimation(level, fightAnimation, kickanimation);
        }

        public void GrabForPerson()
        {
            if (Type == TaskForceMember.lastboss)
                sprite.PlayAnimation(level, fightAnimation, 158);

            sprite.PlayAnimation(level, fightAnimation, 26);
        }

        /// <summary>
        /// Needs holdingthisperson. Without input the held person is pushed away from the player at
        /// 50, the sign taken from which side of the player they stand. Horizontal movement
        /// overrides this with 60 that way and turns the player to face it. Release and Solidify
        /// come before Throw, and shoveTime is set to 0.4.
        /// </summary>
        public void Shove()
        {
            float shovespeed = 0f;
            if (holdingthisperson.Position.X > Position.X)
                shovespeed = 50f;
            else
                shovespeed = -50f;
            
            if (movement > 0)
            {
                shovespeed = 60;
                facingLeft = false;
            }
            if (movement < 0)
            {
                shovespeed = -60;
                facingLeft = true;
            }
               

            isHoldingPerson = false;
            holdingthisperson.ReleasedByPlayer();
            holdingthisperson.Solidify();
            holdingthisperson.Throw(this, shovespeed, 200, 0.1f);
            shoveTime = 0.4f;
        }

        /// <summary>
        /// Plays animation 113, the same one FlashKick uses, and signals a dash, but costs no skill
        /// and sets no dash motion.
        /// </summary>
        public void RunningKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 113);
            SignalDash();
        }

        /// <summary>
        /// Marks every person as strikable again by this player's dash, using this player's slot in
        /// the per-player flags. Other players' entries are left alone.
        /// </summary>
        public void ResetEnemyDashStrikeAllowedState()
        {
            foreach (Person p in fightscene.Persons)
            {
                p.DashStrikeAllowed[(int)logicalgamerindex] = true;
            }
        }

        /// <summary>
        /// Per-player reset like ResetEnemyDashStrikeAllowedState, for jump kick strikes.
        /// </summary>
        public void ResetEnemyJumpKickStrikeAllowedState()
        {
            foreach (Person p in fightscene.Persons)
            {
                p.JumpKickStrikeAllowed[(int)logicalgamerindex] = true;
            }
        }

        /// <summary>
        /// Per-player reset like ResetEnemyDashStrikeAllowedState, for strikes by a thrown person.
        /// </summary>
        public void ResetEnemyThrownPersonStrikeAllowedState()
        {
            foreach (Person p in fightscene.Persons)
            {
                p.ThrownPersonStrikeAllowed[(int)logicalgamerindex] = true;
            }
        }
        /// <summary>
        /// Template for the dash specials. It is guarded on animation 113 and costs 15 - (15 *
        /// specialattributevalue * 2 / 100), so 20 gives 15 - 6 = 9. It resets the dash-strike
        /// flags, then sets the dash state, the direction and a unit velocity before SignalDash.
        /// </summary>
        public void FlashKick()
        {
            if (sprite.Playing == 113)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            if (type == TaskForceMember.lastboss)
            {
                // An enemy lastboss shouts once per cleared MakeHiyaSound flag, then adds the
                // sword swoosh on top of the flash swoosh every type plays.
                if (isEnemy && MakeHiyaSound)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.chopchophiyastrong, 0.5f * Global.SoundEffectsVolume, 0.0f, 0.0f); // flash kick hiya or chop chop hiya alternating
                    MakeHiyaSound = false;
                }
                PlaySwordSwooshSound();
            }

            PlayFlashSwooshSound();
            
            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 113);
            isDashing = true;
            dashspeed = 5;
            // An unflipped sprite dashes left. dashDirection is -1 and the velocity is a unit
            // vector.
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// Same flow as FlashKick with animation 198 and dashspeed 5.
        /// </summary>
        public void RobotUnicornDash()
        {
            if (sprite.Playing == 198)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 198);
            isDashing = true;
            dashspeed = 5;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// Same flow as FlashKick with animation 192 and the highest dashspeed in this set, 15.
        /// </summary>
        public void MotorcycleDash()
        {
            if (sprite.Playing == 192)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 192);
            isDashing = true;
            dashspeed = 15;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// Same flow as FlashKick with animation 161 and dashspeed 2, and it plays both the flash
        /// and sword swooshes.
        /// </summary>
        public void SwordDash()
        {
            if (sprite.Playing == 161)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();
            PlaySwordSwooshSound();

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 161);
            isDashing = true;
            dashspeed = 2;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// Same flow as FlashKick with animation 134 and dashspeed 2.
        /// </summary>
        public void SpinningFlashKick()
        {
            if (sprite.Playing == 134)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }


            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 134);
            isDashing = true;
            dashspeed = 2;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// Same body as SpinningFlashKick. Both guard on animation 134, so either one blocks the
        /// other while it plays.
        /// </summary>
        public void BeeKeeperSpinningFlashKick()
        {
            if (sprite.Playing == 134)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 134);
            isDashing = true;
            dashspeed = 2;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// FlashKick without the lastboss sounds. It shares the 113 guard with FlashKick and
        /// RunningKick.
        /// </summary>
        public void JumpingFlashKick()
        {
            if (sprite.Playing == 113)
                return;

            int skillused = 15 - (15 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 113);
            isDashing = true;
            dashspeed = 5;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();
        }

        /// <summary>
        /// Plays the swoosh and animation 126. It costs no skill and sets no dash state.
        /// </summary>
        public void ThrowAndKick()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 126);
        }

        /// <summary>
        /// Wind-up for the riot kick. Returning while 135 or 136 plays stops both the wind-up and
        /// the dash from restarting. The cost is 10 - (10 * specialattributevalue * 2 / 100), so 25
        /// gives 5. No motion is set here; RiotKick starts the dash.
        /// </summary>
        public void CockRiotKick()
        {
            if (sprite.Playing == 135 || sprite.Playing == 136)
                return;

            int skillused = 10 - (10 * specialattributevalue * 2 / 100);
            if (skill >= skillused)
                skill -= skillused;
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();

            sprite.PlayAnimation(level, fightAnimation, 135);

            SignalDash();
        }


        /// <summary>
        /// Starts the dash half of the riot kick: animation 136 and dashspeed 3. It has no guard
        /// and no cost, since CockRiotKick charges the skill.
        /// </summary>
        public void RiotKick()
        {
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 136);

            isDashing = true;
            dashspeed = 3;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }
        }

        /// <summary>
        /// Wind-up for the slide, guarded on 132 and 133 and costing the 15-based amount. KidSlide
        /// performs the motion.
        /// </summary>
        public void CockKidSlide()
        {
            if (sprite.Playing == 132 || sprite.Playing == 133)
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

            sprite.PlayAnimation(level, fightAnimation, 132);

            SignalDash();
        }

        /// <summary>
        /// Slide dash with animation 133 and dashspeed 3, with no cost of its own.
        /// </summary>
        public void KidSlide()
        {
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 133);
            isDashing = true;
            dashspeed = 3;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }
        }

        /// <summary>
        /// Wind-up for the roll, guarded on 177 and 178 and costing the 15-based amount. WolfRoll
        /// performs the motion.
        /// </summary>
        public void CockWolfRoll()
        {
            if (sprite.Playing == 177 || sprite.Playing == 178)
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

            sprite.PlayAnimation(level, fightAnimation, 177);

            SignalDash();
        }

        /// <summary>
        /// Roll dash with animation 178 and dashspeed 4, with no cost of its own.
        /// </summary>
        public void WolfRoll()
        {
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 178);
            isDashing = true;
            dashspeed = 4;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }
        }
    }

}
