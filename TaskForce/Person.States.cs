/*
 * Drives a fighter's behaviour by switching currentstate and seeding its timers (stateTime,
 * senseTime, senseTime2), plus the animation, offsets and flags that state needs. Most state
 * changes draw rolls from fightscene.GetRandom to pick among animations, offsets or durations.
 * Several starters refuse to act while the person is in states such as waitforrange, walkingout,
 * ridinghelicopter or captured. The Test methods check against the scene's players, persons,
 * objects, boundaries and pits: the unwalkable and collision tests return true when movement is
 * blocked, and some also trigger side effects such as escaping a corner, falling into a pit or
 * colliding with another person. The strike, grab and lift tests turn overlaps of the current
 * boxes into hits, grabs or picked-up objects, stopping at the first match.
 */
namespace TaskForce
{
    internal partial class Person
    {
        /// <summary>
        /// Applies one round of flat stat growth, then uses DojoMasterTimesImproved as a milestone
        /// counter for one-off unlocks. The counter is shared with DojoMasterImproves, so a
        /// milestone fires on whichever of the two methods reaches that count. Milestone
        /// assignments replace rather than add: three calls raise attack_spindash by 6, then case 3
        /// sets it to exactly 10, and each later call adds 2 again (12 after the fourth).
        /// </summary>
        private void GagglesImproves()
        {
            Heal(50);

            Strength++;

            CounterAttack++;

            Defense++;

            JumpKickDefense++;

            DashDefense++;

            StompDefense++;

            attack_flashkick += 2;

            attack_jumpkick++;

            attack_spindash += 2;

            RunSpeed++;

            WalkSpeed++;

            dashattackspeed++;

            // Both sense thresholds shrink by 0.01 per call; after 20 calls each is 0.2 below its
            // starting value.
            maxsenseTime -= 0.01f;

            maxsenseTime2 -= 0.01f;

            // kodamagelimit grows by 5 per call, so ten calls add 50.
            kodamagelimit += 5;

            standingjumpchance++;

            strengthrequiredtograb++;

            BeeDefense += 2;

            StrikeDefense++;

            Escapability++;

            ProjectileDefense++;

            ProjectileKnockBack++;

            knockbackopponent++;

            ChanceOfCombo++;

            // Incremented before the switch, so the first call reaches case 1, not 0; counts
            // without a case, such as 6 or 15, only get the flat increases above.
            DojoMasterTimesImproved++;

            switch (DojoMasterTimesImproved)
            {
                case 1:

                    spinkicks = true;

                    break;

                case 2:

                    spinkicks = true;

                    break;

                case 3:

                    attack_spindash = 10;

                    break;

                case 5:

                    attack_flashkick = 10;

                    break;

                case 10:

                    attack_flashkick = 10;

                    break;

                case 20:

                    // StartWait fires the stomp only when groundshakingstomp_probability is
                    // greater than its roll, so once this is 0 that check fails for any roll of 0
                    // or more.
                    groundshakingstomp_probability = 0;

                    break;

                case 4:

                    break;
            }
        }

        /// <summary>
        /// Same flat growth as GagglesImproves, sharing the DojoMasterTimesImproved counter, but
        /// its milestones differ: counts 2 and 10 set dropfruitbeforedeathchance to 12 and then 15
        /// instead of repeating the kick unlocks.
        /// </summary>
        private void DojoMasterImproves()
        {
            Heal(50);

            Strength++;

            CounterAttack++;

            Defense++;

            JumpKickDefense++;

            DashDefense++;

            StompDefense++;

            attack_flashkick += 2;

            attack_jumpkick++;

            attack_spindash += 2;

            RunSpeed++;

            WalkSpeed++;

            dashattackspeed++;

            maxsenseTime -= 0.01f;

            maxsenseTime2 -= 0.01f;

            kodamagelimit += 5;

            standingjumpchance++;

            strengthrequiredtograb++;

            BeeDefense += 2;

            StrikeDefense++;

            Escapability++;

            ProjectileDefense++;

            ProjectileKnockBack++;

            knockbackopponent++;

            ChanceOfCombo++;

            DojoMasterTimesImproved++;

            switch (DojoMasterTimesImproved)
            {
                case 1:

                    spinkicks = true;

                    break;

                case 2:

                    dropfruitbeforedeathchance = 12;

                    break;

                case 3:

                    attack_spindash = 10;

                    break;

                case 5:

                    attack_flashkick = 10;

                    break;

                case 10:

                    dropfruitbeforedeathchance = 15;

                    break;

                case 20:

                    groundshakingstomp_probability = 0;

                    break;

                case 4:

                    break;
            }
        }

        /// <summary>
        /// Holds the person in wait for a scripted scene: all three timers get the same length and
        /// isAlert is cleared. Unlike StartWait it skips the waitforrange guard and leaves the idle
        /// animation alone.
        /// </summary>
        public void CutSceneWait(int time)
        {
            currentstate = PersonState.wait;
            stateTime = time;
            senseTime = time;
            senseTime2 = time;
            isAlert = false;
        }

        /// <summary>
        /// Puts the person into wait and picks an idle animation from one roll; the same roll also
        /// decides whether birds are directed and whether a ground stomp fires. stateTime is only
        /// rewritten for a held gun or a taunt with a positive holdidleanimation, so otherwise the
        /// caller's existing timer stands, which is why StartAttack sets stateTime right after
        /// calling this.
        /// </summary>
        public void StartWait()
        {
            // A person in waitforrange keeps that state and nothing below runs.
            if (currentstate == PersonState.waitforrange) return;
            
            currentstate = PersonState.wait;

            // Carrying anything other than a knife, gun or molotov keeps the carrying idle pose
            // set when the object was lifted, for example 22 from TestLiftCollision.
            if(isHoldingObject && !heldobject.IsKnife && !heldobject.IsGun && !heldobject.IsMolotov) return;

            if(isHoldingObject && (heldobject.IsBaton || heldobject.IsBlunt)) return;

            // A held gun picks idle 61 or 57 on a roll split at 50 and fixes stateTime at 2.
            if (isHoldingObject && heldobject.IsGun)
            {
                int roll = fightscene.GetRandom();

                if (roll < 50) idleanimation = 61;
                else idleanimation = 57;

                stateTime = 2.0f;
            }
            else
            {
                // Type 9 returns here with the state already set to wait and its idle animation
                // unchanged.
                if(type == 9) return;

                // Roll bands, highest first: above 80 points and taunts, 61-80 taunt 1, 41-60
                // taunt 2, 21-40 animation 42, otherwise the default idle. E.g. a roll of 70 picks
                // tauntanimation1 and, with holdidleanimation 3, sets all three timers to 3.
                int roll = fightscene.GetRandom();

                if (roll > 80)
                {
                    idleanimation = pointanimation;
                    TauntDialog();
                }
                else if (roll > 60)
                {
                    idleanimation = tauntanimation1;

                    // A holdidleanimation of 0 or less leaves the timers as they were, so the
                    // taunt runs for whatever time was already set.
                    if (holdidleanimation > 0)
                    {
                        stateTime = holdidleanimation;
                        senseTime = holdidleanimation;
                        senseTime2 = holdidleanimation;
                    }
                }
                else if (roll > 40)
                {
                    idleanimation = tauntanimation2;

                    if (holdidleanimation > 0)
                    {
                        stateTime = holdidleanimation;
                        senseTime = holdidleanimation;
                        senseTime2 = holdidleanimation;
                    }
                }
                else if (roll > 20)
                    idleanimation = 42;
                else idleanimation = defaultidleanimation;

                // Reuses the same roll: any roll above 60 (the point or first taunt band) is
                // replaced by animation 40 for a person that controls birds, and DirectBirds runs.
                if (controlsbirds && roll > 60)
                {
                    idleanimation = 40;
                    DirectBirds();
                }

                // Also reuses the roll, so e.g. a probability of 25 fires the stomp on rolls below
                // 25, which fall in the animation-42 or default-idle bands.
                if (groundshakingstomp_probability > roll)
                {
                    GroundShakingStomp();
                }
            }
        }

        public void TauntDialog()
        {
            if (talktime <= 0)
            {
                talktime = 1f;

                int roll = fightscene.GetRandom();

                if (roll < 50)
                    this.FightScene.AddOverheadMessage(Position + new Microsoft.Xna.Framework.Vector2(0f, -40f), tauntdialog1, Microsoft.Xna.Framework.Color.White);
                else this.FightScene.AddOverheadMessage(Position + new Microsoft.Xna.Framework.Vector2(0f, -40f), tauntdialog2, Microsoft.Xna.Framework.Color.White);
            }
        }

        public void AddDialog(string line)
        {
            if (talktime <= 0)
            {
                talktime = 1f;
                this.FightScene.AddOverheadMessage(Position - new Microsoft.Xna.Framework.Vector2(0f, (float)(40 + lifebaryextraoffset)), line, Microsoft.Xna.Framework.Color.White);
            }
        }

        /// <summary>
        /// Places a line at a third of AddDialog's height, e.g. 20 units above Position for an
        /// offset of 20, and neither checks nor sets talktime.
        /// </summary>
        public void AddDownDialog(string line)
        {
            this.FightScene.AddOverheadMessage(Position - new Microsoft.Xna.Framework.Vector2(0f, (float)((40 + lifebaryextraoffset) / 3)), line, Microsoft.Xna.Framework.Color.White);
        } 

        /// <summary>
        /// Same weapon handling as StartWait but entering waitinline, with no taunts: an unarmed
        /// person takes the default idle with a long stateTime.
        /// </summary>
        public void StartWaitInLine()
        {
            if (currentstate == PersonState.waitforrange) return;

            currentstate = PersonState.waitinline;

            if (isHoldingObject && !heldobject.IsKnife && !heldobject.IsGun && !heldobject.IsMolotov) return;

            if (isHoldingObject && (heldobject.IsBaton || heldobject.IsBlunt)) return;

            if (isHoldingObject && heldobject.IsGun)
            {
                int roll = fightscene.GetRandom();

                if (roll < 50) idleanimation = 61;
                else idleanimation = 57;

                stateTime = 2.0f;
            }
            else
            {
                idleanimation = defaultidleanimation;
                stateTime = 1000f; // how long to wait for player cutscene
            }
        }

        /// <summary>
        /// Sends the person back to StartPosition in movetospot with 20 units of stateTime;
        /// StartFlank and StartEscapeCorner refuse to interrupt that state.
        /// </summary>
        public void StartReturnToLine()
        {
            currentstate = PersonState.movetospot;
            stateTime = 20f;
            MoveToSpotPosition = StartPosition;
        }

        /// <summary>
        /// Starts the formation of each projectile of the listed types, then tries to defend;
        /// StartDefend may decline, in which case only the formation starts.
        /// </summary>
        public void StartAnimalAttack()
        {
            foreach (Projectile p in projectiles)
            {
                if (p.Type == 20 || p.Type == 19 || p.Type == 9) // turtles are 20, birds are 19, wasps are 9
                {
                    p.AnimalStartFormation();
                }
            }

            StartDefend();
        }


        /// <summary>
        /// Enters defend with a guard animation on rolls above 50 and a duck animation otherwise,
        /// with stateTime built from MaxJumpTime plus a roll-based extra. It is refused while
        /// holding an object, while playing animation 55, or in walkingout, ridinghelicopter or
        /// captured, leaving the current state untouched.
        /// </summary>
        public void StartDefend()
        {
            if (isHoldingObject || currentstate == PersonState.walkingout || sprite.Playing == 55 || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.captured) return;

            currentstate = PersonState.defend;
            
            int roll = fightscene.GetRandom();

            if (roll > 50)
            {
                sprite.PlayAnimation(level, fightAnimation, guardanimation);

                stateTime = MaxJumpTime + (roll / 400);
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, duckanimation);

               stateTime = MaxJumpTime + (roll / 300);
            }
        }

        /// <summary>
        /// Remembers the player to evade and enters evade for 0.25 units; down or hurt persons and
        /// several scripted states refuse it.
        /// </summary>
        public void StartEvade(Player player)
        {
            if (IsDown || IsHurt || currentstate == PersonState.walkingout || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.waitforrange || currentstate == PersonState.captured) return;
            
            playertoevade = player;
            currentstate = PersonState.evade;
            stateTime = 0.25f;
        }

        /// <summary>
        /// Charge lasts 2 units of stateTime; offsets and animation are left as they were.
        /// </summary>
        public void StartCharge()
        {
            currentstate = PersonState.charge;
            stateTime = 2f;
        }

        /// <summary>
        /// Picks snipe offsets from a new System.Random rather than fightscene.GetRandom: y is -10,
        /// 0 or 10 split at 33 and 66, and x is -100 or 100 split at 50. roll and rolltwo are two
        /// successive draws from that one generator.
        /// </summary>
        public void StartSnipe()
        {
            currentstate = PersonState.snipe;

            System.Random r = new System.Random();

            int roll = r.Next(100);

            int rolltwo = r.Next(100);

            if (roll < 33)
                randomoffsety = -10;
            else if (roll < 66)
                randomoffsety = 0;
            else randomoffsety = 10;

            if (rolltwo < 50)
                randomoffsetx = -100;
            else randomoffsetx = 100;
        }

        public void StartFlank()
        {
            // escapecorner takes priority over everything, including followers switching to
            // attack.
            if (currentstate == PersonState.escapecorner) return;

            // Followers (follows above 0) never flank; they go straight to StartAttack, even from
            // movetospot or waitinline.
            if (follows > 0)
            {
                StartAttack();
            }
            else
            {

                if (currentstate == PersonState.movetospot || currentstate == PersonState.waitinline) return;

                if (currentstate == PersonState.holdingplayer) return;

                currentstate = PersonState.flank;

                int roll = fightscene.GetRandom();

                // Float division: a roll of 50 adds 0.25, giving stateTime 3.0.
                float randomdelay = (float)roll / 200f;

                stateTime = 2.75f + randomdelay;

                // TestCollisions only checks other persons while isSolidToPerson is true, so a
                // flanker passes through other persons; it is not restored here.
                isSolidToPerson = false;

                // Docile persons always flank toward negative X; others head toward the side of
                // the target's X.
                if (isDocile)
                {
                    flankdirectionx = -1.0f;
                }
                else
                {
                    if (CurrentTargetPosition.X > Position.X)
                        flankdirectionx = 1.0f;
                    else flankdirectionx = -1.0f;
                }

                int flankdirectionrolly = fightscene.GetRandom();

                // Below 75 the y direction follows the target with a dead band: a target Y more
                // than 2 greater than Position.Y plus randomoffsety gives 1.25, more than 1 less
                // gives -1.25, and inside the band flankdirectiony keeps its previous value. Rolls
                // 75-87 force 1.25, and 88 and up force -1.25.
                if (flankdirectionrolly < 75)
                {
                    if (CurrentTargetPosition.Y > Position.Y + randomoffsety + 2.0f)
                        flankdirectiony = 1.25f;
                    else if (CurrentTargetPosition.Y < Position.Y + randomoffsety - 1.0f)
                        flankdirectiony = -1.25f;
                }
                else if (flankdirectionrolly < 88)
                    flankdirectiony = 1.25f;
                else flankdirectiony = -1.25f;


            }
        }

        /// <summary>
        /// On rolls below 50 adds the shout through AddDialog, which still honours the talktime
        /// cooldown, then attacks normally.
        /// </summary>
        public void StartZombieAttack()
        {
            if(fightscene.GetRandom() < 50)
                AddDialog("BRAINS!");

            StartAttack();
        }
        /// <summary>
        /// Enters attack for 5 units with fresh approach offsets and makes sure the person has a
        /// live target. Allies search for the nearest enemy and fall back to a 1-unit wait if none
        /// qualifies; enemies whose person target is gone switch to targeting the player.
        /// </summary>
        public void StartAttack()
        {
            currentstate = PersonState.attack;

            isRunning = false;

            // A person still in the charge animation has its dash ended before the attack state
            // takes over.
            if (sprite.Playing == chargeAnimation)
                EndDashAttack(true);

            // The y offset is -5, 0 or 5 and the x offset -7, 0 or 7, each from its own roll split
            // at 33 and 66.
            int rolly = fightscene.GetRandom();

            if (rolly < 33)
                randomoffsety = -5;
            else if (rolly < 66)
                randomoffsety = 0;
            else randomoffsety = 5;

            rolly = fightscene.GetRandom();

            if (rolly < 33)
                randomoffsetx = -7;
            else if (rolly < 66)
                randomoffsetx = 0;
            else randomoffsetx = 7;

            stateTime = 5f;

            // An ally keeps its person target only while it is non-null, alert and alive.
            if (!isEnemy)
            {
                if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive)
                {

                    // Only persons closer than 1000 qualify, and each match lowers the bar; e.g.
                    // alive alert enemies at 300 and 120 units leave the one at 120.
                    float distancebetween = 1000f;

                    float lowestdistancebetween = distancebetween;

                    // Persons[0] is the fallback whatever it is, so Persons must hold at least one
                    // entry; the check below rejects the fallback if it is not a live, alert
                    // enemy.
                    Person target = fightscene.Persons[0];

                    foreach (Person p in fightscene.Persons)
                    {
                        distancebetween = Microsoft.Xna.Framework.Vector2.Distance(Position, p.Position);

                        if (distancebetween < lowestdistancebetween)
                        {
                            if (p.IsAlive && p.IsAlert && p.IsEnemy)
                            {
                                target = p;
                                lowestdistancebetween = distancebetween;
                            }
                        }
                    }

                    currentpersontarget = target;
                }


                // IsEnemy is checked here too, catching a non-enemy fallback; stateTime is set to
                // 1 after StartWait because StartWait does not always set one.
                if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive || !currentpersontarget.IsEnemy)
                {
                    StartWait();
                    stateTime = 1.0f;
                }
            }
            else if(!CurrentTargetIsPlayer)
            {
                // An enemy not already aimed at a player drops a dead or non-alert person target
                // and switches to the player through TargetPlayer.
                if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive)
                    TargetPlayer();
            }
            
        }

        /// <summary>
        /// Turns the person into a fleer running toward negative X for 15 units, with knockback
        /// cleared. onlyenemiesflee lets callers limit it to enemies; ridinghelicopter and captured
        /// persons ignore it, and a motorcycle rider is knocked off first.
        /// </summary>
        public void StartFlee(bool onlyenemiesflee)
        {
            if (onlyenemiesflee && !isEnemy) return;

            if (currentstate == PersonState.ridinghelicopter || currentstate == PersonState.captured) return;

            if (currentstate == PersonState.ridingmotorcycle)
                FallOffBike();

            // Batons, molotovs and objects flagged IsWoman stay held while fleeing; any other held
            // object is released.
            if (isHoldingObject && !heldobject.IsBaton && !heldobject.IsMolotov && !heldobject.IsWoman)
                ReleaseObject();
            
            knockbackTime = 0f;
            movementx = -1.0f;
            movementy = 0f;
            isRunning = true;
            flip = Microsoft.Xna.Framework.Graphics.SpriteEffects.None;
            currentstate = PersonState.flee;
            // isFleeing exempts the person from TestUnwalkableAreas,
            // TestHeldReleaseUnwalkableAreas, TestCollisions, TestSolidifyCollisions and
            // StartConfused, and nothing here clears it.
            isFleeing = true;
            stateTime = 15f;
            senseTime = 15f;
        }

        /// <summary>
        /// Lets the person leave a screen edge by turning off solidity for 2 units and recording
        /// the escape direction (-1 or 1 from TestUnwalkableAreas). Docile persons, those playing
        /// animation 55, and those in waitforrange, talk, waitinline or movetospot are refused,
        /// which callers detect by checking currentstate afterwards.
        /// </summary>
        public void StartEscapeCorner(int direction)
        {
            if (isDocile || currentstate == PersonState.waitforrange || currentstate == PersonState.talk || sprite.Playing == 55 || currentstate == PersonState.waitinline || currentstate == PersonState.movetospot) return;

            escapeDirection = direction;
            attemptsolidifyTime = 2.0f;
            isSolid = false;
            currentstate = PersonState.escapecorner;
            stateTime = 2f;
            autoescape = 0;
        }       

        /// <summary>
        /// Both timers get 3.1; the animation is not changed here.
        /// </summary>
        public void StartTalk()
        {
            stateTime = 3.1f;
            senseTime = 3.1f;

            currentstate = PersonState.talk;
        }

        /// <summary>
        /// Returns to wait with the default idle playing and 3.1 units on both timers.
        /// </summary>
        public void StopTalk()
        {
            stateTime = 3.1f;
            senseTime = 3.1f;
            currentstate = PersonState.wait;
            sprite.PlayAnimation(level, fightAnimation, defaultidleanimation);
        }

        /// <summary>
        /// Turns solidity off with 0.5 units to re-solidify and 0.5 of stateTime; the walkingout
        /// state also exempts the person from most unwalkable and collision tests.
        /// </summary>
        public void StartWalkOut()
        {
            attemptsolidifyTime = 0.5f;
            isSolid = false;
            currentstate = PersonState.walkingout;
            stateTime = 0.5f;
        }


        /// <summary>
        /// Stuns the person for time units with animation 43. The guard refuses dead, down,
        /// fleeing, held, kidnapping, walkingout and waitforrange persons, those whose current
        /// animation cannot be hit or absorbs damage, motorcycle riders, and escapecorner while
        /// stateTime exceeds MaxStateTime.
        /// </summary>
        public void StartConfused(int time)
        {
            if (!IsAlive || IsDown || !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] || Global.AnimationManager.AbsorbDamage[sprite.Playing] || isFleeing || currentstate == PersonState.kidnapping || isHeld || (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange) return;

            if (currentstate == PersonState.ridingmotorcycle) return;

            int roll = fightscene.GetRandom();

            // Bosses resist with the same roll: above 50 always resists, and above half health
            // anything over 20 also resists. E.g. a roll of 35 confuses a boss only at or below
            // half health.
            if (IsBoss)
            {
                if (roll > 50) return;

                if (health > maxhealth / 2 && roll > 20) return;
            }


            stateTime = time;
            // The sense timers run 0.5 and 1 unit past stateTime.
            senseTime = time + 0.5f;
            senseTime2 = time + 1;
            currentstate = PersonState.confused;
            sprite.PlayAnimation(level, fightAnimation, 43);
        }

        /// <summary>
        /// Drops a person riding above onto the player's depth line in attack, then cascades the
        /// drop to nearby riders and empties the vehicle. Nothing happens once the scene is
        /// complete.
        /// </summary>
        public void DropFromAbove(Player p)
        {
            if (fightscene.IsComplete) return;

            playSoundAndVibrateWhenLand = true;

            // Above 50 drops with the current animation; otherwise jumpTime is set to MaxJumpTime
            // and animation 77 plays.
            if (fightscene.GetRandom() > 50)
            {
                // positionz takes the height difference as Y moves to the player's Y, so Y plus
                // positionz still equals the old Y; e.g. Y 100 over a player at 250 gives
                // positionz -150 and Y 250.
                positionz = (this.Position.Y - p.Position.Y);
                this.position.Y = p.Position.Y;
                jumping = true;
                currentstate = PersonState.attack;
            }
            else
            {
                positionz = (this.Position.Y - p.Position.Y);
                this.position.Y = p.Position.Y;
                jumping = true;
                jumpTime = MaxJumpTime;
                currentstate = PersonState.attack;
                sprite.PlayAnimation(level, fightAnimation, 77);
            }

            // While isDropping is set, TestPitFallCollisions will not drop the person into a pit.
            isDropping = true;

            // drop other guys too
            foreach (Person p2 in fightscene.Persons)
            {
                // Only riders strictly right of this person and less than 50 units further along
                // are dropped. Each dropped rider is already in attack before its own cascade, so
                // it is not picked again, and it repeats the search from its own X.
                if (p2.CurrentState == PersonState.ridinghelicopter)
                {
                    if (p2.Position.X > this.Position.X && p2.Position.X < this.Position.X + 50f)
                    {
                        p2.DropFromAbove(p);
                    }
                }
            }

            // Runs after the cascade, once for each dropped person.
            vehicle.Empty();
        }

        /// <summary>
        /// Shifts the person 1000 units toward negative X, starts it 200 units up in attack and
        /// alert, and registers a boss with the scene.
        /// </summary>
        public void DropIntoRing()
        {
            playSoundAndVibrateWhenLand = true;

            position.X -= 1000;
            
            if (fightscene.GetRandom() > 50)
            {
                positionz = -200f;
                jumping = true;
                currentstate = PersonState.attack;
                IsAlert = true;
            }
            else
            {
                positionz = -200f;
                jumping = true;
                jumpTime = MaxJumpTime;
                currentstate = PersonState.attack;
                sprite.PlayAnimation(level, fightAnimation, 77);
                IsAlert = true;
            }

            isDropping = true;

            if (IsBoss)
            {
                this.FightScene.WhoIsBoss = this;
                this.FightScene.IsBossActive = true;
            }
        }

        /// <summary>
        /// Enters attack already alert after the same 1000-unit X shift, and sets
        /// isJumpingOntoYacht, which exempts the person from TestUnwalkableAreas, before starting
        /// the yacht kick.
        /// </summary>
        public void JumpOntoYacht()
        {
            position.X -= 1000;

            currentstate = PersonState.attack;
            IsAlert = true;

            isJumpingOntoYacht = true;

            JumpOntoYachtKick();
        }

        /// <summary>
        /// Like JumpOntoPlatform but keeps its own Y and shifts X by -1000; both set
        /// falldepthoffset to -1000 and isDropping so pits are ignored.
        /// </summary>
        public void JumpOntoTruck()
        {
            isDropping = true;
            IsAlert = true;
            jumping = true;

            position.X -= 1000;

            currentstate = PersonState.attack;

            falldepthoffset = -1000;
        }

        /// <summary>
        /// Places the person at start, airborne and alert in attack.
        /// </summary>
        public void JumpOntoPlatform(Microsoft.Xna.Framework.Vector2 start)
        {
            isDropping = true;
            IsAlert = true;
            jumping = true;

            position = start;

            currentstate = PersonState.attack;

            falldepthoffset = -1000;
        }

        /// <summary>
        /// Jumps out in walkingout for 2 units with solidity off; above 50 uses the current
        /// animation, otherwise maxes jumpTime and plays 77.
        /// </summary>
        public void JumpFromVan()
        {
            if (fightscene.GetRandom() > 50)
            {
                jumping = true;
                attemptsolidifyTime = 2.0f;
                isSolid = false;
                currentstate = PersonState.walkingout;
                stateTime = 2f;
            }
            else
            {
                jumping = true;
                jumpTime = MaxJumpTime;
                attemptsolidifyTime = 2.0f;
                isSolid = false;
                currentstate = PersonState.walkingout;
                stateTime = 2f;
                sprite.PlayAnimation(level, fightAnimation, 77);
            }

            isDropping = true;
        }

        /// <summary>
        /// Makes the person follow the calling player: CurrentTargetIsPlayer is set,
        /// followingthisplayer records the caller and stateTime is MaxJumpTime.
        /// </summary>
        public void CalledByPlayer(Player player)
        {
            CurrentTargetIsPlayer = true;
            followingthisplayer = player;
            stateTime = MaxJumpTime;

            // Spawns a lovedots effect only when dottime is exactly 0, then sets it to 1, so
            // repeated calls spawn no more until dottime is 0 again.
            if (dottime == 0f)
            {
                fightscene.reuseObjectFromPool(ObjectType.lovedots, position, false, this);

                dottime = 1f;
            }

            

            currentstate = PersonState.followplayer;
        }


        /// <summary>
        /// Always uses the animation-77 drop with a maxed jumpTime, starting 200 units up, without
        /// the X shift or boss registration of DropIntoRing.
        /// </summary>
        public void DropIntoSurvival()
        {
            playSoundAndVibrateWhenLand = true;

            positionz = -200f;
            jumping = true;
            jumpTime = MaxJumpTime;
            currentstate = PersonState.attack;
            sprite.PlayAnimation(level, fightAnimation, 77);

            isDropping = true;
        }

        /// <summary>
        /// Releases the person into wait, plays its idle animation and reports LevelComplete(5).
        /// Outside the talktime cooldown it shows sayswhat one frame height above Position and sets
        /// a 2-unit cooldown.
        /// </summary>
        public void Free()
        {
            StartWait();
            // Uses whatever idleanimation StartWait left; when StartWait returns early, e.g. in
            // waitforrange, this is the previous idle.
            sprite.PlayAnimation(level, fightAnimation, idleanimation);

            fightscene.LevelComplete(5);

            if (talktime <= 0)
            {
                talktime = 2f;

                fightscene.AddOverheadMessage(position - new Microsoft.Xna.Framework.Vector2(0f, sprite.Animation.FrameHeight), sayswhat, Microsoft.Xna.Framework.Color.White);
            }
        }

        /// <summary>
        /// Hurts each living player for 25 whose collision rectangle lies wholly inside a 120 by
        /// 100 box centred on Position; Contains requires full containment, so a player only partly
        /// inside is not hit.
        /// </summary>
        public void TestExplosionDamage()
        {
            Microsoft.Xna.Framework.Rectangle explosionbox = new Microsoft.Xna.Framework.Rectangle((int)Position.X - 60, (int)Position.Y - 50, 120, 100);

            foreach (Player player in fightscene.Players)
            {
                if (explosionbox.Contains(player.CollisionRectangle))
                {
                    if (player.IsAlive)
                    {
                        player.HitByExplosion(25);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the person's position is blocked. Order matters: exempt states first,
        /// then hard right limits, then the progress line and left edge, which try
        /// StartEscapeCorner and count as free only if it took effect, then unwalkable persons,
        /// boundaries, the bottom of the viewport and pits.
        /// </summary>
        public bool TestUnwalkableAreas()
        {
            if (isFleeing || currentstate == PersonState.walkingout || currentstate == PersonState.kidnapping || isJumpingOntoYacht) return false;

            // A non-enemy past the right of the camera's view, or anyone past MaximumX, is
            // blocked; e.g. camera 500 and width 800 blocks allies beyond 1300.
            if ((!isEnemy && position.X > fightscene.CameraPosition + fightscene.ViewportBounds.Width) || position.X > MaximumX)
                return true;

            // Escaping moves in the -1 direction from the progress line and in the 1 direction
            // from the left edge; if StartEscapeCorner declines, the later checks still run.
            if (position.X > fightscene.PlayerProgressLine)
            {
                StartEscapeCorner(-1);

                if (currentstate == PersonState.escapecorner)
                    return false;
            }
            if (position.X < fightscene.ViewportBounds.X)
            {
                StartEscapeCorner(1);

                if (currentstate == PersonState.escapecorner)
                    return false;
            }

            foreach (PersonChild1 pc in fightscene.UnwalkablePersons)
            {
                if (pc.UnwalkableCollisionRectangle.Intersects(CollisionRectangle))
                    return true;
            }

            foreach (Boundary b in fightscene.Boundaries)
            {
                // Docile persons pass through boundaries of width 1; all others test every
                // boundary.
                if (!isDocile || b.width != 1)
                {
                    if (b.Intersects(CollisionRectangle))
                        return true;
                }
            }

            if (position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height)
                return true;
            
            // TestPitCollisions may itself send the person into a pit, and returns false in that
            // case.
            if (TestPitCollisions())
                return true;
            
            return false;
        }

        /// <summary>
        /// Same tests as TestUnwalkableAreas except that there is no MaximumX check or yacht
        /// exemption, and the progress line and left edge are plain blocks instead of triggering a
        /// corner escape.
        /// </summary>
        public bool TestHeldReleaseUnwalkableAreas()
        {
            if (isFleeing || currentstate == PersonState.walkingout || currentstate == PersonState.kidnapping) return false;

            if (!isEnemy && position.X > fightscene.CameraPosition + fightscene.ViewportBounds.Width)
                return true;

            if(position.X > fightscene.PlayerProgressLine)
            {
                return true;
            }
            else if (position.X < fightscene.ViewportBounds.X)
            {
                return true;             
            }

            foreach (PersonChild1 pc in fightscene.UnwalkablePersons)
            {
                if (pc.UnwalkableCollisionRectangle.Intersects(CollisionRectangle))
                    return true;
            }

            foreach (Boundary b in fightscene.Boundaries)
            {
                if (!isDocile || b.width != 1)
                {
                    if (b.Intersects(CollisionRectangle))
                        return true;
                }
            }

            if (position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height)
                return true;

            if (TestPitCollisions())
                return true;

            return false;
        }

        /// <summary>
        /// Returns true when the person bumps into a near-ground player, another live alert person
        /// while isSolidToPerson is set, or a solid object, checked in that order with the first
        /// hit deciding. Non-solid persons, and those fleeing or in waitforrange, kidnapping,
        /// walkingout or talk, never collide.
        /// </summary>
        public bool TestCollisions()
        {
            if (!IsSolid || currentstate == PersonState.waitforrange || isFleeing || currentstate == PersonState.kidnapping || currentstate == PersonState.walkingout || currentstate == PersonState.talk)
                return false;
            
            // Players only count while PositionZ is above -10, so a person jumping higher than
            // that passes over them.
            if(PositionZ > -10f)
            {
                foreach (Player p in fightscene.Players)
                {
                    if (p.IsAlive & !p.IsHeldByPerson)
                        if (p.CollisionRectangle.Intersects(CollisionRectangle))
                        {
                            // Running into a player in the charge animation hits with
                            // ChargeStrength and ends the dash; any player contact then drops the
                            // person to wait.
                            if (sprite.Playing == chargeAnimation)
                            {
                                p.Hit(ChargeStrength, false, this, null, KnockBackOpponent, true, false, false);

                                EndDashAttack(true);
                            }

                            currentstate = PersonState.wait;

                            return true;
                        }
                }
            }

            if (isSolidToPerson)
            {
                foreach (Person p in fightscene.Persons)
                {

                    if (p.CollisionRectangle.Intersects(CollisionRectangle))
                        if (p != this && p.IsAlive && p.isAlert)
                        {
                            // Two non-enemies block each other without CollideWithPerson; any pair
                            // involving an enemy runs it. Either way the move is blocked.
                            if (!isEnemy && !p.IsEnemy)
                            {
                            }
                            else CollideWithPerson(p);

                            return true;
                        }
                }
            }

            foreach (Object o in fightscene.Objects)
            {
                if (o.Solid)
                    if (o.CollisionRectangle.Intersects(CollisionRectangle))
                    { 
                    CollideWithObject();

                    return true;
                }
            }

            // stuckonobjectcount resets only after a call with no collision of any kind.
            stuckonobjectcount = 0;

            return false;
        }

        /// <summary>
        /// Returns true when the person touches a pit's expanded rectangle, so pit edges act as
        /// walls. If TestPitFallCollisions finds the person inside a pit, it falls in and this
        /// returns false, so the mover is not blocked.
        /// </summary>
        public bool TestPitCollisions()
        {
            if (TestPitFallCollisions()) return false;

            float percenthp = (health / maxhealth) * 100;
            // The edges stop being walls only for a knocked-back person whose percenthp has fallen
            // to 100 - FallDefense or below; e.g. FallDefense 30 keeps them as walls until
            // percenthp is 70 or less.
            if (!IsKnockedBack || (IsKnockedBack && percenthp > (100.0f - FallDefense)))
            {
                foreach (Trap p in fightscene.Pits)
                    if (CollisionRectangle.Intersects(p.CollisionRectangleExpanded))
                    {
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Drops the person into the first pit it overlaps, credited to KilledBy, unless isDropping
        /// is set.
        /// </summary>
        public bool TestPitFallCollisions()
        {
           if (isDropping) return false;

            foreach (Trap p in fightscene.Pits)
                if (CollisionRectangle.Intersects(p.CollisionRectangle))
                {
                    FallIntoPit(KilledBy);
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Throw version: there is no isDropping check, and the fall is credited to the throwing
        /// player.
        /// </summary>
        public bool TestPitThrowCollisions(Player thrownby)
        {
            foreach (Trap p in fightscene.Pits)
                if (CollisionRectangle.Intersects(p.CollisionRectangle))
                {
                    ThrownIntoPit(thrownby);

                    return true;
                }

            return false;
        }

        /// <summary>
        /// Returns true while the person overlaps any player, another living person or a solid
        /// object; fleeing and kidnapping persons never count. Unlike TestCollisions, persons need
        /// not be alert, and only the person case calls CollideWithPerson.
        /// </summary>
        public bool TestSolidifyCollisions()
        {
            if (isFleeing || currentstate == PersonState.kidnapping)
                return false;

            foreach (Player p in fightscene.Players)
            {
                if (p.CollisionRectangle.Intersects(CollisionRectangle))
                    return true;
            }

            foreach (Person p in fightscene.Persons)
            {
                if (p.CollisionRectangle.Intersects(CollisionRectangle))
                    if (p != this && p.IsAlive)
                    {
                        CollideWithPerson(p);

                        return true;
                    }
            }

            foreach (Object o in fightscene.Objects)
            {
                if (o.Solid)
                    if (o.CollisionRectangle.Intersects(CollisionRectangle))
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Passing PlayerProgressLine stops the flying person. Each other alert, living person it
        /// crosses is hit for 10, once per throwing player, and any boundary its flying box meets
        /// stops it.
        /// </summary>
        public bool TestFlyingCollisions()
        {
            if (position.X > fightscene.PlayerProgressLine)
                return true;

            foreach (Person p in fightscene.Persons)
            {
                if (FlyingCollisionRectangle.Intersects(p.TargetRectangle))
                {
                    if (p.IsAlert && p.IsAlive)
                        if (p != this)
                        {
                            // ThrownPersonStrikeAllowed is indexed by the thrower's
                            // logicalGamerIndex and cleared after the hit, so the same thrower
                            // cannot hit this target twice through this path.
                            if (p.ThrownPersonStrikeAllowed[thrownby.logicalGamerIndex])
                            {
                                p.Hit(fightscene.Players[thrownby.logicalGamerIndex], null, null, 10, MaxJumpTime, 1, false, (int)StrikeMethod.projectileperson);

                                p.ThrownPersonStrikeAllowed[thrownby.logicalGamerIndex] = false;
                            }
                        }
                }

                // The boundary test sits inside the person loop, so it runs once per listed person
                // and not at all when Persons is empty.
                foreach (Boundary b in fightscene.Boundaries)
                {
                    if (b.FlyingIntersects(FlyingBoundaryCollisionRectangle))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Works out damage from Strength, the dash state and the animation's strike box, and
        /// spawns dash trail effects. It then hits the first target overlapping the strike
        /// rectangle and returns true. Enemies check players and then non-enemy persons; others
        /// check enemies only.
        /// </summary>
        public bool TestStrikeCollision()
        {
            sprite.FrameIndexReset = false;

            Microsoft.Xna.Framework.Rectangle strikeRectangle;

            int damagenormal = Strength;

            // Dashing multiplies base damage by 5. Animations 49 to 53 leave a trail and 53 ends
            // the dash, while 71 draws a kick outline.
            if (currentstate == PersonState.dashattacking)
            {
                damagenormal *= 5;

                if (sprite.Playing > 48 && sprite.Playing < 54)
                {
                    if (flip == Microsoft.Xna.Framework.Graphics.SpriteEffects.None)
                        fightscene.reuseObjectFromPool(ObjectType.startrailyellow, Position + new Microsoft.Xna.Framework.Vector2(0f, PositionZ), false, null);
                    else fightscene.reuseObjectFromPool(ObjectType.startrailyellowflip, Position, false, null);

                    if (sprite.Playing == 53)
                        EndDashAttack(true);
                }

                if (sprite.Playing == 71)
                {
                    if (flip == Microsoft.Xna.Framework.Graphics.SpriteEffects.None)
                        fightscene.reuseObjectFromPool(ObjectType.kickoutlinered, Position + new Microsoft.Xna.Framework.Vector2(0f, PositionZ), false, null);
                    else fightscene.reuseObjectFromPool(ObjectType.kickoutlineredflip, Position, false, null);
                }
            }

            // Animation 66 ends the dash whether or not the person is in dashattacking.
            if (sprite.Playing == 66)
                EndDashAttack(true);


            // Nothing is hit above a height of 25 (PositionZ below -25), but the trail effects
            // above still run.
            if (PositionZ < -25f)
                return false;

            // Box 5 adds 3 to damage and box 8 replaces it with double Strength, cancelling the
            // dash multiplier; e.g. Strength 4 while dashing gives 20, 23 with box 5, and 8 with
            // box 8.
            switch (Global.AnimationManager.AnimationStrikeBox[sprite.Playing])
            {
                case 1: strikeRectangle = PunchRectangle; break;
                case 2: strikeRectangle = ElbowRectangle; break;
                case 3: strikeRectangle = KickRectangle; break;
                case 4: strikeRectangle = KickRectangle; break;
                case 5: strikeRectangle = SwingBluntRectangle; damagenormal += 3; break;
                case 6: strikeRectangle = KickRectangleFlip; break;
                case 7: strikeRectangle = KickRectangleFlip; break;
                case 8: strikeRectangle = JumpKickRectangle; damagenormal = Strength * 2; break;

                default: strikeRectangle = KickRectangle; break;
            }

            // Bosses replace all of the above with BossRage(Strength), truncated to int.
            if(isBoss)
                damagenormal = (int)BossRage(Strength);

            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    // The Y test only limits one side: a player at Y 200 can be struck from any Y
                    // below 212.
                    if (player.TargetRectangle.Intersects(strikeRectangle) && this.Position.Y < player.Position.Y + 12f)
                    {
                        // Animation 77 while velocityZ is negative skips this player, and the loop
                        // keeps checking the others.
                        if(sprite.Playing == 77 && velocityZ < 0f)
                        {
                            //no hit
                        }
                        else
                        {
                            player.Hit(damagenormal, false, this, null, KnockBackOpponent, true, false, false);

                            // Animation 71 ends the dash when a hit connects.
                            if (sprite.Playing == 71) EndDashAttack(true);

                            return true;
                        }
                    }
                }

                foreach (Person person in fightscene.Persons)
                {
                    // Only the first overlapping non-enemy person is struck, and the method
                    // returns at once.
                    if (person.IsEnemy) continue;

                    if (person.TargetRectangle.Intersects(strikeRectangle))
                    {
                        person.Hit(null, this, null, damagenormal, 0.05f, 1, true, (int)StrikeMethod.npckilled);

                        if (sprite.Playing == 71) EndDashAttack(true);

                        return true;
                    }
                }
            }
            else
            {
                // Allies strike only enemies, recorded as StrikeMethod.killedbynpc.
                foreach (Person person in fightscene.Persons)
                {
                    if (!person.IsEnemy) continue;

                    if (person.TargetRectangle.Intersects(strikeRectangle))
                    {                      
                        person.Hit(null, this, null, damagenormal, 0.05f, 1, true, (int)StrikeMethod.killedbynpc);

                        if (sprite.Playing == 71) EndDashAttack(true);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Enemies only: grabs the first living, free, standing, hittable player overlapping
        /// PunchRectangle and holds it in holdingplayer for 10 units. A player carrying a non-blunt
        /// object or a person overhead is struck for 10 instead. Either outcome returns true.
        /// </summary>
        public bool TestGrabCollisions()
        {
            sprite.FrameIndexReset = false;

            int direction;
            Microsoft.Xna.Framework.Rectangle GrabRectangle;

            // Both facings use PunchRectangle; only direction changes, -1 unflipped and 1 flipped,
            // and it is passed on to GrabbedByPerson.
            if (flip == Microsoft.Xna.Framework.Graphics.SpriteEffects.None)
            {
                GrabRectangle = PunchRectangle;
                direction = -1;
            }
            else
            {
                GrabRectangle = PunchRectangle;
                direction = 1;
            }


            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    if (player.IsAlive && !player.IsHeldByPerson && !player.IsDown && player.CanBeHit)
                    if (player.TargetRectangle.Intersects(GrabRectangle))
                    {
                        if (player.IsHoldingObject && !player.LiftedObject.IsBlunt)
                        {
                            player.Hit(10, false, this, null, KnockBackOpponent, true, false, false);
                        }
                        else if (player.IsHoldingPersonOverhead)
                        {
                            player.Hit(10, false, this, null, KnockBackOpponent, true, false, false);
                        }
                        else
                        {
                            player.GrabbedByPerson(this, 100, direction, -5);
                            holdingthisplayer = player;
                            isHoldingPlayer = true;
                            currentstate = PersonState.holdingplayer;
                            stateTime = 10f;
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Lets an eligible enemy pick up the first free, active, liftable, non-knife object it
        /// overlaps and switch to the matching carrying animations. The roll check passes only on
        /// rolls of picksupobjects or less, e.g. 30 or less when picksupobjects is 30.
        /// </summary>
        public bool TestLiftCollision()
        {
            // Non-enemies never lift, and neither do persons with isHoldingObject,
            // throwscocktails, bodysize 3, grabandstab, suicidebombing above 0, follows above 0 or
            // isOnGround false.
            if (!IsEnemy || isHoldingObject || throwscocktails || bodysize == 3 || grabandstab || suicidebombing > 0 || follows > 0 || isOnGround == false || fightscene.GetRandom() > picksupobjects) return false;

            foreach(Object o in fightscene.Objects)
            {
                if (!o.IsHeldByPerson && !o.IsHeldByPlayer && o.IsActive && o.IsLiftable && !o.IsKnife)
                {
                    if (CollisionRectangle.Intersects(o.LiftRectangle))
                    {
                        if (o.IsBlunt == true)
                        {
                            // A refusal returns false at once, so later objects in the list are
                            // not tried on this call.
                            if (bodysize == 1) return false;

                            sprite.PlayAnimation(level, fightAnimation, 35);
                            idleanimation = 22;
                            walkanimation = 23;
                            runanimation = 23;
                            jumpanimation = 22;

                            // heldobject and isHoldingObject, set next, are what StartWait,
                            // StartFlee and StartDefend read.
                            o.PersonHold(this, 0, -5);

                            heldobject = o;

                            isHoldingObject = true;

                            return true;
                        }
                        else if (o.IsGun == true)
                        {
                            // Guns also need likesguns of at least 1.
                            if (bodysize == 1 || likesguns < 1) return false;

                            sprite.PlayAnimation(level, fightAnimation, 76);
                            idleanimation = 57;
                            walkanimation = 58;
                            runanimation = 58;
                            jumpanimation = 57;

                            o.PersonHold(this, 0, -5);

                            heldobject = o;

                            isHoldingObject = true;

                            return true;
                        }
                        else
                        {
                            // Other liftable objects use animation 11 to lift, with 12 and 13 for
                            // idle and movement.
                            sprite.PlayAnimation(level, fightAnimation, 11);
                            idleanimation = 12;
                            walkanimation = 13;
                            runanimation = 13;
                            jumpanimation = 12;

                            o.PersonHold(this, 0, -5);

                            heldobject = o;

                            isHoldingObject = true;

                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
