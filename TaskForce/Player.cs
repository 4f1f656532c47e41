/*
 * Runs a player's collision checks against the fight scene: revive contact with other players,
 * trap damage, pits, drones and strike warnings to nearby persons. Each test scans one of the
 * scene's collections (Players, Traps, Pits, Drones or Persons) against this player's
 * CollisionRectangle or a strike-warning rectangle. The revive, trap and pit tests return true at
 * the first overlap that qualifies, which ends the scan. When the current animation frame cannot
 * be hit, TestTrapCollisions falls back to TestPitCollisions. The drone test hits every
 * overlapping drone, and the warning test warns every overlapping person.
 */
using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;


namespace TaskForce
{
    partial class Player
    {
        /// <summary>
        /// Another player who is alive, on the ground, not held and overlapping this one advances
        /// this player's revive progress by performing the action that matches CurrentReviveButton;
        /// that helper is then put into meditating.
        /// </summary>
        public bool TestReviveCollisions()
        {
            foreach (Player foundplayer in fightscene.Players)
            {
                if (foundplayer != this)
                {
                    if (foundplayer.IsAlive)
                    {
                        if ((foundplayer.IsOnGround) && (!foundplayer.isHeldByPerson))
                        {
                            // Only helpers not clearly below this player qualify: with this player
                            // at Y 100, a helper at Y 100.5 passes (100.5 < 101), but one at Y 101
                            // does not.
                            if (Position.Y + 1 > foundplayer.Position.Y)
                            {
                                // Test for collision
                                if (CollisionRectangle.Intersects(foundplayer.CollisionRectangle))
                                {
                                    // For b, x and y the matching action counts only while
                                    // ReviveButtonTimer is below MaxDownTime and no other of the
                                    // three attack actions is mixed in.
                                    switch (CurrentReviveButton)
                                    {
                                        // The a prompt checks jumping alone, with no timer limit,
                                        // and no other action resets it.
                                        case revivebuttons.a:
                                            if (foundplayer.jumping)
                                            {
                                                AdvanceReviveProgress(foundplayer);
                                                foundplayer.StartMeditating();
                                            }
                                            break;

                                        case revivebuttons.b:
                                            if (foundplayer.grabbing)
                                            {
                                                if (ReviveButtonTimer < MaxDownTime)
                                                {
                                                    if (!foundplayer.kicking &&
                                                        !foundplayer.punching)
                                                    {
                                                        AdvanceReviveProgress(foundplayer);
                                                        foundplayer.StartMeditating();
                                                    }
                                                }
                                            }
                                            // A wrong action swaps the prompt and clears
                                            // ReviveButtonProgess unless its hold flag is set:
                                            // kicking is ignored while holdyrevive is true and
                                            // punching while holdxrevive is true. Grab plus kick
                                            // never advances, and with holdyrevive false it also
                                            // swaps the prompt.
                                            if (ReviveButtonTimer < MaxDownTime)
                                            {
                                                if ((foundplayer.kicking && !holdyrevive) ||
                                                    (foundplayer.punching && !holdxrevive))
                                                {
                                                    ChangeReviveButton();
                                                    ReviveButtonProgess = 0;
                                                }
                                            }
                                            break;

                                        case revivebuttons.x:
                                            if (foundplayer.punching)
                                            {
                                                if (ReviveButtonTimer < MaxDownTime)
                                                {
                                                    if (!foundplayer.kicking &&
                                                        !foundplayer.grabbing)
                                                    {
                                                        AdvanceReviveProgress(foundplayer);
                                                        foundplayer.StartMeditating();
                                                    }
                                                }
                                            }
                                            // Same rule for the x prompt, with kicking and
                                            // grabbing as the wrong actions, guarded by
                                            // holdyrevive and holdbrevive.
                                            if (ReviveButtonTimer < MaxDownTime)
                                            {
                                                if ((foundplayer.kicking && !holdyrevive) ||
                                                    (foundplayer.grabbing && !holdbrevive))
                                                {
                                                    ChangeReviveButton();
                                                    ReviveButtonProgess = 0;
                                                }
                                            }
                                            break;

                                        case revivebuttons.y:
                                            if (foundplayer.kicking)
                                            {
                                                if (ReviveButtonTimer < MaxDownTime)
                                                {
                                                    if (!foundplayer.punching &&
                                                        !foundplayer.grabbing)
                                                    {
                                                        AdvanceReviveProgress(foundplayer);
                                                        foundplayer.StartMeditating();
                                                    }
                                                }
                                            }
                                            // Same rule for the y prompt, with grabbing and
                                            // punching as the wrong actions.
                                            if (ReviveButtonTimer < MaxDownTime)
                                            {
                                                if ((foundplayer.grabbing && !holdbrevive) ||
                                                    (foundplayer.punching && !holdxrevive))
                                                {
                                                    ChangeReviveButton();
                                                    ReviveButtonProgess = 0;
                                                }
                                            }
                                            break;
                                    }

                                    // Returns true on any overlap, even if no case matched, so the
                                    // remaining players are not examined this call.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public bool TestTrapCollisions()
        {
            // Enemies, airborne players and players still marked as hurt by a trap take no trap
            // damage here.
            if ((!this.IsHurtByTrap) && (this.IsOnGround) && (!IsEnemy)) 

            {
                // Trap damage applies only when the sprite's table marks the playing animation as
                // hittable or the playing index is 131; otherwise only pits are checked, that
                // result is discarded and the method returns false.
                if ((sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing]) || (sprite.Playing == 131))
                {
                    foreach (Trap foundtrap in fightscene.Traps)
                    {
                        if ((foundtrap.IsActive()) && (foundtrap.HurtsPlayer))
                        {
                            if (this.CollisionRectangle.Intersects(foundtrap.CollisionRectangle))
                            {
                                // The perk is slot 14 of this gamer's perk table for this player
                                // type; debug mode grants it too.
                                bool hascasingperk = (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 14] == 1) || Global.DebugMode;

                                // Pit traps in Traps end the test before any damage or effect is
                                // applied.
                                if (foundtrap.Type == TrapType.pit)
                                {
                                    FallIntoPit();
                                    return true;
                                }

                                int damagedealt = foundtrap.Damage;

                                // Without the perk, fire and permafire deal a fixed 5 whatever the
                                // trap's Damage is; with the perk the trap's own Damage is used.
                                if ((foundtrap.Type == TrapType.fire) || (foundtrap.Type == TrapType.permafire))
                                {
                                    if (!hascasingperk)
                                    {
                                        damagedealt = 5;
                                    }
                                }

                                // Fireline likewise deals a fixed 13 without the perk.
                                if (foundtrap.Type == TrapType.fireline)
                                {
                                    if (!hascasingperk)
                                    {
                                        damagedealt = 13;
                                    }
                                }

                                // Damage is applied before the type-specific effects below, for
                                // every trap type except pits.
                                Hit(damagedealt, true, null, null, 0, true, false, false);
                                    
                                if (foundtrap.Type == TrapType.spikes)
                                {
                                    // An active blood spurt is left running instead of being
                                    // restarted.
                                    if (!bloodspurt.IsActive)
                                    {
                                        bloodspurt.ActivateWithPosition(Position + new Vector2(0, -7));
                                    }
                                    StartVibration(250, 0.0f, 0.75f);
                                }

                                if (foundtrap.Type == TrapType.steamvent)
                                {
                                    StartVibration(250, 0.5f, 0.0f);
                                }

                                if (foundtrap.Type == TrapType.mine)
                                {
                                    // The explosion is taken from the scene's object pool and
                                    // placed 30 units below the player's position.
                                    fightscene.reuseObjectFromPool(ObjectType.explosion, Position + new Vector2(0, 30), false, null);

                                    StartVibration(250, 0.5f, 0.0f);
                                    this.FightScene.Shake(5);
                                    foundtrap.Explode();
                                    // Volume is scaled by the global effects volume and
                                    // MultiPlayerSoundSuppressionFactor, and pan comes from
                                    // PlayerSoundPan.
                                    Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
                                }

                                hurtbytrapTime = 2.0f;

                                // Spikes give 2.0 + 0.5 = 2.5 in total; every other damaging trap
                                // gives 2.0.
                                if (foundtrap.Type == TrapType.spikes) hurtbytrapTime += 0.5f;

                                return true;
                            }
                        }
                    }
                }
                else
                {
                    TestPitCollisions();
                }
            }

            return false;
        }

        public bool TestPitCollisions()
        {
            // Airborne players cannot fall into pits.
            if (!IsOnGround) return false;
            // Once the scene is permanently completed, pits are ignored.
            if (fightscene.PermanentlyCompleted) return false;

            // Pits are a separate collection from Traps, so a pit can trigger FallIntoPit from
            // this list or from a pit-type trap in Traps.
            foreach (Trap foundpit in fightscene.Pits)
            {
                if (this.CollisionRectangle.Intersects(foundpit.CollisionRectangle))
                {
                    FallIntoPit();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hits every overlapping drone, passing this player's position, and always returns false,
        /// so callers cannot detect a drone contact from the result.
        /// </summary>
        public bool TestDroneCollisions()
        {
            foreach (Drone founddrone in fightscene.Drones)
            {
                if (this.CollisionRectangle.Intersects(founddrone.CollisionRectangle))
                {
                    founddrone.Hit(Position);
                }
            }

            return false;
        }

        public void TestStrikeWarn()
        {
            Rectangle warningrectangle;

            // The warning area follows the facing: StrikeWarnRectangle when the sprite is not
            // flipped, the flipped variant otherwise.
            if (flip == SpriteEffects.None)
                warningrectangle = StrikeWarnRectangle;
            else
                warningrectangle = StrikeWarnRectangleFlip;

            // Every person whose rectangle overlaps the warning area receives WarnStrike with this
            // player as the source.
            foreach (Person foundperson in fightscene.Persons)
            {
                if (foundperson.CollisionRectangle.Intersects(warningrectangle))
                    foundperson.WarnStrike(this);
            }
        }
    }
}
