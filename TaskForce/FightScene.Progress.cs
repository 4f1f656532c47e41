/*
 * Runs the scripted flow of a fight scene. It releases new enemies when the kill or conversion
 * count reaches set values, moves the progress line on when the current goal is cleared, and locks
 * and unlocks doors. It also spawns hazards such as falling minions, projectile waves, fire rings
 * and sawblades, and it finishes a level by handing out experience, level unlocks and card unlocks
 * before fading to the next scene. TestProgress ties this together: it runs each scene type's
 * triggers first, then either checks a sealed room or advances the progress line. The methods
 * share the persons, objects, players, LivePlayers and ProgressList state, and many of them read
 * LivePlayers[0], so at least one live player must be listed.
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
    partial class FightScene : IDisposable
    {
        /// <summary>
        /// Compares the current totals to hard-coded values, so each batch fires only when the
        /// count equals that value exactly. Some scenes count kills alone and others count kills
        /// plus conversions. After the scripted part, a sealed room opens its doors once no living
        /// enemy is left. Any other scene moves to its next progress goal once no blocking enemy is
        /// left and the current goal is not the last one.
        /// </summary>
        public void TestProgress()
        {
            // Each stage rings the bell at a quarter of the effects volume and drops the next
            // group into the ring. Each kill threshold equals the index of the first person
            // dropped: 4 drops persons 4 to 7, 8 drops 8 to 10, 11 drops 11 to 16 and 17 drops 17
            // to 19. The AI character comes at 20 kills. Resizing one group means moving the later
            // thresholds with it.
            if (type == (int)FightSceneType.WrestlingRing)
            {
                if (kills == 4)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.wrestlingbellsound, .25f*Global.SoundEffectsVolume, 0, 0, false, false, false,false);
                    persons[4].DropIntoRing();
                    persons[5].DropIntoRing();
                    persons[6].DropIntoRing();
                    persons[7].DropIntoRing();
                }
                else if (kills == 8)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.wrestlingbellsound, .25f*Global.SoundEffectsVolume, 0, 0, false, false, false,false);
                    persons[8].DropIntoRing();
                    persons[9].DropIntoRing();
                    persons[10].DropIntoRing();
                }

                else if (kills == 11)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.wrestlingbellsound, .25f*Global.SoundEffectsVolume, 0, 0, false, false, false,false);
                    persons[11].DropIntoRing();
                    persons[12].DropIntoRing();
                    persons[13].DropIntoRing();
                    persons[14].DropIntoRing();
                    persons[15].DropIntoRing();
                    persons[16].DropIntoRing();
                }
                else if (kills == 17)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.wrestlingbellsound, .25f*Global.SoundEffectsVolume, 0, 0, false, false, false,false);
                    persons[17].DropIntoRing();
                    persons[18].DropIntoRing();
                    persons[19].DropIntoRing();
                }
                else if (kills == 20)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.wrestlingbellsound, .25f*Global.SoundEffectsVolume, 0, 0, false, false, false,false);
                    aicharacters[0].DropIntoRing();
                }

            }
            // EntryPoint chooses between two scripts. Entry 0 uses persons 41 to 55 at totals 41,
            // 44 and 50, and every other entry uses persons 3 to 17 at totals 2, 4 and 9. Each
            // landing spot is taken from the first live player's position, so LivePlayers must not
            // be empty here.
            if (type == (int)FightSceneType.Kidnappings)
            {
                if (EntryPoint == 0)
                {
                    if (kills + conversions == 41)
                    {
                        // The vector is subtracted, so an offset of 50 lands this person 50 units
                        // to the left of the player's current X at the same Y.
                        persons[41].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                        persons[42].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(100, 0));
                        persons[43].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                    }
                    else if (kills + conversions == 44)
                    {
                        persons[44].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[45].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(130, 0));
                        persons[46].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[47].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                        persons[48].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(100, 0));
                        persons[49].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                    }
                    else if (kills + conversions == 50)
                    {
                        persons[50].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[51].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(80, 0));
                        persons[52].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[53].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                        persons[54].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(100, 0));
                        persons[55].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                    }

                }
                else
                {
                    // Here the thresholds also equal the first index of each batch: 2 releases
                    // persons 3 to 5 rather than index 2. This differs from the entry-0 script
                    // above, where totals 41, 44 and 50 match indices 41, 44 and 50.
                    if (kills + conversions == 2)
                    {
                        persons[3].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                        persons[4].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(100, 0));
                        persons[5].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                    }
                    else if (kills + conversions == 4)
                    {
                        persons[6].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[7].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(76, 0));
                        persons[8].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[9].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                        persons[10].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(100, 0));
                        persons[11].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                    }
                    else if (kills + conversions == 9)
                    {
                        persons[12].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[13].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(130, 0));
                        persons[14].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(150, 0));
                        persons[15].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                        persons[16].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(100, 0));
                        persons[17].JumpOntoPlatform(Players[LivePlayers[0]].Position - new Vector2(50, 0));
                    }
                }
            }
            // A single extra person drops in when the combined total reaches three.
            if (type == (int)FightSceneType.ATrainCrossesII)
            {
                if (kills + conversions == 3)
                {
                    persons[3].DropIntoRing();
                }
            }
            // Three persons drop at 3, four more at 5, and at 11 only objects[1] is unlocked. That
            // call goes straight to the object, so unlike UnlockDoors it plays no surge sound and
            // leaves every other door as it is.
            if (type == (int)FightSceneType.WrestlingTemple)
            {
                if (kills + conversions == 3)
                {
                    persons[4].DropIntoRing();
                    persons[5].DropIntoRing();
                    persons[6].DropIntoRing();
                }
                if (kills + conversions == 5)
                {
                    persons[7].DropIntoRing();
                    persons[8].DropIntoRing();
                    persons[9].DropIntoRing();
                    persons[10].DropIntoRing();
                }
                if (kills + conversions == 11)
                    objects[1].UnlockDoor();
            }
            // At three kills persons 6 to 8 become enemies and may show life bars. Until then they
            // fail the IsEnemy test, so they neither keep the progress line from advancing nor
            // keep a sealed room shut.
            if (type == (int)FightSceneType.Carriers)
            {
                if (kills == 3)
                {
                    persons[6].IsEnemy = true;
                    persons[7].IsEnemy = true;
                    persons[8].IsEnemy = true;
                    persons[6].NeverShowLifeBar = false;
                    persons[7].NeverShowLifeBar = false;
                    persons[8].NeverShowLifeBar = false;
                }
            }
            // The groups grow from two to five persons. Each threshold equals the number of
            // persons released before it: person 0 gives 1, then persons 1 and 2 make 1 + 2 = 3,
            // three more make 6, and four more make 10.
            if (type == (int)FightSceneType.PopcornTruck)
            {
                if (kills + conversions == 1)
                {
                    persons[1].JumpOntoTruck();
                    persons[2].JumpOntoTruck();
                }
                if (kills + conversions == 3)
                {
                    persons[3].JumpOntoTruck();
                    persons[4].JumpOntoTruck();
                    persons[5].JumpOntoTruck();
                }
                if (kills + conversions == 6)
                {
                    persons[6].JumpOntoTruck();
                    persons[7].JumpOntoTruck();
                    persons[8].JumpOntoTruck();
                    persons[9].JumpOntoTruck();
                }
                if (kills + conversions == 10)
                {
                    persons[10].JumpOntoTruck();
                    persons[11].JumpOntoTruck();
                    persons[12].JumpOntoTruck();
                    persons[13].JumpOntoTruck();
                    persons[14].JumpOntoTruck();
                }

            }
            // Three groups of three (persons 6 to 14) board at totals 3, 6 and 8. These steps are
            // not multiples of the group size, so a group can arrive before the previous one is
            // fully beaten.
            if (type == (int)FightSceneType.SodaPopTruck)
            {
                if (kills + conversions == 3)
                {
                    persons[6].JumpOntoTruck();
                    persons[7].JumpOntoTruck();
                    persons[8].JumpOntoTruck();
                }
                if (kills + conversions == 6)
                {
                    persons[9].JumpOntoTruck();
                    persons[10].JumpOntoTruck();
                    persons[11].JumpOntoTruck();
                }
                if (kills + conversions == 8)
                {
                    persons[12].JumpOntoTruck();
                    persons[13].JumpOntoTruck();
                    persons[14].JumpOntoTruck();
                }

            }
            // Uses the same persons and thresholds as the soda pop truck script above.
            if (type == (int)FightSceneType.DracogenKFCTruck)
            {
                if (kills + conversions == 3)
                {
                    persons[6].JumpOntoTruck();
                    persons[7].JumpOntoTruck();
                    persons[8].JumpOntoTruck();
                }
                if (kills + conversions == 6)
                {
                    persons[9].JumpOntoTruck();
                    persons[10].JumpOntoTruck();
                    persons[11].JumpOntoTruck();
                }
                if (kills + conversions == 8)
                {
                    persons[12].JumpOntoTruck();
                    persons[13].JumpOntoTruck();
                    persons[14].JumpOntoTruck();
                }

            }
            // Has the same three groups as the other truck scenes, plus a fourth group (persons 15
            // to 17) at total 9.
            if (type == (int)FightSceneType.BurgerTruck)
            {
                if (kills + conversions == 3)
                {
                    persons[6].JumpOntoTruck();
                    persons[7].JumpOntoTruck();
                    persons[8].JumpOntoTruck();
                }
                if (kills + conversions == 6)
                {
                    persons[9].JumpOntoTruck();
                    persons[10].JumpOntoTruck();
                    persons[11].JumpOntoTruck();
                }
                if (kills + conversions == 8)
                {
                    persons[12].JumpOntoTruck();
                    persons[13].JumpOntoTruck();
                    persons[14].JumpOntoTruck();
                }
                if (kills + conversions == 9)
                {
                    persons[15].JumpOntoTruck();
                    persons[16].JumpOntoTruck();
                    persons[17].JumpOntoTruck();
                }
            }
            // Both branches send persons 0 to 8 aboard in groups of three, 3 apart. Entry point -1
            // starts at 9, and every other entry starts at 21.
            if (type == (int)FightSceneType.LuxuryYacht)
            {
                if (EntryPoint == -1)
                {
                    if (kills + conversions == 9)
                    {
                        persons[0].JumpOntoYacht();
                        persons[1].JumpOntoYacht();
                        persons[2].JumpOntoYacht();
                    }
                    if (kills + conversions == 12)
                    {
                        persons[3].JumpOntoYacht();
                        persons[4].JumpOntoYacht();
                        persons[5].JumpOntoYacht();
                    }
                    if (kills + conversions == 15)
                    {
                        persons[6].JumpOntoYacht();
                        persons[7].JumpOntoYacht();
                        persons[8].JumpOntoYacht();
                    }
                }
                else
                {
                    if (kills + conversions == 21)
                    {
                        persons[0].JumpOntoYacht();
                        persons[1].JumpOntoYacht();
                        persons[2].JumpOntoYacht();
                    }
                    if (kills + conversions == 24)
                    {
                        persons[3].JumpOntoYacht();
                        persons[4].JumpOntoYacht();
                        persons[5].JumpOntoYacht();
                    }
                    if (kills + conversions == 27)
                    {
                        persons[6].JumpOntoYacht();
                        persons[7].JumpOntoYacht();
                        persons[8].JumpOntoYacht();
                    }
                }

            }
            // At 51 kills the scene steps the progress line itself and starts a cutscene. Unlike
            // AdvanceProgressLine, this skips the door check, the pointing hand and the per-person
            // notification. ProgressList needs an entry after the current one, or the index runs
            // past its end.
            if (type == (int)FightSceneType.RadarIsland)
            {
                if (kills == 51)
                {
                    Progresslinenumber++;
                    progresslinegoal = ProgressList[Progresslinenumber];
                    StartCutScene();
                }
                else if (kills == 100)
                    grabhelicopters = true;
            }
            // Steps the progress line and starts a cutscene at nine combined kills and
            // conversions, with the same next-entry precondition as the radar island case.
            if (type == (int)FightSceneType.LeadMeToIt)
            {
                if (kills + conversions == 9)
                {
                    Progresslinenumber++;
                    progresslinegoal = ProgressList[Progresslinenumber];
                    StartCutScene();
                }
            }
            // Wakes persons 3 to 26 in index order into the ridingmotorcycle state at 2, 4, 6, 8,
            // 12 and 17 kills. The second argument is 10 for the first four groups, 15 for the
            // group at 12 and 20 for the group at 17.
            if (type == (int)FightSceneType.KingStreet)
            {
                if (kills == 2)
                {
                    persons[3].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[4].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 4)
                {
                    persons[5].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[6].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[7].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 6)
                {
                    persons[8].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[9].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[10].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 8)
                {
                    persons[11].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[12].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[13].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[14].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[15].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 12)
                {
                    persons[16].WakeUp(PersonState.ridingmotorcycle, 15);
                    persons[17].WakeUp(PersonState.ridingmotorcycle, 15);
                    persons[18].WakeUp(PersonState.ridingmotorcycle, 15);
                    persons[19].WakeUp(PersonState.ridingmotorcycle, 15);
                    persons[20].WakeUp(PersonState.ridingmotorcycle, 15);
                }
                else if (kills == 17)
                {
                    persons[21].WakeUp(PersonState.ridingmotorcycle, 20);
                    persons[22].WakeUp(PersonState.ridingmotorcycle, 20);
                    persons[23].WakeUp(PersonState.ridingmotorcycle, 20);
                    persons[24].WakeUp(PersonState.ridingmotorcycle, 20);
                    persons[25].WakeUp(PersonState.ridingmotorcycle, 20);
                    persons[26].WakeUp(PersonState.ridingmotorcycle, 20);
                }
            }
            // Groups are not woken in index order: persons 21 to 23 go first at 2 kills, persons
            // 12 to 20 at 7, and persons 24 onward after that. The test for 2 stands apart from
            // the else-if chain, but all the values differ, so at most one group wakes per call.
            if (type == (int)FightSceneType.BikerBar)
            {
                if (kills == 2)
                {
                    persons[21].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[22].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[23].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                if (kills == 7)
                {
                    persons[12].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[13].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[14].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[15].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[16].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[17].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[18].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[19].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[20].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 13)
                {
                    persons[24].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[25].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[26].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 18)
                {
                    persons[27].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[28].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[29].WakeUp(PersonState.ridingmotorcycle, 10);

                }
                else if (kills == 24)
                {
                    persons[30].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[31].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[32].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[33].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[34].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[35].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 30)
                {
                    persons[36].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[37].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[38].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[39].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[40].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[41].WakeUp(PersonState.ridingmotorcycle, 10);
                }
                else if (kills == 36)
                {
                    persons[42].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[43].WakeUp(PersonState.ridingmotorcycle, 10);
                    persons[44].WakeUp(PersonState.ridingmotorcycle, 10);
                }
               
            }
            // Both persons and AICharacters are scanned, and any living enemy in either list keeps
            // the doors shut. The progress line is never advanced in this branch.
            if (isSealedRoom)
            {
                bool proceed = true;
                foreach (Person p in persons)
                {
                    if (p.IsAlive && p.IsEnemy)
                        proceed = false;
                }
                foreach (AICharacter p in AICharacters)
                {
                    if (p.IsAlive && p.IsEnemy)
                        proceed = false;
                }
                if (proceed)
                {
                    // This is reached on every call in which no living enemy remains, so the surge
                    // sound in UnlockDoors plays each time.
                    UnlockDoors();
                }
            }
            else
            { 
                //See if the player is progressing to the next goal
                bool advanceprogressline = true;
                bool lastgoal = false;
                // The current goal is the last one when its index is the final slot. For example,
                // with four goals and Progresslinenumber at 3, advancing would read
                // ProgressList[4], past the end.
                if (ProgressList.Length == Progresslinenumber + 1)
                    lastgoal = true;
                foreach (Person p in persons)
                {
                    // An enemy blocks the advance only if it is alive, alert, not docile and not
                    // busy kidnapping. Sleeping or docile enemies and kidnappers can be left
                    // behind.
                    if (p.IsAlive && p.IsAlert && p.IsEnemy && !p.IsDocile && p.CurrentState != PersonState.kidnapping)
                    {
                        //Wrestlers only hold back the last goal
                        if (p.Type != (int)PersonType.Wrestler || lastgoal)
                            advanceprogressline = false;
                    }
                }
                // These steps repeat AdvanceProgressLine one for one and add the airport
                // checkpoint, so a change to one should be made to the other too.
                if (advanceprogressline && !lastgoal)
                {
                    Progresslinenumber++;
                    progresslinegoal = ProgressList[Progresslinenumber];
                    //check to see if progress we just gained means we need to open doors
                    if (unlockAfterWave == progresslinegoal)
                    {
                        // unlockAfterWave is compared with the goal value just read from
                        // ProgressList, not with its index.
                        UnlockDoors();
                    }
                    // Shows the pointing hand and sets showhandtime to 5 so the player is cued
                    // toward the new goal.
                    hand.Point();
                    showhandtime = 5f;
                    foreach (Person p in persons)
                    {
                        // Each person gets the new goal value so it can react to the advance
                        // itself.
                        p.TestProgress(progresslinegoal);
                    }
                    // When the new goal is exactly 600, 1000 or 1150, Global.ContinueEntryPoint is
                    // set to -4, -3 or -2. A later checkpoint overwrites an earlier one.
                    if (type == (int)FightSceneType.Airport)
                    {
                        if (progresslinegoal == 600)
                        {
                            Global.ContinueEntryPoint = -4;
                        }
                        if (progresslinegoal == 1000)
                        {
                            Global.ContinueEntryPoint = -3;
                        }
                        if (progresslinegoal == 1150)
                        {
                            Global.ContinueEntryPoint = -2;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Freezes every helicopter object, then runs the full LevelComplete path with a fade-out
        /// time of 5, which includes experience, unlocks and card messages.
        /// </summary>
        public void PlayerGrabsHelicopter()
        {
            foreach (Object o in objects)
            {
                if (o.Type == (int)ObjectType.Helicopter)
                    o.HelicopterStopped = true;
            }
            LevelComplete(5);
        }
        /// <summary>
        /// milkmankills goes up on every call. In the hacienda scene, once no living non-enemy
        /// person is left, the first AI character starts to flee. An empty persons list also counts
        /// as none left, and aicharacters must hold at least one entry.
        /// </summary>
        public void MilkManKill()
        {
            bool neutralsalive = false;
            milkmankills++;
            if (type == (int)FightSceneType.HaciendaNormalWays)
            {
                foreach (Person p in persons)
                {
                    if (!p.IsEnemy&& p.IsAlive)
                        neutralsalive=true;
                }
                if (!neutralsalive)
                    aicharacters[0].StartFlee();
            }
        }

        /// <summary>
        /// Only doors that are currently locked are unlocked. The surge sound plays even when no
        /// door changed.
        /// </summary>
        public void UnlockDoors()
        {
            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].IsDoor && objects[i].DoorIsLocked)
                    objects[i].UnlockDoor();
            }
            Global.ScreenManager.PlaySurge();
        }
        /// <summary>
        /// Locks every door whatever its current state and switches off every frequency modulator.
        /// UnlockDoors does not switch those modulators back on.
        /// </summary>
        public void LockDoors()
        {
            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].IsDoor)
                    objects[i].DoorIsLocked = true;
                if (objects[i].Type == (int)ObjectType.FrequencyModulator)
                    objects[i].IsActive = false;
            }
        }


        /// <summary>
        /// Spawns howmany persons at height 150 near the first live player and makes each one rain
        /// down. A count of zero or less spawns none. Each new person is appended to Persons, so
        /// later scans over persons include it.
        /// </summary>
        public void CallMinionRain(Vector2 target, PersonType minionType, int howmany)
        {
            Person p;
            for (int i = 0; i < howmany; i++)
            {
                // The X is the player's X plus 50 minus a random value. For example, with the
                // player at 600 and GetRandom returning 30, the minion lands at 620. In the crypt
                // shadow room, any result past 1400 is pulled back to 1400 minus a fresh random
                // value.
                float placement = Players[LivePlayers[0]].Position.X + (50 - GetRandom());
                if (type == (int)FightSceneType.CryptBossRoom2Shadow)
                {
                    if (placement > 1400)
                    {
                        placement = 1400 - GetRandom();
                    }
                }
                p = new Person(level, this, new Vector2(placement, 150), 9, true);
                Persons.Add(p);
                p.RainDown();
            }
        }


        public void CallWave(Vector2 target, int howlong)
        {
            // howlong * 3 / 2 uses integer arithmetic before the float subtraction. A length of 20
            // starts the wave 30 units left of target, and 21 gives 63 / 2 = 31, not 31.5.
            Vector2 wavestart = new Vector2(target.X - howlong * 3 / 2, target.Y);
            Global.ScreenManager.PlaySound(Global.ScreenManager.enemywave, .5f * Global.SoundEffectsVolume, 0, 0, false, false, false,false);
            // Builds a grid of 10 rows by howlong columns of rain projectiles, columns 3 apart and
            // rows 5 apart, each nudged by a random offset and given velocity (0, -50). A length
            // of 20 makes 200 projectiles spanning X offsets from -30 to +27 around the target.
            for (int x = 0; x < 10; x++)
            {
                for (int i = 0; i < howlong; i++)
                {
                    Vector2 offset = new Vector2(2 - (GetRandom() / 25), 2 - (GetRandom() / 25));
                    AddProjectile(wavestart + offset + new Vector2(i * 3, x * 5), new Vector2(0, -5 * 10), 2 * 1, ProjectileType.rain, "Graphics/Projectiles/bullet", new Rectangle(0, 0, 2, 2), 1);
                }
            }
        }
        /// <summary>
        /// Outside the airport, the center is kept where it is only when Y is above 100 and X lies
        /// between 70 and 250. Otherwise it is snapped to a fixed spot chosen by Y band and by
        /// which side of 160 X lies on. For example, (300, 90) becomes (210, 100) and (40, 110)
        /// becomes (80, 110).
        /// </summary>
        public void CallRingOfFire(Vector2 center)
        {
            if (!(type==(int)FightSceneType.Airport))
            {
                if (center.Y > 100 && center.X > 70 && center.X < 250)
                {
                }
                else
                {
                    if (center.Y < 100)
                    {
                        center.Y = 100;
                        if (center.X < 160)
                            center.X = 110;
                        else
                            center.X = 210;
                    }
                    else
                    {
                        if (center.Y < 120)
                        {
                            if (center.X < 160)
                                center.X = 80;
                            else
                                center.X = 220;
                        }
                        else
                        {
                            // For Y of 120 or more the snap points spread furthest apart, at 50
                            // and 260.
                            if (center.X < 160)
                                center.X = 50;
                            else
                                center.X = 260;
                        }
                    }
                }
            }
            float offset;
            // Each pass places four traps, 28 in all. The X offsets run from -60 to 0 and from 60
            // to 0, and the Y offsets are ±(i * 5) capped at 20, giving 0, 5, 10, 15, 20, 20, 20.
            // This makes a ring 120 wide and 40 tall with flattened top and bottom. At i = 0 the
            // two left traps share (-60, 0), and at i = 6 all four sit at X 0, overlapping in
            // pairs.
            for (int i = 0; i < 7; i++)
            {
                offset = i * 5;
                if (offset>20)
                    offset = 20;
                reuseTrapFromPool(center + new Vector2(i * 10 - 60, offset), TrapType.growingfire);
                offset = -i * 5;
                if (offset<-20)
                    offset = -20;
                reuseTrapFromPool(center + new Vector2(i * 10 - 60, offset), TrapType.growingfire);
                offset = i*5;
                if (offset>20)
                    offset = 20;
                reuseTrapFromPool(center + new Vector2(60 - i * 10, offset), TrapType.growingfire);
                offset = -i*5;
                if (offset<-20)
                    offset =-20;
                reuseTrapFromPool(center + new Vector2(60 - i * 10, offset), TrapType.growingfire);
            }
            // The ring sound plays once, after all 28 traps have been taken from the pool.
            Global.ScreenManager.PlaySound(Global.ScreenManager.firering, .25f*Global.SoundEffectsVolume, 0, 0, false, false, false,false);
        }
        /// <summary>
        /// Launches five sawblades 200 units past the right edge of the visible screen, at fixed
        /// heights from 117 to 196. Each moves at -10 in X, so they sweep leftward across the
        /// arena.
        /// </summary>
        public void CallSaw()
        {
            
            float sawstart = VisibleScreen.X + VisibleScreen.Width;
            reuseProjectileFromPool(ProjectileType.sawblade, new Vector2(sawstart + 200, 117), new Vector2(-10, 0), false, null, 0, 0, 0);
            reuseProjectileFromPool(ProjectileType.sawblade, new Vector2(sawstart + 200, 135), new Vector2(-10, 0), false, null, 0, 0, 0);
            reuseProjectileFromPool(ProjectileType.sawblade, new Vector2(sawstart + 200, 152), new Vector2(-10, 0), false, null, 0, 0, 0);
            reuseProjectileFromPool(ProjectileType.sawblade, new Vector2(sawstart + 200, 173), new Vector2(-10, 0), false, null, 0, 0, 0);
            reuseProjectileFromPool(ProjectileType.sawblade, new Vector2(sawstart + 200, 196), new Vector2(-10, 0), false, null, 0, 0, 0);
        }

        

        /// <summary>
        /// Advances without any check, so the caller must make sure ProgressList has an entry after
        /// the current one. It runs the same steps as the automatic advance in TestProgress, minus
        /// the airport checkpoint.
        /// </summary>
        public void AdvanceProgressLine()
        {
            Progresslinenumber++;
            progresslinegoal = ProgressList[Progresslinenumber];
            //check to see if progress we just gained means we need to open doors
            if (unlockAfterWave == progresslinegoal)
            {
                UnlockDoors();
            }
            hand.Point();
            showhandtime = 5f;

            foreach (Person p in persons)
            {
                p.TestProgress(progresslinegoal);
            }
        }
        /// <summary>
        /// Records that the player struck first. In the peace parade scene it also sets the first
        /// global game condition to 1.
        /// </summary>
        public void PlayerThrewFirstBlow()
        {
            playerthrewfirstpunch = true;
            if (type == (int)FightSceneType.PeaceParade)
                Global.GameConditions[0] = 1;
        }

        /// <summary>
        /// Rebuilds the list from living players, storing each one's logicalGamerIndex. Other
        /// methods use those values as indices into Players, as in Players[LivePlayers[0]]. Callers
        /// that read the first entry need at least one player alive.
        /// </summary>
        public void UpdateLivePlayerList()
        {
            liveplayers.Clear();
            foreach (Player p in players)
            {
                if (p.IsAlive)
                    liveplayers.Add(p.logicalGamerIndex);
            }
            slowscroll = true;
            startslowscroll = false;
        }
        /// <summary>
        /// A shorter completion path: it stops the countdown, counts the beaten level, stores the
        /// fade time and marks the scene completed. It then sends living persons fleeing, tells
        /// living players the level is complete and fades to the next arcade level. It awards no
        /// experience, unlocks or cards.
        /// </summary>
        public void ArcadeLevelComplete(int timetofadeout)
        {
            countdowntimeron = false;
            Global.LevelsBeat++;
            completeTime = timetofadeout;
            permanentlycompleted = true;
            foreach (Person p in persons)
                if (p.IsAlive)
                    p.StartFlee(true);
            foreach (Player p in players)
            {
                if (p.IsAlive)
                    p.LevelComplete();
            }
            StartFightSceneFadeOut(FadeOutCases.NextArcadeLevel);
        }
        /// <summary>
        /// Completes the level in a fixed order. It stops the timer and marks completion, disperses
        /// enemies, records unlocked levels, awards experience, then works out card unlocks from a
        /// snapshot of the team. Finally it shows card messages, notifies players, handles
        /// scene-specific transitions and saves the completion time.
        /// </summary>
        public void LevelComplete(int timetofadeout)
        {
            countdowntimeron = false;
            Global.LevelsBeat++;
            completeTime = timetofadeout;
            permanentlycompleted = true;
            // In the king street, biker bar and final fist puncher scenes, persons and drones stay
            // put. Everywhere else, living persons and every drone flee.
            if (type != (int)FightSceneType.KingStreet && type != (int)FightSceneType.BikerBar && type != (int)FightSceneType.FinalBattleFistPuncher)
            {
                foreach (Person p in persons)
                    if (p.IsAlive)
                        p.StartFlee(true);
                foreach (Drone d in drones)
                    d.StartFlee();
            }
            //Level the player beat

            if (!Global.DemoMode)
            {
                // Demo mode skips marking the UnlockLevels entries in player one's LevelsBeaten.
                foreach (int levelnumber in UnlockLevels)
                    Global.playerglobals[0].LevelsBeaten[levelnumber] = 1;
            }
            level.FightSceneComplete(type);
            // Takes a snapshot of the four member types, assuming exactly four player slots. Dead
            // or inactive slots are set to none, so each LevelBeaten call below sees only
            // teammates who were present and alive.
            TaskForceMember[] oldtaskforce = new TaskForceMember[] { players[0].Type, players[1].Type, players[2].Type, players[3].Type };
            for (int i = 0; i < 4; i++)
            {
                if (!players[i].IsAlive) oldtaskforce[i] = TaskForceMember.none;
            }
            // Experience is 100 times the multiplier, truncated to an integer: 1.5 gives 150 and
            // 1.255 gives 125. Each living player earns it separately.
            if (players[0].IsAlive)
                players[0].AddExperience((int)(100*ExperienceMultiplier));
            if (players[1].IsAlive)
                players[1].AddExperience((int)(100 * ExperienceMultiplier));
            if (players[2].IsAlive)
                players[2].AddExperience((int)(100 * ExperienceMultiplier));
            if (players[3].IsAlive)
                players[3].AddExperience((int)(100 * ExperienceMultiplier));
            bool unlocky1 = false;
            bool unlocky2 = false;
            bool unlocky3 = false;
            bool unlocky4 = false;
            int unlockcount = 0;
            if (!players[0].IsActive || !players[0].IsAlive) oldtaskforce[0] = TaskForceMember.none;
            if (!players[1].IsActive || !players[1].IsAlive) oldtaskforce[1] = TaskForceMember.none;
            if (!players[2].IsActive || !players[2].IsAlive) oldtaskforce[2] = TaskForceMember.none;
            if (!players[3].IsActive || !players[3].IsAlive) oldtaskforce[3] = TaskForceMember.none;
            // Each LevelBeaten call gets that player's own type plus the other three snapshot
            // slots. A true result counts as a new card. Player one's call always runs, and the
            // others run only for active slots.
            unlocky1 = Global.playerglobals[0].LevelBeaten(type, players[0].Type, oldtaskforce[1], oldtaskforce[2], oldtaskforce[3],true); 
            if (unlocky1)
                unlockcount++;
            // UnlockCharacterAfterLevelDefeated runs for all four player globals, whether or not
            // that slot is active.
            Global.playerglobals[0].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
            if (players[1].IsActive)
                unlocky2 = Global.playerglobals[1].LevelBeaten(type, players[1].Type, oldtaskforce[0], oldtaskforce[2], oldtaskforce[3], players[1].IsAlive);
            if (unlocky2)
                unlockcount++;
            Global.playerglobals[1].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
            if (players[2].IsActive)
                unlocky3 = Global.playerglobals[2].LevelBeaten(type, players[2].Type, oldtaskforce[1], oldtaskforce[0], oldtaskforce[3], players[2].IsAlive);
            if (unlocky3)
                unlockcount++;
            Global.playerglobals[2].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
            if (players[3].IsActive)
                unlocky4 = Global.playerglobals[3].LevelBeaten(type, players[3].Type, oldtaskforce[1], oldtaskforce[2], oldtaskforce[0], players[3].IsAlive);
            if (unlocky4)
                unlockcount++;
            Global.playerglobals[3].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
        
            // numplayers counts living players and decides whether a message names its player. For
            // example, in a two-player game where player 2 died, player 1 sees "NEW CARD!" with no
            // P1 prefix.
            int numplayers=0;
            foreach (Player p in Players)
            {
                if (p.IsAlive)
                    numplayers++;
            }
            // Exactly one unlock shows one message for that player. Two or more show a single
            // combined message, and zero shows nothing. Every message sits at the same spot: half
            // the title-safe width across and 525 below the forced title-safe Y.
            if (unlockcount == 1)
            {
                if (unlocky1)
                {
                    
                    Vector2 ptext = new Vector2(Global.ForcedTitleSafeAreaX + titlesafearea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
                    if (numplayers>1)
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "P1 NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                    else
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                }
                if (unlocky2)
                {
                    Vector2 ptext = new Vector2(Global.ForcedTitleSafeAreaX + titlesafearea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
                    if (numplayers > 1)
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "P2 NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                    else
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                }
                if (unlocky3)
                {
                    Vector2 ptext = new Vector2(Global.ForcedTitleSafeAreaX + titlesafearea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
                    if (numplayers > 1)
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "P3 NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                    else
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);

                }
                if (unlocky4)
                {
                    Vector2 ptext = new Vector2(Global.ForcedTitleSafeAreaX + titlesafearea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
                    if (numplayers > 1)
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "P4 NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                    else
                        level.GamePlayScreen.AddDynamicTextObject(2, ptext, "NEW CARD!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                }
            }
            else if (unlockcount > 1)
            {
                Vector2 ptext = new Vector2(Global.ForcedTitleSafeAreaX + titlesafearea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
                level.GamePlayScreen.AddDynamicTextObject(2, ptext, "NEW CARDS!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
            }
            // Living players are told the level is complete only after the card messages have been
            // queued.
            foreach (Player p in players)
            {
                if (p.IsAlive)
                    p.LevelComplete();
            }
            if (Type == (int)FightSceneType.WrestlingRing)
            {
                // The wrestling ring scene goes on to another scene instead of ending with the
                // usual fade: it sets NextLevel to 96 and EntryPoint to 1 and starts the fade
                // itself.
                NextLevel = 96;
                EntryPoint = 1;
                StartFightSceneFadeOut(FadeOutCases.NextLevel);
            }
            //Continue with the level if player completed level 50
            if (Type == (int)FightSceneType.HelicopterInterior)
            {
                // This mark lies outside the demo-mode check, so it is set even in demo mode.
                // LevelsBeat is incremented a second time here, and progress is saved before the
                // fade to level 82, entry 0.
                Global.playerglobals[0].LevelsBeaten[50] = 1;
                Global.LevelsBeat++;
                Global.SaveProgress();
                NextLevel = 82;
                EntryPoint = 0;
                StartFightSceneFadeOut(FadeOutCases.NextLevel);
            }
            // Runs last for every scene, including the scenes above that have already started a
            // fade.
            SaveLevelCompletionTime();
        }

    }
}
