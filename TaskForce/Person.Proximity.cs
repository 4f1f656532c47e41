/*
 * Decides whether this person starts an attack on someone within reach, and which attack, and also
 * plays animation-frame effects, restores health and draws the person with its life bar.
 * TestProximity first checks the close ProximityRectangle and, for enemies, then the wider
 * BigProximityRectangle; TestRangeProximity handles long-range attacks. Both return true once an
 * attack is started and false otherwise, and both reset senseTime, senseTime2 and stateTime to 3
 * while the person cannot act. Enemies target players and non-enemy persons, while non-enemies
 * target enemy persons. Draw and Draw2 share the same depth and life-bar logic, and only Draw
 * updates the flashing tint.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Person
    {
        /// <summary>
        /// Returns true as soon as one target in close reach has made this person start an attack,
        /// so at most one attack is picked per call.
        /// </summary>
        public bool TestProximity()
        {
            // A person who is dead, down, docile, waiting for range or talking never attacks; its
            // three timers are reset to 3 so it does not act the moment it becomes able to.
            if(!IsAlive || IsDown || isDocile || currentstate == PersonState.waitforrange || currentstate == PersonState.talk)
            {
                senseTime = 3f;
                senseTime2 = 3f;
                stateTime = 3f;
                return false;
            }

            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    // A player only counts as a target while the animation they are playing is
                    // flagged as hittable, and not while a person is holding them.
                    if (player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                        if (player.BoundingRectangle.Intersects(ProximityRectangle) && !player.IsHeldByPerson)
                        {

                            // Being in close reach cancels a running charge animation before a
                            // close attack is chosen.
                            if (Sprite.Playing == chargeAnimation) EndDashAttack(true);

                            if (explodesclose && suicidebombing > 0)
                            {
                                ThreatenSuicide(false);
                            }

                            // The order of this chain sets the priority: a blunt weapon wins over
                            // the type-specific attacks, and those win over baton, gun, thrown
                            // object and bare-handed attacks.
                            if (isHoldingObject && heldobject.IsBlunt) SwingBlunt();
                            else if (type == 198) SwamiAttacks();
                            else if (type == 91) FrenchieAttacks(player);
                            else if (type == 96) BrotherAntlersAttacks(player);
                            else if (isHoldingObject && heldobject.IsBaton) SwingBaton();
                            else if (isHoldingObject && heldobject.IsGun)
                            {
                                // Values below 50 shoot and all others kick.
                                int random = fightscene.GetRandom();
                                if (random < 50) StartShootGun();
                                else Kick();
                            }
                            else if (isHoldingObject && !heldobject.IsKnife) ThrowObject();
                            else
                            {
                                // Values below 70 start a fast attack and all others kick.
                                int random = fightscene.GetRandom();
                                if (random < 70) FastAttack(player.IsHeldByPerson);
                                else Kick();
                            }

                            return true;
                        }

                    // Only reached when this player was not in close reach. The wider rectangle
                    // triggers gap-closing moves instead of close attacks.
                    if (player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                        if (player.BoundingRectangle.Intersects(BigProximityRectangle) && !player.IsHeldByPerson)
                        {
                            if (explodesfar && suicidebombing > 0)
                            {
                                ThreatenSuicide(false);
                            }

                            // With empty hands a dash kick or a charge may start, and the dog and
                            // scorpion calls are tried independently, after whichever move was
                            // picked.
                            if (!isHoldingObject)
                            {
                                // The spin dash is skipped while already dash attacking, so a
                                // running dash is not restarted.
                                if (attack_jumpkick > 0 || attack_flashkick > 0) CockJumpingDashKick();                                
                                else if (attack_spindash > 0 && currentstate != PersonState.dashattacking) CockSpinningDashKick();
                                else if (charge_probability > fightscene.GetRandom()) StartHugeCharge();

                                if(callingdogs > 0) CallDogs();
                                if (callingscorpions > 0) CallScorpions();

                                // This returns true even when none of the moves above fired.
                                return true;
                            }
                            else if (!heldobject.IsBlunt && !heldobject.IsKnife && !heldobject.IsBaton && !heldobject.IsGun && !heldobject.IsMolotov) ThrowObject();
                        }


                }

                // Enemies also attack non-enemy persons in close reach, once no player has
                // triggered an attack.
                foreach (Person person in fightscene.Persons)
                {
                    // skip starts true and is cleared only for a non-enemy whose animation is
                    // hittable and who is alive.
                    bool skip = true;
                    if (!person.IsEnemy && Global.AnimationManager.AnimationPersonCanBeHit[person.Sprite.Playing]) skip = !person.IsAlive;
                    if(!skip)
                    if (person.BoundingRectangle.Intersects(ProximityRectangle) && !person.IsHoisted)
                    {

                        if (isHoldingObject && heldobject.IsBlunt) SwingBlunt();
                        else if (isHoldingObject && heldobject.IsBaton) SwingBaton();
                        else if (isHoldingObject && heldobject.IsGun)
                        {
                            int random = fightscene.GetRandom();
                            if (random < 50) StartShootGun();
                            else Kick();
                        }
                        else
                        {
                            // Random.Next(10) gives 0 to 9, so 7 of the 10 outcomes start a fast
                            // attack and 3 kick.
                            Random random = new Random();
                            int randomnumber = random.Next(10);
                            if (randomnumber < 7) FastAttack(person.IsHoisted);
                            else Kick();
                        }
                        return true;
                    }
                }

            }
            else
            {
                // A non-enemy person only fights enemy persons, and only at close reach.
                foreach (Person person in fightscene.Persons)
                {
                    
                    if (Global.AnimationManager.AnimationPersonCanBeHit[person.Sprite.Playing] && person.IsEnemy && person.IsAlive)
                        if (person.BoundingRectangle.Intersects(ProximityRectangle) && !person.IsHoisted)
                        {

                            if (isHoldingObject && heldobject.IsBlunt) SwingBlunt();
                            else if (isHoldingObject && heldobject.IsBaton) SwingBaton();
                            else if (isHoldingObject && heldobject.IsGun)
                            {
                                int random = fightscene.GetRandom();
                                if (random < 50) StartShootGun();
                                else Kick();
                            }
                            else
                            {
                                Random random = new Random();
                                int randomnumber = random.Next(10);
                                if (randomnumber < 7) FastAttack(person.IsHoisted);
                                else Kick();
                            }
                            return true;
                        }
                }

            }
            
            
            // No target was in reach, or, for an enemy, only ordinary objects were thrown at
            // players in the wider rectangle.
            return false;
        }

        /// <summary>
        /// Long-range counterpart of TestProximity. It uses only BigProximityRectangle, and only
        /// enemies attack players here.
        /// </summary>
        public bool TestRangeProximity()
        {
            // Unlike TestProximity, a talking person is not excluded here.
            if (!IsAlive || IsDown || isDocile || currentstate == PersonState.waitforrange)
            {                
                senseTime = 3f;
                senseTime2 = 3f;
                stateTime = 3f;
                return false;
            }
            

            // Type 95 runs its own attacks and then still goes through the checks below.
            if (type == 95) PrisonBossAttacks();
            

            // Types 92 and 96 always attack the player at CurrentPlayerTarget and return true
            // without checking reach.
            if (type == 92)
            {
                StabbyRangeAttacks(fightscene.Players[CurrentPlayerTarget]);
                return true;
            }
            else if (type == 96)
            {
                BrotherAntlersRangeAttacks(fightscene.Players[CurrentPlayerTarget]);
                return true;
            }

            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    if (player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                        if (player.BoundingRectangle.Intersects(BigProximityRectangle) && !player.IsHeldByPerson)
                        {
                            if (explodesfar && suicidebombing > 0)
                            {
                                ThreatenSuicide(false);
                            }

                            // With empty hands the kicks come first. Otherwise a sky-rocket roll
                            // and then a rocket roll are tried, and either one ends the call at
                            // once.
                            if (!isHoldingObject)
                            {
                                if (attack_jumpkick > 0 || attack_flashkick > 0) CockJumpingDashKick();
                                else if (attack_spindash > 0) CockSpinningDashKick();
                                else
                                {
                                    if (fightscene.GetRandom() < firesskyrockets)
                                    {
                                        StartFireSkyRockets();
                                        return true;
                                    }
                                    else
                                        if (fightscene.GetRandom() < firesrockets)
                                        {
                                            StartFireRockets();
                                            return true;
                                        }
                                }
                                // The charge or type-specific range attack below can run in
                                // addition to a kick chosen above.
                                if (charge_probability > fightscene.GetRandom()) StartHugeCharge();
                                else if (type == 91) FrenchieRangeAttacks(player);
                                else if (type == 92) StabbyRangeAttacks(player);
                                
                                // Type 2 throws a rock and sets senseTime2 to half of its maximum.
                                if (type == 2)
                                {
                                    ThrowRock();
                                    senseTime2 = maxsenseTime2 / 2f;
                                }
                                else if(throwsninjastars && !isHoldingObject)
                                {
                                    ThrowRock();
                                }
                                else if(throwscocktails)
                                {
                                    // A cocktail is only lit when FlameAllowed() agrees; when it
                                    // is not allowed nothing is thrown, but true is still
                                    // returned.
                                    if (FlameAllowed())
                                    {
                                        LightCocktail();
                                        senseTime2 = maxsenseTime2;
                                    }
                                }
                                else if(throwsgrenades)
                                {
                                    ThrowGrenade();
                                }
                                

                                // Reaching here returns true even if none of the projectile
                                // branches fired.
                                return true;
                            }
                            else if (!heldobject.IsBlunt && !heldobject.IsKnife && !heldobject.IsBaton && !heldobject.IsGun && !heldobject.IsMolotov) ThrowObject();
                            else if(IsHoldingObject && heldobject.IsGun)
                            {
                                StartShootGun();
                                // Firing a gun sets senseTime2 to its full maximum.
                                senseTime2 = maxsenseTime2;
                            }
                        }


                }

               


            }
            
            
            return false;
        }

        /// <summary>
        /// Sets senseTime to 0.01 and raises the counterattacknext flag.
        /// </summary>
        public void SetCounterAttack()
        {
            senseTime = 0.01f;
            counterattacknext = true;
        }

        /// <summary>
        /// Splits the random value into seven bands, each 14 wide, to pick one of seven swoosh
        /// sounds: for example 30 falls in the third band, so index 2 plays, and anything from 84
        /// up plays index 6.
        /// </summary>
        public void PlaySwooshSound()
        {
            int num = 0;
            num = fightscene.GetRandom();
            if (num < 14) num = 0;
            else if (num < 28) num = 1;
            else if (num < 42) num = 2;
            else if (num < 56) num = 3;
            else if (num < 70) num = 4;
            else if (num < 84) num = 5;
            else num = 6;
            Global.ScreenManager.PlaySound(Global.ScreenManager.swooshsounds[num], 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, true);
        }

        void HurtDialog()
        {
            // A down line is only tried when the first roll is below 10; the second roll below 50
            // picks downdialog1, otherwise downdialog2.
            if (fightscene.GetRandom() < 10)
            {
                if (fightscene.GetRandom() < 50) AddDownDialog(downdialog1);
                else AddDownDialog(downdialog2);                
            }
        }

        void MercyDialog()
        {
        }


        /// <summary>
        /// Runs the effect tied to an animation frame's sound number; numbers without a branch here
        /// do nothing.
        /// </summary>
        public void PlayAnimationSound(int number)
        {
            //play frame sound         
            if (Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing) return;
            // Repeatedly takes 12 off the random value to index the twelve hit sounds: for example
            // 37 becomes 25, then 13, then 1.
            if (number == 1)
            {
                    int num = fightscene.GetRandom();
                    while (num > 11) num -= 12;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[num], 0.5f * Global.SoundEffectsVolume * 1, 0, 0, false, true);
            }

            // Heavy impact: a 250 vibration on every player and a screen shake, with no sound.
            if (number == 2)
            {
                fightscene.StartVibrationAllPlayers(250, 0.5f, 0f);
                fightscene.Shake(5);
            }

            // Footstep number 3 uses the first footstep sound and number 4 uses the second; both
            // also shake the screen and leave a half-transparent dust puff at the person's
            // position.
            if (number == 3)
            {
                fightscene.Shake(5);
                Global.ScreenManager.PlaySound(Global.ScreenManager.footstepsounds[0], 0.1f * Global.SoundEffectsVolume, -0.5f);
                fightscene.reuseParticleFromPool(ParticleType.dust1, position, new Vector2(0f,0f), 0, Color.White * 0.5f, 0.4f, 0.2f);
            }

            if (number == 4)
            {
                fightscene.Shake(5);
                Global.ScreenManager.PlaySound(Global.ScreenManager.footstepsounds[1], 0.1f * Global.SoundEffectsVolume, -0.5f);
                fightscene.reuseParticleFromPool(ParticleType.dust1, position, new Vector2(0f, 0f), 0, Color.White*0.5f, 0.4f, 0.2f); ;
            }

            if (number == 5)
            {
                
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemydash, 0.5f * Global.SoundEffectsVolume, -0.5f);
            }

            if (number == 6)
            {
                
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemystab, 0.5f * Global.SoundEffectsVolume, -0.5f);
            }

            if (number == 7)
            {
                
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemystomp, 0.5f * Global.SoundEffectsVolume, -0.5f);
            }

            // Spawns a blood spray 30 units above the position: the left spray when not facing
            // left, the right spray when facing left.
            if (number == 8)
            {
                if (!FacingLeft)
                {
                    fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, position - new Vector2(0f, 30f), false);
                }
                else
                {
                    fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, position - new Vector2(0f, 30f), false);
                }
            }

            if (number == 9)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.drillsound, 0.25f * Global.SoundEffectsVolume);
            }

            // Big footstep: sound, vibration and shake, plus two dust puffs drifting toward the
            // facing side (dir is -1 when the sprite is flipped horizontally) and a rising dust
            // cloud.
            if (number == 10)
            {

                Global.ScreenManager.PlaySound(Global.ScreenManager.enemybigfootstep, 0.5f * Global.SoundEffectsVolume);
                fightscene.StartVibrationAllPlayers(250, 0.5f, 0f);
                fightscene.Shake(5);
                float dir = 1;
                if (flip == SpriteEffects.FlipHorizontally) dir = -1f;
                fightscene.reuseParticleFromPool(ParticleType.dust1, position, new Vector2(dir * 1f, 0f), 0, Color.White, 0.8f, 0.8f);
                fightscene.reuseParticleFromPool(ParticleType.dust1, position + new Vector2(dir*5f,-5f), new Vector2(dir*1f, 0f), 0, Color.White, 0.8f, 0.5f);
                fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(0f, 3f), new Vector2(1f, -1f), 3f, Color.White * 0.5f, 0.4f, 0.4f);
            }

            if (number == 11)
            {
                HurtDialog();
            }
            else if (number == 12)
            {                
                PlaySwooshSound();
            }
            else if (number == 13)
            {
                fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(0f, 3f), new Vector2(1f, -1f), 3f, Color.White * 0.5f, 0.4f, 0.4f);
            }
        }


        /// <summary>
        /// Health is capped at maxhealth, but the popup shows the full amount asked for: at 90 of
        /// 100, FirstAid(20) leaves 100 and shows 20.
        /// </summary>
        public void FirstAid(int quantity)
        {
            health = Math.Min(health + quantity, maxhealth);

            this.FightScene.AddHealthPoints(Position + new Vector2(0, -40), quantity);
      
            
        }


        /// <summary>
        /// Behaves the same as FirstAid: capped health, uncapped popup amount.
        /// </summary>
        public void Heal(int quantity)
        {
            health = Math.Min(health + quantity, maxhealth);

            this.FightScene.AddHealthPoints(Position + new Vector2(0, -40), quantity);

        }


        public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Nothing is drawn before the person is alert or after it is vaporized, and that
            // includes the life bar.
            if (!IsAlert || IsVaporized) return;
            // While a pause menu is shown the tint is not updated, so the last flash color stays
            // frozen.
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                if (IsHurt || IsElectrified)
                {
                    // Time multiplied by 20/6 (about 3.33) and taken modulo 4 steps through four
                    // flash colors, moving on about every 0.3 seconds; row 0 is used for hurt and
                    // row 1 for electrified, and hurt wins when both apply.
                    float timer = (float)gameTime.TotalGameTime.TotalSeconds / 6f * 20f;
                    int count = (int)timer % 4;
                    int col;
                    if (IsHurt) col = 0; else col = 1;
                    currentPersonColor = flashColors[col, count];
                }
                else
                {
                    currentPersonColor = tint;
                }
            }
            // Depth comes from the ground Y position, while the drawn position adds PositionZ, so
            // a jump lifts the sprite without changing how it layers against others.
            float depth = Position.Y + bodysizedrawoffset + falldepthoffset;
            Vector2 pos = new Vector2(Position.X, Position.Y + PositionZ + bodysizedrawoffset);

            // A positive thrownystart overrides the depth.
            if (thrownystart > 0f)
            {
                depth = thrownystart;
            }

            // When freezeframe is set the person is held, so its depth follows the holder's Y plus
            // the holder's per-frame object layer offset, keeping it layered against the holder's
            // current frame.
            if(freezeframe > -1) depth = heldby.Position.Y + heldby.Sprite.Animation.ObjectLayerOffsetArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex] + falldepthoffset;
            

            sprite.Draw(gameTime, spriteBatch, pos, flip, currentPersonColor, 0f, depth, freezeframe);

            
            // The bar is hidden for bosses, for people waiting for range or talking, and during
            // auto scroll, even when life bars are switched on.
            if ((AlwaysShowLifeBar || Global.ShowEnemyLifeBars) && isAlive && !isBoss && !NeverShowLifeBar && currentstate != PersonState.waitforrange && currentstate != PersonState.talk && !fightscene.IsAutoScroll)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, this.MaxLifeBarRectangle, new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.DarkOrange, 0f, new Vector2(0f, 0f), SpriteEffects.None, depth + 1f);
                // The red current-health bar gets a depth just above the orange full-length bar,
                // which keeps the order between the two bars fixed.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, this.LifeBarRectangle, new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.Red, 0f, new Vector2(0f, 0f), SpriteEffects.None, depth + 1.0001f);

            }
        }


        /// <summary>
        /// Same placement, depth and life bar as Draw, but it draws through sprite.Draw2 in plain
        /// white and does not update the flash tint.
        /// </summary>
        public virtual void Draw2(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!IsAlert|| IsVaporized) return;
            float depth = Position.Y + bodysizedrawoffset + falldepthoffset;
            Vector2 pos = new Vector2(Position.X, Position.Y + PositionZ + bodysizedrawoffset);

            if (thrownystart > 0f)
            {
                depth = thrownystart;
            }

            if (freezeframe > -1) depth = heldby.Position.Y + heldby.Sprite.Animation.ObjectLayerOffsetArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex] + falldepthoffset;

            sprite.Draw2(gameTime, spriteBatch, pos, flip, Color.White, 0f, depth, freezeframe);

            if ((AlwaysShowLifeBar || Global.ShowEnemyLifeBars) && isAlive && !isBoss && !NeverShowLifeBar && currentstate != PersonState.waitforrange && currentstate != PersonState.talk && !fightscene.IsAutoScroll)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, this.MaxLifeBarRectangle, new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.DarkOrange, 0f, new Vector2(0f, 0f), SpriteEffects.None, depth + 1f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, this.LifeBarRectangle, new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.Red, 0f, new Vector2(0f, 0f), SpriteEffects.None, depth + 1.0001f);
            }
        }

        public void StorePersonNumber(int num)
        {
            // Passes the number on to the sprite.
            sprite.PersonNumber = num;
        }


    }
}
