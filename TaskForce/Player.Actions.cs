/*
 * Handles one fighter's campaign progression and combat reactions. Experience and level are stored
 * in Global.playerglobals, indexed by gamer index and character type. AddExperience adds to that
 * store and calls LevelUp, which uses experienceNeededForLevel to set experience_nextlevel, the
 * threshold for the next call. Hit and HitByExplosion reduce health, build up kodamage and knock
 * the fighter down; Death then either spends a phoenix revival or marks the fighter dead and fails
 * the level once nobody is alive. The attack methods take skill and start an animation, and the
 * Release/Fire methods spawn pooled projectiles. Every sound helper scales by SoundEffectsVolume,
 * MultiPlayerSoundSuppressionFactor and PlayerSoundPan.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Player
    {
        #region Level Gaining
        /// <summary>
        /// Awards experience for a kill and checks for a newly found card. strikemethod and
        /// enemykilled arrive as ints and are cast to StrikeMethod and PersonType for EnemyKilled.
        /// The experience steps match the single-argument overload below. The card step runs only
        /// when none of the early returns fire, so at level 50 no card is ever reported.
        /// </summary>
        public void AddExperience(int exp, int strikemethod, int enemykilled)
        {
            if (Global.HIZBOLLIAMODE == true)
            {
                return;
            }

            // The level is read before any experience is added. The level-50 test below therefore
            // uses the level the character had on entry, not the level after this call.
            int currentlvl = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Level];
            

            // Enemies, AI characters, non-campaign modes and tower levels earn nothing; the method
            // returns before anything is written.
            if (isEnemy == true || IsAICharacter == true || Global.CurrentGameMode != GameMode.CAMPAIGN || this.fightscene.Type == (int)FightSceneType.TowerLevel)
            {
                return;
            }

            float multiplier = 1.0f;

            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.CharacterRingType] == (int)TFRingName.RingOfPower)
            {
                multiplier = 1.1f;
            }

            // With the Ring of Power the award is scaled by 1.1 and truncated by the int cast. For
            // example, 100 becomes 110, and 5 becomes 5.5, which truncates to 5. Without the ring
            // the award is added unchanged.
            Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Experience] += (int)((float)exp * multiplier);

            // At level 50 the experience total still grows, but no level-up check runs and no card
            // check runs.
            if (currentlvl == 50)
            {
                return;
            }

            // The comparison is strict, so the total must exceed experience_nextlevel. LevelUp
            // runs at most once per call. An award that crosses two thresholds gains one level
            // now, and the surplus is tested again on the next award.
            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Experience] > experience_nextlevel)
            {
                LevelUp();
            }

            bool isnewcardfound = false;
            // EnemyKilled records the kill in the player's global data and returns true only when
            // the kill reveals a new card. Only then is any text shown.
            isnewcardfound = Global.playerglobals[(int)logicalgamerindex].EnemyKilled(this.type, (PersonType)enemykilled, (StrikeMethod)strikemethod);

            if (isnewcardfound)
            {
                // Counts living fighters in the scene. This decides whether the banner needs a P1
                // to P4 prefix to say whose card it is.
                int numalive = 0;

                foreach (Player p in this.fightscene.Players)
                {
                    if (p.IsAlive)
                    {
                        numalive++;
                    }
                }

                // The banner is centred in the forced title-safe area, 525 units down. That is
                // lower than the 450 used by the LEVELUP! banner, so the two texts do not overlap.
                Vector2 pos = new Vector2((float)(Global.ForcedTitleSafeAreaX + this.fightscene.TitleSafeArea.Width / 2), (float)(Global.ForcedTitleSafeAreaY + 525));

                // With two or more fighters alive, each gamer index gets its own prefixed text.
                if (numalive > 1)
                {
                    if (this.logicalgamerindex == LogicalGamerIndex.One)
                    {
                        level.GamePlayScreen.AddDynamicTextObject(2, pos, "P1 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                    }

                    if (this.logicalgamerindex == LogicalGamerIndex.Two)
                    {
                        level.GamePlayScreen.AddDynamicTextObject(2, pos, "P2 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                    }

                    if (this.logicalgamerindex == LogicalGamerIndex.Three)
                    {
                        level.GamePlayScreen.AddDynamicTextObject(2, pos, "P3 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                    }

                    if (this.logicalgamerindex == LogicalGamerIndex.Four)
                    {
                        level.GamePlayScreen.AddDynamicTextObject(2, pos, "P4 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                    }
                }
                else
                {
                    // Reached when at most one fighter is alive. With exactly one alive the prefix
                    // is dropped. With none alive the index-based prefix stays, defaulting to "P1
                    // ".
                    string playerstring = "P1 ";

                    if (this.logicalgamerindex == LogicalGamerIndex.Two)
                    {
                        playerstring = "P2 ";
                    }
                    else if (this.logicalgamerindex == LogicalGamerIndex.Three)
                    {
                        playerstring = "P3 ";
                    }
                    else if (this.logicalgamerindex == LogicalGamerIndex.Four)
                    {
                        playerstring = "P4 ";
                    }

                    if (numalive == 1)
                    {
                        playerstring = "";
                    }

                    level.GamePlayScreen.AddDynamicTextObject(2, pos, playerstring + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                }
            }
        }
        /// <summary>
        /// Experience award without card tracking. The gating, ring multiplier, level-50 cap and
        /// single level-up check are the same as in the three-argument overload.
        /// </summary>
        public void AddExperience(int exp)
        {
            if (Global.HIZBOLLIAMODE == true)
            {
                return;
            }

            int currentlvl = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Level];


            if (isEnemy == true || IsAICharacter == true || Global.CurrentGameMode != GameMode.CAMPAIGN || this.fightscene.Type == (int)FightSceneType.TowerLevel)
            {
                return;
            }

            float multiplier = 1.0f;

            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.CharacterRingType] == (int)TFRingName.RingOfPower)
            {
                multiplier = 1.1f;
            }

            Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Experience] += (int)((float)exp * multiplier);

            if (currentlvl == 50)
            {
                return;
            }

            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Experience] > experience_nextlevel)
            {
                LevelUp();
            }
        }
        /// <summary>
        /// Maps a level number to the total accumulated experience that must be exceeded to reach
        /// it. These are cumulative thresholds, not per-level amounts. For example, level 4 needs
        /// more than 5000 in total. The values rise at every step, and from level 21 to 50 they
        /// rise by 15000 each. Level 51 returns 5000000, and any level outside 0 to 51 returns -1.
        /// </summary>
        public int experienceNeededForLevel(int levelnum)
        {
            if (levelnum == 0)
            {
                return 0;
            }
            else if (levelnum == 1)
            {
                return 100;
            }
            else if (levelnum == 2)
            {
                return 1500;
            }
            else if (levelnum == 3)
            {
                return 3000;
            }
            else if (levelnum == 4)
            {
                return 5000;
            }
            else if (levelnum == 5)
            {
                return 7000;
            }
            else if (levelnum == 6)
            {
                return 10000;
            }
            else if (levelnum == 7)
            {
                return 14000;
            }
            else if (levelnum == 8)
            {
                return 15000;
            }
            else if (levelnum == 9)
            {
                return 21000;
            }
            else if (levelnum == 10)
            {
                return 28000;
            }
            else if (levelnum == 11)
            {
                return 36000;
            }
            else if (levelnum == 12)
            {
                return 45000;
            }
            else if (levelnum == 13)
            {
                return 54000;
            }
            else if (levelnum == 14)
            {
                return 64000;
            }
            else if (levelnum == 15)
            {
                return 75000;
            }
            else if (levelnum == 16)
            {
                return 86000;
            }
            else if (levelnum == 17)
            {
                return 98000;
            }
            else if (levelnum == 18)
            {
                return 110000;
            }
            else if (levelnum == 19)
            {
                return 123000;
            }
            else if (levelnum == 20)
            {
                return 137000;
            }
            else if (levelnum == 21)
            {
                return 150000;
            }
            else if (levelnum == 22)
            {
                return 165000;
            }
            else if (levelnum == 23)
            {
                return 180000;
            }
            else if (levelnum == 24)
            {
                return 195000;
            }
            else if (levelnum == 25)
            {
                return 210000;
            }
            else if (levelnum == 26)
            {
                return 225000;
            }
            else if (levelnum == 27)
            {
                return 240000;
            }
            else if (levelnum == 28)
            {
                return 255000;
            }
            else if (levelnum == 29)
            {
                return 270000;
            }
            else if (levelnum == 30)
            {
                return 285000;
            }
            else if (levelnum == 31)
            {
                return 300000;
            }
            else if (levelnum == 32)
            {
                return 315000;
            }
            else if (levelnum == 33)
            {
                return 330000;
            }
            else if (levelnum == 34)
            {
                return 345000;
            }
            else if (levelnum == 35)
            {
                return 360000;
            }
            else if (levelnum == 36)
            {
                return 375000;
            }
            else if (levelnum == 37)
            {
                return 390000;
            }
            else if (levelnum == 38)
            {
                return 405000;
            }
            else if (levelnum == 39)
            {
                return 420000;
            }
            else if (levelnum == 40)
            {
                return 435000;
            }
            else if (levelnum == 41)
            {
                return 450000;
            }
            else if (levelnum == 42)
            {
                return 465000;
            }
            else if (levelnum == 43)
            {
                return 480000;
            }
            else if (levelnum == 44)
            {
                return 495000;
            }
            else if (levelnum == 45)
            {
                return 510000;
            }
            else if (levelnum == 46)
            {
                return 525000;
            }
            else if (levelnum == 47)
            {
                return 540000;
            }
            else if (levelnum == 48)
            {
                return 555000;
            }
            else if (levelnum == 49)
            {
                return 570000;
            }
            else if (levelnum == 50)
            {
                return 585000;
            }
            else if (levelnum == 51)
            {
                return 5000000;
            }

            // Reached only for level numbers below 0 or above 51.
            return -1;
        }
        /// <summary>
        /// Raises the stored level by one and sets the next threshold. It then grants the level
        /// rewards: perk points, lives, a full refill and the banner. Callers must check the
        /// threshold themselves, because this method raises the level unconditionally.
        /// </summary>
        public void LevelUp()
        {
            Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Level]++;
            int currentlevel = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Level];

            //the next level is calculated based on the currentlevel, so we arent calculating with current exp
            experience_nextlevel = experienceNeededForLevel(currentlevel + 1);
            
            // A perk point is awarded on odd levels from 1 to 35, so 18 levels in all. Level 36
            // and above, and all even levels, give none.
            if (currentlevel % 2 == 1 && currentlevel <= 35)
            {
                Global.playerglobals[(int)logicalgamerindex].PerkPoints[(int)this.type]++;
            }

            // Each level-up adds two to the stored extra lives for this character.
            Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.AdditionalLives] += 2;

            // The flash effect is skipped while rage mode is on, so it does not override rage
            // mode's own visuals.
            if (this.ragemodeon == false)
            {
                flashTime = 3f;
                flashType = 1;
            }

            //acceptable powerup
            health = maxhealth;
            // Skill is refilled through AddSkill instead of being assigned directly, unlike health
            // on the line above.
            AddSkill(maxskill);

            string playsfx = "";

            // The PERK UNLOCKED cue goes only to the levels listed here. These are a subset of the
            // odd levels that earn a perk point above.
            if (currentlevel == 1 || currentlevel == 3 || currentlevel == 5 || currentlevel == 7 || currentlevel == 9 || currentlevel == 11 || currentlevel == 13 || currentlevel == 15 || currentlevel == 17 || currentlevel == 19 || currentlevel == 21 || currentlevel == 25 || 
                currentlevel == 27)
            {
                playsfx = "PERK UNLOCKED";
            }

            Vector2 pos = new Vector2((float)(Global.ForcedTitleSafeAreaX + this.fightscene.TitleSafeArea.Width / 2), (float)(Global.ForcedTitleSafeAreaY + 450));
            int numalive = 0;

            foreach (Player p in this.fightscene.Players)
            {
                if (p.IsAlive)
                {
                    numalive++;
                }
            }

            string playerstring = "P1 ";

            if (this.logicalgamerindex == LogicalGamerIndex.Two)
            {
                playerstring = "P2 ";
            }
            else if (this.logicalgamerindex == LogicalGamerIndex.Three)
            {
                playerstring = "P3 ";
            }
            else if (this.logicalgamerindex == LogicalGamerIndex.Four)
            {
                playerstring = "P4 ";
            }

            // With only one fighter alive the player prefix is dropped. With none alive the
            // index-based prefix stays.
            if (numalive == 1)
            {
                playerstring = "";
            }

            // Unlike the card banner, this passes playsfx and a zero pitch instead of RollTime.
            level.GamePlayScreen.AddDynamicTextObject(1, pos, playerstring + "LEVELUP!", playsfx, Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0f, 0f);
        }
        #endregion
        #region Actions

        /// <summary>
        /// The base Player never dodges. Hit calls this after the block and duck checks and before
        /// any damage, so a derived class can cancel a hit by returning true.
        /// </summary>
        public virtual bool DodgeHit(int power, Player hitbyplayer)
        {
            return false;
        }

        public void PlayIdle()
        {
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }

        /// <summary>
        /// Applies one strike. The order of checks is what gives the strike its outcome:
        /// invincibility, being airborne or held, dropping a carried load, blocking, ducking,
        /// frames that cannot be hit, and dodging. A strike only does damage once all of these have
        /// passed. Damage then lowers health and raises kodamage. The fighter is knocked down when
        /// health goes below 0, when kodamage reaches the scaled limit, or when forceknockdown is
        /// set.
        /// </summary>
        public void Hit(int power, bool explosion, Person hitby, Player hitbyplayer, int knockback, bool playsound, bool causesblood, bool forceknockdown)
        {
            if (isInvincible)
            {
                return;
            }

            // A fighter in the air, or one held by a person, takes no hit from this path at all.
            if (false == isOnGround || isHeldByPerson == true)
            {
                return;
            }

            // Carrying a person overhead, or a heavy object that is neither blunt nor a knife,
            // absorbs the hit. The load is dropped and no damage is taken.
            if (isHoldingPersonOverhead)
            {
                DropPerson();
            }
            else if (isHoldingObject && liftedobject.IsBlunt == false && liftedobject.IsKnife == false)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[2], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, true, false);
                DropObject();
            }
            else
            {
                // A block needs the Block animation, a known attacker and a non-explosive hit. If
                // hitby is set it alone decides; hitbyplayer is only checked when hitby is null.
                if (sprite.Playing == (int)PlayerAnimations.Block && (hitby != null || hitbyplayer != null) && explosion == false)
                {
                    if (hitby != null)
                    {
                        // The block holds only when the fighter faces the attacker, for example
                        // facing left with the attacker at a smaller X. A hit from behind falls
                        // through to the damage path.
                        if ((facingLeft == true && hitby.Position.X < position.X) || (facingLeft == false && hitby.Position.X > position.X))
                        {
                            Block();
                            return;
                        }
                    }
                    else if (hitbyplayer != null)
                    {
                        if ((facingLeft == true && hitbyplayer.Position.X < position.X) || (facingLeft == false && hitbyplayer.Position.X > position.X))
                        {
                            Block();
                            return;
                        }
                    }
                }

                // Ducking and frames flagged unhittable in AnimationPlayerCanBeHit stop only
                // normal hits. Explosions skip both checks and are refused only when the fighter
                // is already down.
                if (explosion == false)
                {

                    if (sprite.Playing == (int)PlayerAnimations.Duck)
                    {
                        Duck();
                        return;
                    }

                    if (sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing] == false)
                    {
                        return;
                    }
                }
                else
                {
                    if (IsDown)
                    {
                        return;
                    }

                    if (isDashing == true)
                    {
                        StopDashing();
                    }
                }

                // Runs after the block and duck checks, so a dodge can only stop a hit that would
                // otherwise land.
                if (DodgeHit(power, hitbyplayer) == true)
                {
                    return;
                }

                this.fightscene.CountEnemyBlow();

                if (isHoldingPerson == true)
                {
                    ReleasePerson();
                }

                // random.Next(50) + 1 gives 1 to 50. Values 1 to 9 pick Hurt2, so about 9 hits in
                // 50 use it, and the rest use Hurt.
                System.Random random = new System.Random();
                int danimnumber = random.Next(50) + 1;

                if (danimnumber < 10)
                {
                    hitanimationnumber = (int)PlayerAnimations.Hurt2;
                }
                else
                {
                    hitanimationnumber = (int)PlayerAnimations.Hurt;
                }

                // The last boss always keeps the Hurt or Hurt2 choice. Any other fighter still
                // holding an object here holds a blunt object or a knife, because other objects
                // were dropped above. Blunt objects use HurtObject and knives use
                // hurtknifeanimation.
                if (this.type != TaskForceMember.lastboss)
                {
                    if (isHoldingObject && liftedobject.IsKnife == false)
                    {
                        hitanimationnumber = (int)PlayerAnimations.HurtObject;
                    }

                    if (isHoldingObject && liftedobject.IsKnife == true)
                    {
                        hitanimationnumber = hurtknifeanimation;    
                    }
                }

                {
                    hurtTime = 0.05f;

                    // In auto-scroll scenes a hit calls Crash and returns before any damage, combo
                    // or knockdown handling.
                    if (this.fightscene.IsAutoScroll == false)
                    {
                        sprite.PlayAnimation(level, fightAnimation, hitanimationnumber);

                        if (playsound == true)
                        {
                            PlayHitSound();
                        }
                    }
                    else
                    {
                        Crash();
                        return;
                    }
                }

                // A combo link is credited only when a player hits an enemy.
                if (hitbyplayer != null && this.IsEnemy == true)
                {
                    hitbyplayer.AddToComboChain();
                }

                // Defense cuts damage by 2 percent per point, in integer math. For example, power
                // 20 with defense 25 gives 20*25*2/100 = 10, so 10 health is lost. Power 7 with
                // defense 10 gives 140/100 = 1, so 6 is lost.
                health -= power - (power * this.defense * 2 / 100);
                // kodamage builds up the full power, not the reduced damage, so defense does not
                // delay a knockdown.
                kodamage += power;
                specialengaged = false;

                // Hits from the last boss always spray blood away from the boss, whatever
                // causesblood says. Other attackers spawn a spurt only when causesblood is set and
                // the spurt is not already active.
                if (hitbyplayer != null && hitbyplayer.Type == TaskForceMember.lastboss)
                {
                    if (hitbyplayer.Position.X < this.Position.X)
                    {
                        fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, this.Position - new Vector2(-40, 2), false, null);
                    }
                    else
                    {
                        fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, this.Position - new Vector2(40, 2), false, null);
                    }
                }
                else if (causesblood == true)
                {
                    if (bloodspurt.IsActive == false)
                    {
                        bloodspurt.ActivateWithPosition(this.Position - new Vector2(0, 7));
                    }
                }

                // A health of exactly 0 does not trigger a knockdown by itself; only a value below
                // 0 does. The kodamage limit is scaled by ragekodamagelimitmultipier.
                if (health < 0f || kodamage >= (this.kodamagelimit * this.ragekodamagelimitmultipier) || forceknockdown)
                {
                    jumping = false;

                    if (isHoldingObject && type != TaskForceMember.lastboss)
                    {
                        DropKO();
                    }

                    sprite.PlayAnimation(level, fightAnimation, 8);

                    knockdownTime = 1.0f;

                    // Knockback needs a Person attacker and a knockback value above a fresh
                    // GetRandom draw. A player attacker (hitbyplayer only) never causes knockback.
                    // The push is away from the attacker's X.
                    if (hitby != null && knockback > fightscene.GetRandom())
                    {
                        knockbackTime = 0.4f;

                        if (hitby.Position.X > this.Position.X)
                        {
                            knockbackdirection = -1;
                        }
                        else
                        {
                            knockbackdirection = 1;
                        }

                        // The vertical knockback component is set only when the attacker's
                        // knockbackdown is exactly 100.
                        if (hitby.knockbackdown == 100)
                        {
                            knockbackdirectiony = 1;
                        }
                        else
                        {
                            knockbackdirectiony = 0;
                        }
                    
                        isRunning = false;
                    }

                    downTime = MaxDownTime;
                    isDown = true;

                    // A fighter still above 0 health gets a 2-second get-up timer. Otherwise
                    // animation 8 is replaced at once by animation 59 and no get-up timer is set.
                    if (health > 0)
                    {
                        getupTime = 2.0f;
                    }
                    else
                    {
                        sprite.PlayAnimation(level, fightAnimation, 59);
                    }

                    kodamage = 0;
                    poweraura.Deactivate();

                    // The knockdown resets kodamage and the power aura, and also restores the
                    // idle, walk, run and jump animations to their defaults.
                    this.idleanimation = this.defaultidleanimation;
                    this.walkanimation = (int)PlayerAnimations.Walk;
                    this.runanimation = (int)PlayerAnimations.Run;
                    this.jumpanimation = (int)PlayerAnimations.Jump;
                }
            }
        }

        /// <summary>
        /// Explosion damage with no attacker, blocking or KO threshold. Any damaging blast knocks
        /// the fighter down.
        /// </summary>
        public void HitByExplosion(int power)
        {
            // Fighters below a Z of -60 are out of reach of the blast and are ignored entirely.
            if (isInvincible || PositionZ < -60.0f)
            {
                return;
            }

            // Dashing and running stop even when a later check returns early, for example when the
            // fighter is held or already down.
            StopDashing();
            isRunning = false;

            if (isHeldByPerson == true)
            {
                return;
            }
            else if (isHoldingPersonOverhead)
            {
                DropPerson();
            }
            else if (isHoldingObject && liftedobject.IsBlunt == false && liftedobject.IsKnife == false)
            {
                DropObject();
            }
            else
            {
                if (IsDown)
                {
                    return;
                }

                this.fightscene.CountEnemyBlow();

                if (isHoldingPerson == true)
                {
                    ReleasePerson();
                }

                // Uses the same defense reduction as Hit, but does not add to kodamage.
                health -= power - (power * this.defense * 2 / 100);
                specialengaged = false;

                if (isHoldingObject && type != TaskForceMember.lastboss)
                {
                    DropKO();
                }

                sprite.PlayAnimation(level, fightAnimation, 8);

                knockdownTime = 1.0f;

                downTime = MaxDownTime;
                isDown = true;

                // If health is at or below 0 while PositionZ is below 0, health is clamped to 0
                // and a get-up timer is set instead of playing animation 59. A fighter at or above
                // Z 0 with no health left gets animation 59.
                if (health > 0)
                {
                    getupTime = 2.0f;
                }
                else if (PositionZ < 0)
                {
                    health = 0;
                    getupTime = 2.0f;
                }
                else
                {
                    sprite.PlayAnimation(level, fightAnimation, 59);
                }

                kodamage = 0;
            }
        }

        public void SignOutKill()
        {
            health = 0;
        }

        /// <summary>
        /// Cuts a living fighter down to 10 percent of max health and empties skill.
        /// </summary>
        public void ReduceLifeAtAirfield()
        {
            // The BABY and DEBUG_EASY difficulties are exempt from the cut.
            if (Global.Difficulty == (int)ScreenManager.Difficulty.BABY || 
                Global.Difficulty == (int)ScreenManager.Difficulty.BABY || 
                Global.Difficulty == (int)ScreenManager.Difficulty.DEBUG_EASY)
            {
                return;
            }

            // Dead fighters, and those already below 0 health, are left alone so the cut never
            // raises health.
            if (isAlive == false || health < 0)
            {
                return;
            }

            health = maxhealth * 0.10f; //10% of max health remains
            skill = 0;
        }

        /// <summary>
        /// The body is empty, so this does nothing unless a derived class overrides it.
        /// </summary>
        public virtual void Interupt()
        {

        }

        /// <summary>
        /// Removes one health point per call and never goes below zero from a positive value. The
        /// -1 drain marker is still shown when health is already 0. A fighter held by a person is
        /// skipped completely, marker included.
        /// </summary>
        public void DrainLife(int howmuch)
        {
            if (isHeldByPerson == true)
            {
                return;
            }

            if (health > 0f)
            {

                health--;
            }

            this.FightScene.AddHealthDrainPoints(position + new Vector2(0, -40f), -1);
        }

        /// <summary>
        /// Like DrainLife, but it also removes one skill point, and it applies even while the
        /// fighter is held.
        /// </summary>
        public void DrainSpeed(int howmuch)
        {
            if (health > 0f)
            {

                health--;
            }

            if (skill > 0f)
            {
                skill--;
            }

            this.FightScene.AddHealthDrainPoints(position + new Vector2(0, -40f), -1);
        }

        /// <summary>
        /// Sends the fighter into a pit as a death. Health is set to -999 and felltodeath is set,
        /// so later code sees a fall death.
        /// </summary>
        public void FallIntoPit()
        {
            // Only when the fighter is above falldepthline, meaning at a smaller Y, are
            // falldepthoffset values set to -9999999. They are set on the fighter and on any
            // person or object it carries, so the carried load shares the same value.
            if (this.Position.Y < fightscene.falldepthline)
            {
                falldepthoffset = -9999999;

                if (isHoldingPersonOverhead)
                {
                    holdingthisperson.falldepthoffset = -9999999;
                }

                if (isHoldingObject || isHoldingObjectOverhead)
                {
                    LiftedObject.falldepthoffset = -9999999;
                }
            }

            // The fighter is moved 200 down in Y and placed at Z -200, with a downward Z velocity
            // of -15.
            position.Y += 200f;
            PositionZ = -200f;

            IsOnGround = false;
            Health = -999f;
            //used phoenix to prevent standard death scene
            usedPhoenix = true;
            felltodeath = true;
            poweraura.Deactivate();
            velocityZ = -15f;
        }

        /// <summary>
        /// Picks one of 12 hit sounds from a random value.
        /// </summary>
        public void PlayHitSound()
        {
            int soundindex = this.fightscene.GetRandom();

            // Subtracting 12 repeatedly turns any non-negative value into 0 to 11. For example, 47
            // becomes 35, 23 and then 11.
            while (soundindex > 11)
            {
                soundindex -= 12;
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[soundindex], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, true, false);
        }

        /// <summary>
        /// Bike chase scenes use the bike swoosh with a random pitch. All other scenes use one of
        /// the jump sounds at a fifth of the usual volume, bent by jumppitchbend.
        /// </summary>
        public void PlayJumpSound()
        {
            int soundindex = 0;
            float pitch = 0.0f;

            if (this.fightscene.Type == (int)FightSceneType.BikeChasePolice || this.fightscene.Type == (int)FightSceneType.BikeChaseOutLaw)
            {
                pitch = (float)this.fightscene.GetRandom();

                // Random values above 66 give a pitch of 0.5, values above 33 use RollTime as the
                // pitch, and lower values give 0.
                if (pitch > 66.0f)
                {
                    pitch = 0.5f;
                }
                else if (pitch > 33.0f)
                {
                    pitch = RollTime;
                }
                else
                {
                    pitch = 0.0f;
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.bikeswooshsounds[0], 0.5f * Global.SoundEffectsVolume * this.MultiPlayerSoundSuppressionFactor(), pitch, this.PlayerSoundPan(), false, false, false, false);
            }
            else
            {
                soundindex = this.fightscene.GetRandom();

                // The value is reduced by 5, not 6. A value of 17 becomes 12, 7 and then 2. Values
                // above 5 end in 1 to 5, so index 0 is chosen only when the draw itself is 0.
                while (soundindex > 5)
                {
                    soundindex -= 5;
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.jumpsounds[soundindex], 0.1f * Global.SoundEffectsVolume * this.MultiPlayerSoundSuppressionFactor(), this.jumppitchbend, this.PlayerSoundPan(), false, false, false, true);
            }
        }

        /// <summary>
        /// Picks one of seven swooshes from buckets 14 wide: 0 to 13 gives 0, and so on up to 84
        /// and above giving 6.
        /// </summary>
        public void PlaySwooshSound()
        {
            int soundindex = 0;
            int pitch = 0;

            soundindex = this.fightscene.GetRandom();

            if ( soundindex < 14)
            {
                soundindex = 0;
            }
            else if (soundindex < 28)
            {
                soundindex = 1;
            }
            else if (soundindex < 42)
            {
                soundindex = 2;
            }
            else if (soundindex < 56)
            {
                soundindex = 3;
            }
            else if (soundindex < 70)
            {
                soundindex = 4;
            }
            else if (soundindex < 84)
            {
                soundindex = 5;
            }
            else
            {
                soundindex = 6;
            }

            pitch = 0;

            Global.ScreenManager.PlaySound(Global.ScreenManager.swooshsounds[soundindex], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), pitch, PlayerSoundPan(), false, false, false, true);
        }

        /// <summary>
        /// Picks one of five sword swooshes from buckets 20 wide, with 80 and above giving 4.
        /// </summary>
        public void PlaySwordSwooshSound()
        {
            int soundindex = 0;
            int pitch = 0;

            soundindex = this.fightscene.GetRandom();

            if (soundindex < 20)
            {
                soundindex = 0;
            }
            else if (soundindex < 40)
            {
                soundindex = 1;
            }
            else if (soundindex < 60)
            {
                soundindex = 2;
            }
            else if (soundindex < 80)
            {
                soundindex = 3;
            }
            else
            {
                soundindex = 4;
            }

            pitch = 0;

            Global.ScreenManager.PlaySound(Global.ScreenManager.swordswooshsounds[soundindex], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), pitch, PlayerSoundPan(), false, false, false, true);
        }

        /// <summary>
        /// The robotunicorn character uses its own dash sound in place of the shared flash swoosh.
        /// </summary>
        public void PlayFlashSwooshSound()
        {
            if (this.type == TaskForceMember.robotunicorn)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.RUAdash, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, true);
            }
            else
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.flashswooshsounds[0], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, true);
            }
        }

        public void PlayKissSound()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.kisssounds[0], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan(), false, false, false, false);
        }

        public void PlayBombTimerSound()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombtimersound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan(), false, false, false, false);
        }

        public void PlayPhoenixSound()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.phoenixsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan(), false, false, false, false);
        }

        public void PlayBeeSwarmSound()
        {
            float pitch = 0.0f;

            pitch = this.fightscene.GetRandom();

            // Values above 66 play the swarm at a pitch of -0.5, values above 33 at -0.25, and the
            // rest at normal pitch.
            if (pitch > 66.0f)
            {
                pitch = -0.5f;
            }
            else if (pitch > 33.0f)
            {
                pitch = -0.25f;
            }
            else
            {
                pitch = 0.0f;
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.beeswarmsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), pitch, PlayerSoundPan(), false, false, false, false);
        }

        public void PlayPixieKickSound()
        {
            float pitch = 0.0f;

            Global.ScreenManager.PlaySound(Global.ScreenManager.RUApixiespinkick, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), pitch, this.PlayerSoundPan(), false, false, false, false);
        }

        public void PlayPixieThrowSound()
        {
            float pitch = 0.0f;

            Global.ScreenManager.PlaySound(Global.ScreenManager.RUApixie, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), pitch, this.PlayerSoundPan(), false, false, false, false);
        }

        /// <summary>
        /// Picks one of four bee sounds in quarters. Values above 75 give index 0, and 25 or below
        /// gives index 3. This is the only sound helper that passes true as the fifth PlaySound
        /// argument.
        /// </summary>
        public void PlayBeeThrowSound()
        {
            int soundindex = 0;
            float pitch = 0.0f;

            soundindex = this.fightscene.GetRandom();

            if (soundindex > 75)
            {
                soundindex = 0;
            }
            else if (soundindex > 50)
            {
                soundindex = 1;
            }
            else if (soundindex > 25)
            {
                soundindex = 2;
            }
            else
            {
                soundindex = 3;
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.beesounds[soundindex], 0.5f * Global.SoundEffectsVolume * this.MultiPlayerSoundSuppressionFactor(), pitch, this.PlayerSoundPan(), true, false, false, false);
        }

        /// <summary>
        /// Draws two separate random values, one for pitch and one for the sample, so the pitch and
        /// the sample vary independently.
        /// </summary>
        public void PlayBaseballSound()
        {
            int soundindex = 0;
            float pitch = 0.0f;

            pitch = this.fightscene.GetRandom();

            if (pitch > 66.0f)
            {
                pitch = -0.5f;
            }
            else if (pitch > 33.0f)
            {
                pitch = -0.25f;
            }
            else
            {
                pitch = 0.0f;
            }

            soundindex = this.fightscene.GetRandom();

            if (soundindex > 66)
            {
                soundindex = 0;
            }
            else if (soundindex > 33)
            {
                soundindex = 1;
            }
            else
            {
                soundindex = 2;
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.baseballsounds[soundindex], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), pitch, this.PlayerSoundPan(), false, false, false, false);
        }

        /// <summary>
        /// Marks the phoenix as used, so the next Death skips the revival and kills outright.
        /// </summary>
        public void BlockPhoenix()
        {
            usedPhoenix = true;
        }

        /// <summary>
        /// Revives the fighter at half health and counts the use. Once phoenixnumused reaches
        /// maxphoenix, or at once for enemies, usedPhoenix is set so the next Death is final.
        /// </summary>
        public virtual void UsePhoenix()
        {
            phoenixnumused++;

            if (phoenixnumused >= maxphoenix || isEnemy == true)
            {
                usedPhoenix = true;
            }

            PlayPhoenixSound();

            sprite.PlayAnimation(level, fightAnimation, 9);

            // Half of maxhealth, truncated. For example, 150 gives 75 and 151 gives 75.5, which
            // becomes 75.
            health = (int)(maxhealth * 0.50f);

            // The phoenix effect is started only if it is not already active, so a revival during
            // a running effect does not restart it.
            if (phoenix.IsActive == false)
            {
                phoenix.ActivateWithPosition(position);
            }
        }

        /// <summary>
        /// Handles health running out. Overlapping an unwalkable person plays animation 9 and
        /// returns with nothing else done. Otherwise the fighter spends a phoenix if one is
        /// allowed, or dies for good and reports the death to the scene.
        /// </summary>
        public virtual void Death()
        {
            // While the fighter's collision box intersects any unwalkable person's box, death is
            // not processed. The short downTime of 0.9 makes it come back around later.
            foreach (PersonChild1 c in this.FightScene.UnwalkablePersons)
            {
                if (c.UnwalkableCollisionRectangle.Intersects(this.CollisionRectangle))
                {
                    sprite.PlayAnimation(level, fightAnimation, 9);
                    downTime = 0.9f;
                    return;
                }
            }

            // A phoenix is used only when it is unused, the level is not a survival level and
            // maxphoenix is above zero.
            if (usedPhoenix == false && fightscene.IsSurvivalLevel() == false && maxphoenix > 0)
            {
                UsePhoenix();
            }
            else
            {
                EndRageMode();
                flashTime = 0;
                this.levelkilledon = this.FightScene.Type;
                isAlive = false;

                // Both branches clear waittocontinueTime. Only when the HIZBOLLIAMODE flag is off
                // does the fighter become revivable, with fresh revive and defuse timers.
                if (Global.HIZBOLLIAMODE == true)
                {
                    waittocontinueTime = 0f;
                }
                else
                {
                    waittocontinueTime = 0f;
                    this.ReviveButtonProgess = 0;
                    this.CanBeRevived = true;
                    this.ReviveButtonTimer = 2.0f;
                    this.DefuseButtonTimer = Player.DefuseButtonTimerMax;
                }

                // Records the death in the player's global data for this character before the
                // scene decides whether the level has failed.
                Global.playerglobals[(int)logicalgamerindex].CharacterDied(type);
                bool everyoneisdead = true;


                // Stops at the first fighter that reports IsAlive. If none does, everyoneisdead
                // stays true.
                foreach (Player p in fightscene.Players)
                {
                    if (p.IsAlive)
                    {
                        everyoneisdead = false;
                        break;
                    }
                }

                // usedonlylife is passed to LevelFailed. It is true unless the HIZBOLLIAMODE flag
                // is set.
                this.usedonlylife = true;

                if (Global.HIZBOLLIAMODE == true)
                {
                    this.usedonlylife = false;
                }

                if (everyoneisdead)
                {
                    // A level already marked PermanentlyCompleted is never failed by a late death.
                    // With the HIZBOLLIAMODE flag set, the level timer keeps running.
                    if (this.fightscene.PermanentlyCompleted == false)
                    {
                        if (Global.HIZBOLLIAMODE == false)
                        {
                            fightscene.TotalLevelTimerOn = false;
                        }

                        fightscene.LevelFailed(usedonlylife, fightscene.StandardLevelFailedTime);
                    }
                }
                else
                {
                    // While someone is still alive, enemies retarget and the live player list is
                    // rebuilt without the dead fighter.
                    fightscene.ChooseEnemyTargets();
                    fightscene.UpdateLivePlayerList();
                }
            }
        }

        /// <summary>
        /// The body is empty. Hit calls this in auto-scroll scenes, so a derived class decides what
        /// a crash does there.
        /// </summary>
        public virtual void Crash()
        {

        }

        /// <summary>
        /// Only clears the down flag; timers and animation are left as they are.
        /// </summary>
        public void GetUp()
        {
            isDown = false;
        }
        #endregion
        #region Throwing and Being Held
        /// <summary>
        /// Puts the fighter into a held state under heldby with the given offsets. A fighter
        /// carrying someone overhead just drops them and is not grabbed; nothing else changes.
        /// </summary>
        public void GrabbedByPerson(Person heldby, int power, int heldx, int heldy)
        {
            if (isHoldingPersonOverhead)
            {
                DropPerson();
            }
            else
            {
                if (isHoldingPerson == true)
                {
                    ReleasePerson();
                }

                // The last boss keeps its object when grabbed, while other fighters release it
                // with mode 2, as DropKO does.
                if (isHoldingObject && type != TaskForceMember.lastboss)
                {
                    ReleaseObject(2);
                }

                // The pre-grab position is saved so ReleasedByPerson can restore it. Movement
                // while held does not carry over.
                positionbeforeheld = position;
                isHeldByPerson = true;
                heldoffsety = heldy;
                heldoffsetx = heldx;
                this.heldby = heldby;
                // The escape press count restarts for each grab. Running, rolling, dashing,
                // jumping and height are all cleared so the fighter starts the hold on the ground.
                pressestoescape = 0;

                isRunning = false;
                isRolling = false;
                isDashing = false;
                jumpTime = 0f;
                positionz = 0f;
                isOnGround = true;

                sprite.PlayAnimation(level, fightAnimation, 0);
            }
        }

        /// <summary>
        /// Ends a hold by returning to the position saved in GrabbedByPerson at ground height. It
        /// relies on GrabbedByPerson having run first to set positionbeforeheld.
        /// </summary>
        public void ReleasedByPerson()
        {
            isHeldByPerson = false;
            position = positionbeforeheld;
            PositionZ = 0;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }

        public void DropKO()
        {
            ReleaseObject(2);
        }

        /// <summary>
        /// Throws one star in a levitating volley. throwangles2 holds x,y direction pairs, read two
        /// at a time at currentthrowangle.
        /// </summary>
        public virtual void ReleaseNinjaStar()
        {
            ProjectileType projtype = ProjectileType.playerninjastar;
            StrikeMethod smethod = StrikeMethod.ninjastar;
            Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            reuseProjectileFromPool(position + new Vector2(0, PositionZ - 15), new Vector2(throwangles2[currentthrowangle], throwangles2[currentthrowangle + 1]));

            currentthrowangle += 2;

            // After the pair at indices 14 and 15 the index becomes 16 and resets to 0. A volley
            // is therefore 8 stars, and throwangles2 needs at least 16 entries. The reset also
            // ends levitation and returns to the jump animation.
            if (currentthrowangle > 14)
            {
                IsLevitating = false;
                sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                currentthrowangle = 0;
            }
        }

        /// <summary>
        /// Starts the fireball animation after paying its skill cost. Calling it again while that
        /// animation plays does nothing, so the cost cannot be charged twice.
        /// </summary>
        public void ThrowFireball()
        {
            if (sprite.Playing == (int)PlayerAnimations.ThrowFireballField)
            {
                return;
            }

            // Each point of specialattributevalue cuts the base cost of 5 by 2 percent, in integer
            // math. A value of 0 costs 5, 10 costs 5 - 1 = 4, and 25 costs 5 - 2 = 3.
            int specval = 5 - ((5 * specialattributevalue * 2) / 100);

            if (skill >= specval)
            {
                skill -= specval;
            }
            else
            {
                // Without enough skill nothing is deducted and no animation starts.
                NotEnoughSpecial();
                return;
            }

            this.PlaySwooshSound();

            sprite.PlayAnimation(level, fightAnimation, (int)PlayerAnimations.ThrowFireballField);
            // Movement and velocity are zeroed so the fighter stands still for the throw.
            movement = 0.0f;
            movementy = 0.0f;
            velocity.X = 0f;
            velocity.Y = 0f;
        }

        /// <summary>
        /// Spawns the fighter's ranged projectile in front of it. Each of the four listed character
        /// types gets its own rumble and sound. Any other type still spawns a projectile, with no
        /// sound and the default offsets.
        /// </summary>
        public virtual void ReleaseFireball()
        {
            ProjectileType projtype = ProjectileType.playerfireball;
            StrikeMethod smethod = StrikeMethod.playerfireball;
            float plusx = 0.0f;
            float plusy = 0.0f;
            float plusz = 35.0f;
            if (type == TaskForceMember.drkarate)
            {
                StartVibration(333, 1.0f, 0.0f);

                projtype = ProjectileType.playerfireball;
                smethod = StrikeMethod.playerfireball;

                Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            }
            else if (type == TaskForceMember.alhazardous)
            {
                StartVibration(333, 1.0f, 0.0f);

                projtype = ProjectileType.iceball;
                smethod = StrikeMethod.iceball;

                Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            }
            else if (type == TaskForceMember.goldmohamed)
            {
                StartVibration(333, 1.0f, 0.0f);

                projtype = ProjectileType.laserhand;
                smethod = StrikeMethod.laserhand;
                plusy = 12.0f;
                // For goldmohamed, plusx moves the spawn point 5 closer to the body on either
                // side: 5 ahead instead of 10. plusy raises it by 12, to 27 above position.
                if (FacingLeft)
                {
                    plusx = -5.0f;
                }
                else
                {
                    plusx = 5.0f;
                }
                plusz = 45.0f;
                Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.5f * Global.SoundEffectsVolume * this.MultiPlayerSoundSuppressionFactor(), 0.0f, this.PlayerSoundPan(), false, false, false, false);
            }
            else if (type == TaskForceMember.zotmeister)
            {
                StartVibration(333, 1.0f, 0.0f);

                projtype = ProjectileType.playerballlightning;
                smethod = StrikeMethod.playerballlightning;

                Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            }

            
            // The offset is subtracted from position. Facing left gives x - (10 + plusx), and
            // facing right gives x + 10 - plusx, so the spawn always sits on the facing side.
            if (FacingLeft)
            {
                reuseProjectileFromPool(position - new Vector2(10f + plusx, 15f + plusy), new Vector2(-5f, 0));
            }
            else
            {
                reuseProjectileFromPool(position - new Vector2(-10f + plusx, 15f + plusy), new Vector2(5f, 0));
            }
        }

        public virtual void FireSlingShot()
        {
            ProjectileType projtype = ProjectileType.slingshotstone;
            StrikeMethod smethod = StrikeMethod.slingshot;

            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)Perk.SlingShotFireStonePerk] == 1 || Global.DebugMode == true)
            {
                projtype = ProjectileType.slingshotfireball;
                smethod = StrikeMethod.slingshotfireball;
            }

            PlaySwooshSound();

            // Stones spawn 20 above position with no horizontal offset and travel at 5 per step
            // toward the facing side.
            if (FacingLeft)
            {
                reuseProjectileFromPool(position - new Vector2(0f, 20f), new Vector2(-5f, 0));
            }
            else
            {
                reuseProjectileFromPool(position - new Vector2(0f, 20f), new Vector2(5f, 0));
            }
        }

        /// <summary>
        /// Pays the same cost as ThrowFireball and starts animation 184. Without enough skill, no
        /// skill is taken and no animation starts.
        /// </summary>
        public virtual void FireSlingShotOneAnimation()
        {
            int specval = 5 - ((5 * specialattributevalue * 2) / 100);

            if (skill >= specval)
            {
                skill -= specval;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            sprite.PlayAnimation(level, fightAnimation, 184);
        }

        public virtual void FireSlingShotGrenadeOneAnimation()
        {
            // The grenade variant uses a base cost of 50. With specialattributevalue 25 that gives
            // 50 - 2500/100 = 25, and with 0 it costs the full 50.
            int specval = 50 - ((50 * specialattributevalue * 2) / 100);

            if (skill >= specval)
            {
                skill -= specval;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            sprite.PlayAnimation(level, fightAnimation, 185);
        }

        /// <summary>
        /// Pays the small cost of 5, reduced as in ThrowFireball, and starts animation 186.
        /// </summary>
        public virtual void FireGunOneAnimation()
        {
            int specval = 5 - ((5 * specialattributevalue * 2) / 100);

            if (skill >= specval)
            {
                skill -= specval;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            sprite.PlayAnimation(level, fightAnimation, 186);
        }

        /// <summary>
        /// Spawns a bullet 15 ahead and 28 up, with per-character rumble and sound. Only preston,
        /// milkman and steve fire. Any other type does nothing.
        /// </summary>
        public virtual void FirePistol()
        {
            ProjectileType projtype = ProjectileType.playerbullet;
            StrikeMethod smethod = StrikeMethod.bullet;

            if (type == TaskForceMember.preston)
            {
                projtype = ProjectileType.playerbullet;
                smethod = StrikeMethod.bullet;

                StartVibration(250, 0.33f, 0.66f);
                Global.ScreenManager.PlaySound(Global.ScreenManager.silencedgunsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
                if (FacingLeft)
                {
                    reuseProjectileFromPool(position - new Vector2(15f, 28f), new Vector2(-5f, 0));
                }
                else
                {
                    reuseProjectileFromPool(position - new Vector2(-15f, 28f), new Vector2(5f, 0));
                }
            }
            else if (type == TaskForceMember.milkman)
            {
                projtype = ProjectileType.playerbullet;
                smethod = StrikeMethod.bullet;

                StartVibration(250, 0.5f, 0.5f);
                Global.ScreenManager.PlaySound(Global.ScreenManager.pistolsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
                if (FacingLeft)
                {
                    reuseProjectileFromPool(position - new Vector2(15f, 28f), new Vector2(-5f, 0));
                }
                else
                {
                    reuseProjectileFromPool(position - new Vector2(-15f, 28f), new Vector2(5f, 0));
                }
            }
            else if (type == TaskForceMember.steve)
            {
                StartVibration(250, RollTime, 0.75f);
                Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);

                projtype = ProjectileType.lucitebullet;
                smethod = StrikeMethod.lucitebullet;

                // steve's shot spawns at 25 above position instead of 28 and uses the lucite
                // sound.
                if (FacingLeft)
                {
                    reuseProjectileFromPool(position - new Vector2(15f, 25f), new Vector2(-5f, 0));
                }
                else
                {
                    reuseProjectileFromPool(position - new Vector2(-15f, 25f), new Vector2(5f, 0));
                }
            }
        }

        #endregion
    }
}
