/*
 * Resolves what happens to a Person when a player, another person or a projectile strikes it, and
 * how it is knocked down, killed or dropped into a pit. Hit is the main damage path. Defense and
 * difficulty scale the blow, then rolls decide a counterattack or a forced escape before health,
 * kodamage and the reaction animation are updated. HitByProjectile and
 * HitByGroundStompWhileHoldingObject filter their cases first and then hand the rest to Hit, while
 * HitByStomp applies damage directly. When health reaches zero or kodamage passes its limit,
 * KilledInLucite, DecapitationKill or KnockDown is chosen, and these call Killed, or set
 * deathdeferred while the person is airborne. Killed handles loot, kill counts, level completion
 * and experience for the attacker stored in KilledBy.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    internal partial class Person
    {
        /// <summary>
        /// A person is hit directly by the player or the AI
        /// </summary>
        /// <param name="hitby"></param>
        /// <param name="power"></param>
        /// <param name="knockbacktime"></param>
        public virtual void Hit(Player hitby, Person personhitby, Projectile hitbyprojectile, int power, float knockbacktime, int knockdownfactor, bool canbecountered, int typeofstrike)
        {
            // A person flagged mustBeUnharmed fails the level as soon as a blow reaches it, unless
            // the scene is permanently completed. The check runs before any filtering, so even a
            // blow that is later absorbed or ignored still triggers the failure.
            if (mustBeUnharmed && !fightscene.PermanentlyCompleted)
            {
                this.FightScene.AddOverheadMessage(this.Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                // Guarding on PermanentlyFailed keeps repeated hits from calling LevelFailed again
                // once the level has already failed.
                if (!fightscene.PermanentlyFailed)
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
            }

            // A blow is absorbed when the current animation is flagged in the AbsorbDamage table,
            // when the person is walking out, when a corner escape has run past MaxStateTime, or
            // when the person is type 99 and was struck by something other than a projectile.
            if (Global.AnimationManager.AbsorbDamage[sprite.Playing] || currentstate == PersonState.walkingout || (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) || (type == 99 && hitbyprojectile == null && typeofstrike != (int)StrikeMethod.projectileperson))
            {
                // Even an absorbed blow wakes a person who is waiting for range and sends it into
                // the attack state.
                if (currentstate == PersonState.waitforrange)
                    WakeUp(PersonState.attack, 5);

                if (type == 99)
                {
                    // Type 99 continues through the rest of the method with zero power, so it
                    // still gets the hit reactions but loses no health.
                    power = 0;
                }
                else
                {
                    // Every other absorbing case shows only the zero-damage number and the hit
                    // sound, then leaves without touching health.
                    AbsorbDamage(hitby);
                    return;
                }
            }

            // Defense acts as a percentage. Power 20 with Defense 25 absorbs 5 and leaves 15. The
            // cast truncates, so power 7 with Defense 30 absorbs 2.1, rounded to 2, and leaves 5.
            float damageabsorbed = (int)(power * (Defense / 100.0f));
            power -= (int)damageabsorbed;

            // On difficulty 1, 2 or 3 no single blow can exceed MaxPain after defense. Any other
            // difficulty value leaves the blow uncapped.
            if (power > MaxPain && (Global.Difficulty == 1 || Global.Difficulty == 2 || Global.Difficulty == 3))
                power = MaxPain;

            // direction stays at (0,0) unless an attacking person or player is known. In that case
            // the knockback side and the blood-spray side are decided against the origin.
            Vector2 direction = new Vector2(0, 0);

            // Running is cancelled for every blow that gets this far, including blows that the
            // filters below then reject.
            isRunning = false;

            // a ninja cocktail is thrown
            if (sprite.Playing == 55)
                DropCocktail();

            if (sprite.Playing == 87)
                EndDashAttack(false);

            // display attack is countered if appropriate.
            if (isAlive && ((currentstate == PersonState.defend) ||
                (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) ||
                !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing]))
                fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));

            // Blows on a person that is dead, down, in an unhittable animation, fleeing, dropping,
            // in a vehicle, held or in a scripted state stop here. The miss text above may already
            // have been shown, but these blows are not counted and never reach health, combo or
            // experience.
            if (!IsAlive || IsDown || !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] || isFleeing || isDropping || isRidingInVan || isJumpingOntoYacht || currentstate == PersonState.waitforrange || currentstate == PersonState.kidnapping || currentstate == PersonState.ridinghelicopter || isHeld)
                return;

            // The blow is counted only after it has passed every filter above.
            fightscene.CountPlayerBlow();

            // A person with a suicidebombing value explodes through TestExplode instead of taking
            // damage, and the hit ends there.
            if (suicidebombing > 0)
            {
                TestExplode();
                return;
            }

            // hitstring grows with each landed blow and scales both the counterattack chance and
            // the forced-escape chance below. hitstringTime is reset to 1 on every landed blow.
            hitstring++;
            hitstringTime = 1;

            // The same roll variable is reused for each later chance, but each chance draws a
            // fresh value from GetRandom.
            int random = fightscene.GetRandom();

            // CounterAttack
            if (canbecountered && random < hitstring * CounterAttack && currentstate != PersonState.confused && !isDocile)
            {
                // The counter chance grows linearly with the string. With CounterAttack 5, the
                // third blow counters when the roll is below 15. A countered blow still lands at
                // half power plus one, so 20 becomes 11. kodamage is cleared and the knockdown
                // factor is forced to 1, so only this reduced blow counts toward the knockdown
                // limit.
                SetCounterAttack();
                power = power / 2 + 1;
                kodamage = 0;
                knockdownfactor = 1;
            }

            // Forced EscapeMove
            random = fightscene.GetRandom();
            // The forced escape needs a roll below a quarter of hitstring times Escapability. With
            // Escapability 20 on the second blow, the threshold is 10. The escape does not end the
            // method, so the damage below is still applied.
            if (random < hitstring * Escapability * .25 && currentstate != PersonState.confused && !isDocile)
            {
                TriggerAutoEscape();
                // A non-boss under a quarter of max health gets a further roll below 20 to plead
                // through MercyDialog instead of showing the miss text.
                if (!isBoss && health < maxhealth / 4 && fightscene.GetRandom() < 20)
                    MercyDialog();
                else
                    fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
            }


            // With ninjalike above 50 while animation 108 plays, the person escapes and takes no
            // damage. The blow has already been counted and has already lengthened the hitstring.
            if (ninjalike > 50 && sprite.Playing == 108)
            {
                TriggerAutoEscape();
                fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
                return;
            }


            float soundpan = 0;
            float soundsuppression = 1;

            // A mosquitostrum strike adds the bee sound and plays the hit sound at half the usual
            // volume, 0.25 instead of 0.5.
            if (typeofstrike == (int)StrikeMethod.mosquitostrum)
            {
                PlayHitByBeeSound();
                random = fightscene.GetRandom();
                // Subtracting 12 folds a non-negative roll into 0..11 for the hitsounds index. For
                // example, 37 becomes 25, then 13, then 1.
                while (random > 11)
                    random -= 12;

                if (hitby != null)
                {
                    // With a player attacker, volume and pan follow that player's multiplayer
                    // factors. Otherwise suppression stays 1 and the sound is centred.
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    soundpan = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.25f * Global.SoundEffectsVolume * soundsuppression, 0, soundpan, false, true);
            }
            else
            {
                // Same fold into 0..11 as above, for the normal-volume hit sound.
                random = fightscene.GetRandom();
                while (random > 11)
                    random -= 12;

                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    soundpan = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.5f * Global.SoundEffectsVolume * soundsuppression, 0, soundpan, false, true);
            }

            // The attacker and strike are recorded on every landed blow, so Killed credits the
            // last player and strike recorded here, even when death comes later through KnockDown
            // or a deferred death.
            KilledBy = hitby;
            KilledByStrike = typeofstrike;

            // A held object that is not blunt, a knife, a baton, a gun or a sign is dropped
            // instead. A held player is released instead. In both cases the whole damage block
            // below is skipped, so health, kodamage and experience are untouched.
            if (isHoldingObject && !heldobject.IsBlunt && !heldobject.IsKnife && !heldobject.IsBaton && !heldobject.IsGun && !heldobject.IsSign)
                DropObject();
            else if (isHoldingPlayer)
            {
                ReleasePlayer();
            }
            else
            {
                // Being struck cancels an evade back to wait.
                if (currentstate == PersonState.evade)
                    currentstate = PersonState.wait;

                if (personhitby != null)
                {
                    // When another person struck the blow, that person becomes the target and the
                    // knockback is measured from it. No combo credit goes to any player.
                    TargetFriend(personhitby);
                    direction = personhitby.Position;
                }
                else
                {
                    if (hitby != null)
                    {
                        // Only a player attacker feeds its combo chain and pulls this person's
                        // targeting onto that player.
                        hitby.AddToComboChain();
                        direction = hitby.Position;
                        if (hitby != null)
                            TargetPlayer(hitby);
                    }
                }

                // A person waiting in line joins the fight when struck.
                if (currentstate == PersonState.waitinline)
                    StartAttack();

                // The knockback time is stored here, and a knockdown below multiplies it.
                knockbackTime = knockbacktime;
                // A motorcycle rider gets no weak-hit animation, only a full hurtTime.
                if (currentstate != PersonState.ridingmotorcycle)
                    sprite.PlayAnimation(level, fightAnimation, (int)Ani.WeakHitReaction);
                else
                    hurtTime = MaxHurtTime;

                // this sets the direction on the diagonal plane
                if (direction.X < Position.X)
                    movementx = 1;
                else
                    movementx = -1;

                // movementy is -1 when the attacker's Y is smaller than this person's, and 0
                // otherwise, so the push never has a positive Y component.
                if (direction.Y < Position.Y)
                    movementy = -1;
                else
                    movementy = 0;


                if (isBoss)
                {
                    // A boss reshapes the blow through BossFortitude, after defense and the
                    // MaxPain cap have been applied.
                    power = BossFortitude(power);
                }

                // Health can go negative, which is why every later check uses <= 0.
                health -= power;

                if (hitby != null)
                {
                    int effectivepower = power;
                    // An impaled strike earns a fifth of the experience, using integer division.
                    // Power 23 gives 4 before the scene's experience multiplier.
                    if (typeofstrike == (int)StrikeMethod.playerimpaled)
                        effectivepower = power / 5;
                    hitby.AddExperience((int)(effectivepower * fightscene.ExperienceMultiplier));
                }

                // The damage number shows the final power after defense, cap and boss adjustment.
                fightscene.AddDamagePoints(position - new Vector2(0, sprite.Animation.FrameHeight), power);

                // kodamage accumulates power times the knockdown factor. Power 12 with factor 2
                // adds 24, and reaching kodamagelimit knocks the person down even with health
                // left.
                kodamage += power * knockdownfactor;

                if (health <= 0 || kodamage >= kodamagelimit)
                {
                    downTime = MaxDownTime;
                    // A knockdown multiplies knockback by five but caps it at 0.75. So 0.1 becomes
                    // 0.5, while 0.2 becomes 1.0 and is cut to 0.75.
                    knockbackTime *= 5;

                    if (knockbackTime > .75)
                        knockbackTime = .75f;

                    // Batons and Molotovs stay in hand through a knockdown, and other held objects
                    // are released.
                    if (isHoldingObject && !heldobject.IsBaton && !heldobject.IsMolotov)
                        ReleaseObject();

                    // A lucite death needs a lethal lucite bullet or stab on a grounded person
                    // that can be frozen. Other lethal blows roll against chanceofdecapitation.
                    // Everything else, including a non-lethal kodamage knockdown, goes to
                    // KnockDown, which decides on its own whether the person dies.
                    if (health <= 0 && (typeofstrike == (int)StrikeMethod.lucitebullet || typeofstrike == (int)StrikeMethod.playerstab) && isOnGround && !cantBeFrozenInLucite)
                    {
                        KilledInLucite();
                    }
                    else if (health <= 0 && fightscene.GetRandom() < chanceofdecapitation)
                        DecapitationKill();
                    else
                        KnockDown();
                }
                else
                {
                    if (isHoldingObject)
                    {
                        // Without a knockdown, the reaction depends on what is held. hurtTime is
                        // not set in this branch.
                        if (heldobject.IsBlunt || heldobject.IsBaton || heldobject.IsSign)
                            sprite.PlayAnimation(level, fightAnimation, (int)Ani.WeakHitReaction);
                        else if (heldobject.IsGun)
                            sprite.PlayAnimation(level, fightAnimation, (int)Ani.HoldGun);
                        else if (heldobject.IsKnife || heldobject.IsMolotov)
                            sprite.PlayAnimation(level, fightAnimation, (int)Ani.HoldKnife);
                        else
                            sprite.PlayAnimation(level, fightAnimation, (int)Ani.HoldKnife);
                    }
                    else if (currentstate != PersonState.ridingmotorcycle)
                    {
                        // The condition is met on a GetRandom roll above 10.
                        if (hitbyprojectile != null && hitbyprojectile.Type == (int)StrikeMethod.playerbrickthrow && (isBoss || bodysize == 3) && fightscene.GetRandom() > 10)
                        {
                            // bosses and giants mostly don't flinch from this projectile
                        }
                        else
                        {
                            // The two hurt animations are chosen with even odds.
                            // hurtanimationcurrent is remembered, and HitByProjectile ignores
                            // projectiles while it plays.
                            Random r = new Random();
                            int n = r.Next(100);
                            if (n < 50)
                                hurtanimationcurrent = hurtanimation1;
                            else
                                hurtanimationcurrent = hurtanimation2;

                            sprite.PlayAnimation(level, fightAnimation, hurtanimationcurrent);
                            hurtTime = MaxHurtTime;
                        }
                    }
                }

                // Screen shake and swing happen for every damaging blow, knockdowns included.
                fightscene.Shake(2);
                fightscene.StartSwinging(10, 1);

                if (Global.DISPLAY_HITBURST)
                {
                    fightscene.reuseParticleHitBurstFromPool(Position - new Vector2(-4, 10), new Vector2(0, 1));
                }

                // bloodsplat forces the effect block below regardless of the roll.
                // bloodlessdeathmethod also forces it, but routes it to the electricity effect.
                bool bloodsplat = false;
                bool bloodlessdeathmethod = false;
                if (hitbyprojectile != null)
                {
                    if (hitbyprojectile.Type == (int)StrikeMethod.projectilechurchhole)
                        bloodsplat = true;

                    if (hitbyprojectile.Type == (int)StrikeMethod.projectilelaserface)
                        bloodlessdeathmethod = true;

                    if (hitbyprojectile.Type == (int)StrikeMethod.projectileelectrobuddy)
                        bloodlessdeathmethod = true;
                }

                if (typeofstrike == (int)StrikeMethod.playersword)
                    bloodsplat = true;

                if (typeofstrike == (int)StrikeMethod.charge)
                    bloodsplat = true;

                // The effect appears on a roll above 50, always for PRIESTMASK, or whenever the
                // strike type forces it.
                if (fightscene.GetRandom() > 50 || type == (int)PersonType.PRIESTMASK || bloodsplat || bloodlessdeathmethod)
                {
                    // Blood sprays on the side away from the attacker. An attacker with a smaller
                    // X gets the right-hand spray placed 40 to the right.
                    if (bloodtype == 0 && !bloodlessdeathmethod)
                    {
                        if (direction.X < Position.X)
                            fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, Position - new Vector2(-40, 2), false);
                        else
                            fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, Position - new Vector2(40, 2), false);

                    }
                    else if (bloodtype == 1 || bloodlessdeathmethod)
                    {
                        // Sparks appear for bloodtype 1 or a bloodless method, on a roll above 50,
                        // and only if the electricity effect is not already active.
                        if (fightscene.GetRandom() > 50)
                            if (!electricity.IsActive)
                                electricity.ActivateWithPosition(Position + new Vector2(18 * heldoffsetx, -1));
                    }
                }

                if (type == (int)PersonType.MULLAHDOOM)
                {
                    // MULLAHDOOM launches an upward projectile from 50 above its position on every
                    // damaging blow. ControllingPerson links that projectile back to this person.
                    Projectile p = new Projectile(level, fightscene, position - new Vector2(0, 50), new Vector2(0, -10), 3, ProjectileType.mullahdoomfly, "", new Rectangle(0, 0, 10, 10), StrikeMethod.projectileany, 1);
                    fightscene.Projectiles.Add(p); p.ControllingPerson = this;
                }

                // chance for a fruit to drop
                if (FightScene.GetRandom() < dropfruitbeforedeathchance)
                {
                    // The fruit is thrown left or right with equal odds.
                    if (FightScene.GetRandom() < 50)
                        FightScene.AddLoot(position, -1, -1.0f, (int)PersonType.FRUIT);
                    else
                        FightScene.AddLoot(position, -1, 1.0f, (int)PersonType.FRUIT);
                }

                // the chemical boss drops his gear as his health runs low
                if (Type == (int)PersonType.CHEMICALBOSS)
                {
                    // The computer drops once health falls below 200. The mask can drop below 100
                    // only on a later hit, because the else allows at most one drop per blow.
                    if (ChemicalBossDroppedComputer == false)
                    {
                        if (health < 200)
                            DropChemicalComputer();
                    }
                    else
                        if (ChemicalBossDroppedMask == false)
                    {
                        if (health < 100)
                            DropGasMask();
                    }
                }

                // below half health these drop fruit more often
                if (Type == (int)PersonType.BULLBEAST || Type == (int)PersonType.HYSTERICALBURGLAR)
                {
                    // The fruit chance is raised to at least 10 once below half health, and is
                    // never lowered here.
                    if (health < maxhealth / 2 && dropfruitbeforedeathchance < 10)
                        dropfruitbeforedeathchance = 10;
                }


                // DojoMasterImproves is called on every damaging blow once health is more than 50
                // below MaxHealth.
                if (Type == (int)PersonType.DOJOMASTER && health < MaxHealth - 50)
                {
                    DojoMasterImproves();
                }

                // Same rule for the gaggle head, but only while the scene's countdown timer runs.
                if (Type == (int)PersonType.GAGGLEHEAD && fightscene.CountdownTimerOn && health < MaxHealth - 50)
                {
                    GagglesImproves();
                }

            }


        }

        /// <summary>
        /// A person is hit while the other person is press jumping on their head
        /// </summary>
        /// <param name="hitby"></param>
        /// <param name="power"></param>
        /// <param name="typeofstrike"></param>
        public void HitByStomp(Player hitby, int power, int typeofstrike)
        {
            // A dead person ignores stomps entirely, before even the mustBeUnharmed check.
            if (!IsAlive)
                return;

            if (mustBeUnharmed && !fightscene.PermanentlyCompleted)
            {
                this.FightScene.AddOverheadMessage(this.Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                if (!fightscene.PermanentlyFailed)
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
            }

            if (!IsAlive || isFleeing || isHeld || currentstate == PersonState.waitforrange || currentstate == PersonState.kidnapping || currentstate == PersonState.ridinghelicopter || isRidingInVan || isJumpingOntoYacht || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange)
                return;

            // Stomps are tallied with CountEnemyBlow, whereas Hit uses CountPlayerBlow.
            fightscene.CountEnemyBlow();

            // A jump stomp plays no hit sound here, and every other stomp plays a hit sound picked
            // in 0..11.
            if (typeofstrike != (int)StrikeMethod.jump)
            {
                int random = fightscene.GetRandom();
                while (random > 11)
                    random -= 12;

                float soundpan = 0;
                float soundsuppression = 1;
                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    soundpan = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.5f * Global.SoundEffectsVolume * soundsuppression, 0, soundpan, false);
            }

            KilledBy = hitby;
            KilledByStrike = typeofstrike;


            if (hitby != null)
                hitby.AddToComboChain();

            fightscene.Shake(3);
            // The stomped animation plays first, and the boss, knockdown or get-up animations
            // below may replace it within the same call.
            sprite.PlayAnimation(level, fightAnimation, stompedAnimation);

            // also display a small hit blast effect at the point where damage was done
            if (Global.DISPLAY_HITBURST)
            {
                fightscene.reuseParticleHitBurstFromPool(Position - new Vector2(0, 0), new Vector2(0, 1));
            }

            // A boss with kodamage above 2 from earlier stomps starts getting up at once. The
            // check uses the value before this stomp adds to it.
            if (isBoss)
            {
                if (kodamage > 2)
                    sprite.PlayAnimation(level, fightAnimation, getbackupanimation);
            }

            // this strike is always lethal
            if (typeofstrike == (int)StrikeMethod.nail)
                power = health;

            // Stomp power ignores Defense, MaxPain and BossFortitude. A nail sets power equal to
            // health, so health lands exactly on 0.
            health -= power;

            // Full stomp power becomes experience, with no reduction for strike type.
            if (hitby != null)
                hitby.AddExperience((int)(power * fightscene.ExperienceMultiplier));

            fightscene.AddDamagePoints(position - new Vector2(0, sprite.Animation.FrameHeight), power);

            kodamage += power;

            // hurtTime is set to 1 rather than MaxHurtTime.
            hurtTime = 1;

            // A lethal stomp kills at once on the ground, and otherwise defers the death until the
            // person lands.
            if (health <= 0)
            {
                if (isOnGround)
                    Killed();
                else
                    deathdeferred = true;
            }
            else
            {
                // a jump stomp knocks the person down
                if (typeofstrike == (int)StrikeMethod.jump)
                {
                    // Zeroing kodamage means the get-up check below cannot fire on the same jump
                    // stomp.
                    sprite.PlayAnimation(level, fightAnimation, downanimation);
                    kodamage = 0;
                }

                // enough stomp damage makes the person get back up
                if (kodamage > 5)
                {
                    // A roll above StompDefense, or any ninja, gets up normally. Otherwise the
                    // person gets up into a counter, so StompDefense 70 counters on rolls up to
                    // 70.
                    if (fightscene.GetRandom() > StompDefense || Type == (int)PersonType.NINJA)
                    {
                        sprite.PlayAnimation(level, fightAnimation, getbackupanimation);
                    }
                    else
                    {
                        sprite.PlayAnimation(level, fightAnimation, getbackuptocounteranimation);
                    }
                }
            }


        }

        /// <summary>
        /// A person is hit by a projectile
        /// returns true if projectile damages
        /// </summary>
        /// <param name="hitby"></param>
        /// <param name="thisprojectile"></param>
        /// <param name="power"></param>
        /// <param name="knockbacktime"></param>
        public virtual bool HitByProjectile(Player hitby, Projectile thisprojectile, int power, float knockbacktime)
        {
            // A person at or past the progress line, or at or left of the first boundary, cannot
            // be hit. Returning false reports no damage to the caller.
            if (position.X >= fightscene.PlayerProgressLine)
                return false;

            if (position.X <= fightscene.Boundaries[0].x)
                return false;

            if (mustBeUnharmed && !fightscene.PermanentlyCompleted)
            {
                this.FightScene.AddOverheadMessage(this.Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                if (!fightscene.PermanentlyFailed)
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
            }

            // A person already playing its hurt animation, or still hurt, ignores projectiles, so
            // several projectiles cannot stack hits during one reaction.
            if (sprite.Playing == hurtanimationcurrent || IsHurt)
                return false;

            // These cases report no damage and show no miss text.
            if (!IsAlive ||
                 IsDown ||
                 !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] ||
                 isFleeing ||
                 isHeld ||
                 currentstate == PersonState.kidnapping || isRidingInVan || isJumpingOntoYacht ||
                 (currentstate == PersonState.escapecorner && stateTime > MaxStateTime))
                return false;

            // Absorbing states go straight to Hit with counters disabled and a knockdown factor of
            // 1, and are reported as damaging.
            if (Global.AnimationManager.AbsorbDamage[sprite.Playing] || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange ||
                (currentstate == PersonState.escapecorner && stateTime > MaxStateTime))
            {
                Hit(hitby, null, thisprojectile, power, knockbacktime, 1, false, (int)thisprojectile.ThisStrikeMethod);
                return true;
            }

            // One roll serves the knock-back dodge and, possibly rescaled, the duck check.
            int random = fightscene.GetRandom();

            // not even hit, but your defense adjusts your ducking ability
            if (ProjectileKnockBack > random && !isDocile || (ninjalike > 75 && sprite.Playing == 108) || StingCount > BeeBreakPoint)
            {
                // The dodge fires when ProjectileKnockBack beats the roll on a non-docile person,
                // or when ninjalike exceeds 75 during animation 108, or when StingCount passes
                // BeeBreakPoint. A bee break heals five times power, capped at 25: power 3 heals
                // 15, while power 8 would heal 40 and is capped at 25.
                if (StingCount > BeeBreakPoint)
                {
                    float heal = power * 5.0f;
                    if (heal > 25)
                        heal = 25;

                    StingCount = 0;
                    Heal((int)heal);
                    beebreaktimer = 5f;
                }
                // After the counter kick, every other projectile overlapping this person's
                // bounding box is knocked back too, not just the one that struck.
                CounterKick(true);

                float soundpan = 0;
                float soundsuppression = 1;
                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    soundpan = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[0], 0.5f * Global.SoundEffectsVolume * soundsuppression, 0, soundpan, false, true);

                // The AI timers are shortened to half a second and the person returns to waiting.
                stateTime = .5f;
                senseTime = .5f;
                senseTime2 = .5f;
                currentstate = PersonState.wait;

                thisprojectile.KnockBack();

                foreach (Projectile p in fightscene.Projectiles)
                    if (BoundingRectangle.Intersects(p.CollisionRectangle))
                        if (p != thisprojectile)
                            p.KnockBack();

                return false;
            }

            // Perk slot 20 on the player, or debug mode, multiplies the roll by MaxStateTime
            // before the duck check. A roll of 30 with MaxStateTime 2 becomes 60, so
            // ProjectileDefense 40 no longer ducks it.
            if ((hitby != null && Global.playerglobals[hitby.logicalGamerIndex].PerksUnlocked[(int)hitby.Type, 20] == 1) || Global.DebugMode)
            {
                // iron eagle - the enemies sense becomes blocked by your perk
                random = (int)(random * MaxStateTime);
            }

            // Duck under the projectile sometimes if blueprints allow this
            if (random < ProjectileDefense && !isHoldingObject && bodysize != 3 && currentstate != PersonState.ridingmotorcycle && !isDocile)
            {
                // Ducking stops all movement, shows a miss and reports no damage. It needs empty
                // hands, a bodysize other than 3, no motorcycle and a non-docile person.
                currentstate = PersonState.defend;
                movementx = 0;
                movementy = 0;
                knockbacktime = 0;
                if (thisprojectile.Type != (int)StrikeMethod.playerbrickthrow)
                    sprite.PlayAnimation(level, fightAnimation, duckanimation);
                else
                {
                    // if we're over 50% x the screen then shift one way, if you're under 50% x the screen then shift the other way
                    float center = fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width / 2f;
                    // A brick throw is escaped instead of ducked. A person right of the visible
                    // centre escapes with -1, and a person left of it escapes with 1.
                    if (position.X > center)
                        StartEscapeCorner(-1);
                    else
                        StartEscapeCorner(1);
                }
                // stateTime is set to MaxHurtTime.
                stateTime = MaxHurtTime;
                fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
                return false;
            }

            // StingCount counts projectiles that got through. Once it exceeds BeeBreakPoint, the
            // next projectile triggers the bee break above instead of a hit.
            Hit(hitby, null, thisprojectile, power, knockbacktime, 1, false, (int)thisprojectile.ThisStrikeMethod);
            StingCount++;
            return true;
        }



        /// <summary>
        /// The chemical boss drops his computer along with a fruit.
        /// </summary>
        private void DropChemicalComputer()
        {
            // The computer and a fruit are thrown to opposite sides, and a 50 roll decides which
            // goes left.
            if (this.FightScene.GetRandom() < 50)
            {
                this.FightScene.AddLoot(position, -1, -1.0f, (int)PersonType.CHEMICALBOSSDROP1);
                this.FightScene.AddLoot(position, -1, 1.0f, (int)PersonType.FRUIT);
            }
            else
            {
                this.FightScene.AddLoot(position, -1, 1.0f, (int)PersonType.CHEMICALBOSSDROP1);
                this.FightScene.AddLoot(position, -1, -1.0f, (int)PersonType.FRUIT);
            }

            // The body is swapped to body 33 on sheet 0. UpdateFrames rebuilds the animation
            // frames so the new body shows.
            fightAnimation.BodyNumber = 33;
            fightAnimation.BodySheetNumber = 0;
            fightAnimation.UpdateFrames();
            ChemicalBossDroppedComputer = true;
            // Raising ProjectileKnockBack to 40 makes the knock-back dodge in HitByProjectile
            // succeed on more rolls. The fruit chance rises to 15.
            ProjectileKnockBack = 40;
            dropfruitbeforedeathchance = 15;
        }

        /// <summary>
        /// Same opposite-side drop with the mask loot. Afterwards Defense becomes 10, strength and
        /// walk speed rise, and ProjectileKnockBack doubles, so 40 becomes 80.
        /// </summary>
        private void DropGasMask()
        {
            if (this.FightScene.GetRandom() < 50)
            {
                this.FightScene.AddLoot(position, -1, -1.0f, (int)PersonType.CHEMICALBOSSDROP2);
                this.FightScene.AddLoot(position, -1, 1.0f, (int)PersonType.FRUIT);
            }
            else
            {
                this.FightScene.AddLoot(position, -1, 1.0f, (int)PersonType.CHEMICALBOSSDROP2);
                this.FightScene.AddLoot(position, -1, -1.0f, (int)PersonType.FRUIT);
            }

            ChemicalBossDroppedMask = true;
            fightAnimation.HeadNumber = 209;
            fightAnimation.UpdateFrames();
            Defense = 10;
            Strength += 10;
            WalkSpeed += 15;
            ProjectileKnockBack *= 2;
        }

        /// <summary>
        /// character is trapped in lucite and vaporized.
        /// </summary>
        public void KilledInLucite()
        {
            // A motorcycle rider survives the lucite strike with 5 health, falls off the bike and
            // is knocked out instead.
            if (currentstate == PersonState.ridingmotorcycle)
            {
                health = 5;
                kodamage = 0;

                senseTime = 2;
                senseTime2 = 2;
                stateTime = 2;

                FallOffBike();

                sprite.PlayAnimation(level, fightAnimation, knockoutAnimation);
            }
            else
            {
                // The lucite block is activated only if it is not already active, and it becomes
                // the held object.
                if (!luciteblockobj.IsActive)
                {
                    luciteblockobj.ActivateWithPosition(position);
                    heldobject = luciteblockobj;
                }

                // living players become solid to objects again
                foreach (Player p in fightscene.Players)
                {
                    // Every living player is made solid to objects again.
                    if (p.IsAlive)
                        p.SolidifyToObjects();
                }

                Killed();
                // isVaporized is set only after Killed has run.
                isVaporized = true;
            }
        }

        public void DecapitationKill()
        {
            // A rider survives with 5 health and falls off, as in KilledInLucite.
            if (currentstate == PersonState.ridingmotorcycle)
            {
                health = 5;
                kodamage = 0;

                senseTime = 2;
                senseTime2 = 2;
                stateTime = 2;

                FallOffBike();

                sprite.PlayAnimation(level, fightAnimation, knockoutAnimation);
            }
            else
            {
                weight--; // reduces overkill potential from multiple weapons.
                // Decapitation forces the first death animation pair, whatever the person's own
                // pair was.
                knockouttodeathAnimation = (int)Ani.KnockoutToDeath1;
                deadAnimation = (int)Ani.Dead1;
                sprite.PlayAnimation(level, fightAnimation, knockouttodeathAnimation);

                if (isOnGround)
                    Killed();
                else
                    deathdeferred = true;

                // The head projectile flies opposite the facing. A person facing left sends it
                // with positive X velocity.
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.robothead, position - new Vector2(0, -2), new Vector2(1.0f, 0), false);
                else
                    fightscene.reuseProjectileFromPool(ProjectileType.robothead, position - new Vector2(0, -2), new Vector2(-1.0f, 0), false);
            }
        }


        /// <summary>
        /// This is a killed by pit effect
        /// </summary>
        public void FallDownAndDie()
        {
            // A pit death credits no player, and zero health makes KnockDown take its death
            // branch.
            KilledBy = null;
            health = 0;
            KnockDown();
        }

        public void FallIntoPit(Player knockinby)
        {
            // A person above falldepthline gets a falldepthoffset of -999.
            if (Position.Y < fightscene.falldepthline)
                falldepthoffset = -999;

            // The person is moved 200 down and 200 below ground and marked as fallen to death. The
            // current animation is kept for the fall, except that animation 8 is swapped for the
            // platform pit fall.
            position.Y += 200;
            PositionZ = -200;
            isOnGround = false;
            felltodeath = true;
            velocityZ = -15;
            knockbackTime = 1;
            fallanimation = sprite.Playing;

            if (fallanimation == 8)
                fallanimation = (int)Ani.PlatformPitFall;

            KilledBy = knockinby;
            // Unlike ThrownIntoPit, a fall sets a downward velocityZ and a red tint.
            tint = Color.Red;
        }

        /// <summary>
        /// Same pit placement as FallIntoPit, but with no velocityZ or tint, and it always uses the
        /// dizzy stagger animation.
        /// </summary>
        public void ThrownIntoPit(Player knockinby)
        {
            if (Position.Y < fightscene.falldepthline)
                falldepthoffset = -999;

            position.Y += 200;
            PositionZ = -200;
            isOnGround = false;
            felltodeath = true;

            KilledBy = knockinby;
            knockbackTime = 1;
            fallanimation = (int)Ani.DizzyStagger;
        }

        public void ShowBlockedMessage()
        {
            // Plays the block sound unpanned and places the blocked text at head height.
            Global.ScreenManager.PlaySound(Global.ScreenManager.blockblow, 0.5f * Global.SoundEffectsVolume, 0, 0, false, true);
            fightscene.AddBlockedMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
        }

        public void ShowTooHeavyMessage()
        {
            // Places the too-heavy text at head height.
            fightscene.AddTooHeavyMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
        }

        /// <summary>
        /// Used by Hit for absorbed blows. A zero damage number gives the visual feedback while
        /// health is left untouched.
        /// </summary>
        public void AbsorbDamage(Player hitby)
        {
            // empty display damage so we get the sparkiness
            fightscene.AddDamagePoints(position - new Vector2(0, sprite.Animation.FrameHeight), 0);

            float soundpan = 0;
            float soundsuppression = 1;
            int random = fightscene.GetRandom();
            // Folds the roll into 0..11 for the hitsounds index.
            while (random > 11)
                random -= 12;

            if (hitby != null)
            {
                soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                soundpan = hitby.PlayerSoundPan();
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.5f * Global.SoundEffectsVolume * soundsuppression, 0, soundpan, false, true);
        }

        public void PlayHitByBeeSound()
        {
            float soundpan = 0;
            // A roll above 66 gives -0.5, above 33 gives -0.25, and anything else gives 0. The
            // chosen value goes in the third PlaySound argument, the slot the other calls here
            // leave at 0.
            soundpan = fightscene.GetRandom();
            if (soundpan > 66)
                soundpan = -.5f;
            else if (soundpan > 33)
                soundpan = -.25f;
            else
                soundpan = 0;

            Global.ScreenManager.PlaySound(Global.ScreenManager.beesting, 0.4f * Global.SoundEffectsVolume, soundpan, 0, true);
        }

        /// <summary>
        /// Knocks the person out.
        /// </summary>
        public void KnockDown()
        {
            // Three outcomes are possible. A rider falls off, surviving with 5 health unless the
            // scene auto-scrolls, in which case it dies. A non-rider with no health dies. Anyone
            // else is knocked out.
            if (health <= 0 || currentstate == PersonState.ridingmotorcycle)
            {
                if (currentstate == PersonState.ridingmotorcycle)
                {
                    if (!fightscene.IsAutoScroll)
                    {
                        // The rider survives with 5 health, cleared kodamage and 2-second timers,
                        // then falls off and plays the knockout animation.
                        health = 5;
                        kodamage = 0;

                        senseTime = 2;
                        senseTime2 = 2;
                        stateTime = 2;

                        FallOffBike();

                        sprite.PlayAnimation(level, fightAnimation, knockoutAnimation);
                    }
                    else
                    {
                        // In an auto-scrolling scene, the rider dies on falling off.
                        health = 0;
                        kodamage = 0;

                        senseTime = 2;
                        senseTime2 = 2;
                        stateTime = 2;

                        FallOffBike();

                        sprite.PlayAnimation(level, fightAnimation, knockouttodeathAnimation);

                        if (isOnGround)
                            Killed();
                        else
                            deathdeferred = true;
                    }
                }
                else
                {
                    // This is the only branch that returns early, skipping the timer reset and the
                    // docile flee below.
                    weight--; // reduces overkill potential from multiple weapons.
                    sprite.PlayAnimation(level, fightAnimation, knockouttodeathAnimation);

                    if (isOnGround)
                        Killed();
                    else
                        deathdeferred = true;
                    return;
                }
            }
            else
                sprite.PlayAnimation(level, fightAnimation, knockoutAnimation);

            // Surviving knockouts, and riders who fall off, clear kodamage and get 2-second AI
            // timers.
            kodamage = 0;

            senseTime = 2;
            senseTime2 = 2;
            stateTime = 2;

            if (currentstate == PersonState.ridingmotorcycle)
                FallOffBike();

            // A docile person starts fleeing after being knocked down.
            if (isDocile)
            {
                StartFlee(true);
            }
        }

        public void FallOffBike()
        {
            // A falling rider is put in the wait state and airborne, and the bike loses its rider.
            currentstate = PersonState.wait;
            isOnGround = false;
            motorcycle.HasRider = false;
            // On a roll above 50 the bike explodes with sound, vibration and shake, and is
            // destroyed. Otherwise it is only marked cantkill.
            if (fightscene.GetRandom() > 50)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, .25f * Global.SoundEffectsVolume, 0, 0, false);
                fightscene.StartVibrationAllPlayers(1000, 1, 0);
                fightscene.Shake(5);
                motorcycle.Destroy = true;
                fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, 40), false);


            }
            else
            {
                motorcycle.cantkill = true;
            }
        }

        public virtual void Killed()
        {
            // In the survival graveyard, HorrorExplode runs and the death then continues as usual.
            if (fightscene.Type == (int)FightSceneType.SurvivalGraveyard)
                HorrorExplode();

            // pitfall collisions kill them so they don't literally vaporize like they're normally supposed to
            if (TestPitFallCollisions())
            {
                // Health 1 keeps the person alive. Nothing below runs, including loot and isAlive
                // = false.
                health = 1;
                return;
            }

            // mustSurvive characters make the game fail
            if (mustSurvive)
                fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);

            // escape skunks and crows

            if (controlsskunks)
                EscapeSkunks();

            if (controlscats)
                EscapeCats();

            if (controlsbirds)
                EscapeCrows();

            // Only enemies add to the scene's kill count.
            if (isEnemy)
                fightscene.Kills += 1;

            // calculate likelihood of loot drop
            int lootchance = 33;
            if (KilledBy != null)
            {
                if (KilledBy.IsAICharacter)
                    fightscene.AIKills += 1;

                // Perk slot 6 on the killer, or debug mode, raises the loot chance from 33 to 50.
                if (Global.playerglobals[KilledBy.logicalGamerIndex].PerksUnlocked[(int)KilledBy.Type, 6] == 1 || Global.DebugMode)
                    lootchance = 50;
            }

            int random = fightscene.GetRandom();

            // these types always drop loot
            if (type == (int)PersonType.FATKNIFETHROWER || type == (int)PersonType.SKUNK || type == (int)PersonType.LLAMA || type == (int)PersonType.SAVAGESQUIRREL ||
                type == (int)PersonType.CHIHUAHUA || type == (int)PersonType.KNIFEKIDDO || type == (int)PersonType.RATMEN || type == (int)PersonType.ONEARMEDBANDIT ||
                type == (int)PersonType.CRAZYCATLADY || type == 111 || type == (int)PersonType.STUNTVAN || type == (int)PersonType.ELECTROBUDDY || type == (int)PersonType.FATKNIFETHROWER)
            {
                // These types get a guaranteed drop, though a survival level overrides it below.
                lootchance = 100;
            }


            if (this.FightScene.IsSurvivalLevel())
            {
                // Survival levels always use 25 and drop only fruit, even for the guaranteed
                // types.
                lootchance = 25;

                if (random < lootchance)
                    fightscene.AddLoot(position, -1, movementx, (int)PersonType.FRUIT);
            }
            else
            if (type == (int)PersonType.FATKNIFETHROWER && fightscene.Type == (int)FightSceneType.GUTTER)
            {
                // These scene and type pairs drop their specific loot without any roll.
                fightscene.AddLoot(position, (int)PersonType.GARBAGE, movementx, type);
            }
            else if (type == 111 && fightscene.Type == (int)FightSceneType.SPACEBAR)
            {
                fightscene.AddLoot(position, (int)PersonType.LASERBRAIN, movementx, type);
            }
            else if (type == (int)PersonType.STUNTVAN && fightscene.Type == (int)FightSceneType.CAPSLOCK)
            {
                fightscene.AddLoot(position, (int)PersonType.LAUNCHPAD, movementx, type);
            }
            else if (type == (int)PersonType.KNIFEKIDDO && fightscene.Type == (int)FightSceneType.STUNTPLAZA)
            {
                fightscene.AddLoot(position, (int)PersonType.STUNTPLAZABOSS, movementx, type);
            }
            else
            {
                if (random < lootchance)
                    fightscene.AddLoot(position, -1, movementx, type);
            }


            // The person is marked dead only after loot has been placed.
            isAlive = false;

            // release the held object unless it is a crate
            if (isHoldingObject && heldobject.Type != (int)PersonType.CRATE && heldobject.Type != (int)PersonType.CRATEKEY)
            {
                // Crates and crate keys stay with the person, and any other held object is
                // released.
                heldobject.Release(1);
            }

            // A dead person gets a gray head and cleared hurt, throw and freeze state.
            fightAnimation.HeadColor = Color.Gray;
            hurtTime = 0;
            thrownystart = 0;
            freezeframe = -1;

            // In the training gym, the tutorial starts when the kill count is exactly 100.
            if (fightscene.Type == (int)FightSceneType.TrainingGym && fightscene.Kills == 100)
            {
                fightscene.StartTutorial();
            }

            // The level completes once kills plus conversions strictly exceed KillsToComplete, so
            // with 10 to complete it ends on the eleventh. It also completes on a boss death when
            // BossCompletesLevel is set.
            if (fightscene.Kills + fightscene.Conversions > fightscene.KillsToComplete || (IsBoss && fightscene.BossCompletesLevel))
            {
                fightscene.LevelComplete(6);
                fightscene.IsBossActive = false;
            }
            else if (IsBoss)
            {
                if (type == (int)PersonType.CAPTAINDISASTER)
                {
                    // This boss leaves three explosions and drops the first AI character into the
                    // ring instead of unlocking doors.
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, -10), false);
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(15, -15), false);
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(-20, -12), false);
                    this.FightScene.AICharacters[0].DropIntoRing();
                    Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, .25f * Global.SoundEffectsVolume, 0, 0, false);
                    fightscene.StartVibrationAllPlayers(1000, 1, 0);
                    fightscene.Shake(5);
                }
                else
                {
                    // Any other boss unlocks the doors and ends the boss phase.
                    fightscene.UnlockDoors();
                    fightscene.IsBossActive = false;
                }
            }

            else
                if (isEnemy)
                    fightscene.TestProgress();

            if (KilledBy != null)
            {
                // The killer receives the person's experience value together with the strike and
                // type.
                KilledBy.AddExperience((int)(givesexperience * fightscene.ExperienceMultiplier), KilledByStrike, type);

                // a card is earned for defeating an enemy in the graveyard with the shovel
                bool cardearned = false;
                // The card check runs only for a sword strike in the cemetery.
                if (KilledByStrike == (int)StrikeMethod.playersword && fightscene.Type == (int)FightSceneType.Cemetery)
                    cardearned = Global.playerglobals[KilledBy.logicalGamerIndex].DefeatEnemyInGraveyardWithShovel();

                if (cardearned)
                {
                    int numberofplayerslive = 0;

                    // Counts the living players so the card text can drop its player prefix when
                    // only one is alive.
                    foreach (Player p in fightscene.Players)
                        if (p.IsAlive)
                            numberofplayerslive++;

                    Vector2 textdisplay = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, Global.ForcedTitleSafeAreaX + 525);
                    string displayheader = "P1 ";
                    // The prefix names the killer's player slot, and P1 covers every slot not
                    // listed.
                    if (KilledBy.logicalGamerIndex == (int)LogicalGamerIndex.Two) displayheader = "P2 ";
                    else if (KilledBy.logicalGamerIndex == (int)LogicalGamerIndex.Three) displayheader = "P3 ";
                    else if (KilledBy.logicalGamerIndex == (int)LogicalGamerIndex.Four) displayheader = "P4 ";

                    if (numberofplayerslive == 1)
                        displayheader = "";

                    level.GamePlayScreen.AddDynamicTextObject((int)TextType.STAMPAT2, textdisplay, displayheader + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, .25f);
                }
            }


            // in campaign mode the thug leaves a kid behind where he fell
            if (type == (int)PersonType.MONSTERTHUG && fightscene.Type == (int)FightSceneType.SCHOOLYARD)
            {
                if (Global.CurrentGameMode == GameMode.CAMPAIGN)
                {
                    // The kid is placed behind the thug according to its flip: 15 left when
                    // flipped, otherwise 11 right and 1 down.
                    if (flip == (SpriteEffects.FlipHorizontally))
                    {
                        fightscene.AddObject(position - new Vector2(15, 0), (int)PersonType.OPIUMKID);
                    }
                    else
                    {
                        fightscene.AddObject(position + new Vector2(11, 1), (int)PersonType.OPIUMKID);
                    }
                }
            }
        }

        /// <summary>
        /// A person is hit by the player using the projectile stomp,
        /// which causes some people to start their ground animation right away
        /// </summary>
        /// <param name="hitby"></param>
        public void HitByGroundStompWhileHoldingObject(Player hitby)
        {
            if (mustBeUnharmed && !fightscene.PermanentlyCompleted)
            {
                this.FightScene.AddOverheadMessage(this.Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                if (!fightscene.PermanentlyFailed)
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
            }

            // The ground stomp does nothing to a person that is down, dead, held or in these
            // scripted states.
            if (!IsAlive ||
                 IsDown ||
                 isFleeing ||
                 isHeld ||
                 currentstate == PersonState.kidnapping ||
                 (currentstate == PersonState.escapecorner && stateTime > MaxStateTime)
                || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange)
                return;

            // A blunt weapon or knife is released and the person is confused for 2.
            if (heldobject.IsBlunt || heldobject.IsKnife)
            {
                ReleaseObject();
                StartConfused(2);
            }
            else
            {
                // A Molotov, gun or baton holder is unaffected. Any other held object leads to a
                // fixed Hit of 10 power with 0.2 knockback and no counter chance.
                if (heldobject.IsMolotov || heldobject.IsGun || heldobject.IsBaton)
                {
                    // nothing happens to you.
                }
                else
                {
                    // other held objects don't protect from the stomp
                    Hit(hitby, null, null, 10, .2f, 1, false, (int)StrikeMethod.smashroofstrike);
                }
            }
        }

        /// <summary>
        /// Plays the animation for dropping the held object.
        /// </summary>
        public void DropObject()
        {
            // Only plays the stand-up animation. The object itself is not detached in this method.
            sprite.PlayAnimation(level, fightAnimation, (int)Ani.StandFromKnockdownFront);
        }
    }
}
