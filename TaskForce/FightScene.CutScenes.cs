/*
 * Runs the scripted parts of a fight scene: cut scenes, tutorial pauses, level failure, and the
 * recording of best times and rewards. StartCutScene freezes play, shows the letterbox and runs
 * the first event. NextCutSceneEvent then walks the shared cutsceneevents list through
 * activecutsceneevent. It chains instant events by calling itself and stops at events that take
 * time, such as walking into position, dialogue or an elevator ride. TestCutSceneProgress and
 * NextDialogLine resume a waiting event, and an endcutscene event hands control to EndCutScene,
 * which restores players and friendly NPCs. Hostage-rescue events raise character attributes, mark
 * the level beaten and save its time, which can also mark the cemetery beaten.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace TaskForce
{
    partial class FightScene: IDisposable
    {
        /// <summary>
        /// Saves the fight's total time as a best time when it beats the stored one. Single-player
        /// and multiplayer times go in separate tables, both held on the first player's globals. A
        /// stored value of 0 means no time is recorded yet, so any time replaces it. Otherwise only
        /// a strictly smaller time does: with an old best of 95, a new time of 80 is saved and a
        /// new time of 95 is not.
        /// </summary>
        public void SaveLevelCompletionTime()
        {
            // Reads from the table that matches how the whole fight was played, so a multiplayer
            // run is compared only with the multiplayer record.
            int oldbesttime = 0;
            if (Global.EntireFightWasSinglePlayer)
                oldbesttime = Global.playerglobals[0].LevelBestTimesSP[type];
            else
                oldbesttime = Global.playerglobals[0].LevelBestTimesMP[type];

            bool savetime = true;
            // Debug runs and difficulty levels 0 and 4 never write best times. The rest of the
            // method still runs, so the single-player flag below is reset in those cases too.
            if (Global.DebugMode || Global.Difficulty == 0 || Global.Difficulty == 4)
                savetime = false;

            // The `oldbesttime == 0` test is what lets a first clear always be saved, even a very
            // slow one.
            if (savetime && (Global.TotalLevelTime < oldbesttime || oldbesttime == 0))
            {
                if (Global.EntireFightWasSinglePlayer)
                    Global.playerglobals[0].LevelBestTimesSP[type] = Global.TotalLevelTime;
                else
                    Global.playerglobals[0].LevelBestTimesMP[type] = Global.TotalLevelTime;

                // Each level in UnlockLevels gets the same time, which gives it a nonzero entry in
                // the same table. The training gym never passes its time on.
                if (type != (int)FightSceneType.TrainingGym)
                {
                    foreach (int i in UnlockLevels)
                    {
                        if (Global.EntireFightWasSinglePlayer)
                            Global.playerglobals[0].LevelBestTimesSP[i] = Global.TotalLevelTime;
                        else
                            Global.playerglobals[0].LevelBestTimesMP[i] = Global.TotalLevelTime;
                    }
                }
            }

            // This reset runs on every call, so the next fight starts out assumed single-player. A
            // later call in the same fight, such as the one CheckIfCemeteryIsBeaten makes,
            // therefore reads and writes the single-player table.
            Global.EntireFightWasSinglePlayer = true; 
        }

        /// <summary>
        /// Marks the level as permanently failed and picks which failure message to show;
        /// failedtime is stored as failedTime. Once IsFailed is true, further calls return at once,
        /// so the first failure's message stays.
        /// </summary>
        public void LevelFailed(bool failcondition, int failedtime)
        {
            if (IsFailed)
                return;

            // Co-op survival always uses message 3 and sets the fail-condition field, whatever the
            // argument says.
            if (Global.CurrentGameMode == GameMode.COOPERATIVE_SURVIVAL)
            {
                this.failcondition = true;
                failmessage = 3;
            }
            else
            {
                // Other modes default to message 2 and switch to message 1 only when the caller
                // reports a fail condition. This method only ever sets the field to true.
                failmessage = 2;
                // The parameter has the same name as the field, which is why the field is written
                // through this.failcondition.
                if (failcondition)
                {
                    this.failcondition = true;
                    failmessage = 1;
                }
            }
            failedTime = failedtime;
            // Set on every path that gets past the IsFailed guard.
            permanentlyfailed = true;
        }

        /// <summary>
        /// Registers one tutorial overlay per trigger with the gameplay screen.
        /// TutorialTriggerList, TutorialXPosList, TutorialYPosList and TutorialDisplayTimeList are
        /// parallel arrays read at the same index, so the other three must be at least as long as
        /// the trigger list. A null trigger list adds nothing.
        /// </summary>
        private void AddTutorialOverlayObjects()
        {
            if (TutorialTriggerList == null)
                return;

            int numtutorials = TutorialTriggerList.Length;
            if (numtutorials > 0)
            {
                for (int i = 0; i < numtutorials; i++)
                {
                    // The X and Y positions live in separate lists and are combined into one
                    // vector here.
                    Vector2 newpos = new Vector2((float)TutorialXPosList[i], (float)TutorialYPosList[i]);
                    level.GamePlayScreen.AddTutorialObject(newpos, TutorialTriggerList[i], TutorialDisplayTimeList[i]);
                }
            }
        }

        /// <summary>
        /// Shows the next tutorial overlay in order. tutorialtriggernumber indexes both the
        /// screen's tutorial objects and TutorialIsLocked, and it advances after every call. The
        /// first call shows tutorial 0, the second tutorial 1, and so on.
        /// </summary>
        public void StartTutorial()
        {
            level.GamePlayScreen.ActivateTutorialObject(tutorialtriggernumber);
            
            // A locked tutorial also puts every player into tutorial mode through
            // SetupForTutorial, and stays that way until EndTutorial is called. An unlocked one is
            // only activated on screen.
            if (TutorialIsLocked[tutorialtriggernumber])
            {
                SetupForTutorial();
            }

            // Advanced even for locked tutorials, so EndTutorial needs no index of its own.
            tutorialtriggernumber++;
        }

        /// <summary>
        /// Puts every player into tutorial mode and raises lockedtutorialon, which EndTutorial
        /// lowers again. The hand is switched off here.
        /// </summary>
        public void SetupForTutorial()
        {
            hand.IsActive = false;
            lockedtutorialon = true;
            foreach (Player p in players)
            {
                p.StartTutorial();
                // Players are marked as already in position, so a position check such as
                // TestCutSceneProgress finds no living player still to wait for.
                p.ReachedCutScenePosition = true;
            }
        }

        /// <summary>
        /// Releases a locked tutorial. It clears the flag and the dialogue timer and returns each
        /// player through the same EndCutScene call that players receive after a cut scene.
        /// </summary>
        public void EndTutorial()
        {
            lockedtutorialon = false;
            dialogTime = 0.0f;

            foreach (Player p in players)
            {
                p.EndCutScene();
            }
        }

        /// <summary>
        /// Begins the cut scene whose first event sits at activecutsceneevent. Tutorial overlays
        /// are forced offscreen, the letterbox is turned on and every player enters cut-scene mode
        /// before the first event runs. A conversation or music-fade event starts at once. A
        /// movement event leaves players walking until TestCutSceneProgress sees them all arrive.
        /// </summary>
        public void StartCutScene()
        {
            foreach (TutorialOverlayObject obj in level.GamePlayScreen.TutorialObjects)
            {
                obj.ForceOffscreen();
            }

            hand.IsActive = false;

            // Counts cut scenes started in this fight; this method only ever increments it.
            cutscenetriggernumber++;
            cutsceneon = true;
            letterboxon = true;
            foreach (Player p in players)
            {
                p.StartCutscene();
                // A movement event makes the players walk to their marks, so their arrival flags
                // are cleared here. For any other first event, the flags keep whatever value they
                // had.
                if (cutsceneevents[activecutsceneevent].Type == CutSceneEventType.movetoposition)
                    p.ReachedCutScenePosition = false;
            }

            // If any active, living ogrady player is present, the cut scene records the tutorial
            // as completed in the shared game conditions. This method only ever sets the entry to
            // 1.
            foreach (Player p in Players)
            {
                if (p.IsActive && p.IsAlive && p.Type == TaskForceMember.ogrady)
                    Global.GameConditions[(int)GameCondition.COMPLETEDTUTORIAL] = 1;
            }

            if (cutsceneevents[activecutsceneevent].Type == CutSceneEventType.conversation)
            {
                if (cutsceneevents.Count < activecutsceneevent + 1)
                    return;
                // The first line stays up for 3 seconds. If the event has no lines at all,
                // SayNextLine returns false and the scene moves straight on.
                dialogTime = 3.0f;
                bool morelines = cutsceneevents[activecutsceneevent].SayNextLine();
                if (!morelines)
                    NextCutSceneEvent();
            }

            // This check reads activecutsceneevent again, so it sees the event that the
            // conversation branch above may have moved to.
            if (cutsceneevents[activecutsceneevent].Type == CutSceneEventType.fadeoutmusic)
            {
                // Plays a gong and starts fading the music out, then moves on at once without
                // waiting for the fade to finish.
                Global.ScreenManager.PlaySound(Global.ScreenManager.gong, 1.0f * Global.SoundEffectsVolume, 0, 0);
                float fadetime = 0.02f;
                Global.ScreenManager.StartMusicFadeOutOnly(fadetime);
                NextCutSceneEvent();
            }

            // Friendly NPCs that are not captured are told to wait. Every NPC, enemies included,
            // gets a StateTime of 100, where EndCutScene later sets 2.
            foreach (Person npc in persons)
            {
                if (!npc.IsEnemy && npc.CurrentState != PersonState.captured)
                    npc.StartWait();
                npc.StateTime = 100.0f;
            }
        }

        /// <summary>
        /// Hands control back to the players. It clears both cut-scene flags and the dialogue
        /// timer, ends cut-scene mode on each player and lets friendly NPCs return to attacking.
        /// </summary>
        public void EndCutScene()
        {
            cutsceneon = false;
            letterboxon = false;
            dialogTime = 0.0f;

            foreach (Player p in players)
                p.EndCutScene();

            foreach (Person p in persons)
            {
                // Friendly NPCs resume attacking unless they are waiting for range or captured.
                // All NPCs get a StateTime of 2.
                if (!p.IsEnemy && p.CurrentState != PersonState.waitforrange && p.CurrentState != PersonState.captured)
                    p.StartAttack();
                p.StateTime = 2.0f;
            }

            // Steps past the event that ended the scene. NextCutSceneEvent has already moved onto
            // the endcutscene event, so with events [conversation, endcutscene, movetoposition]
            // the index goes from 1 to 2 here. The next StartCutScene then opens with the
            // movement.
            if (cutsceneevents.Count > activecutsceneevent)
                activecutsceneevent++;
        }

        /// <summary>
        /// Moves to the next event in cutsceneevents and runs it. Events that finish at once, such
        /// as wake-ups, turns, bows, rewards, music changes and countdowns, call this method again,
        /// so a run of them completes in one call. Events that take time, such as movement,
        /// dialogue with lines left and elevator rides, return and wait for a later call. The whole
        /// chain shares the same activecutsceneevent index that StartCutScene and EndCutScene use.
        /// </summary>
        public void NextCutSceneEvent()
        {
            int temp = 0;
            // Builds the teammate list passed to LevelBeaten: one entry per player slot, with
            // TaskForceMember.none for any slot that is inactive or dead. It reads four player
            // slots, so players must hold at least four entries.
            TaskForceMember[] orderedmemberlist = new TaskForceMember[] { players[0].Type, players[1].Type, players[2].Type, players[3].Type };
            if (!players[0].IsActive || !players[0].IsAlive) orderedmemberlist[0] = TaskForceMember.none;
            if (!players[1].IsActive || !players[1].IsAlive) orderedmemberlist[1] = TaskForceMember.none;
            if (!players[2].IsActive || !players[2].IsAlive) orderedmemberlist[2] = TaskForceMember.none;
            if (!players[3].IsActive || !players[3].IsAlive) orderedmemberlist[3] = TaskForceMember.none;

            // The reward text goes half the title-safe width to the right of ForcedTitleSafeAreaX
            // and 350 below ForcedTitleSafeAreaY.
            Vector2 dialogvector = new Vector2(Global.ForcedTitleSafeAreaX + titlesafearea.Width / 2, Global.ForcedTitleSafeAreaY + 350);

            // The dialogue timer is cleared before every event; only a conversation sets it again.
            dialogTime = 0.0f;
            
            // The index moves only when another event exists. With 5 events and the index at 4,
            // Count 5 > 5 is false, so event 4 runs again.
            if (cutsceneevents.Count > activecutsceneevent + 1)
                activecutsceneevent++;

            switch (cutsceneevents[activecutsceneevent].Type)
            {
                // Players must walk again, so their arrival flags are cleared for
                // TestCutSceneProgress. Living friendly NPCs wait in the meantime.
                case CutSceneEventType.movetoposition:
                    foreach (Player p in players)
                        p.ReachedCutScenePosition = false;
                    foreach (Person npc in persons)
                    {
                        if (npc.IsAlive && !npc.IsEnemy)
                            npc.StartWait();
                    }
                    dialogTime = 0.0f;
                    break;

                case CutSceneEventType.conversation:
                    // Shows the next line for 3 seconds. Once the conversation has no lines left,
                    // the scene moves on in the same call.
                    dialogTime = 3.0f;
                    bool morelines = cutsceneevents[activecutsceneevent].SayNextLine();
                    if (!morelines)
                        NextCutSceneEvent();
                    break;

                // A jumpingdown state drops OtherPerson into the ring. Any other state wakes the
                // target into NewState for NewStateTime, using OtherPerson when it is set and
                // OtherAICharacter otherwise.
                case CutSceneEventType.wakeup:
                    if (cutsceneevents[activecutsceneevent].NewState == PersonState.jumpingdown)
                        cutsceneevents[activecutsceneevent].OtherPerson.DropIntoRing();
                    else
                    {
                        if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                            cutsceneevents[activecutsceneevent].OtherPerson.WakeUp(cutsceneevents[activecutsceneevent].NewState, cutsceneevents[activecutsceneevent].NewStateTime);
                        else
                            cutsceneevents[activecutsceneevent].OtherAICharacter.WakeUp(cutsceneevents[activecutsceneevent].NewState, cutsceneevents[activecutsceneevent].NewStateTime);
                    }
                    // The scene moves on immediately and does not wait for the woken character.
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.jumpup:
                    // The first PlayerMoveTo entry serves as the platform target for the jump.
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                        cutsceneevents[activecutsceneevent].OtherPerson.JumpOntoPlatform(cutsceneevents[activecutsceneevent].PlayerMoveTo[0]);
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.endcutscene:
                    EndCutScene();
                    break;

                // Elevator events set elevatoron to 1 for up or -1 for down and reset the distance
                // travelled. They do not call NextCutSceneEvent, so the scene stays on this event
                // until a later call moves it on.
                case CutSceneEventType.elevatorup:
                    foreach (Player p in players)
                        p.PlayElevatorIdleAnimation();
                    elevatoron = 1;
                    totalelevatordistance = 0.0f;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.elevatorsound, 0.5f * Global.SoundEffectsVolume, 0, 0);
                    break;

                case CutSceneEventType.elevatordown:
                    foreach (Player p in players)
                        p.PlayIdleAnimation();
                    elevatoron = -1;
                    totalelevatordistance = 0.0f;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.elevatorsound, 0.5f * Global.SoundEffectsVolume, 0, 0);
                    break;

                case CutSceneEventType.startcountdown:
                    // The countdown length comes from the X of the first PlayerMoveTo entry, cast
                    // to int. For example, 90.7 starts a countdown of 90.
                    StartCountdownTimer((int)cutsceneevents[activecutsceneevent].PlayerMoveTo[0].X);
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.levelcomplete:
                    // Finishes the level and ends the scene in the same step; no further event is
                    // run from here.
                    LevelComplete((int)Wave.LEVELBEATAUTO);
                    EndCutScene();
                    break;

                case CutSceneEventType.bow:
                    cutsceneevents[activecutsceneevent].OtherAICharacter.Bow();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.wait:
                    // The character waits for NewStateTime, but the scene itself does not wait and
                    // moves on at once.
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                        cutsceneevents[activecutsceneevent].OtherPerson.CutSceneWait(cutsceneevents[activecutsceneevent].NewStateTime);
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.NPCupdatemax:
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                        cutsceneevents[activecutsceneevent].OtherPerson.MaximumX = 999999;
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.stoptalk:
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                        cutsceneevents[activecutsceneevent].OtherPerson.StopTalk();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.turnleft:
                    cutsceneevents[activecutsceneevent].OtherAICharacter.FaceLeft();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.turnright:
                    cutsceneevents[activecutsceneevent].OtherAICharacter.FaceRight();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.targetplayer:
                    // Unlike the other person events, this one calls OtherPerson without first
                    // checking it for null.
                    cutsceneevents[activecutsceneevent].OtherPerson.TargetPlayer();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.crypthostage3free:
                    // Each living player's current character gains Speed. A line of the form x =
                    // ++x adds exactly one, because the increment stores the new value and the
                    // assignment stores that same value again. Two lines therefore add 2: a Speed
                    // of 4 becomes 6. The result is then clamped to AttributeLimits.MAXIMUM.
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed] = temp;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed] = temp;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed] = temp;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed] = temp;
                    }

                    // Records the win for each player. The teammate arguments are
                    // orderedmemberlist with the player's own slot swapped for slot 0, so player 2
                    // receives slots 1, 0 and 3. Here each player passes its own alive flag,
                    // player 0 passes true, and slots 1 to 3 are recorded only when active.
                    Global.playerglobals[0].LevelBeaten(type, players[0].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[3], true);
                    if (players[1].IsActive) Global.playerglobals[1].LevelBeaten(type, players[1].Type, orderedmemberlist[0], orderedmemberlist[2], orderedmemberlist[3], players[1].IsAlive);
                    if (players[2].IsActive) Global.playerglobals[2].LevelBeaten(type, players[2].Type, orderedmemberlist[1], orderedmemberlist[0], orderedmemberlist[3], players[2].IsAlive);
                    if (players[3].IsActive) Global.playerglobals[3].LevelBeaten(type, players[3].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[0], players[3].IsAlive);
                    // The dynamic text call also plays the levelup sound at half the effects
                    // volume.
                    level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "SPEED ADDED!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    // The room is marked beaten on the first player's globals before
                    // CheckIfCemeteryIsBeaten runs, so this room already counts toward the four
                    // rooms it checks.
                    Global.playerglobals[0].LevelsBeaten[type] = 1;
                    // Saves the time before the cemetery check, which may call
                    // SaveLevelCompletionTime a second time.
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.crypthostage1free:
                    // Each living player's character gains three Defense through three increment
                    // lines, so a Defense of 4 becomes 7 before clamping to
                    // AttributeLimits.MAXIMUM.
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense] = temp;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense] = temp;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense] = temp;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense] = temp;
                    }
                    Global.playerglobals[0].LevelBeaten(type, players[0].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[3], true);
                    if (players[1].IsActive) Global.playerglobals[1].LevelBeaten(type, players[1].Type, orderedmemberlist[0], orderedmemberlist[2], orderedmemberlist[3], players[1].IsAlive);
                    if (players[2].IsActive) Global.playerglobals[2].LevelBeaten(type, players[2].Type, orderedmemberlist[1], orderedmemberlist[0], orderedmemberlist[3], players[1].IsAlive);
                    if (players[3].IsActive) Global.playerglobals[3].LevelBeaten(type, players[3].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[0], players[1].IsAlive);
                    level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "DEFENSE ADDED!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    Global.playerglobals[0].LevelsBeaten[type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.crypthostage2free:
                    // Each living player's character gains three Special in the same way, clamped
                    // to AttributeLimits.MAXIMUM.
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special] = temp;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special] = temp;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special] = temp;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special] = temp;
                    }
                    Global.playerglobals[0].LevelBeaten(type, players[0].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[3], true);
                    if (players[1].IsActive) Global.playerglobals[1].LevelBeaten(type, players[1].Type, orderedmemberlist[0], orderedmemberlist[2], orderedmemberlist[3], players[1].IsAlive);
                    if (players[2].IsActive) Global.playerglobals[2].LevelBeaten(type, players[2].Type, orderedmemberlist[1], orderedmemberlist[0], orderedmemberlist[3], players[2].IsAlive);
                    if (players[3].IsActive) Global.playerglobals[3].LevelBeaten(type, players[3].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[0], players[3].IsAlive);
                    level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "SPECIAL ADDED!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    Global.playerglobals[0].LevelsBeaten[type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.crypthostage4free:
                    // Each living player's character gains three Points in the same way, clamped
                    // to AttributeLimits.MAXIMUM.
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points] = temp;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points] = temp;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points] = temp;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points];
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points] = temp;
                    }
                    Global.playerglobals[0].LevelBeaten(type, players[0].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[3], true);
                    if (players[1].IsActive) Global.playerglobals[1].LevelBeaten(type, players[1].Type, orderedmemberlist[0], orderedmemberlist[2], orderedmemberlist[3], players[1].IsAlive);
                    if (players[2].IsActive) Global.playerglobals[2].LevelBeaten(type, players[2].Type, orderedmemberlist[1], orderedmemberlist[0], orderedmemberlist[3], players[2].IsAlive);
                    if (players[3].IsActive) Global.playerglobals[3].LevelBeaten(type, players[3].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[0], players[3].IsAlive);
                    level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "POINTS ADDED!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    Global.playerglobals[0].LevelsBeaten[type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.crypthostage5free:
                    // Each living player's character gains one each in Special, Points, Defense
                    // and Speed. Every attribute is clamped on its own, so one attribute already
                    // at AttributeLimits.MAXIMUM does not stop the others from rising.
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Special] = temp;

                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Points] = temp;

                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Defense] = temp;

                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)PlayerAttributeType.Speed] = temp;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Special] = temp;

                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Points] = temp;

                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Defense] = temp;

                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)PlayerAttributeType.Speed] = temp;
                    }

                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Special] = temp;

                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Points] = temp;

                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Defense] = temp;

                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)PlayerAttributeType.Speed] = temp;
                    }

                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Special] = temp;

                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Points] = temp;

                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Defense] = temp;

                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed]
                            = ++Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed];
                        temp = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed];
                        if (temp > (int)AttributeLimits.MAXIMUM) temp = (int)AttributeLimits.MAXIMUM;
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)PlayerAttributeType.Speed] = temp;
                    }
                    Global.playerglobals[0].LevelBeaten(type, players[0].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[3], true);
                    if (players[1].IsActive) Global.playerglobals[1].LevelBeaten(type, players[1].Type, orderedmemberlist[0], orderedmemberlist[2], orderedmemberlist[3], players[1].IsAlive);
                    if (players[2].IsActive) Global.playerglobals[2].LevelBeaten(type, players[2].Type, orderedmemberlist[1], orderedmemberlist[0], orderedmemberlist[3], players[2].IsAlive);
                    if (players[3].IsActive) Global.playerglobals[3].LevelBeaten(type, players[3].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[0], players[3].IsAlive);
                    level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "POINTS ADDED!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    Global.playerglobals[0].LevelsBeaten[type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.crypthostage6free:
                    // No attributes change in this case; the win is recorded, the level marked
                    // beaten and its time saved like the other hostage rooms.
                    Global.playerglobals[0].LevelBeaten(type, players[0].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[3], true);
                    if (players[1].IsActive) Global.playerglobals[1].LevelBeaten(type, players[1].Type, orderedmemberlist[0], orderedmemberlist[2], orderedmemberlist[3], players[3].IsAlive);
                    if (players[2].IsActive) Global.playerglobals[2].LevelBeaten(type, players[2].Type, orderedmemberlist[1], orderedmemberlist[0], orderedmemberlist[3], players[3].IsAlive);
                    if (players[3].IsActive) Global.playerglobals[3].LevelBeaten(type, players[3].Type, orderedmemberlist[1], orderedmemberlist[2], orderedmemberlist[0], players[3].IsAlive);
                    level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "NEW CHARACTER!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    Global.playerglobals[0].LevelsBeaten[type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.characterunlocked:
                    // The plural text is shown only for the two levels listed here. All four
                    // player globals then unlock the character tied to this level, whether or not
                    // that slot is active.
                    if (type == (int)FightSceneType.BrianAndMayorRoom || type == (int)FightSceneType.DogShow)
                        level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "NEW CHARACTERS!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    else
                        level.GamePlayScreen.AddDynamicTextObject(0, dialogvector, "NEW CHARACTER!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0);
                    Global.playerglobals[0].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    Global.playerglobals[1].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    Global.playerglobals[2].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    Global.playerglobals[3].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.fadeoutmusic:
                    // Same gong and fade as when a cut scene opens with this event.
                    Global.ScreenManager.PlaySound(Global.ScreenManager.gong, 1.0f * Global.SoundEffectsVolume, 0, 0);
                    float fadetime = 0.02f;
                    Global.ScreenManager.StartMusicFadeOutOnly(fadetime);
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.startbossmusic:
                    // Switches to boss music for this fight type. In B8760 the doors are also
                    // locked before the scene continues.
                    Global.ScreenManager.PlayFightSceneMusic(true, type);
                    if (type == (int)FightSceneType.B8760) LockDoors();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.special:
                    // For special events, NewStateTime selects a scripted action instead of giving
                    // a duration. Values other than 0 and 1 do nothing and do not move the scene
                    // on.
                    switch (cutsceneevents[activecutsceneevent].NewStateTime)
                    {
                        case 0: //make enemies spawn without stopping for battles
                            // Raises totaltospawn to 100, which is the limit AddHelicopterRider
                            // checks, then clears dead NPCs and locks the camera.
                            totaltospawn = 100;
                            PurgeDead();
                            cameralocked = true;
                            NextCutSceneEvent();
                            break;

                        case 1: //crashing for level 29
                            // Leaves the scene through a fade-out to level 29 at entry point 0,
                            // with a screen shake and six explosions. No further event is run from
                            // here.
                            Shake((int)ShakeLength.NORMALCRASH);
                            Crashing = true;
                            NextLevel = 29;
                            EntryPoint = 0;
                            StartFightSceneFadeOut(FadeOutCases.NextLevel);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(250, 150), false);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(350, 150), false);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(150, 200), false);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(320, 140), false);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(350, 150), false);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(380, 180), false);
                            break;
                    }
                    break;

                default:
                    EndCutScene();
                    break;
            }
        }

        /// <summary>
        /// Counts one batted ball for player index p, but only while BattingTimer is above zero. p
        /// must be a valid index into BattedBalls.
        /// </summary>
        public void AddToBattedBallScore(int p)
        {
            if (BattingTimer > 0)
                BattedBalls[p]++;
        }

        /// <summary>
        /// Marks the cemetery beaten once all four crypt hostage rooms are recorded as beaten on
        /// the first player's globals. It then refreshes every map point's colour and saves the
        /// completion time again. Every hostage reward calls it, so it fires on whichever of the
        /// four rooms is beaten last and again on any later hostage reward.
        /// </summary>
        private void CheckIfCemeteryIsBeaten()
        {
            if (Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.CryptHostage1Room] == 1 && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.CryptHostage2Room] == 1 && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.CryptHostage3Room] == 1
                && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.CryptHostage4Room] == 1)
            {
                Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.Cemetery] = 1;
                foreach (MapPoint mappoint in level.MapPoints)
                    mappoint.UpdateColor();
                SaveLevelCompletionTime();
            }
        }

        public void TestCutSceneProgress()
        {
            //check to see all players are where they're supposed to be in the cutscene
            bool endcutscene = true;
            foreach (Player p in players)
            {
                // Dead players are ignored, so if every player is dead the scene moves on straight
                // away.
                if (p.IsAlive && !p.ReachedCutScenePosition)
                    endcutscene = false;
            }
            if (endcutscene)
            {
                NextCutSceneEvent();
            }
        }

        /// <summary>
        /// Moves the current conversation on by one line and restarts the 3-second timer; it does
        /// nothing if the current event is not a conversation. After the last line,
        /// NextCutSceneEvent runs in the same call.
        /// </summary>
        public void NextDialogLine()
        {
            if (cutsceneevents[activecutsceneevent].Type != CutSceneEventType.conversation)
                return;
            dialogTime = 3.0f;
            bool morelines = cutsceneevents[activecutsceneevent].SayNextLine();
            if (!morelines)
                NextCutSceneEvent();
        }

        /// <summary>
        /// Lets a skip request move a conversation on by one line, exactly as NextDialogLine does.
        /// </summary>
        public void SkipDialog()
        {
            if (cutsceneevents[activecutsceneevent].Type != CutSceneEventType.conversation)
                return;
            NextDialogLine();
        }

        /// <summary>
        /// Gives enemy NPCs player targets in round-robin order, skipping dead players. With
        /// players 0 to 3 and player 1 dead, successive enemies get 0, 2, 3, 0, 2 and so on. Each
        /// AI character then picks its own target through TargetPlayer.
        /// </summary>
        public void ChooseEnemyTargets()
        {
            //give enemy players a character to target, and spread them evenly
            int numplayers = players.Count();
            int playerselect = 0;
                foreach (Person npc in persons)
                {
                    if (npc.IsEnemy)
                    {
                        // Skips dead slots, wrapping from the last slot back to 0. The cursor then
                        // moves past the chosen player so the next enemy lands on someone else.
                        while (!players[playerselect].IsAlive)
                        {
                            playerselect++;
                            if (playerselect >= numplayers) playerselect = 0;
                        }
                        npc.CurrentPlayerTarget = playerselect;
                        playerselect++;
                        if (playerselect >= numplayers) playerselect = 0;
                    }
                }

                foreach (AICharacter aichar in aicharacters)
                {
                    aichar.TargetPlayer();
                }
        }
        /// <summary>
        /// Creates an NPC in the ridingmotorcycle state at the projectile's position and links it
        /// to that projectile with the given draw offset. Unlike AddHelicopterRider, it does not
        /// count toward enemiesspawned.
        /// </summary>
        public void AddMotorcycleRider(Projectile originatingobject, int type, Vector2 drawoffset)
        {
            Person p = new Person(level, this, originatingobject.Position, type, 0.0f, false, PersonState.ridingmotorcycle);
            persons.Add(p);
            p.MotorcycleDrawOffset = drawoffset;
            p.Motorcycle = originatingobject;
        }

        /// <summary>
        /// Spawns a rider in the ridinghelicopter state, attached to originatingobject and counted
        /// in enemiesspawned. Once enemiesspawned exceeds totaltospawn, further calls are ignored.
        /// </summary>
        public void AddHelicopterRider(Object originatingobject, int type, Vector2 drawoffset)
        {
            if (enemiesspawned > totaltospawn)
                return;
            enemiesspawned++;

            Person p = new Person(level, this, originatingobject.Position, type, 0.0f, false, PersonState.ridinghelicopter, originatingobject);
            persons.Add(p);
            p.VehicleDrawOffset = drawoffset;
        }

        /// <summary>
        /// Spawns a rider like AddHelicopterRider, but without the spawn count or limit. It passes
        /// the vehicle's X as the fourth constructor argument where the other two methods pass
        /// 0.0f.
        /// </summary>
        public void AddRider(Object originatingobject, int type, Vector2 drawoffset)
        {

            Person p = new Person(level, this, originatingobject.Position, type, originatingobject.Position.X, false, PersonState.ridinghelicopter, originatingobject);
            persons.Add(p);
            p.VehicleDrawOffset = drawoffset;
        }

    }
}
