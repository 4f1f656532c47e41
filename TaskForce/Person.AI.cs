/*
 * Decides and carries out what a non-player Person does in a fight. MakeAIChoice picks a new state
 * and timers, branching for bystanders, allies, gang followers and the ninja, stripper and thug
 * strategies. Those branches call Start* helpers and attack methods, many of which just play a
 * numbered animation and set currentstate, stateTime and senseTime. Targeting methods choose a
 * living player or the nearest alert enemy, and WakeUp activates a dormant person with per-type
 * side effects. The grab, hoist, release and throw methods keep this person's held state in step
 * with the Player holding it, while boss, MilkBot, explosion and cocktail methods scale damage,
 * swap stat profiles and spawn pooled objects and projectiles through fightscene.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Person
    {
        /// <summary>
        /// Picks the next state and timers. The early exits come first and in a set order: a
        /// talking person moves to waitforrange, an ally aimed at a player is re-aimed at an enemy,
        /// a downed person waits, and holding, waiting-for-range, fleeing or kidnapping people keep
        /// their state. Because talk becomes waitforrange here, a later call with the state still
        /// waitforrange returns at that check without a new choice.
        /// </summary>
        public void MakeAIChoice()
        {
            if (currentstate == PersonState.talk)
            {
                ChangeState(PersonState.waitforrange);
                return;
            }
            if (!isEnemy && currenttargetisplayer)
                TargetEnemy();
            if (IsDown)
            {
                ChangeState(PersonState.wait);
                return;
            }

            // Cleared before the hold and flee checks, so a person who keeps its current state
            // below still stops running.
            isRunning = false;
            if (currentstate == PersonState.holdingplayer || currentstate == PersonState.waitforrange
                || isFleeing || currentstate == PersonState.kidnapping)
                return;
            int chooseaction = fightscene.GetRandom();
            knockbackTime = 0;
            // The division is integer division done before the cast, so stateTime rises in whole
            // seconds: a roll of 49 gives 2 and a roll of 50 gives 3. senseTime is a third of it,
            // 1 second for a stateTime of 3.
            stateTime = 2f + (float)(chooseaction / 50);
            senseTime = stateTime / 3.0f;
            // Talkers and runners go straight to their state without a Start helper. Others walk
            // left on a roll under 75 or wait for a quarter of the rolled stateTime, e.g. 3 s
            // becomes 0.75 s.
            if (isDocile)  //harmless bystanders
            {
                if (isTalker)
                    currentstate = PersonState.talk;
                else if (isRunner)
                    currentstate = PersonState.flee;
                else if (fightscene.GetRandom() < 75)
                    currentstate = PersonState.walkleft;
                else
                {
                    StartWait();
                    stateTime /= 4f;
                }
                return;
            }
            // Allies never reach the strategies below; they always attack.
            if (!isEnemy) //player-aligned
            {
                StartAttack();
                return;
            }
            // Followers skip the strategy switch, and zombies among them get their own attack.
            if (follows > 0) //gang members in action sequences
            {
                if (type == (int)PersonType.Zombie)
                    StartZombieAttack();
                else
                    StartAttack();
                return;
            }
            // Any strategy without its own case falls back to the thug logic.
            switch (strategy)
            {
                case Strategy.ninja:   //ninjas
                    AIChoiceNinja();
                    return;
                case Strategy.stripper:   //strippers
                    AIChoiceStripper();
                    return;
                case Strategy.thug:    //regular old thugs
                    AIChoiceThug();
                    return;
                default:
                    AIChoiceThug();
                    break;
            }
        }

        /// <summary>
        /// One roll chooses everything: under 80 an offensive move, 80 to 89 a short wait, 90 and
        /// up defend. Inside the offensive band a positive snipetendancy always snipes. Otherwise
        /// types numbered above HardcoreBilly charge on a roll under 10 and attack on 10 to 79, so
        /// charging takes one eighth of that band, while lower types only attack.
        /// </summary>
        void AIChoiceThug()
        {
            int chooseaction = fightscene.GetRandom();
            if (chooseaction < 80)
            {
                if (snipetendancy > 0)
                    this.StartSnipe();
                else if (type > (int)PersonType.HardcoreBilly)
                {
                    if (chooseaction < 10)
                        StartCharge();
                    else
                        StartAttack();
                }
                else
                {
                    StartAttack();
                }
            }
            else if (chooseaction < 90)
            {
                StartWait();
                // Quarter-length wait, e.g. 2 s becomes 0.5 s.
                stateTime /= 4f;
            }
            else
                StartDefend();
        }

        /// <summary>
        /// Same bands as AIChoiceThug. Only the wait differs: it lasts three times the rolled
        /// stateTime, e.g. 3 s becomes 9 s, so ninjas stay idle far longer between moves.
        /// </summary>
        void AIChoiceNinja()
        {
            int chooseaction = fightscene.GetRandom();
            if (chooseaction < 80)
            {
                if (snipetendancy > 0)
                    this.StartSnipe();
                else if (type > (int)PersonType.HardcoreBilly)
                {
                    if (chooseaction < 10)
                        StartCharge();
                    else
                        StartAttack();
                }
                else
                {
                    StartAttack();
                }
            }
            else if (chooseaction < 90)
            {
                StartWait();
                stateTime *= 3f;
            }
            else
                StartDefend();
        }

        /// <summary>
        /// Branches on attitude with one roll. Neutral uses the thug bands but has no defend band,
        /// so every roll of 80 and up waits. Enraged attacks under 80 and waits on 80 to 89, and on
        /// 90 and up it calms down to neutral by rewriting speed and defence stats. Any other
        /// attitude keeps the state MakeAIChoice already set.
        /// </summary>
        void AIChoiceStripper()
        {
            int chooseaction = fightscene.GetRandom();
            switch (attitude)
            {
                case Attitude.neutral:
                    if (chooseaction < 80)
                    {
                        if (snipetendancy > 0)
                            this.StartSnipe();
                        else if (type > (int)PersonType.HardcoreBilly)
                        {
                            if (chooseaction < 10)
                                StartCharge();
                            else
                                StartAttack();
                        }
                        else
                        {
                            StartAttack();
                        }
                    }
                    else
                    {
                        StartWait();
                        stateTime /= 4f;
                    }
                    break;
                case Attitude.enraged:
                    if (chooseaction < 40)
                    {
                        StartAttack();
                    }
                    else if (chooseaction < 80)
                    {
                        StartAttack();
                    }
                    else if (chooseaction < 90)
                    {
                        StartWait();
                        stateTime /= 4f;
                    }
                    else
                    {
                        // Reverting to neutral also resets walk speed, spin dash, counter, defence
                        // and sense timings, so the calmer values apply from the next choice on.
                        attitude = Attitude.neutral;
                        WalkSpeed = 50f;
                        attack_spindash = 20;
                        senseTime2 = 2.0f;
                        CounterAttack = 15;
                        StrikeDefense = 12;
                        JumpKickDefense = 40;
                        maxsenseTime2 = 0.75f;
                        maxsenseTime = 0.35f;
                    }
                    break;
            }
            return;
        }

        /// <summary>
        /// Switches a ninja to ranged mode. With snipetendancy at 100 the AIChoice methods snipe on
        /// every roll under 80, and ninja stars replace the flash kick.
        /// </summary>
        public void NinjaStartSnipe()
        {
            snipetendancy = 100;
            throwsninjastars = true;
            attack_flashkick = 0;
            CounterAttack = 30;
            StartSnipe();
        }

        /// <summary>
        /// The reverse of NinjaStartSnipe. A zero snipetendancy sends later offensive rolls to
        /// attack or charge, the flash kick is fully on, and a jumping dash kick is primed unless
        /// an object is held.
        /// </summary>
        public void NinjaStartAttack()
        {
            snipetendancy = 0;
            throwsninjastars = false;
            attack_flashkick = 100;
            CounterAttack = 10;
            StartAttack();
            if (!isHoldingObject)
                CockJumpingDashKick();
        }

        /// <summary>
        /// Alerts the person once the scene's progress passes its progressline; only a strictly
        /// greater newline counts. A motorcycle rider is then relaunched at speed 22 under
        /// autoscroll or 10 otherwise, whereas WakeUp scales the autoscroll speed.
        /// </summary>
        public void TestProgress(float newline)
        {
            if (progressline < newline)
            {
                isAlert = true;
                if (
                    currentstate == PersonState.ridingmotorcycle
                    )
                {
                    if (fightscene.IsAutoScroll)
                        StartMotorcycle(new Vector2(-15, 0), 22f);
                    else
                        StartMotorcycle(new Vector2(-15, 0), 10f);
                }
            }
        }

        /// <summary>
        /// Returns the position of the nearest entry in fightscene.Players by straight-line
        /// distance, keeping the first one found on ties. With no players it returns (0, 0).
        /// </summary>
        public Vector2 FindClosest()
        {
            float bestdistance = 1000000000;
            Vector2 destination = new Vector2(0f, 0f);
            float distance;
            foreach(Player p in fightscene.Players)
            {
                distance = Vector2.Distance(position,p.Position);
                if(distance < bestdistance)
                {
                    bestdistance = distance;
                    destination = p.Position;
                }
            }


            return destination;
        }

        /// <summary>
        /// StripperJones ignores friend targets and keeps whatever target it had.
        /// </summary>
        public void TargetFriend(Person newtarget)
        {
            if (Type == (int)PersonType.StripperJones) //Stripper jones may only target player
                return;
            CurrentTargetIsPlayer = false;
            CurrentPersonTarget = newtarget;
        }
        /// <summary>
        /// Walks Players from index 0 to the first living one, wrapping to 0 at PlayersCount. It
        /// gives up after six failed checks: with two dead players it tries 0, 1, 0, 1, 0, 1 and
        /// returns. In that case CurrentPlayerTarget stays as it was, while CurrentTargetIsPlayer
        /// is already true. Players must have at least one entry.
        /// </summary>
        public void TargetPlayer()
        {
            CurrentTargetIsPlayer = true;
            int playersAdded = fightscene.PlayersCount;
            int foundPlayer = 0;
            int playeralivecounter = 0;
            while(!fightscene.Players[foundPlayer].IsAlive)
            {
                foundPlayer++;
                playeralivecounter++;
                if (playeralivecounter > 5)
                    return;
                if(!(foundPlayer < playersAdded))
                    foundPlayer = 0;
            }
            CurrentPlayerTarget = foundPlayer;
        }
        /// <summary>
        /// Stores the player's logicalGamerIndex in the same field the other overload fills with a
        /// Players index.
        /// </summary>
        private void TargetPlayer(Player whichplayer)
        {
            CurrentPlayerTarget = whichplayer.logicalGamerIndex;
        }

        /// <summary>
        /// Only allies search; for enemies this just clears the player flag. Candidates must be
        /// alive, alert, enemies and closer than 1000 units, and the closest wins. If none
        /// qualifies, the target stays the first entry of Persons. The check afterwards then makes
        /// this person wait one second, unless that entry is itself an alert living enemy.
        /// </summary>
        private void TargetEnemy()
        {
            currenttargetisplayer = false;
            if (!isEnemy)
            {
                float distance = 1000;
                float minDistance = distance;
                Person closestenemy = fightscene.Persons[0];
                foreach (Person p in fightscene.Persons)
                {
                    distance = Vector2.Distance(
                        this.Position,
                        p.Position);
                    if (
                        distance < minDistance
                        &&(p.IsAlive)
                        && (p.IsAlert)
                        && (p.IsEnemy))
                    {
                        closestenemy = p;
                        minDistance = distance;
                    }
                }
                currentpersontarget = closestenemy;
                if (
                    (currentpersontarget == null)
                    || (!(currentpersontarget.IsAlert))
                    || (!(currentpersontarget.IsAlive))
                    || (!(currentpersontarget.IsEnemy))
                    )
                {
                    StartWait();
                    stateTime = 1f;
                }
            }
        }

        /// <summary>
        /// Converts an enemy into an ally: it stops throwing cocktails, never grabs (FastAttack and
        /// Kick test grab_probabilty), walks 15 faster and attacks for 5 seconds. The conversion is
        /// counted, and a heart icon appears 40 units above the position unless one is already
        /// showing. fightscene.TestProgress runs last, after isEnemy is already false.
        /// </summary>
        public void SwitchSides()
        {
            isEnemy = false;
            CurrentTargetIsPlayer = false;
            if (throwscocktails)
                throwscocktails = false;
            grab_probabilty = 0;
            WalkSpeed += 15;
            stateTime = 5f;
            StartAttack();
            fightscene.Conversions += 1;
            if (hearticon.IsActive == false)
                hearticon.ActivateWithPosition(
                    new Vector2(
                    this.Position.X,
                    this.Position.Y - 40f
                    ));
            fightscene.TestProgress();
        }

        /// <summary>
        /// Converts without the heart icon or the conversion count. A charge in progress is ended
        /// first. Two separate rolls pick offsets of -5, 0 or 5 in Y and -7, 0 or 7 in X (under 33,
        /// under 66, otherwise), e.g. rolls 10 and 70 give y -5 and x 7. The target is the fixed
        /// entry Persons[17], so Persons must hold at least 18 entries.
        /// </summary>
        public void SickWorkerSwitchSides()
        {
            isEnemy = false;
            CurrentTargetIsPlayer = false;
            currentstate = PersonState.attack;
            isRunning = false;
            if (sprite.Playing == chargeAnimation)
                EndDashAttack(true);
            int randomOffsetValue = fightscene.GetRandom();
            if (randomOffsetValue < 33)
                randomoffsety = -5;
            else if (randomOffsetValue < 66)
                randomoffsety = 0;
            else
                randomoffsety = 5;
            randomOffsetValue = fightscene.GetRandom();
            if (randomOffsetValue < 33)
                randomoffsetx = -7;
            else if (randomOffsetValue < 66)
                randomoffsetx = 0;
            else
                randomoffsetx = 7;
            stateTime = 5f;
            CurrentPersonTarget = fightscene.Persons[17];
            fightscene.TestProgress();
        }

        /// <summary>
        /// Activates a dormant person. A flee request makes the person flee and return at once,
        /// skipping everything below, including alertness and boss registration. The one exception
        /// is a FarmHand while the farm_event condition is 0, which attacks instead.
        /// </summary>
        public virtual void WakeUp(PersonState newstate, int time)
        {
            if (newstate == PersonState.flee)
            {
                if (
                    Type != (int)PersonType.FarmHand
                    || Global.GameConditions[(int)GameCondition.farm_event] != 0
                    )
                {
                    StartFlee(false);
                    return;
                }
                else
                {
                    newstate = PersonState.attack;
                }
            }
            // time is an int, so wake-up durations are whole seconds.
            currentstate = newstate;
            stateTime = time;
            senseTime = 1f;
            isAlert = true;
            // A boss registers itself as the scene's active boss on waking.
            if (IsBoss)
            {
                fightscene.WhoIsBoss = this;
                fightscene.IsBossActive = true;
            }
            if (controlsbirds)
                WakeUpBirds();
            WakeUpDrones();
            if (currentstate == PersonState.ridingmotorcycle)
            {
                // Motorcycle speed follows the autoscroll rate: 230 gives 22 and 115 gives 11.
                // Without autoscroll it is a fixed 10.
                float speed = 22f * (fightscene.autoscrollspeed / 230f);
                if (fightscene.IsAutoScroll)
                    StartMotorcycle(new Vector2(-15, 0), speed);
                else
                    StartMotorcycle(new Vector2(-15, 0), 10f);
            }
            if (controlsskunks)
                WakeUpSkunks();

            if (controlscats)
                WakeUpCats();
            // Allies woken to attack pick the nearest enemy straight away.
            if (!isEnemy && newstate == PersonState.attack)
                TargetEnemy();
            // The BorderCollie lands with a quake: all players get rumble, shake and swing. Every
            // living grounded player whose whole collision rectangle lies in the 130 by 60 box
            // centred on this person takes 60% of Strength, e.g. 50 Strength deals 30.
            if (type == (int)PersonType.BorderCollie)
            {
                fightscene.StartVibrationAllPlayers(750, 1f, 0f);
                fightscene.Shake(7);
                fightscene.StartSwinging(70f, 1f);
                Rectangle shakezone = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
                foreach (Player p in fightscene.Players)
                {
                    if (p.IsAlive && p.IsOnGround)
                        if (shakezone.Contains(p.CollisionRectangle))
                            p.Hit((int)(this.Strength * 0.6f), false, this, null, KnockBackOpponent, true, false, false);
                }
                this.GroundShakingStomp();
            }
            // Protesters, and Matilda below, purge dead persons from the scene when they wake.
            if (type == (int)PersonType.Protester || type == (int)PersonType.ProtestorFemale)
            {
                fightscene.PurgeDead();
            }
            // Maggie waking inside the helicopter calls ReduceLifeAtAirfield on every player.
            if (type == (int)PersonType.Maggie && fightscene.Type == (int)FightSceneType.HelicopterInterior)
            {
                foreach (Player p in fightscene.Players)
                    p.ReduceLifeAtAirfield();
            }

            // Matilda also closes every door to players and destroys every explosion object
            // present.
            if (type == (int)PersonType.Matilda)
            {
                fightscene.PurgeDead();
                foreach (TaskForce.Object o in fightscene.Objects)
                {
                    if (o.IsDoor == true)
                        o.PlayerCanEnterDoor = false;
                    if (o.Type == (int)TaskForce.ObjectType.explosion)
                        o.Destroy = true;
                }
            }
        }

        /// <summary>
        /// Puts this person in a player's grip. preHeldPosition is saved so ReleasedByPlayer can
        /// restore it when the release spot is unwalkable, and the escape timer restarts at its
        /// maximum. Held objects go through two passes. Anything but a baton, molotov, woman or
        /// blunt object is first moved to this person's Y minus 3. Then anything but a baton,
        /// molotov or woman is released. So blunt objects drop where they are, other ordinary
        /// objects drop at this person's height, and the three exempt kinds stay in hand. A held
        /// player is let go too.
        /// </summary>
        public void GrabbedByPlayer(Player heldby, int power, int heldx, int heldy)
        {
            preHeldPosition = position;
            isHeld = true;
            
            heldoffsety = heldy;
            heldoffsetx = heldx;
            this.heldby = heldby;
            escapeholdTime = maxescapeholdTime;
            
            if (isHoldingObject &&
                (!heldobject.IsBaton)
                && (!heldobject.IsMolotov)
                && (!heldobject.IsWoman)
                && (!heldobject.IsBlunt)
                )
                heldobject.Position = new Vector2(heldobject.Position.X, position.Y - 3f);

            if (isHoldingObject &&
                (!heldobject.IsBaton)
                && (!heldobject.IsMolotov)
                && (!heldobject.IsWoman)
                )
                ReleaseObject();
            if (isHoldingPlayer)
                ReleasePlayer();
        }

        /// <summary>
        /// Clears hold and hoist, and swaps the hoisted pose (animation 7, set by Hoisted) for the
        /// knockout pose. X is the holder's X plus heldoffsetx, scaled by MaxStateTime and the
        /// holder's per-frame object offset. When Y is taken from the holder and that spot is
        /// unwalkable, the person goes back to preHeldPosition and escapes automatically.
        /// </summary>
        public void ReleasedByPlayer()
        {
            isHeld = false;
            isHoisted = false;
            if (sprite.Playing == 7)
                sprite.PlayAnimation(level, fightAnimation, knockoutAnimation);
            position.X = heldby.Position.X + heldoffsetx * MaxStateTime * heldby.Sprite.Animation.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            if (!(heldby.Sprite.Playing == heldby.ThrowFromOverHeadAnimation)) //unless thrown, certain releases must inherit the Z axis of the holdingplayer
            {
                position.Y = heldby.Position.Y;
                if (TestHeldReleaseUnwalkableAreas())
                {
                    position = preHeldPosition;
                    TriggerAutoEscape();
                }
            }
                
        }

        /// <summary>
        /// A plainer release. X uses a fixed 1.25 scale, e.g. heldoffsetx 16 with a frame offset of
        /// 1 puts this person 20 units from the holder. Y always becomes the holder's Y, and there
        /// is no walkability check or hoist reset.
        /// </summary>
        public void LetGo()
        {
            isHeld = false;
            position.X = heldby.Position.X + heldoffsetx * 1.25f * heldby.Sprite.Animation.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            position.Y = heldby.Position.Y;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }

        /// <summary>
        /// Ends the hold with animation 9, the same pose Thrown uses, and restores solidity through
        /// Solidify.
        /// </summary>
        public void Dropped()
        {
            isHeld = false;
            Solidify();
            sprite.PlayAnimation(level, fightAnimation, 9);
        }

        /// <summary>
        /// Hoisted persons are not solid; isHoisted is cleared again by ReleasedByPlayer and
        /// Thrown.
        /// </summary>
        public void Hoisted()
        {
            isSolid = false;
            isHoisted = true;
            sprite.PlayAnimation(level, fightAnimation, 7);
        }

        /// <summary>
        /// Applies a throw hit to a living person, and the hit never kills. Reaching 0 or below
        /// knocks the person down with five times the knockback and refills health to 30. For
        /// example, health 20 and power 25 gives -5, then 30 and one more knockdown. Otherwise the
        /// hurt animation plays for MaxHurtTime.
        /// </summary>
        public void Throw(Player thrownby, float xvector, int power, float knockbacktime)
        {
            if (!IsAlive)
                return;
            knockbackTime = knockbacktime;
            movementx = xvector;
            movementy = 0f;
            position.Y += 0.01f;
            health -= power;
            if (health <= 0)
            {
                knockbackTime *= 5;
                sprite.PlayAnimation(level, fightAnimation, 8);
                hurtTime = 0f;
                downTime = MaxDownTime;
                health = 30;
                timesknockeddown++;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 6);
                hurtTime = MaxHurtTime;
            }
        }

        /// <summary>
        /// Turns a held person into a projectile. An unflipped holder throws toward -X and a
        /// flipped one toward +X. thrownystart reads the holder's Y, so heldby must still point at
        /// the thrower. thrownxbreak is 50 units along the throw, e.g. X 300 thrown toward -X
        /// breaks at 250.
        /// </summary>
        public void Thrown(Player thrownby, SpriteEffects flip, float speed)
        {
            this.thrownby = thrownby;
            isThrown = true;
            sprite.PlayAnimation(level, fightAnimation, 9);
            isHeld = false;
            isHoisted = false;
            isSolid = false;
            if (flip == SpriteEffects.None)
                throwndirection = -1;
            else
                throwndirection = 1;
            thrownpower = speed;
            thrownystart = heldby.Position.Y;
            thrownxbreak = position.X + (50 * throwndirection);
            thrownmetbreak = false;
        }

        /// <summary>
        /// Needs holdingthisplayer set, since there is no holding check before it is used. The
        /// default idle and walk animations return, and run and jump go back to 19 and 14. A 0.05
        /// second wait makes the next choice come almost at once.
        /// </summary>
        public void ReleasePlayer()
        {
            isHoldingPlayer = false;
            holdingthisplayer.ReleasedByPerson();
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            currentstate = PersonState.wait;
            stateTime = 0.05f;
        }

        /// <summary>
        /// Releases only when a player is held, but GotStunnedByPlayer is called on
        /// holdingthisplayer in every case, so the reference must still be set. The idle animation
        /// is set twice; the later value 41 stays, with a one-second wait.
        /// </summary>
        public void ElectrocuteReleasePlayer()
        {
            if (isHoldingPlayer)
            {
                isHoldingPlayer = false;
                holdingthisplayer.ReleasedByPerson();
            }
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            currentstate = PersonState.wait;
            idleanimation = 41;
            stateTime = 1f;
            holdingthisplayer.GotStunnedByPlayer();
        }

        /// <summary>
        /// A held player is released and hit with this person's Strength. The hit is unstoppable
        /// unless animation 95 is playing. With 95, strength triples and the hit is dizzying and
        /// airborne instead, e.g. Strength 40 becomes 120. The animation reset and the one-second
        /// wait with idle 41 happen whether or not a player was held.
        /// </summary>
        public void LiftingPunchReleasePlayer()
        {
            if (isHoldingPlayer)
            {
                int playerstrength = Strength;
                isHoldingPlayer = false;
                holdingthisplayer.ReleasedByPerson();
                bool hitUnstoppable = true;
                bool hitAirborne = false;
                bool hitDizzy = false;
                if (sprite.Playing == 95)
                {
                    hitUnstoppable = false;
                    playerstrength *= 3;
                    hitAirborne = true;
                    hitDizzy = true;
                }
                holdingthisplayer.Hit(
                    playerstrength, false, this, null, KnockBackOpponent, hitUnstoppable, hitDizzy, hitAirborne);
            }
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            currentstate = PersonState.wait;
            idleanimation = 41;
            stateTime = 1f;
        }

        //When a boss is getting beaten he must resist this power
        public int BossFortitude(int power)
        {
            // A roll above 55 lets the full power through. Otherwise a boss under a fifth of
            // maxhealth takes three quarters, truncated, e.g. 10 becomes 7. Above that threshold,
            // positive power passes unchanged, and zero or negative power becomes 1.
            if (fightscene.GetRandom() > 55)
                return power;
            else
            {
                if (health < maxhealth / 5)
                    return (int)((float)power * 0.75f); //at one fifth of life, boss can easily resist a beating
                else if (power > 0)
                    return power;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Checks the tighter threshold first. Under a tenth of maxhealth, strength is scaled by
        /// MaxStateTime; under a quarter, by 1.25, e.g. 40 becomes 50. Otherwise strength is
        /// returned unchanged.
        /// </summary>
        public float BossRage(int strength)
        {
            if (health < maxhealth / 10)
                return strength * MaxStateTime; //at one tenth of life, boss goes into an adrenalin rush
            else if (health < maxhealth / 4)
                return strength * 1.25f; //at one fourth of life, boss can fight better
            else
                return strength;
        }
        /// <summary>
        /// The three MilkBot profiles overwrite the same stat fields, and whichever is called last
        /// wins. This one has the highest defence, strength and rocket chances and a dash speed of
        /// 300.
        /// </summary>
        public void MilkBotFullyCharged()
        {
            Defense = 90;
            BeeDefense = 100;
            DashDefense = 100;
            Strength = 185;
            CounterAttack = 185;
            ChanceOfCombo = 70;
            StrikeDefense = 184;
            JumpKickDefense = 25;
            ProjectileKnockBack = 95;
            KnockBackOpponent = 101;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = 0.25f;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 30;
            wigglestoescape = 90;
            grabjumpkicker_probability = 90;
            Escapability = 5;
            dashattackspeed = 300f;
            groundshakingstomp_probability = 90;
            firesrockets = 70;
            firesskyrockets = 70;
            dropfruitbeforedeathchance = 4;
        }

        /// <summary>
        /// Unlike the other two profiles, this one leaves dropfruitbeforedeathchance untouched, so
        /// it keeps the value from the previous profile or setup.
        /// </summary>
        public void MilkBotNormalCharge()
        {
            Defense = 50;
            BeeDefense = 60;
            DashDefense = 20;
            Strength = 85;
            CounterAttack = 85;
            ChanceOfCombo = 70;
            StrikeDefense = 84;
            JumpKickDefense = 25;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = 0.25f;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 10;
            wigglestoescape = 90;
            grabjumpkicker_probability = 50;
            Escapability = 5;
            dashattackspeed = 200f;
            groundshakingstomp_probability = 90;
            firesrockets = 20;
            firesskyrockets = 0;
        }

        /// <summary>
        /// The weakest profile: no defence, no rockets, a slower 150 dash and the highest
        /// fruit-drop chance of the three.
        /// </summary>
        public void MilkBotLowBattery()
        {
            Defense = 0;
            BeeDefense = 10;
            DashDefense = 10;
            Strength = 50;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 64;
            JumpKickDefense = 25;
            ProjectileKnockBack = 35;
            KnockBackOpponent = 101;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = 0.25f;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 5;
            wigglestoescape = 90;
            grabjumpkicker_probability = 50;
            Escapability = 5;
            dashattackspeed = 150f;
            groundshakingstomp_probability = 90;
            firesrockets = 0;
            firesskyrockets = 0;
            dropfruitbeforedeathchance = 10;
        }

        /// <summary>
        /// Starts a spinning dash for 2 seconds at speed 200. Direction is +1 when the sprite is
        /// flipped horizontally and -1 otherwise, and the person stops being solid to other
        /// persons.
        /// </summary>
        public void TornadoAttack()
        {
            ChargeStrength = 50;
            isSolidToPerson = false;
            sprite.PlayAnimation(level, fightAnimation, 49);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1.0f;
            else
                dashattackdirection = -1.0f;
            currentstate = PersonState.dashattacking;
            stateTime = 2f;
            sprite.FrameIndexReset = true;
            dashattackspeed = 200f;
            isSolidToPerson = false;
            isSolidToPerson = false;
        }

        //Ordinary non-range attacks
        public void FastAttack(bool targetisheld)
        {
            // Enemies grab on a roll under grab_probabilty; if the target is already held, that
            // roll produces no attack at all. Otherwise two fresh rolls pick the animation.
            // Spinkickers always spin kick (48); others get a combo (38) on a roll under
            // ChanceOfCombo, then an even split between 3 and 2.
            int randomint = fightscene.GetRandom();
            if (isEnemy && randomint < grab_probabilty)
            {
                if (!targetisheld)
                    Grab();
            }
            else
            {
                int typeof_fast_attacks = fightscene.GetRandom();
                int typeof_combo_animation = fightscene.GetRandom();
                if (spinkicks)
                {
                    sprite.PlayAnimation(level, fightAnimation, 48);
                }
                else if (
                    typeof_combo_animation < ChanceOfCombo
                    )
                {
                    sprite.PlayAnimation(level, fightAnimation, 38);
                }
                else if (typeof_fast_attacks < 50)
                    sprite.PlayAnimation(level, fightAnimation, 3);
                else
                    sprite.PlayAnimation(level, fightAnimation, 2);
            }
        }


        /// <summary>
        /// With empty hands, enemies may grab as in FastAttack. Otherwise a roll from a new
        /// System.Random, not the scene's GetRandom, is compared with standingjumpchance: under it
        /// gives a standing jump kick (16, as in JumpKick), anything else a plain kick (5). Holding
        /// a gun gives the gun kick 60, and any other object the plain kick.
        /// </summary>
        public void Kick()
        {
            if(!isHoldingObject)
            {
                int randomint = fightscene.GetRandom();
                if (isEnemy && randomint < grab_probabilty)
                {
                    Grab();
                }
                else
                {
                    Random rnd = new Random();
                    int probablity = rnd.Next(100);
                    if (probablity < standingjumpchance)
                    {
                        PlaySwooshSound();
                        sprite.PlayAnimation(level, fightAnimation, 16);
                    }
                    else
                        sprite.PlayAnimation(level, fightAnimation, 5);
                }
            }
            else
            {
                if (heldobject.IsGun)
                    sprite.PlayAnimation(level, fightAnimation, 60);
                else
                    sprite.PlayAnimation(level, fightAnimation, 5);
            }
        }

        /// <summary>
        /// Counters with a gun (63), a belly bump (99) or a plain counter kick (62). Knockback and
        /// movement are then cleared, so the counter starts from a standstill.
        /// </summary>
        public void CounterKick()
        {
            if (isHoldingObject && heldobject.IsGun)
                sprite.PlayAnimation(level, fightAnimation, 63);
            else if (bellybumps)
                sprite.PlayAnimation(level, fightAnimation, 99);
            else
                sprite.PlayAnimation(level, fightAnimation, 62);
            knockbackTime = 0f; //regain balance
            movementx = 0f;
            movementy = 0f;
        }

        /// <summary>
        /// The projectile version has no belly bump and leaves knockback and movement as they are.
        /// </summary>
        public void CounterKick(bool isprojectile)
        {
            if (isHoldingObject && heldobject.IsGun)
                sprite.PlayAnimation(level, fightAnimation, 63);
            else
                sprite.PlayAnimation(level, fightAnimation, 62);
        }

        public void JumpKick()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 16);
        }

        /// <summary>
        /// Resets senseTime to maxsenseTime when the grab starts.
        /// </summary>
        public void Grab()
        {
            senseTime = maxsenseTime;
            sprite.PlayAnimation(level, fightAnimation, grabAnimation);
        }

        /// <summary>
        /// heldobject must be set; a hammer adds a CHOP! shout.
        /// </summary>
        public void SwingBlunt()
        {
            sprite.PlayAnimation(level, fightAnimation, 24);
            if (heldobject.Type == (int)ObjectType.hammer)
                AddDialog("CHOP!");
        }

        public void SwingBaton()
        {
            sprite.PlayAnimation(level, fightAnimation, 45);
        }

        /// <summary>
        /// Throws only with empty hands. It zeroes movement, velocity and knockback so the throw
        /// plays in place, then waits 3 seconds with senseTime also 3.
        /// </summary>
        public void ThrowRock()
        {
            if (isHoldingObject)
                return;
            sprite.PlayAnimation(level, fightAnimation, 17);
            movementx = 0f;
            movementy = 0f;
            velocity.X = 0f;
            velocity.Y = 0f;
            knockbackTime = 0f;
            currentstate = PersonState.wait;
            stateTime = 3f;
            senseTime = 3f;
        }

        /// <summary>
        /// Same as ThrowRock but with animation 122 and senseTime set to MaxStateTime.
        /// </summary>
        public void ThrowGrenade()
        {
            if (isHoldingObject)
                return;
            sprite.PlayAnimation(level, fightAnimation, 122);
            movementx = 0f;
            movementy = 0f;
            velocity.X = 0f;
            velocity.Y = 0f;
            knockbackTime = 0f;
            currentstate = PersonState.wait;
            stateTime = 3f;
            senseTime = MaxStateTime;
        }

        //Picks out stronger throws suitable for foes
        public void ThrowHuge()
        {
            if (isHoldingObject)
                return;
            // Stabbers use their own throw animation 131 with a DREAM shout, and all other types
            // use 130. Both sense timers become MaxStateTime.
            if (type == (int)PersonType.Stabbers)
            {
                sprite.PlayAnimation(level, fightAnimation, 131);
                AddDialog("DREAM");
            }
            else
                sprite.PlayAnimation(level, fightAnimation, 130);
            movementx = 0f;
            movementy = 0f;
            velocity.X = 0f;
            velocity.Y = 0f;
            knockbackTime = 0f;
            currentstate = PersonState.wait;
            stateTime = 3f;
            senseTime = MaxStateTime;
            senseTime2 = MaxStateTime;
        }

        /// <summary>
        /// Nothing happens while cooling down. Burst size and shot counter are reset before the
        /// viewport test. So a person whose X lies outside the viewport's horizontal span still
        /// gets its counters reset but does not fire.
        /// </summary>
        public void StartShootGun()
        {
            if (cooldowntime > 0f)
                return;
            gunBurstSize = HeldObject.GunBurstSize;
            currentshotnumber = 0;
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;
            sprite.PlayAnimation(level, fightAnimation, 59);
            currentstate = PersonState.wait;
            stateTime = 1f;
        }

        /// <summary>
        /// The rocket methods fire only when X is inside the viewport's horizontal span. Regular
        /// rockets use animation 115 with a 1 second state; sky rockets use 116 with 3 seconds on
        /// all timers.
        /// </summary>
        public void StartFireRockets()
        {
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;
            sprite.PlayAnimation(level, fightAnimation, 115);
            currentstate = PersonState.wait;
            stateTime = 1f;
            senseTime = 2f;
            senseTime2 = 2f;
        }

        public void StartFireSkyRockets()
        {
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;
            sprite.PlayAnimation(level, fightAnimation, 116);
            currentstate = PersonState.wait;
            stateTime = 3f;
            senseTime = 3f;
            senseTime2 = 3f;
        }

        public void ContinueFireSkyRockets()
        {
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;
            // Two PlayAnimation calls in a row; the second, 119, decides what is left playing.
            sprite.PlayAnimation(level, fightAnimation, 00);
            sprite.PlayAnimation(level, fightAnimation, 119);
            currentstate = PersonState.wait;
            stateTime = 3f;
            senseTime = 3f;
            senseTime2 = 3f;
        }

        /// <summary>
        /// Unlike StartShootGun, this has no cooldown or viewport check; the second call leaves
        /// animation 103 playing.
        /// </summary>
        public void ContinueShootGun()
        {
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
            sprite.PlayAnimation(level, fightAnimation, 103);
        }

        /// <summary>
        /// Ignored in waitforrange. Lighting hides the held object, and AddCocktail shows it again.
        /// </summary>
        public void LightCocktail()
        {
            if (currentstate == PersonState.waitforrange)
                return;
            sprite.PlayAnimation(level, fightAnimation, 54);
            currentstate = PersonState.wait;
            stateTime = 5f;
            HeldObject.IsActive = false;
        }

        /// <summary>
        /// Blocks fire near certain scene edges: in crossraods0 facing right past X 1200, in
        /// HelicopterInterior facing right past 1170, and in ponder facing left below 350. For
        /// example, facing right at X 1250 in crossraods0 returns false.
        /// </summary>
        public bool FlameAllowed()
        {
            if (fightscene.Type == (int)FightSceneType.crossraods0 && !facingLeft && position.X > 1200f)
                return false;
            else if (fightscene.Type == (int)FightSceneType.HelicopterInterior && !facingLeft && position.X > 1170f)
                return false;
            else if (fightscene.Type == (int)FightSceneType.ponder && facingLeft && position.X < 350f)
                return false;
            else
                return true;
        }

        public void AddCocktail()
        {
            sprite.FrameIndexReset = false;
            sprite.PlayAnimation(level, fightAnimation, 55);
            isHoldingObject = true;
            HeldObject.IsActive = true;
            AddDialog("BURN!");
        }

        /// <summary>
        /// An allowed throw launches a cocktail projectile 35 units above the position, at 175
        /// horizontally in the facing direction and 60 vertically. Where FlameAllowed forbids it,
        /// the cocktail simply vanishes.
        /// </summary>
        public void ReleaseCocktail()
        {
            if (FlameAllowed())
            {
                sprite.FrameIndexReset = false;
                isHoldingObject = false;
                HeldObject.IsActive = false;
                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.cocktail, position - new Vector2(0f, 35f), new Vector2(-175f, 60f), false, null, 1f, 0f, 0);
                else
                    fightscene.reuseProjectileFromPool(ProjectileType.cocktail, position - new Vector2(0f, 35f), new Vector2(175f, 60f), false, null, 1f, 0f, 0);
            }
            else
            {
                DestroyHeldCocktail();
            }
        }

        public void DestroyHeldCocktail()
        {
            isHoldingObject = false;
            HeldObject.IsActive = false;
        }

        /// <summary>
        /// A fumbled cocktail starts 20 units up and flies opposite to the facing direction with
        /// 120 vertical speed. The person is confused afterwards.
        /// </summary>
        public void DropCocktail()
        {
            sprite.FrameIndexReset = false;
            isHoldingObject = false;
            HeldObject.IsActive = false;
            if (FacingLeft)
                fightscene.reuseProjectileFromPool(ProjectileType.cocktail, position - new Vector2(0f, 20f), new Vector2(175f, 120f), false, null, 0.76f, 0f, 0);
            else
                fightscene.reuseProjectileFromPool(ProjectileType.cocktail, position - new Vector2(0f, 20f), new Vector2(-175f, 120f), false, null, 0.76f, 0f, 0);
            StartConfused(1);
        }

        /// <summary>
        /// Sends a doberman in from 400 units to the right, moving left; the idle animation becomes
        /// 40 only with empty hands. On a roll above 50 a second dog starts at 450. If this
        /// person's Y is below the midpoint of the first two boundary Y values, 14 is added to it,
        /// otherwise 17 is taken off, so it leans toward the middle of that band.
        /// </summary>
        public void CallDogs()
        {
            currentstate = PersonState.wait;
            stateTime = 1f;
            if (!isHoldingObject)
                idleanimation = 40;
            this.FightScene.reuseProjectileFromPool(
                ProjectileType.doberman,
                new Vector2(Position.X + 400, Position.Y), new Vector2(-15f, 0f),
                false, null, 0f, 0f, 0);
            if (fightscene.GetRandom() > 50)
            {
                if (Position.Y < (fightscene.Boundaries[0].y + fightscene.Boundaries[1].y) / 2)
                    this.FightScene.reuseProjectileFromPool(
                         ProjectileType.doberman,
                         new Vector2(Position.X + 450, Position.Y + 14), new Vector2(-15f, 0f),
                         false, null, 0f, 0f, 0);
                else
                    this.FightScene.reuseProjectileFromPool(
                         ProjectileType.doberman,
                         new Vector2(Position.X + 450, Position.Y - 17), new Vector2(-15f, 0f),
                         false, null, 0f, 0f, 0);
            }
            if (fightscene.GetRandom() < 50)
                AddDialog("PETS!");
            else
                AddDialog("DOGS!");
        }

        /// <summary>
        /// Scorpion version of CallDogs: AddProjectile with an 80 by 56 rectangle, the same offsets
        /// and roll, and no shout.
        /// </summary>
        public void CallScorpions()
        {
            currentstate = PersonState.wait;
            stateTime = 1f;
            if (!isHoldingObject)
                idleanimation = 40;
            fightscene.AddProjectile(
                new Vector2(Position.X + 400, Position.Y), new Vector2(-15f, 0f),
                10f, ProjectileType.scorpion, "",
                new Rectangle(0, 0, 80, 56), 0);
            if (fightscene.GetRandom() > 50)
            {
                if (Position.Y < (fightscene.Boundaries[0].y + fightscene.Boundaries[1].y) / 2)
                    fightscene.AddProjectile(
                         new Vector2(Position.X + 450, Position.Y + 14), new Vector2(-15f, 0f),
                         10f, ProjectileType.scorpion, "",
                         new Rectangle(0, 0, 80, 56), 0);
                else
                    fightscene.AddProjectile(
                         new Vector2(Position.X + 450, Position.Y - 17), new Vector2(-15f, 0f),
                         10f, ProjectileType.scorpion, "",
                         new Rectangle(0, 0, 80, 56), 0);
            }
        }

        /// <summary>
        /// Unless forced, the threat happens only when suicidebombingtriggersensitivity is at least
        /// half the roll. For example, sensitivity 20 threatens on rolls up to 41 and backs off
        /// from 42. A threat holds the person in threatensuicide for 25 seconds on all three
        /// timers, and sound errors are swallowed so playback problems cannot stop it.
        /// </summary>
        public void ThreatenSuicide(bool mustthreaten)
        {
            if (!mustthreaten)
            {
                int odds = fightscene.GetRandom();
                if (suicidebombingtriggersensitivity < odds / 2)
                    return;
            }
            sprite.PlayAnimation(level, fightAnimation, 74);
            currentstate = PersonState.threatensuicide;
            stateTime = 25f;
            senseTime = 25f;
            senseTime2 = 25f;
            try {
                Global.ScreenManager.ArmingBomb.Volume = 0.25f * Global.SoundEffectsVolume;
                Global.ScreenManager.ArmingBomb.Play();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exploding takes two steps: the first call starts the threat (animation 74), and a call
        /// while 74 is still playing explodes.
        /// </summary>
        public void TestExplode()
        {
            if (sprite.Playing == 74)
                Explode();
            else
                ThreatenSuicide(true);
        }

        /// <summary>
        /// A held bomber does not explode; it only switches to wait. Otherwise a pooled explosion
        /// appears 40 units below the position and the arming sound stops. All players rumble, the
        /// screen shakes, and TestExplosionDamage applies the blast, with a 22 second wait.
        /// </summary>
        public void Explode()
        {
            if (isHeld)
            {
                currentstate = PersonState.wait;
                return;
            }
            fightscene.reuseObjectFromPool(
                ObjectType.explosion, position + new Vector2(0f, 40f),
                false, null);
            sprite.PlayAnimation(level, fightAnimation, 73);
            currentstate = PersonState.wait;
            stateTime = 22f;
            Global.ScreenManager.PlaySound(Global.ScreenManager.explosionsounds[0], 0.25f * Global.SoundEffectsVolume, 0f, 0f);
            try
            {
                if (Global.ScreenManager.ArmingBomb != null)
                    Global.ScreenManager.ArmingBomb.Stop();
            }
            catch (Exception)
            {
            }
            fightscene.StartVibrationAllPlayers(1000, 1f, 0f);
            fightscene.Shake(5);
            TestExplosionDamage();
        }

        /// <summary>
        /// Same opening as Explode, but with no rumble, shake or blast damage and no stop of the
        /// arming sound; the person is vaporized instead.
        /// </summary>
        public void HorrorExplode()
        {
            if (isHeld)
            {
                currentstate = PersonState.wait;
                return;
            }
            fightscene.reuseObjectFromPool(
                ObjectType.explosion, position + new Vector2(0f, 40f),
                false, null);
            sprite.PlayAnimation(level, fightAnimation, 73);
            currentstate = PersonState.wait;
            stateTime = 22f;
            Global.ScreenManager.PlaySound(Global.ScreenManager.explosionsounds[0], 0.25f * Global.SoundEffectsVolume, 0f, 0f);
            this.Vaporize();
        }

        /// <summary>
        /// Removes the person without a body: not alive or alert, flagged vaporized, and a blood
        /// splatter left outside olddump scenes. fightscene.TestProgress runs afterwards.
        /// </summary>
        public void Vaporize()
        {
            isAlive = false;
            isVaporized = true;
            isAlert = false;
            if (fightscene.Type != (int)FightSceneType.olddump) //bodies exist in dumps, so no point leaving one
                fightscene.reuseObjectFromPool(ObjectType.bloodsplatter, this.Position, false, null);

            fightscene.TestProgress();

        }

        /// <summary>
        /// Women are never thrown. Otherwise the object is released, throw animation 21 plays, and
        /// the object is sent off in the sprite's flip direction.
        /// </summary>
        public void ThrowObject()
        {
            if (heldobject.IsWoman)
                return;
            ReleaseObject();
            sprite.PlayAnimation(level, fightAnimation, 21);
            heldobject.ThrownByPerson(flip);
        }

        /// <summary>
        /// Hands the object over as if a player threw it, with no thrower and 0 speed.
        /// </summary>
        public void ReleaseThrownObjectOrPerson()
        {
            ReleaseObject();
            heldobject.ThrownByPlayer(null, flip, 0f);
        }

        /// <summary>
        /// Stomp chance rises as health falls: a roll above the health percentage stomps. For
        /// example, 30 of 120 health is 25%, so rolls above 25 stomp. Otherwise rolls under 70 fast
        /// attack, passing on whether the player is held by a person, and the rest kick.
        /// </summary>
        public void BrotherAntlersAttacks(Player p)
        {
            float lifepercent = ((float)health / (float)maxhealth) * 100f;
            if (fightscene.GetRandom() > lifepercent)
            {
                GroundShakingStomp();
            }
            else
            {
                int methodofattack = fightscene.GetRandom();
                if (methodofattack < 70)
                    FastAttack(p.IsHeldByPerson);
                else
                    Kick();
            }
        }

        /// <summary>
        /// Same rule as BrotherAntlersAttacks.
        /// </summary>
        public void FrenchieAttacks(Player p)
        {
            float lifepercent = ((float)health / (float)maxhealth) * 100f;
            if (fightscene.GetRandom() > lifepercent)
            {
                GroundShakingStomp();
            }
            else
            {
                int methodofattack = fightscene.GetRandom();
                if (methodofattack < 70)
                    FastAttack(p.IsHeldByPerson);
                else
                    Kick();
            }
        }

        /// <summary>
        /// Frenchie always stomps at range, and Stabbers below always throw.
        /// </summary>
        public void FrenchieRangeAttacks(Player p)
        {
           GroundShakingStomp();
        }

        public void StabbyRangeAttacks(Player p)
        {
            ThrowHuge();
        }

        /// <summary>
        /// Uses the healthpercent field rather than computing the percentage here; a roll not above
        /// it does nothing.
        /// </summary>
        public void BrotherAntlersRangeAttacks(Player p)
        {
            if (fightscene.GetRandom() > healthpercent)
                ThrowHuge();
        }
    }
}
