/*
 * Turns each button and trigger press into an action for the player. Which attack, throw, grab,
 * lift or special move runs depends on the character type, the animation number now playing, what
 * is being held, the height PositionZ and the hit chain. Holding the special button sets
 * specialengaged; while it is set, the punch, kick and grab handlers hand off to
 * PressPunchSpecial, PressKickSpecial and PressGrabSpecial. The punch, kick, grab, interact and
 * vision handlers each set a held-button flag and return early while it is set, so one press acts
 * once. Special moves spend skill at a cost that shrinks with specialattributevalue, and several
 * moves are gated by per-character perks in Global.playerglobals unless DebugMode is on.
 */
using System;
using System.Linq;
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
        #region Methods

        /// <summary>
        /// Used when the held person breaks free. It clears both hold flags, tells the person
        /// through ReleasedByPlayer, restores the default movement and talk animations, and plays
        /// the default idle at once. Unlike LetGoPerson, it starts the idle animation itself.
        /// </summary>
        public void PersonEscapes()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            holdingthisperson.ReleasedByPlayer();
            talkanimation = 79;
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);

        }

        /// <summary>
        /// Releases the held person through LetGo and restores the same animation set as
        /// PersonEscapes. It plays no animation, so whatever is on screen keeps running until the
        /// next PlayAnimation call.
        /// </summary>
        public void LetGoPerson()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            holdingthisperson.LetGo();
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            talkanimation = 79;
            
        }

        /// <summary>
        /// Only starts animation 32. The hold flags and the person are left untouched here;
        /// EndDropPersonAnimation does that part.
        /// </summary>
        public void DropPerson()
        {
            sprite.PlayAnimation(level, fightAnimation, 32);
        }

        /// <summary>
        /// Starts animation 57 only; isHoldingObject and liftedobject are not changed here.
        /// </summary>
        public void DropObject()
        {
            sprite.PlayAnimation(level, fightAnimation, 57);
        }

        /// <summary>
        /// Finishes a drop in a fixed order: both flags are cleared, then ReleasePerson runs, then
        /// Solidify and Dropped are called on holdingthisperson.
        /// </summary>
        public void EndDropPersonAnimation()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            ReleasePerson();
            holdingthisperson.Solidify();
            holdingthisperson.Dropped();
        }

        /// <summary>
        /// Turns the held object into a confiscation. It plays one of three collect sounds, calls
        /// Confiscated on the object and drops the hold. It then grants 20 skill, capped at the
        /// character's maximum, and shows a NEW CARD banner when ConfiscateGun reports a new card.
        /// </summary>
        public void ConfiscateObject()
        {
            // A value below 33 picks sound 0, 33 to 65 picks sound 1, and anything else picks
            // sound 2. Each plays at a third of the effects volume, scaled by the multiplayer
            // suppression factor and panned to this player.
            int r = fightscene.GetRandom();
            if (r < 33)
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[0], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, false);
            else if (r < 66)
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[1], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, false);                
            else 
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[2], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, false);                


            liftedobject.Confiscated();
            isHoldingObject = false;

            // AddSkill may raise skill past the cap, so it is clamped right after. For example,
            // with a cap of 100 and skill 90, adding 20 gives 110, which is cut back to 100.
            AddSkill(20);
            if (skill > Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type])
                skill = Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type];

            // Called on every confiscation; only a true result, meaning a new card, shows the
            // banner.
            bool newcard = Global.playerglobals[(int)logicalgamerindex].ConfiscateGun();

            if (newcard)
            {
                // Counts living players to decide whether the banner needs a player prefix.
                int alivecount = 0;
                foreach (Player p in fightscene.Players)
                    if (p.IsAlive) alivecount++;

                // Horizontally centred in the title-safe area, 525 units below its forced top
                // edge.
                Vector2 titlesafeposition = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width/2, Global.ForcedTitleSafeAreaY + 525);

                // Player one is the fallback label: any index other than Two, Three or Four keeps
                // "P1 ".
                string playername = "P1 ";
                if (logicalgamerindex == LogicalGamerIndex.Two)
                    playername = "P2 ";
                else if (logicalgamerindex == LogicalGamerIndex.Three)
                    playername = "P3 ";
                else if (logicalgamerindex == LogicalGamerIndex.Four)
                    playername = "P4 ";

                // With one living player the prefix is dropped, so only "NEW CARD!" shows. With
                // two alive, player two's banner reads "P2 NEW CARD!".
                if (alivecount == 1)
                    playername = "";

                level.GamePlayScreen.AddDynamicTextObject(2, titlesafeposition, playername + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f*Global.SoundEffectsVolume, 0.25f, 0f);
            }


        }

        /// <summary>
        /// Runs the character's punch special; PressPunchButton calls it while specialengaged is
        /// set. Nothing happens in the air. Types with no case fall to default, which throws a
        /// plain punch.
        /// </summary>
        public void PressPunchSpecial()
        {
            if (!isOnGround)
                return;

            // Costs below use integer math evaluated left to right: base -
            // base*specialattributevalue*2/100. With base 5 and specialattributevalue 25, 5*25*2 =
            // 250 and 250/100 = 2, so the cost is 3. At specialattributevalue 50 the cost reaches
            // 0.
            int specialcost;

            switch (type)
            {
                case TaskForceMember.kid:
                    if (sprite.Playing == 61) // 61 is idle with slingshot 
                    {                        
                        // The slingshot fire animation becomes idle, walk and jump before the cost
                        // check, so it stays in place even when NotEnoughSpecial is called.
                        sprite.PlayAnimation(level, fightAnimation, 63);
                        idleanimation = 63;
                        walkanimation = 63;
                        jumpanimation = 63;

                        specialcost = 5-5*specialattributevalue*2/100;
                        if (skill >= specialcost)
                            skill -= specialcost;
                        else
                        {
                            NotEnoughSpecial();
                            // break leaves the whole switch, so a failed payment also skips the
                            // keyboard-only fallback below.
                            break;
                        }

                        FireSlingShot();
                        
                    }
                    // This check is separate from the branch above. It only needs keyboard-only
                    // mode and a playing animation other than 184.
                    if (Global.KEYBOARDONLY && sprite.Playing != 184) // just incase somehow the animations aren't right
                        FireSlingShotOneAnimation();
                    break;

                case TaskForceMember.preston:
                case TaskForceMember.steve:
                case TaskForceMember.milkman:
                    // Unlike the kid case, the cost is charged before the animation changes, so a
                    // failed payment leaves the animations as they were.
                    if (sprite.Playing == 171) // full body idle
                    {
                        specialcost = 5 - 5 * specialattributevalue * 2 / 100;
                        if (skill >= specialcost)
                            skill -= specialcost;
                        else
                        {
                            NotEnoughSpecial();
                            break;
                        }  

                        sprite.PlayAnimation(level, fightAnimation, 173);                        
                        idleanimation = 173;
                        walkanimation = 173;
                        jumpanimation = 173;
                        FirePistol();
                    }
                    if (Global.KEYBOARDONLY && sprite.Playing != 186) // just incase somehow the animations aren't right
                        FireGunOneAnimation();
                    break;
                // The ogrady stun gun needs the player standing still, empty-handed and not in the
                // hit animation. The returns below also reject swings, falling animations 50 to 54
                // and the listed hit animations, without charging anything.
                case TaskForceMember.ogrady:
                    if (!isRunning && !isHoldingObject && sprite.Playing != hitanimationnumber)
                    {
                        if (sprite.Playing == 30 || sprite.Playing == swingbluntanimation || sprite.Playing == swingandthrowbluntanimation)
                            return;

                        if (sprite.Playing > 49 && sprite.Playing < 55) // some falling animation constitutes
                            return;

                        if (sprite.Playing == 66 || sprite.Playing == 2 || sprite.Playing == 3 || sprite.Playing == 68) //hit animations
                            return;

                        // Base cost 15: at specialattributevalue 25, 15*25*2 = 750 and 750/100 =
                        // 7, so 8 is charged.
                        specialcost = 15 - 15 * specialattributevalue * 2 / 100;
                        if (skill >= specialcost)
                            skill -= specialcost;
                        else
                        {
                            NotEnoughSpecial();
                            break;
                        }  

                        UseStunGun();
                    }
                    break;
                // The cases from here on call their move directly, with no cost check in this
                // method.
                case TaskForceMember.beekeeper:
                    ThrowBee();
                    break;
                case TaskForceMember.goldmohamed:
                    ThrowFireball();
                    break;
                case TaskForceMember.decapitan:
                    CockSuperManPunch();
                    break;
                case TaskForceMember.hella:
                    HeartSpinKick();
                    break;
                case TaskForceMember.steroid:
                    CockSuperManPunch();
                    break;
                case TaskForceMember.drkarate:
                    // drkarate needs perk 23 unlocked unless DebugMode is on; otherwise the press
                    // is ignored.
                    if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 23]==0 && !Global.DebugMode)
                        return;

                    ThrowFireball();
                    break;
                case TaskForceMember.zotmeister:
                    ThrowFireball();
                    break;
                case TaskForceMember.robotunicorn:
                    ThrowBee();
                    break;
                case TaskForceMember.greenmohamed:
                    ThrowFireball();
                    break;
                case TaskForceMember.alhazardous:
                    ThrowFireball();
                    break;
                case TaskForceMember.redmohamed:
                case TaskForceMember.pumpkinhead:
                    CockSuperManPunch();
                    break;
                case TaskForceMember.ash:
                    StartPsychicPush();
                    break;
                case TaskForceMember.kodoshin:
                    KodoshinSpinKick();
                    break;
                case TaskForceMember.lastboss:
                    SwordDash();
                    break;

                // Plays one of two plain punches unless one is already running. r.Next(12)+1 gives
                // 1 to 12, so 7 to 12 picks animation 2 and 1 to 6 picks animation 3, an even
                // split.
                default:
                    #region default
                    if (sprite.Playing != 2 && sprite.Playing != 3)
                    {
                        System.Random r = new System.Random();
                        int k = r.Next(12) + 1;
                        if (k > 6)
                            sprite.PlayAnimation(level, fightAnimation, 2);
                        else
                            sprite.PlayAnimation(level, fightAnimation, 3);
                    }
                    #endregion
                    break;
            }
        }



        /// <summary>
        /// Runs the character's kick special; PressKickButton calls it while specialengaged is set.
        /// It needs the ground and no held person. Types without a case do nothing.
        /// </summary>
        public void PressKickSpecial()
        {
            if (!isOnGround)
                return;

            // detect if holding something down, or in a grab

            if (isHoldingPersonOverhead || IsHoldingPerson)
                return;


            switch (type)
            {
                case TaskForceMember.kid:
                    // These moves start only while PositionZ is above -5, an extra height check on
                    // top of isOnGround.
                    if (PositionZ > -5.0f)
                        CockKidSlide();
                    break;
                case TaskForceMember.wolfman:
                    if (PositionZ > -5.0f)
                        CockWolfRoll();
                    break;
                case TaskForceMember.ogrady:
                case TaskForceMember.bathsalt:
                    CockRiotKick();
                    break;
                case TaskForceMember.hella:
                case TaskForceMember.zotmeister:
                    StartSweepDash();
                    break;
                case TaskForceMember.beekeeper:
                    BeeKeeperSpinningFlashKick();
                    break;
                case TaskForceMember.preston:
                case TaskForceMember.evilclown:
                    SpinningFlashKick();
                    break;
                case TaskForceMember.decapitan:
                    LegSweep();
                    break;
                
                case TaskForceMember.drkarate:
                case TaskForceMember.kodoshin:
                case TaskForceMember.milkman:
                case TaskForceMember.lastboss:
                case TaskForceMember.greenmohamed:
                    if (PositionZ > -5.0f)
                        FlashKick();
                    break;
                case TaskForceMember.robotunicorn:
                    if (PositionZ > -5.0f)
                        RobotUnicornDash();                    
                    break;
                case TaskForceMember.steroid:
                    StartGroundStomp();
                    break;

                case TaskForceMember.redmohamed:
                case TaskForceMember.goldmohamed:
                    StartGroundStomp();
                    break;
                case TaskForceMember.ash:
                case TaskForceMember.alhazardous:
                    SpinningFlashKick();
                    break;
                // steve has no height check, unlike the other FlashKick users above.
                case TaskForceMember.steve:
                    FlashKick();
                    break;
            }
        }

        /// <summary>
        /// Runs the grab special; PressGrabButton calls it while specialengaged is set. It is
        /// refused in the air, while holding an object or a person overhead, or while being held.
        /// </summary>
        public void PressGrabSpecial()
        {
            if (!isOnGround || isHoldingObjectOverhead || IsHoldingObject || isHoldingPersonOverhead || isHeldByPerson)
                return;

            int specialcost;

            switch (type)
            {
                case TaskForceMember.drkarate:
                    // Only drkarate pays its cost in this method. At specialattributevalue 25 the
                    // cost is 5 - 250/100 = 3.
                    specialcost = 5-5*specialattributevalue * 2 / 100;
                    if (skill >= specialcost)
                        skill -= specialcost;
                    else
                    {
                        NotEnoughSpecial();
                        break;
                    }                      

                    FreeSpinningBackFist();

                    
                    break;
                case TaskForceMember.decapitan:
                    // The plant-bomb cost is only compared with skill, not subtracted in this
                    // method. At specialattributevalue 25, 75*25*2 = 3750 and 3750/100 = 37, so 38
                    // skill is needed.
                    specialcost = 75 - 75*specialattributevalue * 2 / 100;
                    if (skill < specialcost)
                    {
                        NotEnoughSpecial();
                        break;
                    }   
                    StartPlantBomb();   
                        
                    break;
               
                case TaskForceMember.beekeeper:
                case TaskForceMember.robotunicorn:
                    // Same compare-only check with base 20. At specialattributevalue 25 the cost
                    // is 20 - 1000/100 = 10.
                    specialcost = 20 - 20 * specialattributevalue * 2 / 100;
                    if (skill < specialcost)
                    {
                        NotEnoughSpecial();
                        break;
                    }
                    BeeSpinKick();
                    break;
                case TaskForceMember.kid:                    
                    if (sprite.Playing == 61) // 61 is idle with slingshot
                    {
                        // Needs perk 22 for this character, or DebugMode. As in PressPunchSpecial,
                        // the animations change before the cost of 50 -
                        // 50*specialattributevalue*2/100 is checked.
                        if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 63);
                            idleanimation = 63;
                            walkanimation = 63;
                            jumpanimation = 63;

                            specialcost = 50 -50*specialattributevalue * 2 / 100;
                            if (skill >= specialcost)
                                skill -= specialcost;
                            else
                            {
                                NotEnoughSpecial();
                                break;
                            }    

                            FireSlingShotGrenade();
                        }
                    }
                    // As with the slingshot fallback in PressPunchSpecial, this runs in
                    // keyboard-only play whenever animation 184 isn't playing, whether or not the
                    // perk branch ran. A failed payment's break skips it.
                    if (Global.KEYBOARDONLY && sprite.Playing != 184) // just incase somehow the animations aren't right
                        FireSlingShotGrenadeOneAnimation();
                    break;
                // steroid and preston have explicit empty cases; any type not listed also does
                // nothing.
                case TaskForceMember.steroid:
                    break;
                case TaskForceMember.preston:
                    break;                   
                
            }
        }

        /// <summary>
        /// Heals through SmallFirstAid(20) for non-enemy players, except in auto-scrolling scenes
        /// (the tunnel runner).
        /// </summary>
        public void PullLeftTriggerSpecial()
        {
            if (isEnemy)
                return;

            if (fightscene.IsAutoScroll) // in tunnel runner
                return;


            SmallFirstAid(20);
        }

        /// <summary>
        /// Each case needs a perk for the character (20 for beekeeper, 22 for hella) or DebugMode.
        /// Other types ignore the trigger.
        /// </summary>
        public void PullLeftTrigger()
        {
            switch (type)
            {
                case TaskForceMember.beekeeper:
                    if(Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 20]==1 || Global.DebugMode)
                        MakeProjectilesFollow();
                    break;
                case TaskForceMember.hella:
                    if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode)                    
                        MakePeopleFollow();                    
                    break;
            }
        }

        /// <summary>
        /// Main punch handler. lastboss goes to its own handler. Everyone else is checked in this
        /// order: blocking animations, the running roll, the held-button latch, escape presses,
        /// held person, held object, overhead person, special, then combo, diving and plain
        /// attacks.
        /// </summary>
        public void PressPunchButton()
        {
            if (Type == TaskForceMember.lastboss)
            {
                PressPunchButtonLastBoss();
                return;
            }


            // get out of predefined states. Cross through them
            if (sprite.Playing == 122 || // throw up animations while being held
                sprite.Playing == 113 || //wolfman short idle animation
                sprite.Playing == 138 ||
                sprite.Playing == 31 ||
                sprite.Playing == 198 || sprite.Playing == 193 || sprite.Playing == 194) // golem sliding or charging
                return;


            // A running player with empty hands rolls instead of punching. This path runs before
            // the latch, so it doesn't set isholdingpunchbutton.
            if (isRunning &&  !isHoldingObjectOverhead && !IsHoldingObject && !isHoldingPersonOverhead) 
            {
                sprite.PlayAnimation(level, fightAnimation, 69);
                isRolling = true;
            }
            else
            {
                // The latch makes a held button act once: after it is set, later calls return here
                // until the flag is cleared.
                if (isholdingpunchbutton)
                    return;
                isholdingpunchbutton = true;
                
                if (IsHeldByPerson)
                {
                    // Each fresh press counts toward escaping; with the counter starting at 0, the
                    // thirteenth press calls ReleasePlayer on the holder. The test is for
                    // equality, so only the press that reaches exactly 13 does it.
                    pressestoescape++;
                    if (pressestoescape == 13)
                        heldby.ReleasePlayer();                                        
                }
                else
                {
                    // Any punch press that gets this far stops running first, even if a check
                    // below then returns.
                    if(isRunning)
                        isRunning = false;

                    // Swings, animation 137 and falling animations 50 to 54 block a new punch, but
                    // the latch and the running stop have already happened by this point.
                    if (sprite.Playing == 30 || sprite.Playing == swingbluntanimation || sprite.Playing == swingandthrowbluntanimation || sprite.Playing==137)
                        return;

                    if (sprite.Playing > 49 && sprite.Playing < 55) // some falling animation constitutes
                        return;

                    // A person held at waist level gets a per-character throw or strike; HeadButt
                    // is the fallback for every unlisted type.
                    if (IsHoldingPerson && isOnGround) // throw person 
                    {
                        if (type == TaskForceMember.kid)
                            Pounce();
                        else if (type == TaskForceMember.drkarate)
                            CraneKick();
                        else if (type == TaskForceMember.hella)
                            Kiss();
                        else if (type == TaskForceMember.decapitan)
                            ThrowAndKick();
                        else if (type == TaskForceMember.zotmeister)
                            ThrowAndKick();
                        else if (type == TaskForceMember.steroid)
                            Pummel();
                        else if (type == TaskForceMember.ash)
                            KissToPunch();
                        else
                            HeadButt();
                    }
                    else if (isHoldingObject && liftedobject.IsBlunt)
                    {
                        // A blunt object is swung, a knife is thrown as a knife, and anything else
                        // is thrown as an object. Blunt is tested before knife.
                        Swing();
                    }
                    else if (isHoldingObject && liftedobject.IsKnife)
                    {
                        ThrowKnife();
                    }
                    else if (isHoldingObject)
                    {
                        ThrowObject();
                    }
                    else if (isHoldingPersonOverhead)
                    {
                        ThrowPerson();
                    }
                    else if (specialengaged) // special button pushed down like kid in latest build
                    {
                        // Only reached with empty hands, so held items take priority over the
                        // special.
                        PressPunchSpecial();
                    }
                    else
                    {
                        // The holstered special idle 172 is undone before any normal attack.
                        if (idleanimation == 172)
                            SpecialHolstered();

                        // Spin-kick combo: a punch pressed during the first four frames of
                        // animation 5 or 123. It also needs perk 0 for the character, or
                        // DebugMode.
                        if ((sprite.Playing == 5 || sprite.Playing == 123)
                            && sprite.FrameIndex < 4 && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 0]==1 || Global.DebugMode))                                       
                        {
                            SpinKick(true);
                        }
                        else
                        {
                            // With PositionZ below -20 the press becomes the diving JumpSplash.
                            // The same threshold picks LowJumpKick in PressKickButton.
                            if (PositionZ < -20.0f)
                            {
                                #region diving kick   

                                JumpSplash();                                
                                #endregion
                            }
                            else
                            {
                                #region horizontal punch

                                // The swoosh is skipped while the jump animation is playing.
                                if (sprite.Playing != jumpanimation)
                                    PlaySwooshSound();

                                // A new punch only starts when neither punch 2 nor punch 3 is
                                // playing. During either of them, the press can chain into 49 or
                                // 50 instead.
                                if (sprite.Playing != 2 && sprite.Playing != 3)
                                {
                                    // With a hit chain above 3 and GetRandom() above 50, the
                                    // listed characters get a finisher. For example, a hitchain of
                                    // 4 with a roll of 70 makes decapitan play 137. Unlisted types
                                    // fall back to the random plain punch.
                                    if (hitchain > 3 && fightscene.GetRandom()>50)
                                    {
                                        switch(type)
                                        {
                                            case TaskForceMember.decapitan:
                                                sprite.PlayAnimation(level, fightAnimation, 137);
                                                break;
                                            case TaskForceMember.drkarate:
                                                FreeSpinningBackFist();
                                                break;
                                            case TaskForceMember.hella:
                                                sprite.PlayAnimation(level, fightAnimation, 138);
                                                break;
                                            case TaskForceMember.ash:
                                                sprite.PlayAnimation(level, fightAnimation, 138);
                                                break;
                                            case TaskForceMember.ogrady:
                                                sprite.PlayAnimation(level, fightAnimation, 142);
                                                break;
                                            case TaskForceMember.preston:
                                                sprite.PlayAnimation(level, fightAnimation, 142);
                                                break;
                                            default:
                                                System.Random r = new System.Random();
                                                int k = r.Next(12) + 1;
                                                if (k > 6)
                                                    sprite.PlayAnimation(level, fightAnimation, 2);
                                                else
                                                    sprite.PlayAnimation(level, fightAnimation, 3);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        System.Random r = new System.Random();
                                        int k = r.Next(12) + 1;
                                        if (k > 6)
                                            sprite.PlayAnimation(level, fightAnimation, 2);
                                        else
                                            sprite.PlayAnimation(level, fightAnimation, 3);
                                    }
                                }
                                else if (sprite.Playing == 2)
                                {
                                    // Chaining from punch 2 only works in its first four frames;
                                    // later presses do nothing.
                                    if (sprite.FrameIndex < 4)
                                    {
                                        sprite.PlayAnimation(level, fightAnimation, 49, true);
                                    }
                                }
                                else if (sprite.FrameIndex < 9) // sprite.Playing == 3
                                {
                                    // Reached only while punch 3 plays, since the earlier tests
                                    // rule out every other case. It chains within the first nine
                                    // frames.
                                    sprite.PlayAnimation(level, fightAnimation, 50, true);
                                    
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Punch handler for lastboss, built on sword animations. It shares the roll, latch and
        /// escape-press logic of PressPunchButton but checks the diving attack before the special.
        /// </summary>
        public void PressPunchButtonLastBoss()
        {
            // get out of predefined states. Cross through them
            if (sprite.Playing == 156 || sprite.Playing == 157 || sprite.Playing==163 || IsLevitating) // diving attack or upwards stab -- need to combo into special
                return;

            // Running with empty hands rolls instead of swinging, without setting the latch.
            if (isRunning && !isHoldingObjectOverhead && !IsHoldingObject && !isHoldingPersonOverhead && !isHoldingPersonOverhead)
            {
                sprite.PlayAnimation(level, fightAnimation, 69);
                isRolling = true;
            }
            else
            {
                if (isholdingpunchbutton)
                    return;
                isholdingpunchbutton = true;

                if (IsHeldByPerson)
                {
                    pressestoescape++;
                    // As in PressPunchButton, exactly the thirteenth fresh press releases the
                    // player.
                    if (pressestoescape == 13)
                        heldby.ReleasePlayer();
                }
                else
                {
                    if (isRunning)
                        isRunning = false;

                    // The diving attack wins over the special here, the reverse of the order in
                    // PressPunchButton.
                    if (PositionZ < -20.0f)
                    {
                        #region diving kick
                        JumpSplash();
                        #endregion
                    }
                    else if (specialengaged)
                    {
                        PressPunchSpecial();
                    }
                    else
                    {
                        #region horizontal swing
                        if (sprite.Playing != jumpanimation)
                            PlaySwordSwooshSound();

                        // With a hit chain above 4, a GetRandom() below 50 plays 163. This is
                        // tried before the spin-kick combo, so a long chain can pre-empt it.
                        if (hitchain > 4 && fightscene.GetRandom()<50)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 163);
                        }
                        else if (sprite.Playing == 159 && sprite.FrameIndex < 4 && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 0] == 1 || Global.DebugMode))
                        {
                            // The spin kick needs animation 159 in its first four frames, plus
                            // perk 0 or DebugMode.
                            SpinKick(true);
                        }
                        else
                        {
                            // Otherwise, 7 to 12 from r.Next(12)+1 plays 156 and 1 to 6 plays 157.
                            System.Random r = new System.Random();
                            int k = r.Next(12) + 1;
                            if (k > 6)
                                sprite.PlayAnimation(level, fightAnimation, 156);
                            else
                                sprite.PlayAnimation(level, fightAnimation, 157);
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Main kick handler, used by every type including lastboss. Swings, the listed animations,
        /// being held, and any animation with an AnimationIsDash value above 1 block it entirely,
        /// before the latch is touched.
        /// </summary>
        public void PressKickButton()
        {
            if (sprite.Playing == swingbluntanimation || sprite.Playing == swingandthrowbluntanimation || sprite.Playing == 183 || sprite.Playing==193
                || sprite.Playing == 194 || isHeldByPerson || sprite.Playing == 31 || fightAnimation.AnimationIsDash[sprite.Playing] > 1)
                return;



            // A kick during levitation (182) switches to 183 and does nothing else.
            if (sprite.Playing == 182) // levitate is being played
            {
                sprite.PlayAnimation(level, fightAnimation, 183); // play levitation animation
            }
            else
            {
                // For the listed types, an engaged special counts as a move in progress. That
                // stops the running roll below, so the kick can reach PressKickSpecial.
                bool specialmoveinprogress = false;
                if ((type == TaskForceMember.kid ||
                    type == TaskForceMember.beekeeper || type==TaskForceMember.preston || type==TaskForceMember.robotunicorn || type==TaskForceMember.ash || type==TaskForceMember.steve || type==TaskForceMember.milkman || type==TaskForceMember.kodoshin) &&
                    specialengaged) 
                    specialmoveinprogress = true;

                // && binds tighter than ||, so a running lastboss always rolls, whatever it holds
                // or has engaged.
                if (isRunning && (!specialmoveinprogress && !isHoldingObjectOverhead && !IsHoldingObject && !isHoldingPersonOverhead || type == TaskForceMember.lastboss))
                {
                    sprite.PlayAnimation(level, fightAnimation, 69);
                    isRolling = true;
                }
                else
                {
                    if (isholdingkickbutton)
                        return;
                    isholdingkickbutton = true;

                    // Held objects are thrown first. lastboss skips this step and falls through to
                    // the later tests.
                    if (isHoldingObject && type != TaskForceMember.lastboss)
                    {
                        if(liftedobject.IsKnife)
                            ThrowKnife();
                        else if(liftedobject.IsBlunt)
                            ThrowWeapon();
                        else
                            ThrowObject();
                    }
                    else if (IsHoldingPerson && isOnGround)
                    {
                        // From a waist hold, kid does a flip kick and every other type hoists the
                        // person.
                        if (type == TaskForceMember.kid)
                        {
                            FlipKick();// skill toss
                        }
                        else
                            Hoist();
                    }
                    else if (isHoldingPersonOverhead && !isOnGround)
                        JumpSlam();
                    else if (specialengaged)
                    {
                        PressKickSpecial();
                    }
                    else
                    {

                        if (idleanimation == 172)
                            SpecialHolstered();                            

                        // TestStompCollision returns 0 when there is nothing to stomp. Any other
                        // value goes to Stomp, which takes priority over chaining or kicking.
                        int stomptype = TestStompCollision();

                        if (stomptype != 0)
                        {
                            Stomp(stomptype);
                        }
                        else if (sprite.Playing == 2 && sprite.FrameIndex < 4)
                        {
                            // A kick can also chain out of punches 2 and 3, within the same frame
                            // windows as in PressPunchButton.
                            sprite.PlayAnimation(level, fightAnimation, 49, true);
                        }
                        else if (sprite.Playing == 3 && sprite.FrameIndex < 9)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 50, true);
                        }
                        else if (PositionZ < -20.0f)
                        {
                            #region extended diving kick
                            // With PositionZ below -20 the kick becomes LowJumpKick.
                            LowJumpKick();
                            #endregion
                        }
                        else if (sprite.Playing != kickanimation && sprite.Playing != 123 && !isHoldingPersonOverhead)
                        {
                            #region horizontal kick
                            // A new horizontal kick needs neither the kick animation nor 123 to be
                            // playing, and nothing held overhead; otherwise the press does
                            // nothing.
                            PlaySwooshSound();

                            // The hit chain picks the kick. Above 30 gives a jumping spin kick,
                            // flagged as started from a combo; 16 to 30 gives SpinKick(false);
                            // anything lower gives a plain Kick. For example, a hitchain of 20
                            // gives SpinKick(false).
                            if (hitchain > 30)
                            {
                                #region jumping spin kick
                                JumpingSpinKick();
                                SpinningKickInitiatedFromCombo = true;
                                #endregion
                            }
                            else if (hitchain > 15)
                                SpinKick(false);
                            else
                                Kick();
                            
                            #endregion

                        }
                    }
                }
            }
        }
            


        /// <summary>
        /// Interact handler. It lifts whatever TestLiftCollision (or the lastboss version) finds,
        /// and on success stops movement and drops the special.
        /// </summary>
        public void PressBButtonInteractButton()
        {
            if (isholdingbinteractionbutton) // if the press has been held
                return;
            // The latch is set before the other checks, so a refused press still uses it up.
            isholdingbinteractionbutton = true;

            // Needs the ground, a PositionZ of 0 or below, and not being held.
            if (isHeldByPerson || PositionZ > 0.0f || !isOnGround)
                return;

            // The sword diving attack 158 refuses the lift, and so does running.
            if (sprite.Playing == 158)// diving attack from sword -- need to combo into special
                return;


             if (isRunning)
                return;

            if (type == TaskForceMember.lastboss)
            {
                // check collisions with entities
                if (TestLiftCollisionLastBoss())
                {
                    movement = 0;                    
                    specialengaged = false;
                }  
            }
            else
            {
                // check collisions with entities
                if (TestLiftCollision())
                {
                    movement = 0;
                    specialengaged = false;
                }
            }

        }

        /// <summary>
        /// Grab handler; lastboss uses PressGrabButtonLastBoss. A running player with empty hands
        /// rolls and skips the latch. Otherwise the latch is set and a special, lift, grab,
        /// set-down, knee or overhead finisher is chosen.
        /// </summary>
        public void PressGrabButton()
        {
            if (type == TaskForceMember.lastboss)
            {
                PressGrabButtonLastBoss();
                return;
            }

            if (isholdinggrabbutton || sprite.Playing==31 || sprite.Playing==193 || sprite.Playing==194)
                return;

            if(isRunning && (!isHoldingObjectOverhead && !IsHoldingObject && !isHoldingPersonOverhead || type==TaskForceMember.lastboss))
            {
                sprite.PlayAnimation(level, fightAnimation, 69);
                isRolling = true;
            }
            else
            {       
                isholdinggrabbutton = true;

                // The holstered idle is undone before the special check, so this also happens for
                // a grab special.
                if (idleanimation == 172 && type!=TaskForceMember.lastboss)
                    SpecialHolstered();

                // The special is chosen before the height checks, which leaves PressGrabSpecial to
                // test the ground itself.
                if (specialengaged)
                {
                    PressGrabSpecial();
                }
                else
                {
                    // Off the ground or while held, only scenes whose Type is 38 do anything: a
                    // helicopter collision test.
                    if (isHeldByPerson || PositionZ > 0.0f || !isOnGround)
                    {
                        if (fightscene.Type == 38)
                            TestHelicopterCollision();
                        return;
                    }

                    if (isRunning)
                        return;

                    // With empty hands, a lift is tried first, and a person grab only if nothing
                    // can be lifted.
                    if (!isHoldingObject && !isHoldingPersonOverhead && !isHoldingPerson)
                    {
                        // check a lifting collision first
                        if (TestLiftCollision())
                        {
                            movement = 0;
                            specialengaged = false;
                        } // if nothing, attempt to grab person
                        else
                            GrabForPerson();

                    }
                    else if (isHoldingObject)
                    {
                        // A held object is set down with the blunt, knife or default set-down
                        // animation.
                        if(liftedobject.IsBlunt)
                            sprite.PlayAnimation(level, fightAnimation, setdownbluntanimation);
                        else if (liftedobject.IsKnife)
                            sprite.PlayAnimation(level, fightAnimation, setdownknifeanimation);
                        else
                            sprite.PlayAnimation(level, fightAnimation, 36);
                    }
                    else if (IsHoldingPerson && isOnGround)
                    {
                        if (type == TaskForceMember.robotunicorn)
                        {
                            FlipKick();// skill toss from robot unicorn
                        }
                        else
                            Knee(); // run into person and knee
                    }
                    else if (IsHoldingPersonOverhead && isOnGround)
                    {                        
                        // steroid always gets BackBreaker. Other types need perk 10 or DebugMode;
                        // without it they use DropPerson, which only starts an animation.
                        if (type == TaskForceMember.steroid || (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 10]==1 || Global.DebugMode))
                            BackBreaker();
                        else
                            DropPerson();
                    }
                }
            }
        }

        /// <summary>
        /// lastboss grab. During levitation (182) it ends the levitation and plays the jump
        /// animation without touching the latch. Otherwise it lifts if possible, or swings the
        /// sword into animation 158.
        /// </summary>
        public void PressGrabButtonLastBoss()
        {
            if (sprite.Playing == 182)
            {
                sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                IsLevitating = false;
            }
            else
            {
                if (isholdinggrabbutton)
                    return;
                isholdinggrabbutton = true;

                // Same air and held checks as the normal grab, including the helicopter test in
                // Type 38 scenes.
                if (isHeldByPerson || PositionZ > 0.0f || !isOnGround)
                {
                    if (fightscene.Type == 38)
                        TestHelicopterCollision();
                    return;
                }

                if (sprite.Playing == 158)// diving attack from sword -- need to combo into special
                    return;
                
                if (isRunning)
                    return;

                // When nothing can be lifted, the press becomes animation 158, the sword diving
                // attack that the check above refuses to restart.
                if (TestLiftCollisionLastBoss())
                {
                    movement = 0;
                    specialengaged = false;
                }
                else
                {
                    PlaySwordSwooshSound();
                    sprite.PlayAnimation(level, fightAnimation, 158);
                }
            }
        }

        /// <summary>
        /// Jump only matters here while specialengaged is set. An airborne preston (PositionZ below
        /// -10) flash-kicks, and a lastboss with at least 50 skill sets startedLevitate without
        /// spending skill in this method. Uppercut 193 blocks both.
        /// </summary>
        public void PressJumpButton()
        {
            if (sprite.Playing == 193) // uppercut
                return;

            if (specialengaged)
            {
                if (PositionZ < -10.0f && type == TaskForceMember.preston)
                {
                    FlashKick();
                }
                else if (type == TaskForceMember.lastboss && skill >= 50)
                {
                    startedLevitate = true;
                }
            }
        }

        /// <summary>
        /// Each fresh press flips TheyLiveVisionOn and calls the matching view method. UnlockDoors
        /// runs after either direction.
        /// </summary>
        public void PressVisionButton()
        {
            if (isholdingvisionbutton)
                return;

            isholdingvisionbutton = true;

            if (fightscene.TheyLiveVisionOn)
            {
                fightscene.TheyLiveVisionOn = false;
                fightscene.TheyLiveViewOff();
            }
            else
            {
                fightscene.TheyLiveVisionOn = true;
                fightscene.TheyLiveViewOn();                
            }

            fightscene.UnlockDoors();
        }

        /// <summary>
        /// Sets specialengaged unless the player is down, calling HandlePowerAura first for every
        /// type. kid, preston, steve and milkman have extra conditions and, unless KEYBOARDONLY,
        /// switch all three animations to a special stance (60 or 170). Every other type engages
        /// unconditionally.
        /// </summary>
        public void PressSpecialButton()
        {
            if (IsDown)
                return;

            HandlePowerAura();

            switch (type)
            {
                case TaskForceMember.kid:
                    // kid refuses while already engaged, running, holding an object or in the hit
                    // animation. In keyboard-only mode the flag is still set; only the animation
                    // swap is skipped.
                    if (!specialengaged && !isRunning && !isHoldingObject && sprite.Playing != hitanimationnumber)
                    {
                        if (!Global.KEYBOARDONLY)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 60);
                            idleanimation = 60;
                            walkanimation = 60;
                            jumpanimation = 60;
                        }
                        specialengaged = true;
                    }
                    break;
                case TaskForceMember.preston:
                case TaskForceMember.steve:
                case TaskForceMember.milkman:
                    // These three also refuse while holding a person.
                    if (!specialengaged && !isHoldingPerson && !isHoldingPersonOverhead && !isRunning && !isHoldingObject && sprite.Playing != hitanimationnumber)
                    {
                        if (!Global.KEYBOARDONLY)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 170);
                            idleanimation = 170;
                            walkanimation = 170;
                            jumpanimation = 170;
                        }
                        specialengaged = true;
                    }
                    break;
                // ogrady, beekeeper and hella behave the same as default.
                case TaskForceMember.ogrady:
                    specialengaged = true;
                    break;
                case TaskForceMember.beekeeper:
                    specialengaged = true;
                    break;
                case TaskForceMember.hella:
                    specialengaged = true;
                    break;
                default:
                    specialengaged = true;
                    break;
            }
        }

        /// <summary>
        /// Turns on the power aura for a special press unless the player fell to death or the press
        /// came from the keyboard path. SpecialStartedFromKeyboard is a one-shot flag cleared on
        /// every call, so it skips only one press.
        /// </summary>
        public virtual void HandlePowerAura()
        {
            if (felltodeath || SpecialStartedFromKeyboard)
            {
                SpecialStartedFromKeyboard = false;
                return;
            }
            SpecialStartedFromKeyboard = false;
            
            if (!poweraura.IsActive)
                poweraura.Activate();

        }

        /// <summary>
        /// Clears specialengaged for every type. Unless KEYBOARDONLY, kid swaps to stance 62 and
        /// preston, steve and milkman swap to the holstered 172. 172 stays the idle until an attack
        /// path calls SpecialHolstered or a cutscene or tutorial resets it.
        /// </summary>
        public void ReleaseSpecialButton()
        {

            switch (type)
            {
                case TaskForceMember.kid:
                    if (!Global.KEYBOARDONLY)
                    {
                        sprite.PlayAnimation(level, fightAnimation, 62);
                        idleanimation = 62;
                        walkanimation = 62;
                        jumpanimation = 62;
                    }
                    specialengaged = false;
                    break;
                case TaskForceMember.preston:
                case TaskForceMember.steve:
                case TaskForceMember.milkman:
                    if (!Global.KEYBOARDONLY)
                    {
                        sprite.PlayAnimation(level, fightAnimation, 172);
                        idleanimation = 172;
                        walkanimation = 172;
                        jumpanimation = 172;
                    }
                    specialengaged = false;
                    break;
                case TaskForceMember.ogrady:
                    specialengaged = false;
                    break;
                case TaskForceMember.beekeeper:
                    specialengaged = false;
                    break;
                default:
                    specialengaged = false;
                    break;
            }            
        }

        /// <summary>
        /// Saves the current idle in storedidleanimation and makes the talk animation the idle.
        /// Pair each call with StopTalk: a second Talk would save the talk animation itself as the
        /// idle to restore.
        /// </summary>
        public void Talk()
        {
            sprite.PlayAnimation(level, fightAnimation, talkanimation);
            storedidleanimation = idleanimation;
            idleanimation = talkanimation;
        }

        /// <summary>
        /// Restores and plays the saved idle, unless the victory thumbs-up 191 is playing, in which
        /// case the talk idle is kept.
        /// </summary>
        public void StopTalk()
        {
            if (sprite.Playing == 191) // thumbs up in victory
                return;

            idleanimation = storedidleanimation;
            sprite.PlayAnimation(level, fightAnimation, storedidleanimation);
            idleanimation = storedidleanimation;
        }

        /// <summary>
        /// Plays storedidleanimation rather than idleanimation, so it relies on Talk, StartCutscene
        /// or StartTutorial having saved one. It also zeroes movement and velocity.
        /// </summary>
        public void PlayIdleAnimation()
        {
            sprite.PlayAnimation(level, fightAnimation, storedidleanimation);
            movement = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
        }

        /// <summary>
        /// Same as PlayIdleAnimation, plus clearing replacelegs and its timer.
        /// </summary>
        public void PlayElevatorIdleAnimation()
        {
            sprite.PlayAnimation(level, fightAnimation, storedidleanimation);
            movement = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            replacelegs = false;
            StartReplaceLegTimer = 0;
        }

        /// <summary>
        /// Saves the idle before anything else, so a holstered 172 is saved and later played by
        /// PlayIdleAnimation, while idleanimation itself resets to the default. Dashing, running
        /// and levitating stop, and control moves to the cutscene state.
        /// </summary>
        public void StartCutscene()
        {
            storedidleanimation = idleanimation;
            isDashing = false;
            StopDashing();
            isRunning = false;
            IsLevitating = false;
            PlayerControl = PlayerControlState.cutscene;

            if (idleanimation == 172)
                idleanimation = defaultidleanimation;
        }

        /// <summary>
        /// Same as StartCutscene, except that levitation is left alone and control goes to the
        /// tutorial state.
        /// </summary>
        public void StartTutorial()
        {
            storedidleanimation = idleanimation;
            isDashing = false;
            StopDashing();
            isRunning = false;
            PlayerControl = PlayerControlState.tutorial;            

            if (idleanimation == 172) // Specials seem to cause a crash since the initial position must already be added
                idleanimation = defaultidleanimation;
        }

        /// <summary>
        /// Returns control to the player and plays idleanimation, not the stored one.
        /// </summary>
        public void EndCutScene()
        {            
            PlayerControl = PlayerControlState.player;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }

        

        
        #endregion
    }
}
