/*
 * Works out what the player's current attack animation does each time it is tested.
 * TestStrikeCollision uses sprite.Playing to choose damage, knockdown and the dash or jump-kick
 * flags, and it spawns trails, confetti, bees, hearts and fire. It then tests one strike rectangle
 * against huge persons, persons, AI characters, projectiles and other players in fightscene.
 * Several looping moves share runningkickloopcounter, which sends the sprite back to idleanimation
 * once a per-move count is passed. Per-target DashStrikeAllowed and JumpKickStrikeAllowed entries,
 * indexed by logicalgamerindex, are cleared after a hit, and this code never sets them back to
 * true. TestSpecial, TestGrabCollision and TestHelicopterCollision handle special releases, grabs
 * from PunchRectangle and hanging from a helicopter.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace TaskForce
{
    /// <summary>
    /// A character in the first beat
    /// </summary>
    partial class Player
    {
        /// <summary>
        /// Top of the skill threshold for bee releases. The threshold drops as
        /// specialattributevalue rises: 25 gives 20 - (20*25*2)/100 = 10, and 50 gives 0, so any
        /// positive skill qualifies.
        /// </summary>
        private const int skillmax = 20;

        /// <summary>
        /// Checks for a strike that results in damage to another character or object
        /// </summary>
        /// <returns>Whether the player missed</returns>
        public bool TestStrikeCollision(){
            // When dash is set, damage needs the target's DashStrikeAllowed entry for this player.
            // When isJumpKick is set, it needs JumpKickStrikeAllowed instead. Both entries are
            // cleared after a hit, so a move damages each person only once while the entry stays
            // false.
            bool dash = false;
            bool isJumpKick = false;
            // The method returns true only from early exits: a stun, a grab-and-throw or pounce,
            // an AI-character hit, a huge-person jump kick or a player hit. Hits on ordinary
            // persons and on projectiles carry on to the final false. A player who is held cannot
            // strike at all.
            if (isHeldByPerson) return false;
            // Base punch damage plus a combo bonus from hitchain. A hitchain of 8 fails the first
            // test (> 10) and passes the second (> 6), so it adds 2. The bonus is lost wherever a
            // later branch or switch case assigns strikedamage again.
            int strikedamage = GetCharacterStrikeDamage(StrikeMethod.punch, 0); // Normal punch
            if(hitchain > 10) strikedamage += 3;
            else if(hitchain > 6) strikedamage += 2;
            else if(hitchain > 2) strikedamage += 1;
            // This is the default knockdown; moves below raise it, and case 120 sets it to 0. It
            // goes to Person.Hit together with the animation's own AnimationKnockDownFactor.
            float knockdown = 0.05f;
            bool statekill = true;
            // Animations 187 and 193 are dash moves with splash damage. In this branch and the
            // other dash branches except 122 and 128, a PositionZ below -27 gives up the whole
            // test. That happens before any trail, counter step or hit.
            if(sprite.Playing == 187 || sprite.Playing == 193){
                if(PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.splash, 0);
                dash = true;
                knockdown = 0.2f;
            }
            // Damage is the fixed 100, not taken from GetCharacterStrikeDamage. Six trail objects
            // are placed behind the player at x offsets from -60 to -74.
            if (sprite.Playing == 192) {
                if (PositionZ < -27) return false;
                strikedamage = 100;
                dash = true;
                knockdown = 0.1f;
                reuseObjectDashTrailFromPool(position + new Vector2(-70, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-72, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-74, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-60, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-62, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-64, PositionZ));
                // The one runningkickloopcounter field is shared by every looping move and is
                // reset only when a threshold is passed, so a count left by one move carries into
                // the next. With a start of 0, the eighth call here reaches 8 > 7 and returns the
                // player to idle.
                runningkickloopcounter++;
                if (runningkickloopcounter > 7)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // A single dash trail is placed, mirrored through the Flip pool when the sprite faces
            // the flipped way. With the > 5 threshold, the sixth call from a zero count ends the
            // move. Animation 113 also triggers ReleaseFire further down for an enemy lastboss.
            if (sprite.Playing == 113)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickclosedstance, 0);
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.FlipHorizontally) reuseObjectDashTrailFlipFromPool(position + new Vector2(0, PositionZ));
                else reuseObjectDashTrailFromPool(position + new Vector2(0, PositionZ));
                runningkickloopcounter++;
                if(runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // Twelve confetti particles are spawned in three columns at x, x-6 and x+6. Each
            // column has four colours set from y-35 down to y-20, so the burst repeats on every
            // call until the counter passes 5.
            if (sprite.Playing == 198)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickclosedstance, 0);
                dash = true;
                knockdown = 0.1f;
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 35), new Vector2(1, 5), 3, Color.Red, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 30), new Vector2(-1, 5), 3, Color.Yellow, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 25), new Vector2(0.5f, 5), 3, Color.Lime, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 20), new Vector2(-0.5f, 5), 3, Color.Blue, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 35), new Vector2(1, 5), 3, Color.Red, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 30), new Vector2(-1, 5), 3, Color.Yellow, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 25), new Vector2(0.5f, 5), 3, Color.Lime, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 20), new Vector2(-0.5f, 5), 3, Color.Blue, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 35), new Vector2(1, 5), 3, Color.Red, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 30), new Vector2(-1, 5), 3, Color.Yellow, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 25), new Vector2(0.5f, 5), 3, Color.Lime, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 20), new Vector2(-0.5f, 5), 3, Color.Blue, 0.2f, 0.4f);
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // No effects are spawned. Because the threshold is > 1, the second call from a zero
            // count already returns the player to idle. TestSpecial also releases fire for
            // animation 161.
            if (sprite.Playing == 161)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickclosedstance, 0);
                dash = true;
                knockdown = 0.1f;
                runningkickloopcounter++;
                if (runningkickloopcounter > 1)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // Until the counter passes 2, each call restarts animation 134. From a zero count,
            // calls one and two replay it and the third goes to idle.
            if (sprite.Playing == 134)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashspinkick, 0);
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.FlipHorizontally) {
                    reuseObjectDashTrailFlipFromPool(position + new Vector2(0, PositionZ));
                    reuseObjectDashTrailFlipFromPool(position + new Vector2(7, PositionZ));

                }
                else
                {
                    reuseObjectDashTrailFromPool(position + new Vector2(0, PositionZ));
                    reuseObjectDashTrailFromPool(position + new Vector2(7, PositionZ));
                }
                runningkickloopcounter++;
                if(runningkickloopcounter > 2)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
                else sprite.PlayAnimation(level, fightAnimation, 134);
            }
            // This follows the same replay pattern as 134 but with threshold 3: calls one to three
            // restart animation 136 and the fourth ends it.
            if (sprite.Playing == 136)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickopenstance, 0);
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.None) reuseObjectDashTrailFromPool(Position + new Vector2(0, PositionZ));
                else reuseObjectDashTrailFlipFromPool(Position + new Vector2(0, PositionZ));
                runningkickloopcounter++;
                if (runningkickloopcounter > 3)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
                else sprite.PlayAnimation(level, fightAnimation, 136);
            }
            // Flash dive uses the common dash pattern: one trail facing the sprite's flip, and
            // idle on the sixth counted call.
            if (sprite.Playing == 133)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashdive, 0);
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.None) reuseObjectDashTrailFromPool(Position + new Vector2(0, PositionZ));
                else reuseObjectDashTrailFlipFromPool(Position + new Vector2(0, PositionZ));
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // Flash wolf ball uses the same pattern as 133, with the same > 5 threshold.
            if (sprite.Playing == 178)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashwolfball, 0);
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.None) reuseObjectDashTrailFromPool(Position + new Vector2(0, PositionZ));
                else reuseObjectDashTrailFlipFromPool(Position + new Vector2(0, PositionZ));
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // This branch has no PositionZ cutoff. Three trails are spaced 9 pixels apart on x
            // behind Position, and the fourth counted call from zero returns to idle.
            if (sprite.Playing == 122)
            {
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.supermanpunch, 0); 
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.None)
                {
                    reuseObjectDashTrailFromPool(Position);
                    reuseObjectDashTrailFromPool(Position - new Vector2(9,0));
                    reuseObjectDashTrailFromPool(Position - new Vector2(18,0));
                }
                else
                {
                    reuseObjectDashTrailFlipFromPool(Position);
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(18, 0));
                }
                runningkickloopcounter++;
                if (runningkickloopcounter > 3)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // This mirrors the 122 branch, with the same trail spacing and threshold, using flash
            // sweep kick damage.
            if (sprite.Playing == 128)
            {
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashsweepkick, 0); 
                dash = true;
                knockdown = 0.1f;
                if (flip == SpriteEffects.None)
                {
                    reuseObjectDashTrailFromPool(Position);
                    reuseObjectDashTrailFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFromPool(Position - new Vector2(18, 0));
                }
                else
                {
                    reuseObjectDashTrailFlipFromPool(Position);
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(18, 0));
                }
                runningkickloopcounter++;
                if (runningkickloopcounter > 3)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // The jump kick is tested against huge persons before anything else. This is the only
            // branch that can land a hit and return before the normal strike rectangles are used.
            if (sprite.Playing == 130)
            {
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpkick, 0); 
                statekill = true;
                isJumpKick = true;
                foreach (Person person in fightscene.HugePersons)
                {
                    if (person.IsAlive && person.IsEnemy && !person.IsDown)
                    {
                        // A jump kick that meets the defend rectangle within 15 pixels of the
                        // target's Y may be caught. If GrabJumpKicker accepts it, the strike ends
                        // with false and no damage.
                        if (JumpKickRectangle.Intersects(person.HugeJumpKickDefendRectangle) &&
                            (Position.Y > person.Position.Y - 15 && Position.Y < person.Position.Y + 15))
                        {
                            // Grabbed during jumpkick
                            if (person.GrabJumpKicker(this)) return false;
                        }
                        // The Y window is exclusive. For a huge person at Y 200, the player's Y
                        // must lie strictly between 185 and 215. The target's per-player
                        // JumpKickStrikeAllowed entry must still be true.
                        if (JumpKickRectangle.Intersects(person.HugeHeadTargetRectangle) &&
                            (Position.Y > person.Position.Y - 15 && Position.Y < person.Position.Y + 15) &&
                            person.JumpKickStrikeAllowed[(int)logicalgamerindex])
                        {
                            // Struck huge
                            person.Hit(this, null, null, strikedamage, knockdown, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], statekill, (int)sprite.Animation.StrikeMethods[sprite.Playing]);
                            // The entry is cleared so later calls during this jump kick cannot hit
                            // the same huge person again.
                            person.JumpKickStrikeAllowed[(int)logicalgamerindex] = false;
                            isRunning = false;
                            return true;
                        }
                    }
                }
                // This is reached only when no huge person was struck or grabbed. After it, the
                // move follows the shared counter pattern with threshold 5.
                if(PositionZ < -27) return false;
                knockdown = 0.1f;
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }
            // This animation uses a PositionZ cutoff of -20 instead of -27. It bumps testcount and
            // adds no other effect before the normal strike test.
            if (sprite.Playing == 108)
            {
                if (PositionZ < -20) return false;
                testcount++;
            }
            // On every call in animation 70, a beekeeper releases one bee and a robot unicorn
            // releases one pixie, with no skill check.
            if (sprite.Playing == 70)
            {
                if(type == TaskForceMember.beekeeper) ReleaseSingleBee();
                if(type == TaskForceMember.robotunicorn) ReleaseSinglePixie();
            }
            // Integer arithmetic: specialattributevalue 10 gives 20 - 400/100 = 16, so skill must
            // be at least 17.
            int skillnumber = skillmax - (skillmax * specialattributevalue * 2) / 100;
            // Bees are not released when the spinning kick came from a combo. Animations 72, 74,
            // 76 and 78 pass -1, and 71, 73, 75 and 77 pass 1.
            if (skill > skillnumber && !SpinningKickInitiatedFromCombo && (type == TaskForceMember.beekeeper || type == TaskForceMember.robotunicorn))
            {
                if (sprite.Playing == 72 || sprite.Playing == 74 || sprite.Playing == 76 || sprite.Playing == 78)
                {
                    ReleaseBee(-1);
                }
                if (sprite.Playing == 71 || sprite.Playing == 73 || sprite.Playing == 75 || sprite.Playing == 77)
                {
                    ReleaseBee(1);
                }
            }
            bool AllowHeartRelease;
            // Hearts need perk slot 20 or 21 unlocked for this character type in this player's
            // globals, or debug mode. The per-instance heartreleaseallowed flag must also be set.
            if(Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 20] == 1 || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode)
                AllowHeartRelease = true;
            else AllowHeartRelease = false;
            if (heartreleaseallowed && type == TaskForceMember.hella && AllowHeartRelease)
            {
                if (sprite.Playing == 72 || sprite.Playing == 74 || sprite.Playing == 76 || sprite.Playing == 78)
                {
                    ReleaseHeart(-1);
                }
                if (sprite.Playing == 71 || sprite.Playing == 73 || sprite.Playing == 75 || sprite.Playing == 77)
                {
                    ReleaseHeart(1);
                }
            }
            // Kodoshin projectiles use the same animation split as the bees but need only
            // kodoshinreleaseallowed, with no perk or skill check.
            if (kodoshinreleaseallowed && type == TaskForceMember.kodoshin)
            {
                if (sprite.Playing == 72 || sprite.Playing == 74 || sprite.Playing == 76 || sprite.Playing == 78)
                {
                    ReleaseKodoshinProjectile(-1);
                }
                if (sprite.Playing == 71 || sprite.Playing == 73 || sprite.Playing == 75 || sprite.Playing == 77)
                {
                    ReleaseKodoshinProjectile(1);
                }
            }
            skillnumber = skillmax - (skillmax * specialattributevalue * 2) / 100;
            // The last boss releases bees on animations 41 to 48 rather than 71 to 78, with the
            // same skill threshold.
            if (skill > skillnumber && type == TaskForceMember.lastboss)
            {
                if (sprite.Playing == 42 || sprite.Playing == 44 || sprite.Playing == 46 || sprite.Playing == 48)
                {
                    ReleaseBee(-1);
                }
                if (sprite.Playing == 41 || sprite.Playing == 43 || sprite.Playing == 45 || sprite.Playing == 47)
                {
                    ReleaseBee(1);
                }
            }
            if(sprite.Playing == 113 && type == TaskForceMember.lastboss && isEnemy){
                ReleaseFire();
            }
#region ApplyStrikedmg
            // Strike boxes 8 and 106 are stomps. Every downed target under StompRectangle is hit
            // with curb-stomp damage, then the method returns false and skips the normal rectangle
            // tests.
            if (sprite.Animation.AnimationStrikeBox[sprite.Playing] == 8 || sprite.Animation.AnimationStrikeBox[sprite.Playing] == 106)
            {
                int strikedamage2 = GetCharacterStrikeDamage(StrikeMethod.curbstomp, 0);
                // Curb stomp check
                foreach (Person person in fightscene.Persons)
                {
                    // Only downed enemies that are alert and alive can be stomped. Persons that
                    // are down but not alert are left alone.
                    if (person.IsDown == true && person.IsAlert == true && person.IsAlive == true && person.IsEnemy == true)
                    {
                        if (StompRectangle.Intersects(person.CollisionRectangle))
                        {
                            person.HitByStomp(this, strikedamage2, 7);
                        }
                    }
                }
                // Downed AI characters are stomped with no alive or enemy check.
                foreach (AICharacter person in fightscene.AICharacters)
                {
                    if (person.IsDown)
                    {
                        if (StompRectangle.Intersects(person.CollisionRectangle))
                        {
                            person.HitByStomp(this, strikedamage2, 7);
                        }
                    }
                }
                return false;
            }

            Rectangle showpunchrectangle;
            // Maps the animation's strike box number to the rectangle used for every later
            // intersection test. Boxes 6 and 7 both use KickRectangleFlip, and any unlisted number
            // falls back to KickRectangle.
            switch (sprite.Animation.AnimationStrikeBox[sprite.Playing])
            {
                case 1:
                    showpunchrectangle = PunchRectangle;
                    break;
                case 2:
                    showpunchrectangle = ElbowRectangle;
                    break;
                case 3:
                    showpunchrectangle = KickRectangle;
                    break;
                case 4:
                    showpunchrectangle = JumpKickRectangle;
                    break;
                case 5:
                    showpunchrectangle = SwingBluntRectangle;
                    break;
                case 6:
                    showpunchrectangle = KickRectangleFlip;
                    break;
                case 7:
                    showpunchrectangle = KickRectangleFlip;
                    break;
                case 9:
                    showpunchrectangle = SwingSwordRectangle;
                    break;
                case 10:
                    showpunchrectangle = BackSwordRectangle;
                    break;
                default:
                    showpunchrectangle = KickRectangle;
                    break;
            }
            // Sets damage per animation, replacing the hitchain-adjusted punch where a case
            // assigns it. Cases 108 and 130 also mark the strike as a jump kick for the per-target
            // flag check.
            switch (sprite.Playing)
            {
                // Bored animation hit
                case 5:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.kick, 0);
                    break;
                // For throwing objects
                case 24:
                case 153:
                case 195:
                case 196:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.bluntobject, 0);
                    // Weapon to be thrown:
                    if (throwweapon) ReleaseThrownWeapon();
                    break;
                case 30:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.headbutt, 0);
                    knockdown = 0.1f;
                    break;
                case 38:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.knee, 0);
                    knockdown = 0.1f;
                    break;
                case 39:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.bicyclekick, 0);
                    knockdown = 0.1f;
                    break;
                case 40:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.spinningbackfist, 0);
                    knockdown = 0.1f;
                    break;
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.spinningkick, 0);
                    knockdown = 0.2f;
                    break;
                // Deathboltaxel jumping spinning sword attack
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 76:
                case 77:
                case 78:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpingspinkick, 0);
                    knockdown = 0.1f;
                    break;
                case 108:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpkick, 0);
                    isJumpKick = true;
                    break;
                case 120:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.legsweep, 0);
                    knockdown = 0;
                    break;
                case 123:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.kick, 0);
                    break;
                case 130:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpkick, 0);
                    isJumpKick = true;
                    break;
                // Uppercut
                case 138:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.uppercut, 0);
                    knockdown = 0.1f;
                    break;
                // Lily - Crane Kick
                case 143:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.cranekick, 0);
                    knockdown = 0.1f;
                    break;
                // Lily Lift and pummel
                case 144:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.liftandpummel, 0);
                    knockdown = 0.1f;
                    break;
                // Color pounce and punch
                case 145:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.pounceandpunch, 0);
                    knockdown = 0.1f;
                    break;
                // Jolt throw and punch
                case 147:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.throwandpunch, 0);
                    knockdown = 0.1f;
                    break;
                // Vampisa's fangpunch
                case 142:
                    // The fang punch adds its own +2 to base punch damage, with no hitchain bonus.
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.punch, 0) + 2;
                    knockdown = 0.1f;
                    break;
                // These cases and unmatched animations keep the strikedamage already set, which
                // includes any hitchain bonus or dash-move value.
                case 139:
                case 140:
                case 141:
                case 146:
                default:
                    break;
            }
            foreach (Person person in fightscene.Persons)
            {
                // Persons waiting for range cannot be hit. The loop does not stop at the first
                // hit, so one strike can damage several persons.
                if (person.IsAlive && person.IsEnemy && !person.IsDown &&
                    person.CurrentState != PersonState.waitforrange)
                {
                    // The Z test accepts targets whose depth differs by less than StrikeZ. With
                    // StrikeZ 10 and player Z -5, a person at Z 3 is hit (5 > 3 and -15 < 3), but
                    // one at Z 6 is missed.
                    if (showpunchrectangle.Intersects(person.TargetRectangle) && 
                        (PositionZ + person.StrikeZ > person.PositionZ && PositionZ - person.StrikeZ < person.PositionZ))
                    {
                        // The stun gun affects the first eligible person and returns at once. Held
                        // persons and motorcycle riders are not stunned and fall through to a
                        // normal hit.
                        if (sprite.Playing == 66 && person.IsHeld == false && person.CurrentState != PersonState.ridingmotorcycle)
                        {
                            StunGunHit(person);
                            return true;
                        }
                        // If a jump kick connects and the target fails to duck, the screen shakes
                        // with strength 3. The hit check still follows.
                        if (sprite.Playing == 130){
                            if(!person.AttemptDuck()) fightscene.Shake(3);
                        }
                        // After a combo of more than 5, a steroid player's punch animations can
                        // turn into a grab and throw when the random roll is above 50. The target
                        // must be standing, free and not in animation 55.
                        if(type == TaskForceMember.steroid && hitchain > 5 && fightscene.GetRandom() > 50 && (sprite.Playing == 2 ||
                           sprite.Playing == 49 || sprite.Playing == 51 || sprite.Playing == 53)){
                            if(person.IsEnemy && !person.IsDown && person.IsAlive && !person.IsHeld &&
                               person.Sprite.Playing != 55 && person.IsOnGround == true)
                            {
                                AttemptGrab(person);
                                ThrowAndKick();
                                return true;
                            }
                        }
                        if(type == TaskForceMember.kid && hitchain > 5 && fightscene.GetRandom() > 50 && (sprite.Playing == 2 ||
                           sprite.Playing == 49 || sprite.Playing == 51 || sprite.Playing == 53)){
                            if(person.IsEnemy && !person.IsDown && person.IsAlive && !person.IsHeld &&
                               person.Sprite.Playing != 55 && person.IsOnGround == true)
                            {
                                AttemptGrab(person);
                                Pounce();
                                return true;
                            }
                        }
                        // An unalert person is only woken into attack and takes no damage from
                        // this strike.
                        if (!person.IsAlert) person.WakeUp(PersonState.attack, 3); // Wake up if target is unalert
                        else if ((person.DashStrikeAllowed[(int)logicalgamerindex] || !dash) && (person.JumpKickStrikeAllowed[(int)logicalgamerindex] || !isJumpKick))
                        {
                            // Each landed hit raises skill by one, up to this character type's
                            // CharacterMaxSpecial.
                            person.Hit(this, null, null, strikedamage, knockdown, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], statekill, (int)sprite.Animation.StrikeMethods[sprite.Playing]);
                            if (skill < Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type]) skill++;
                            if (isJumpKick) person.JumpKickStrikeAllowed[(int)logicalgamerindex] = false;
                            if (dash) person.DashStrikeAllowed[(int)logicalgamerindex] = false;
                        }
                        // isRunning is cleared for any intersecting person, including ones only
                        // woken up or blocked by their dash or jump-kick entry.
                        isRunning = false;
                    }
                }
            }
            // This is reached only when animation 66 stunned nobody. The strike frame is reset so
            // the stun gun frame can trigger again at frame 5.
            if (sprite.Playing == 66)
            {
                sprite.FrameIndexReset = true;
                sprite.StrikeFrame = false;
                sprite.StrikeFrameNumber = 5;
            }
            // Only non-enemy players strike AI characters. The reference comparison keeps the
            // player from hitting itself, and the first AI character hit ends the method with
            // true.
            if (IsEnemy == false) {
                foreach(AICharacter person in fightscene.AICharacters){
                    if ((object)person != (object)this && person.IsAlive && !person.isInvincible) if(showpunchrectangle.Intersects(person.TargetRectangle)){
                        if (sprite.Playing == 66 && person.GotStunnedByPlayer())
                        {
                            StunGunHitsPlayer(person);
                            return true;
                        }
                        if(skill < Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type]) skill++;
                        person.Hit(strikedamage, false, null, this, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], true, false, false);
                        isRunning = false;
                        return true;
                    }
                }
            }
            // Projectiles of type 0, 1, 9 or 32 that have not already been hit are struck with the
            // animation's strike method. This does not end the method.
            foreach (Projectile projectile in fightscene.Projectiles)
            {
                if (projectile.IsAlive && (projectile.Type < 2 || projectile.Type == 32 || projectile.Type == 9) && !projectile.WasHit)
                {
                    if(projectile.BoundingCircle.Intersects(showpunchrectangle))
                    {
                        projectile.Hit((int)sprite.Animation.StrikeMethods[sprite.Playing], this);
                    }
                }
            }
            // The living-player count only decides whether the NEW CARD text gets a P1 to P4
            // prefix.
            int playersalive = 0;
            foreach(Player playeralive in fightscene.Players){
                if(playeralive.IsAlive) playersalive++;
            }
            // && binds tighter than ||. Enemy players therefore always test other players, and
            // non-enemy human players do so only when friendly fire is on.
            if (Global.friendlyfireon == true && IsAICharacter == false || IsEnemy == true)
            {
                foreach (Player player in fightscene.Players)
                {
                    if (player != this && player.IsAlive) if (showpunchrectangle.Intersects(player.TargetRectangle))
                        {
                            if (sprite.Playing == 66 && player.GotStunnedByPlayer())
                            {
                                StunGunHitsPlayer(player);
                                return true;
                            }
                            if(skill < Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type]) skill++;
                            // Damage is multiplied by AIStrength and knockdown is 0. The first
                            // player hit ends the method with true.
                            player.Hit((strikedamage*AIStrength), false, null, this, 0, true, false, false);
                            isRunning = false;
                            bool cardearned = false;
                            // A card can be earned only when both sides are non-enemy and the
                            // victim's Health has fallen below 0. DefeatTeammate decides whether
                            // one is granted.
                            if (!IsEnemy && !player.IsEnemy && player.Health < 0) cardearned = Global.playerglobals[(int)logicalgamerindex].DefeatTeammate();
                            if(cardearned == true){
                                // The text is centred horizontally in the title-safe area, 525
                                // pixels below its forced Y origin.
                                Vector2 textplace = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
                                string playerplace = "P1 ";
                                if (logicalgamerindex == LogicalGamerIndex.Two) playerplace = "P2 ";
                                else if (logicalgamerindex == LogicalGamerIndex.Three) playerplace = "P3 ";
                                else if (logicalgamerindex == LogicalGamerIndex.Four) playerplace = "P4 ";
                                // With a single living player, the message drops the player
                                // prefix.
                                if(playersalive == 1) playerplace = "";
                                level.GamePlayScreen.AddDynamicTextObject(2, textplace, playerplace + "NEW CARD!", "", Global.ScreenManager.levelup,
                                    0.5f * Global.SoundEffectsVolume, RollTime, 0);
                            }
                            return true;
                        }
                }
            }
#endregion

            return false; // Strike didn't hit anything
        }
        /// <summary>
        /// Special-move releases with no skill or type check for the bees. Animations 40, 42, 44,
        /// 46 and 48 pass -1, and 41, 43, 45 and 47 pass 1. Animation 161 releases fire for every
        /// type except drkarate.
        /// </summary>
        public void TestSpecial()
        {
            if (sprite.Playing == 40 || sprite.Playing == 42 || sprite.Playing == 44 || sprite.Playing == 46 || sprite.Playing == 48)
            {
                ReleaseBee(-1);
            }
            if (sprite.Playing == 41 || sprite.Playing == 43 || sprite.Playing == 45 || sprite.Playing == 47)
            {
                ReleaseBee(1);
            }
            if (sprite.Playing == 161 && type != TaskForceMember.drkarate)
            {
                ReleaseFire();
            }
        }

        /// <summary>
        /// Checks for a punch that results in grabbing another character. Does not grab.
        /// </summary>
        /// <returns>Whether the player missed</returns>
        public bool TestGrabCollision()
        {
            // The first intersecting person who is alert, standing, free, on the ground and not
            // riding or fleeing is grabbed. Intersecting persons that fail these checks are passed
            // over.
            foreach (Person person in fightscene.Persons)
            {
                if (PunchRectangle.Intersects(person.TargetRectangle))
                {
                    if (person.IsEnemy && !person.IsDown && person.IsAlive && person.IsAlert &&
                        !person.IsHeld && person.Sprite.Playing != 55 && person.IsOnGround &&
                        person.CurrentState != PersonState.ridingmotorcycle && person.CurrentState != PersonState.flee)
                    {
                        // true is returned once AttemptGrab has been called.
                        AttemptGrab(person);
                        return true;
                    }
                }
            }
            // AI characters cannot be grabbed here. The first intersecting one takes a flat 3
            // damage with no attacker passed, and the method returns true.
            foreach (AICharacter character in fightscene.AICharacters)
            {
                if ((object)character != (object)this && character.IsAlive && !character.isInvincible) if (PunchRectangle.Intersects(character.TargetRectangle))
                    {
                        character.Hit(3, false, null, null, 0, true, false, false);
                        isRunning = false;
                        return true;
                    }
            }
            // Other players are affected only when the level allows it, through
            // level.CanHurtOtherPlayers rather than Global.friendlyfireon. They take the same flat
            // 3 damage.
            if (level.CanHurtOtherPlayers)
            {
                foreach (Player friendlyplayer in fightscene.Players)
                {
                    if (friendlyplayer != this && friendlyplayer.IsAlive) if (PunchRectangle.Intersects(friendlyplayer.TargetRectangle))
                        {
                            friendlyplayer.Hit(3, false, null, null, 0, true, false, false);
                            isRunning = false;
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks whether the player's hands touch a helicopter and grabs it.
        /// </summary>
        public void TestHelicopterCollision()
        {
            // Helicopter grabbing is switched off for the whole scene unless
            // fightscene.grabhelicopters is set.
            if (fightscene.grabhelicopters == false) return;
            // The loop keeps going after a grab, so if several helicopters intersect, each is
            // grabbed in turn and the last one stays in holdingthisobject.
            foreach (Object helicopter in fightscene.Objects)
            {
                if (helicopter.Type == (int)ObjectType.Helicopter)
                {
                    if (HelicopterCollisionRectangle.Intersects(helicopter.HelicopterGrabRectangle))
                    {
                        GrabHelicopter(helicopter);
                    }
                }
            }
        }
        /// <summary>
        /// Attaches the player to the helicopter in the hang control state. helicopterxoffset keeps
        /// the horizontal gap: a player at X 320 grabbing a helicopter at X 300 stores 20.
        /// </summary>
        void GrabHelicopter(Object helicopter)
        {
            fightscene.PlayerGrabsHelicopter();
            playerControl = PlayerControlState.hang;
            holdingthisobject = helicopter;
            helicopterxoffset = Position.X - helicopter.Position.X;
            sprite.SetHelicopterShadowPosition();
        }
    }
}
