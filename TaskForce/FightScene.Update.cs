/*
 * Runs the fight scene's per-frame logic: Update handles fades, level time, level-specific effects
 * on each whole second of level time, screen shake, and then either the elevator ride or the
 * normal update of players, AI, persons, objects, traps, projectiles, drones, particles, loot,
 * layers and damage numbers. Completion and failure are countdowns in seconds (completeTime,
 * failedTime) that UpdateTimers lowers. When one reaches zero it calls StartFightSceneFadeOut, and
 * UpdateFightSceneFade then raises myAlpha by 2 per frame up to 254, calls EndScene and routes on
 * fadetoWhat. A countdown started by StartCountdownTimer loses one second per second of level time
 * and calls CountDownTimerExpires at zero. Many branches key on the scene's numeric type to run
 * behaviour for one level.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    partial class FightScene : IDisposable
    {
        /// <summary>
        /// Unloads the fight-scene content manager held by the screen manager, so every asset
        /// loaded through that manager is released, not just assets this instance asked for.
        /// </summary>
        public void Dispose()
        {
            Global.ScreenManager.FightSceneContentManager.Unload();
        }

        /// <summary>
        /// Reads from a ring of pre-generated values at indices 0 to 99. The index moves before the
        /// read, so if whichrandom starts at 0 the first call returns randomnumbers[1]. After index
        /// 99 it wraps to 0, so the sequence repeats every 100 calls.
        /// </summary>
        public int GetRandom()
        {
            whichrandom++;
            if (whichrandom > 99) whichrandom = 0;
            return randomnumbers[whichrandom];
        }
        
        /// <summary>
        /// Only stores the magnitude. The shaketimer block in Update flips its sign and shrinks it
        /// every 100 ms until it reaches 0.
        /// </summary>
        public void Shake(int amount)
        {
            shake = amount;
        }

        /// <summary>
        /// Vibration starts only for players that are alive. The four slots are indexed directly,
        /// so players must hold at least four entries.
        /// </summary>
        public void StartVibrationAllPlayers(int vibrationtime, float leftmotor, float rightmotor)
        {    
            if (players[0].IsAlive)
                players[0].StartVibration(vibrationtime, leftmotor, rightmotor);
            if (players[1].IsAlive)
                players[1].StartVibration(vibrationtime, leftmotor, rightmotor);
            if (players[2].IsAlive)
                players[2].StartVibration(vibrationtime, leftmotor, rightmotor);
            if (players[3].IsAlive)
                players[3].StartVibration(vibrationtime, leftmotor, rightmotor);
        }

        /// <summary>
        /// Unlike StartVibrationAllPlayers, this makes no IsAlive check and stops all four slots.
        /// </summary>
        public void StopVibrationAllPlayers()
        {
            players[0].StopVibration();
            players[1].StopVibration();
            players[2].StopVibration();
            players[3].StopVibration();
        }

        public void StartSwinging(float amount, float direction)
        {
            float variance;
            
            foreach (Object o in objects)
            {
                // This is integer arithmetic, truncated toward zero before the result becomes a
                // float. r = 10 gives 20, r = 90 gives -20, and r = 51 gives (-1)/2 = 0, so each
                // object swings by a slightly different amount.
                variance = (50 - GetRandom()) / 2;
                o.StartSwinging(amount + variance, direction);
            }
        }

        public void StartFightSceneFadeIn()
        {
            fadingin = true;
            isfading = true;
            // 254 means fully covered. UpdateFightSceneFade lowers this by 2 per frame to 0, so
            // the fade-in takes 127 updates. The value must stay even, because that method tests
            // for exact equality with 0.
            myAlpha = 254;
        }

        public void StartScene()
        {
            // Resumes the scene's two background sound slots chosen by their stored indices.
            Global.ScreenManager.StartBackgroundSounds(backgroundsoundindex1, backgroundsoundindex2);

            if (type == 37) // GunRun - Crow Bar
            {
                // Type 37 also plays the bell once, at a quarter of the current effects volume.
                Global.ScreenManager.PlaySound(Global.ScreenManager.wrestlingbellsound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            }
        }

        public void FadeSecondaryBackGroundSound(GameTime gametime)
        {
            // soundfadetimer counts down in milliseconds of game time.
            soundfadetimer -= gametime.ElapsedGameTime.Milliseconds;

            bool done;

            // Once the timer is at or below zero, the secondary sound is faded a step on each
            // frame until the screen manager reports it done. The timer is then reset to 500 ms,
            // which pauses the fading until it runs out again.
            if (soundfadetimer <= 0)
            {
                done = Global.ScreenManager.FadeSecondaryBackgroundSoundAlone();

                if (done)
                    soundfadetimer = 500;
            }

        }

        /// <summary>
        /// Reached from UpdateFightSceneFade when a fade-out has fully covered the screen. It
        /// pauses background audio, stops rumble in all four slots and, in campaign mode only,
        /// saves progress.
        /// </summary>
        public void EndScene()
        {
            Global.ScreenManager.PauseBackgroundSounds();

            Players[0].StopVibration();
            Players[1].StopVibration();
            Players[2].StopVibration();
            Players[3].StopVibration();

            if (Global.CurrentGameMode == GameMode.CAMPAIGN)
                Global.SaveProgress();
        }

        public void StartFightSceneFadeOut(FadeOutCases fadetoWhat)
        {
            // The fade runs upward from 0. The destination stored here is read by
            // UpdateFightSceneFade once myAlpha reaches 254.
            fadingin = false;
            isfading = true;
            myAlpha = 0;
            this.fadetoWhat = fadetoWhat;
            // Audio fades for any destination other than NextLevel or NextArcadeLevel. It also
            // fades for those two when the scene type is 43, 149, 93 or 37, when NextLevel is one
            // of the listed values, or when HIZBOLLIAMODE is set. Otherwise music carries on
            // across the level change.
            if ((fadetoWhat != FadeOutCases.NextArcadeLevel && fadetoWhat != FadeOutCases.NextLevel) || (type == 43 || type == 149 || type == 93
                || NextLevel == 90 || NextLevel == 84 || NextLevel == 83 || NextLevel == 85 || NextLevel == 87 || 
                NextLevel == 91 || NextLevel == 86 || NextLevel == 88 || NextLevel == 89 || NextLevel == 81 || NextLevel == 93 ||
                NextLevel == 98 || type == 37) || Global.HIZBOLLIAMODE)
                Global.ScreenManager.StartAudioFadeOut(0.02f);

            // Tutorial overlays are pushed off the screen so they do not stay visible over the
            // fade.
            foreach (TutorialOverlayObject to in level.GamePlayScreen.TutorialObjects)
            {
                to.ForceOffscreen();
            }
            // From here on the player can no longer pause the level; see the CantContinue
            // property.
            cantContinue = true;
        }
        
        public void TheyLiveViewOn()
        {
            // Swaps in the black-and-white effect, and TheyLiveViewOff sets it back to null. The
            // overlay alpha is animated separately by UpdateVision from theylivevisionon, which
            // neither method changes.
            effect = blackandwhiteeffect;
        }

        public void TheyLiveViewOff()
        {
            effect = null;
        }

        public void Continue()
        {
            // While failcondition holds, continuing is refused and nothing is reset.
            if (failcondition)
                return;

            myAlpha = 0;

            mysoundeffectvolume = 1f;
            // Setting failedTime to 0 makes IsFailed false, so UpdateTimers will not start the
            // failure fade-out.
            failedTime = 0;
            
            // The live-player list is rebuilt before audio levels are restored.
            UpdateLivePlayerList();
            Global.ScreenManager.RestoreMusicAndSoundLevels();
            permanentlyfailed = false;
        }
        
        public bool IsComplete
        {
            // True only while the completion countdown is running. UpdateTimers lowers it to
            // exactly 0, which ends this state and starts the fade-out in the same call.
            get { return completeTime > 0; }
        }

        public bool PermanentlyCompleted
        {
            get { return permanentlycompleted; }
        }

        /// <summary>
        /// Set by StartFightSceneFadeOut and by the countdown expiry paths, and can also be changed
        /// from outside through this setter.
        /// </summary>
        public bool CantContinue  // cant continue - for preventing player from pausing a level
        {
            set { cantContinue = value; }
            get { return cantContinue; }
        }

        public bool IsFailed
        {
            // True while the failure countdown runs. LevelFailed presumably sets failedTime,
            // Continue clears it, and UpdateTimers counts it down to 0.
            get { return failedTime > 0; }
        }

        public bool PermanentlyFailed
        {
            get { return permanentlyfailed; }
        }

        public bool FailCondition
        {
            get { return failcondition; }
        }

        public int FailMessage
        {
            get { return failmessage; }
        }

        public void CountPlayerBlow()
        {
            // The first-blow check runs on each player blow made while the enemy has landed none,
            // not only on the very first blow.
            totalplayerblowsstruck++;

            if (totalenemyblowsstruck == 0)
                PlayerThrewFirstBlow();

            // In type 31 any player blow sets GameConditions[1] to 1.
            if (type == 31)
                Global.GameConditions[1] = 1;
        }

        public void CountEnemyBlow()
        {
            totalenemyblowsstruck++;

            // In type 31 the event fires when the enemy's blow count is exactly 5 and the player
            // has landed no blow. The count only rises, so it can match at most once per scene.
            // Each type 23 person switches sides, GameConditions[1] is cleared to 0 and a cut
            // scene starts.
            if (Type == 31) // Exodus
            {
                if (totalenemyblowsstruck == 5 && totalplayerblowsstruck == 0)
                {
                    foreach (Person p in persons)
                        if (p.Type == 23)
                            p.SickWorkerSwitchSides();

                    Global.GameConditions[1] = 0;
                    StartCutScene();
                }
            }
        }

        /// <summary>
        /// The value is in whole seconds. Update takes one off per second of level time while no
        /// cut scene runs, so StartCountdownTimer(30) expires after 30 such seconds.
        /// countdowntimermaxtime keeps the starting value.
        /// </summary>
        public void StartCountdownTimer(int secondsonclock)
        {
            countdowntimermaxtime = secondsonclock;
            countdowntimer = secondsonclock;
            countdowntimeron = true;
        }

        public void StopCountdownTimer()
        {
            // Only stops the decrements. The remaining value is kept until StartCountdownTimer
            // overwrites it.
            countdowntimeron = false;
        }

        /// <summary>
        /// Update calls this when an auto-scroll countdown reaches 10. Each type 196 object is told
        /// to drive off.
        /// </summary>
        public void PreEnding()
        {
            foreach (Object ob in objects)
            {
                if (ob.Type == 196) // Capi Top Boss Drive off platform
                    ob.Driveoff();
            }
        }

        /// <summary>
        /// Called when countdowntimer reaches 0. In scenes that are not auto-scroll, only types 55,
        /// 32 and 49 react, and each of those ends in LevelFailed. In auto-scroll scenes expiry
        /// means completion, unless the level is already permanently failed.
        /// </summary>
        public void CountDownTimerExpires()
        {
            if (!IsAutoScroll)
            {
                Player p;
                switch (type)
                {
                    case 55: // bombshelter
                        foreach (Player a in players)
                        {
                            p = a;
                            // Phoenix is blocked before the lethal hit so the player cannot be
                            // revived from it. Players that are down or not alive are simply
                            // marked dead.
                            p.BlockPhoenix();
                            // Type 55 deals twice MaxHealth here, while the 32/49 branch below
                            // deals exactly MaxHealth.
                            if (p.IsAlive && !p.IsDown)
                                p.Hit(p.MaxHealth * 2, true, null, null, 0, true, false, false);
                            else
                                p.IsAlive = false;
                        }
                        // Bosses are left standing; every other person falls down and dies.
                        foreach (Person per in persons)
                        {
                            if (!per.IsBoss)
                                per.FallDownAndDie();
                        }
                        cantContinue = true;
                        // Type 55 waits StandardLevelFailedTime seconds before the fade-out,
                        // because UpdateTimers counts failedTime down in seconds.
                        LevelFailed(true, StandardLevelFailedTime);
                        break;
                    case 32: // yakusa main
                    case 49: // toxicfog
                        cantContinue = true;
                        // Rumbles every living player's left motor at full strength, with the
                        // right motor at 0, for 1000.
                        StartVibrationAllPlayers(1000, 1f, 0);
                        foreach (Player a in players)
                        {
                            p = a;
                            p.BlockPhoenix();
                            if (p.IsAlive && !p.IsDown)
                                p.Hit(p.MaxHealth, true, null, null, 0, true, false, false);
                            else
                                p.IsAlive = false;
                        }
                        
                        // Nine type 147 objects are placed in a 3 by 3 grid: at the left edge,
                        // centre and right edge of the visible screen, each at the vertical middle
                        // and at 100 and 200 pixels below it.
                        AddObject(new Vector2(visiblescreen.X + visiblescreen.Width / 2, visiblescreen.Y + visiblescreen.Height / 2 + 100), 147);
                        AddObject(new Vector2(visiblescreen.X + visiblescreen.Width / 2, visiblescreen.Y + visiblescreen.Height / 2), 147);
                        AddObject(new Vector2(visiblescreen.X + visiblescreen.Width / 2, visiblescreen.Y + visiblescreen.Height / 2 + 200), 147);

                        AddObject(new Vector2(visiblescreen.X, visiblescreen.Y + visiblescreen.Height / 2 + 100), 147);
                        AddObject(new Vector2(visiblescreen.X, visiblescreen.Y + visiblescreen.Height / 2), 147);
                        AddObject(new Vector2(visiblescreen.X, visiblescreen.Y + visiblescreen.Height / 2 + 200), 147);

                        AddObject(new Vector2(visiblescreen.X + visiblescreen.Width, visiblescreen.Y + visiblescreen.Height / 2 + 100), 147);
                        AddObject(new Vector2(visiblescreen.X + visiblescreen.Width, visiblescreen.Y + visiblescreen.Height / 2), 147);
                        AddObject(new Vector2(visiblescreen.X + visiblescreen.Width, visiblescreen.Y + visiblescreen.Height / 2 + 200), 147);


                        // A failure delay of 1 second here, so the fade-out starts much sooner
                        // than in the type 55 case.
                        LevelFailed(true, 1);
                        break;
                }
            }
            else // auto scroll fight scene where BIG BOMB goes off at the end 
            {
                // Keeps an expiry after a permanent failure from turning the run into a
                // completion.
                if (PermanentlyFailed)
                    return;

                // Completion is delayed 10 seconds. Layers slow down with 8 and timer1Time is set
                // to 8, and each type 199 and type 200 object is switched on.
                LevelComplete(10);
                foreach (Layer l in layers)
                    l.StartSlowDown(8);
                timer1Time = 8;
                foreach (Object o in objects)
                {
                    if (o.Type == 199) // Bomb catches on fire
                        o.IsActive = true;
                    if (o.Type == 200) // Fire
                        o.IsActive = true;
                }
            }
        }

        /// <summary>
        /// Order each frame: fade, hand, level-time accounting, secondary sound fade, vision alpha,
        /// the complete/fail/Timer1 countdowns, progress-line scroll, the type 26 fire lines,
        /// whole-second effects, shake, then either the elevator or the full entity update. The
        /// fade runs before the timers, so a fade-out started this frame first advances on the next
        /// frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (isfading)
                UpdateFightSceneFade(gameTime);
            
            hand.Update(gameTime);
            
            if (!permanentlycompleted)
            {
                // Global.TotalLevelTime advances only while TotalLevelTimerOn is set.
                // UpdateFightSceneFade clears that flag during fade-out and sets it when fade-in
                // ends. The whole-second block below is driven by this total, so countdowns and
                // drains stop during fades and after permanent completion.
                if (TotalLevelTimerOn && TimerActiveOnThisLevel)
                {
                    Global.TotalLevelTime += gameTime.ElapsedGameTime.Milliseconds;
                }
            }
            
            if (backgroundSoundInstance2FadeInProgress)
                FadeSecondaryBackGroundSound(gameTime);

            UpdateVision(gameTime);

            UpdateTimers(gameTime);

            // PlayerProgressLine moves toward progresslinegoal in steps of 2. scrolltimer is reset
            // to 10 after each step, so there is at most one step per frame; at about 16 ms per
            // frame the line moves 2 per frame.
            if (progresslinegoal > PlayerProgressLine)
            {
                scrolltimer = Math.Max(scrolltimer - gameTime.ElapsedGameTime.Milliseconds, 0);
                if (scrolltimer <= 0)
                {
                    PlayerProgressLine += 2;
                    scrolltimer = 10;
                }
            }
            
            // The fire step below runs at most once every 100 ms of game time.
            firetimer = Math.Max(firetimer - gameTime.ElapsedGameTime.Milliseconds, 0);
            if (firetimer <= 0)
            {
                firetimer = 100;
                // In type 26 the fireline traps move 1 unit right per step. During the initial
                // phase they move on every step. After it, they move only while the visible
                // screen's X is more than 6 past the rearmost line, and each such step also pushes
                // boundaries[2].x right by 1.
                if (type == 26) // Research Center
                {
                    bool fire = true;
                    if (InitialFireMovementOver)
                    {
                        fire = false;
                        if (visiblescreen.X > RearMostFireXPos + 6)
                        {
                            fire = true;
                            boundaries[2].x += 1;
                        }
                    }

                    if (fire)
                    {
                        Trap t;
                        Vector2 v;

                        // A high starting value so the loop finds the smallest X among fireline
                        // traps. With no fireline traps it stays 9999.
                        RearMostFireXPos = 9999;

                        foreach (Trap a in traps)
                        {
                            t = a;
                            if (t.Type == TrapType.fireline)
                            {
                                v = new Vector2(t.Position.X + 1, t.Position.Y);
                                t.Position = v;
                                if (v.X < RearMostFireXPos)
                                    RearMostFireXPos = v.X;
                            }
                        }
                        // The initial phase ends once the rearmost line is within 5 of the start
                        // edge: 0 for entry point 0, 920 for any other. For example,
                        // RearMostFireXPos = -5 gives -5 + 5 = 0 >= 0, which ends the phase.
                        if (entryPoint == 0)
                        {
                            if (RearMostFireXPos + 5 >= 0)
                                InitialFireMovementOver = true;
                        }
                        else
                        {
                            if (RearMostFireXPos + 5 >= 920)
                                InitialFireMovementOver = true;
                        }
                    }
                }
            }
            
            // LastWholeSecondLevelTime advances by exactly 1000 per pass, and only one pass runs
            // per frame. A frame that adds 2500 ms therefore yields one tick now and the missing
            // ticks on the following frames. FPS takes the frame count gathered since the last
            // tick.
            if (Global.TotalLevelTime >= Global.LastWholeSecondLevelTime + 1000)
            {
                Global.LastWholeSecondLevelTime += 1000;
                FPS = numOfFrames;
                numOfFrames = 0;
                // Each second in type 138, living players lose 1 speed and persons that have not
                // dropped their mask heal 1.
                if (type == 138)
                {
                    Player p;
                    foreach (Player a in players)
                    {
                        p = a;
                        if (p.IsAlive)
                            p.DrainSpeed(1);
                    }
                    foreach (Person per in persons)
                    {
                        if (!per.ChemicalBossDroppedMask)
                            per.Heal(1);
                    }
                }
                if (type == 59) // Junkyard
                {
                    // BattingTimer is a whole-second countdown that stops at 0.
                    if (BattingTimer > 0)
                        BattingTimer--;
                }
                // The countdown is frozen during cut scenes. Expiry is handled before the
                // 10-second check, and the per-type effects below still run on the tick that
                // expires.
                if (countdowntimeron && countdowntimer > 0 && !cutsceneon)
                {
                    countdowntimer--;
                    if (countdowntimer == 0)
                        CountDownTimerExpires();
                    if (countdowntimer == 10)
                        if (IsAutoScroll)
                            PreEnding();
                    // In type 55 each living player also loses 1 life per countdown second, on top
                    // of the lethal hit at expiry.
                    if (type == 55) // Bomb Shelter
                    {
                        Player p;
                        foreach (Player a in players)
                        {
                            p = a;
                            if (p.IsAlive)
                                p.DrainLife(1);
                        }
                    }
                    // ShakeAmount rises by 2 on each tick where the remaining seconds are a
                    // multiple of 5 (25, 20, 15 and so on). ShakeAmount is the magnitude the
                    // default Timer1 event shakes by.
                    if (type == 49 && ShakeSpeedupOn) // toxicfog
                    {
                        if (countdowntimer % 5 == 0)
                            ShakeAmount += 2;
                    }
                    // Each tick in types 5 and 116 speeds up layers, traps and loot by 2.2 and
                    // raises autoscrollspeed to match, so speed grows linearly: after 10 ticks
                    // autoscrollspeed is 22 higher.
                    if (type == 5 || type == 116)
                    {
                        Layer l;
                        Trap t;
                        Loot lt;

                        foreach (Layer a in layers)
                        {
                            l = a;
                            l.SpeedUp(2.2f);
                        }
                        foreach (Trap a in traps)
                        {
                            t = a;
                            t.SpeedUp(2.2f);
                        }
                        foreach (Loot a in loot)
                        {
                            lt = a;
                            lt.SpeedUp(2.2f);
                        }
                        autoscrollspeed += 2.2f;
                    }
                    // Type 139 uses the same pattern with a smaller step of 1.4 per second.
                    if (type == 139)
                    {
                        Layer l;
                        Trap t;
                        Loot lt;

                        foreach (Layer a in layers)
                        {
                            l = a;
                            l.SpeedUp(1.4f);
                        }
                        foreach (Trap a in traps)
                        {
                            t = a;
                            t.SpeedUp(1.4f);
                        }
                        foreach (Loot a in loot)
                        {
                            lt = a;
                            lt.SpeedUp(1.4f);
                        }
                        autoscrollspeed += 1.4f;
                    }
                    
                    // A tick sound plays once per countdown second in type 49, at half the effects
                    // volume.
                    if (type == 49) // For toxic fog speed up tick sound
                        Global.ScreenManager.PlaySound(Global.ScreenManager.bombtick, 
                            0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                }
            }

            // Every 100 ms the shake flips sign and loses 1 in size on each return to positive: 3
            // becomes -3, 2, -2, 1, -1, then 0. That is 600 ms for a shake of 3.
            shaketimer = Math.Max(shaketimer - gameTime.ElapsedGameTime.Milliseconds, 0);
            if (shaketimer <= 0)
            {
                shaketimer = 100;
                if (shake > 0)
                    shake *= -1;
                else if (shake < 0)
                    shake = (shake * -1 - 1);

                // In type 50 the layers also get SpeedUp every 100 ms: 3 normally, 9 while
                // Crashing.
                if (type == 50) // fire fight can - crashing helicopter
                {
                    float i = 3;

                    if (Crashing)
                        i = 9f;

                    Layer l;

                    foreach (Layer a in layers)
                    {
                        l = a;
                        l.SpeedUp(i);
                    }
                }
            }

            // While elevatoron is nonzero, the elevator replaces the whole entity update. Players,
            // AI, persons, traps, projectiles, drones, particles, loot and layers do not get
            // Update calls; only objects are updated, inside UpdateElevator.
            if (elevatoron != 0)
            {
                UpdateElevator(gameTime);
            }
            else
            {
                Player p;
                foreach (Player a in players)
                {
                    p = a;
                    p.Update(gameTime);
                }
                AICharacter ai;
                foreach (AICharacter a in aicharacters)
                {
                    ai = a;
                    ai.Update(gameTime);
                }
                // The person manager runs before the individual persons are updated.
                personManager.Update(gameTime);
                UpdatePersons(gameTime);
                UpdateObjects(gameTime);
                foreach (ForegroundObject a in foregroundobjects)
                {
                    a.Update(gameTime);
                }
                foreach (BackgroundObject a in backgroundobjects)
                {
                    a.Update(gameTime);
                }
                UpdateTraps(gameTime);
                UpdateProjectiles(gameTime);
                UpdateDrones(gameTime);
                UpdateParticles(gameTime);
                Loot l;
                foreach (Loot a in loot)
                {
                    l = a;
                    l.Update(gameTime);
                }
                
                Layer fl;

                foreach (Layer a in Layers)
                {
                    fl = a;
                    fl.Update(gameTime);
                }

                UpdateDamagePoints(gameTime);
            }
        }

        #region pool updates

        /// <summary>
        /// Uses an index loop and removes nothing, so persons stay in the list even when they are
        /// destroyed.
        /// </summary>
        private void UpdatePersons(GameTime gameTime)
        {
            for (int a = 0; a < persons.Count; a++)
            {
                persons[a].Update(gameTime);
            }
        }

        /// <summary>
        /// RemoveAt(a--) moves the index back so the element that slides into slot a is still
        /// visited. Count is read again on each pass, so objects added during an Update are also
        /// updated this frame.
        /// </summary>
        private void UpdateObjects(GameTime gameTime)
        {
            for (int a = 0; a < objects.Count; a++)
            {
                objects[a].Update(gameTime);
                if (objects[a].Destroy)
                    objects.RemoveAt(a--);
            }
        }

        /// <summary>
        /// Same update-then-remove pattern as UpdateObjects, applied to projectiles.
        /// </summary>
        private void UpdateProjectiles(GameTime gameTime)
        {
            for (int a = 0; a < projectiles.Count; a++)
            {
                projectiles[a].Update(gameTime);
                if (projectiles[a].Destroy)
                    projectiles.RemoveAt(a--);
            }
        }

        /// <summary>
        /// Same update-then-remove pattern, applied to drones.
        /// </summary>
        private void UpdateDrones(GameTime gameTime)
        {
            for (int a = 0; a < drones.Count; a++)
            {
                drones[a].Update(gameTime);
                if (drones[a].Destroy)
                    drones.RemoveAt(a--);
            }
        }

        /// <summary>
        /// Same update-then-remove pattern, applied to particles.
        /// </summary>
        private void UpdateParticles(GameTime gameTime)
        {
            for (int a = 0; a < particles.Count; a++)
            {
                particles[a].Update(gameTime);
                if (particles[a].Destroy)
                    particles.RemoveAt(a--);
            }
        }

        /// <summary>
        /// Same update-then-remove pattern, applied to traps.
        /// </summary>
        private void UpdateTraps(GameTime gameTime)
        {
            for (int a = 0; a < traps.Count; a++)
            {
                traps[a].Update(gameTime);
                if (traps[a].Destroy)
                    traps.RemoveAt(a--);
            }
        }

        /// <summary>
        /// The sign of elevatoron picks the direction: positive moves entities 0.5 per frame toward
        /// larger screen Y, negative toward smaller. Layers 1 and 2 move at a fifth of that rate.
        /// totalelevatordistance grows by 0.5 per frame whichever way it runs, so starting from 0
        /// the ride ends on the 201st frame, when the distance reaches 100.5.
        /// </summary>
        public void UpdateElevator(GameTime gameTime)
        {
            float speed = 0;

            if (elevatoron > 0) speed = 0.5f;
            else speed = -0.5f;
            foreach (Player p in players)
            {
                if (!p.IsAlive)
                    p.Position += new Vector2(0, speed);
            }
            foreach (Loot lo in loot)
            {
                lo.Position += new Vector2(0, speed);
            }
            foreach (Person p in persons)
            {
                    p.Position += new Vector2(0, speed);
            }
            foreach (Drone d in drones)
            {
                d.Position += new Vector2(0, speed);
            }
            Object o;
            foreach (Object obj in objects)
            {
                o = obj;

                // Type 189 objects are not moved by the elevator but are still updated.
                if (o.Type != 189) // semis
                    o.Position += new Vector2(0, speed);

                o.Update(gameTime);
            }

            layers[1].DrawY += speed / 5;
            layers[2].DrawY += speed / 5;

            totalelevatordistance += 0.5f;

            if (totalelevatordistance > 100)
            {
                foreach (Object obj in objects)
                {
                    o = obj;

                    // Only the first type 608 object found is retyped to 607, because the break
                    // stops the search.
                    if (o.Type == 608) // gate
                    {
                        o.Type = 607; // change gate to one that is lower and looks more like its open
                        break;
                    }
                }

                // elevatoron is cleared before the next cut-scene event runs, so the next frame
                // goes back to the normal entity update.
                elevatoron = 0;
                NextCutSceneEvent();
            }
        }


        #endregion

        public void UpdateFightSceneFade(GameTime gameTime)
        {
            // Fade-out stops the level timer and raises myAlpha by 2 per frame. Starting from 0 it
            // lands exactly on 254 after 127 frames; an odd starting value would step over 254 and
            // never match.
            if (!fadingin)
            {
                if (TotalLevelTimerOn)
                    TotalLevelTimerOn = false;

                if (myAlpha < 254)
                {
                    myAlpha += 2;
                }
                
                if (myAlpha == 254)
                {
                    EndScene();

                    // Type 43 also stops media player music once the screen is covered.
                    if (type == 43)
                        Global.ScreenManager.StopMediaPlayerMusic();
                    
                    switch (fadetoWhat)
                    {
                        case FadeOutCases.LevelComplete:
                            level.StopFight();
                            break;
                        case FadeOutCases.LevelFail:
                            // In HIZBOLLIAMODE a failure quits the game, stops and restores audio,
                            // and loads the background screen for that mode. Otherwise control
                            // returns to the map and a post-scene cut scene may play.
                            if (Global.HIZBOLLIAMODE)
                            {
                                Global.ScreenManager.QuitGame();
                                Global.ScreenManager.StopXactMusic();
                                Global.ScreenManager.RestoreMusicAndSoundLevels();
                                LoadingScreen.Load(Global.ScreenManager, false, null,
                                    new HizbolliaBackgroundScreen(true));
                            }
                            else
                            {
                                level.TriggerMap();
                                level.CheckForPostSceneCutScene();
                            }
                            break;
                        case FadeOutCases.LevelFailInNormalMode:
                            // Normal-mode failure first pushes a ContinueScreen. Once that screen
                            // sets ContinueScreenFinished, selection 0 reloads the fight and any
                            // other selection returns to the map.
                            if (!Global.ContinueScreenFinished)
                                Global.ScreenManager.AddScreen(new ContinueScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), this), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                            else
                            {
                                if (Global.ContinueScreenSelection == 0)
                                {
                                    level.LoadFightAndStartAnyIntroScene(false);
                                }
                                else
                                {
                                    level.TriggerMap();
                                }
                            }
                            break;
                        case FadeOutCases.NextLevel:
                            // Health, special, Phoenix usage, only-life use and the level of death
                            // are copied from each of the four players into Global.playerglobals
                            // before the door to NextLevel is entered.
                            Global.playerglobals[0].LastHealth = players[0].Health;
                            Global.playerglobals[1].LastHealth = players[1].Health;
                            Global.playerglobals[2].LastHealth = players[2].Health;
                            Global.playerglobals[3].LastHealth = players[3].Health;
                            Global.playerglobals[0].LastSpecial = players[0].Special;
                            Global.playerglobals[1].LastSpecial = players[1].Special;
                            Global.playerglobals[2].LastSpecial = players[2].Special;
                            Global.playerglobals[3].LastSpecial = players[3].Special;
                            
                            Global.playerglobals[0].LastUsedPhoenix = players[0].UsedPhoenix;
                            Global.playerglobals[1].LastUsedPhoenix = players[1].UsedPhoenix;
                            Global.playerglobals[2].LastUsedPhoenix = players[2].UsedPhoenix;
                            Global.playerglobals[3].LastUsedPhoenix = players[3].UsedPhoenix;
                            
                            Global.playerglobals[0].LastPhoenixNumUsed = players[0].PhoenixNumUsed;
                            Global.playerglobals[1].LastPhoenixNumUsed = players[1].PhoenixNumUsed;
                            Global.playerglobals[2].LastPhoenixNumUsed = players[2].PhoenixNumUsed;
                            Global.playerglobals[3].LastPhoenixNumUsed = players[3].PhoenixNumUsed;

                            Global.playerglobals[0].UsedOnlyLife = players[0].UsedOnlyLife;
                            Global.playerglobals[1].UsedOnlyLife = players[1].UsedOnlyLife;
                            Global.playerglobals[2].UsedOnlyLife = players[2].UsedOnlyLife;
                            Global.playerglobals[3].UsedOnlyLife = players[3].UsedOnlyLife;

                            Global.playerglobals[0].LevelKilledOn = players[0].LevelKilledOn;
                            Global.playerglobals[1].LevelKilledOn = players[1].LevelKilledOn;
                            Global.playerglobals[2].LevelKilledOn = players[2].LevelKilledOn;
                            Global.playerglobals[3].LevelKilledOn = players[3].LevelKilledOn;
                            
                            level.EnterDoorToLevel(NextLevel, EntryPoint);
                            break;
                        case FadeOutCases.EndSurvival:
                            Global.ScreenManager.QuitGame();
                            Global.ScreenManager.StopXactMusic();
                            Global.ScreenManager.RestoreMusicAndSoundLevels();
                            LoadingScreen.Load(Global.ScreenManager, false, null, new BackgroundScreen(true));
                            break;
                        case FadeOutCases.NextArcadeLevel:
                            // Arcade progression first shows LevelCompleteScreen. After that
                            // screen sets the finished flag, NextLevel becomes both the selected
                            // fight and the continue fight index, and the load screen is prepared.
                            if (!Global.ArcadeLevelCompleteScreenFinished)
                            {
                                if (type == 168)
                                    Global.ScreenManager.AddScreen(new LevelCompleteScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), this), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                                else
                                    Global.ScreenManager.AddScreen(new LevelCompleteScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), this), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                            }
                            else
                            {
                                level.SelectedFightIndex = NextLevel;
                                Global.ContinueFightIndex = NextLevel;
                                level.PrepareToShowLoadScreen();
                            }
                            break;
                    }
                }
            }
            else
            {
                // For types 4, 82 and 92 the scene music starts on the first fade-in frame only,
                // because the flag is cleared at once. Type 4 also refreshes each player's
                // characteristics.
                if ((type == 4 || type == 82 || type == 92) && StartFightSceneMusicWhenFadeBegins)// BurningBridge || EndgameBank or AztecTemple
                {
                    Global.ScreenManager.PlayFightSceneMusic(false, type);
                    StartFightSceneMusicWhenFadeBegins = false;
                    if (type == 4)
                    {
                        foreach (Player p in Players)
                        {
                            p.UpdateCharacteristics();
                        }
                    }
                }

                if (myAlpha > 0)
                {
                    myAlpha -= 2;
                }
                // Reaching 0 turns the level timer back on and ends the fade.
                if (myAlpha == 0)
                {
                    TotalLevelTimerOn = true;
                    isfading = false;
                }
            }
        }

        public void UpdateVision(GameTime gameTime)
        {
            // The overlay rises 2 per frame to a cap of 180 and falls 1 per frame to 0. From 0 it
            // takes 90 frames to appear fully, and from 180 it takes 180 frames to clear.
            if (theylivevisionon && theylivealpha < 180)
            {
                TheyLiveAlpha += 2;
                if (TheyLiveAlpha > 180) TheyLiveAlpha = 180;
            }
            else if (!theylivevisionon && theylivealpha > 0)
            {
                TheyLiveAlpha -= 1;
                if (TheyLiveAlpha < 0) TheyLiveAlpha = 0;
            }
        }

        public void UpdateTimers(GameTime gameTime)
        {
            if (IsComplete)
            {
                // The countdowns are in seconds. Math.Max clamps at 0, so completeTime reaches
                // exactly 0; IsComplete then turns false and the fade-out starts only once.
                completeTime = Math.Max(0, completeTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (completeTime == 0)
                {
                    // The destination depends on mode: HIZBOLLIAMODE goes to the next arcade level
                    // after clearing its completion-screen flag, campaign completes the level, and
                    // other modes end survival.
                    if (Global.HIZBOLLIAMODE)
                    {
                        Global.ArcadeLevelCompleteScreenFinished = false;
                        StartFightSceneFadeOut(FadeOutCases.NextArcadeLevel);
                    }
                    else
                    {
                        if (Global.CurrentGameMode == GameMode.CAMPAIGN)
                            StartFightSceneFadeOut(FadeOutCases.LevelComplete);
                        else
                            StartFightSceneFadeOut(FadeOutCases.EndSurvival);
                    }
                }
            }

            if (IsFailed)
            {
                // Same clamping as completeTime, so the failure fade-out starts once, when
                // failedTime reaches exactly 0.
                failedTime = Math.Max(0, failedTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (failedTime == 0)
                {
                    if (Global.HIZBOLLIAMODE)
                    {
                        StartFightSceneFadeOut(FadeOutCases.LevelFail);
                    }
                    else
                    {
                        // A casual campaign fails straight to LevelFail. A normal campaign clears
                        // ContinueScreenFinished so the continue screen is shown. Any other mode
                        // ends survival.
                        if (Global.CurrentGameMode == GameMode.CAMPAIGN && Global.playerglobals[0].CampaignMode == CampaignMode.CASUAL)
                            StartFightSceneFadeOut(FadeOutCases.LevelFail);
                        else if (Global.CurrentGameMode == GameMode.CAMPAIGN && Global.playerglobals[0].CampaignMode == CampaignMode.NORMAL)
                        {
                            Global.ContinueScreenFinished = false;
                            StartFightSceneFadeOut(FadeOutCases.LevelFailInNormalMode);
                        }
                        else
                            StartFightSceneFadeOut(FadeOutCases.EndSurvival);
                    }
                }
            }
            
            if (Timer1On)
            {
                // Timer1 counts down in seconds while Timer1On is set. StartTimer1Event reloads it
                // from timer1Restart for scenes that are not auto-scroll.
                timer1Time = Math.Max(0, timer1Time - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (timer1Time == 0)
                {
                    StartTimer1Event();
                }
            }
        }

        private void UpdateDamagePoints(GameTime gameTime)
        {
            // Each damage number is updated, and none are removed here.
            for (int a = 0; a < damagepoints.Count; a++)
            {
                DamagePoints d = damagepoints[a];
                d.Update(gameTime);
            }
        }

        public void StartTimer1Event()
        {
            if (isAutoScroll)
            {
            }
            else
            {
                // Each case reloads timer1Time so the event repeats. Type 45 calls the saw. Type
                // 50 shakes by 25 and spawns six pooled explosions while Crashing, or shakes by 3
                // otherwise. Other types swing objects by about 30 and shake by ShakeAmount.
                switch (type)
                {
                    case 45: // moneymountain
                        CallSaw();
                        timer1Time = timer1Restart;
                        break;
                    case 50:
                        if (Crashing)
                        {
                            Shake(25);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(250, 150), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(350, 150), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(150, 200), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(320, 140), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(280, 180), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(330, 170), false, null);
                        }
                        else
                            Shake(3);
                        timer1Time = timer1Restart; // fire fight can jackhammer rumble
                        break;
                    default:
                        timer1Time = timer1Restart; // default
                        StartSwinging(30, 1);
                        Shake(ShakeAmount);
                        break;
                }
            }
        }

        public void StopAutoScrollAnimations()
        {
            // Sets Stopped on each player.
            foreach (Player p in players)
                p.Stopped = true;
        }
    }
}
