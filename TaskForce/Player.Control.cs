using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#if WINDOWS_PHONE
#endif
namespace TaskForce
{
    /// <summary>
    /// Our fancy little player character.
    /// </summary>
    internal partial class Player
    {
        private enum revivebuttons
        {
            a = 0,
            b = 1,
            x = 2,
            y = 3,
        }

        #region Initialization

        /// <summary>
        /// Test if the player is getting serviced for lift collision
        /// </summary>
        public bool TestLiftCollision()
        {
            foreach (Object obj in fightscene.Objects)
            {
                if (!obj.IsHeldByPerson && !obj.IsHeldByPlayer && obj.IsActive && (obj.IsLiftable || obj.IsDoor || obj.PlayerCanInteractWith))
                {
                    if (CollisionRectangle.Intersects(obj.LiftRectangle))
                    {
                        if (obj.IsBlunt)
                        {
                            sprite.PlayAnimation(level, fightAnimation, liftbluntanimation);
                            idleanimation = 22;
                            walkanimation = 22;
                            runanimation = 22;
                            jumpanimation = 22;
                            talkanimation = 116;
                            obj.PlayerHold(this, 0, -5);

                            liftedobject = obj;
                            isHoldingObject = true;
                            return true;
                        }
                        else if (obj.IsKnife)
                        {
                            sprite.PlayAnimation(level, fightAnimation, liftknifeanimation);
                            idleanimation = holdknifeanimation;
                            walkanimation = holdknifeanimation;
                            runanimation = holdknifeanimation;
                            jumpanimation = holdknifeanimation;
                            talkanimation = talkknifeanimation;
                            obj.PlayerHold(this, 0, -5);
                            liftedobject = obj;
                            isHoldingObject = true;
                            return true;
                        }
                        else if (obj.IsGun)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 107);
                            obj.PlayerHold(this, 0, -5);
                            liftedobject = obj;
                            isHoldingObject = true;
                            return true;
                        }
                        else if (obj.PlayerCanEnterDoor && !obj.DoorIsLocked && !fightscene.IsFading && idleanimation != 148)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 114);
                            obj.OpenDoorToEnter();

                            if (obj.PointsToLevel == -2)
                                fightscene.StartFightSceneFadeOut(FadeOutCases.NextArcadeLevel);
                            else if (obj.PointsToLevel == -1)
                            {
                                fightscene.StartFightSceneFadeOut(FadeOutCases.LevelComplete);
                                if (fightscene.Type == 162)
                                    fightscene.LevelComplete(4);
                            }
                            else
                            {
                                fightscene.NextLevel = obj.PointsToLevel;
                                fightscene.EntryPoint = obj.PointsToLevelEntryPoint;
                                fightscene.StartFightSceneFadeOut(FadeOutCases.NextLevel);
                            }
                            return true;
                        }
                        else if (obj.PlayerCanInteractWith)
                        {
                            if (!CantInteract)
                            {
                                if (obj.Type == 284)
                                {
                                    bool MissionBombisNotDefusedYet = true;
                                    foreach (Player P in fightscene.Players)
                                    {
                                        if (P.DownDefusing) MissionBombisNotDefusedYet = false;
                                    }

                                    if (MissionBombisNotDefusedYet)
                                    {
                                        DownDefusing = true;
                                        StartMeditating();
                                    }
                                }
                                else
                                {
                                    obj.InteractWithObject(playerindex);
                                    cantinteractTime = 1f;
                                    sprite.PlayAnimation(level, fightAnimation, 114);
                                }
                            }
                            return true;
                        }
                        else if (type != TaskForceMember.kid && !obj.IsDoor)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 11);
                            idleanimation = 12;
                            talkanimation = 115;
                            walkanimation = 13;
                            runanimation = 13;
                            jumpanimation = 12;
                            obj.PlayerHold(this, 0, -5);
                            liftedobject = obj;
                            isHoldingObject = true;
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Test if the player is getting serviced for lift collision
        /// just for the last boss battle arcade mode
        /// </summary>
        public bool TestLiftCollisionLastBoss()
        {
            foreach (Object obj in fightscene.Objects)
            {
                if (!obj.IsHeldByPerson && !obj.IsHeldByPlayer && obj.IsActive && (obj.IsLiftable || obj.IsDoor || obj.PlayerCanInteractWith))
                {
                    if (CollisionRectangle.Intersects(obj.LiftRectangle))
                    {
                        if (obj.PlayerCanEnterDoor && !obj.DoorIsLocked && !fightscene.IsFading)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 114);
                            obj.OpenDoorToEnter();

                            if (obj.PointsToLevel == -2)
                                fightscene.StartFightSceneFadeOut(FadeOutCases.NextArcadeLevel);
                            else if (obj.PointsToLevel == -1)
                            {
                                fightscene.StartFightSceneFadeOut(FadeOutCases.LevelComplete);
                                if (fightscene.Type == 162)
                                    fightscene.LevelComplete(5);
                            }
                            else
                            {
                                fightscene.NextLevel = obj.PointsToLevel;
                                fightscene.EntryPoint = obj.PointsToLevelEntryPoint;
                                fightscene.StartFightSceneFadeOut(FadeOutCases.NextLevel);
                            }
                            return true;
                        }
                        else if (obj.PlayerCanInteractWith)
                        {
                            if (!CantInteract)
                            {
                                if (obj.Type == 284)
                                {
                                    bool MissionBombisNotDefusedYet = true;
                                    foreach (Player P in fightscene.Players)
                                    {
                                        if (P.DownDefusing) MissionBombisNotDefusedYet = false;
                                    }

                                    if (MissionBombisNotDefusedYet)
                                    {
                                        DownDefusing = true;
                                        StartMeditating();
                                    }
                                }
                                else
                                {
                                    obj.InteractWithObject(playerindex);
                                    cantinteractTime = 1f;
                                    sprite.PlayAnimation(level, fightAnimation, 114);
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests if the player can stomp a downed enemy and plays the matching stomp animation.
        /// </summary>
        public int TestStompCollision()
        {
            foreach (Person person in fightscene.Persons)
            {
                if (person.IsEnemy && person.IsDown && person.IsAlive && person.IsAlert && person.CurrentState != PersonState.waitforrange)
                {
                    if (StompRectangle.Intersects(person.CollisionRectangle))
                    {
                        if (Position.Y > person.Position.Y)
                        {
                            sprite.PlayAnimation(level, fightAnimation, stompupanimation);
                            return stompupanimation;
                        }
                        sprite.PlayAnimation(level, fightAnimation, stompdownanimation);
                        return stompdownanimation;
                    }
                }
            }
            foreach (AICharacter aicharacter in fightscene.AICharacters)
            {
                if (aicharacter.IsEnemy && aicharacter.IsDown && aicharacter.IsAlive && !aicharacter.isInvincible)
                {
                    if (StompRectangle.Intersects(aicharacter.CollisionRectangle))
                    {
                        if (Position.Y > aicharacter.Position.Y)
                        {
                            sprite.PlayAnimation(level, fightAnimation, stompupanimation);
                            return stompupanimation;
                        }
                        sprite.PlayAnimation(level, fightAnimation, stompdownanimation);
                        return stompdownanimation;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Tests if the player overlaps another player, character or solid object.
        /// </summary>
        public bool TestSolidifyCollisions()
        {
            foreach (Player player in fightscene.Players)
            {
                if (player != this && CollisionRectangle.Intersects(player.CollisionRectangle))
                    return true;
            }
            if (!IsEnemy)
            {
                foreach (AICharacter aicharacter in fightscene.AICharacters)
                {
                    if ((object)aicharacter != this && aicharacter.IsAlive && CollisionRectangle.Intersects(aicharacter.CollisionRectangle))
                        return true;
                }
            }
            foreach (Object obj in fightscene.Objects)
            {
                if (CollisionRectangle.Intersects(obj.CollisionRectangle) && obj.Solid)
                    return true;
            }
            return false;
        }
        #endregion

        #region Started Game
        #region Update
        /// <summary>
        /// Selects the next unlocked character on the character select screen.
        /// </summary>
        public void CharacterAdvance(GameTime gameTime)
        {
            if (characterselectdelaytimer > 0)
            {
                characterselectdelaytimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            else
            {
                characterselectdelaytimer = 300;


                if (Global.HIZBOLLIAMODE)
                {
                    if (type == TaskForceMember.alhazardous)
                        type = TaskForceMember.greenmohamed;
                    else
                        type += 1;
                }
                else
                {
                    if (type == TaskForceMember.pumpkinhead)
                        type = TaskForceMember.drkarate;
                    else
                        type += 1;

                    while (Global.playerglobals[(int)logicalgamerindex].CharactersUnlocked[(int)type] == 0)
                    {
                        if (type == TaskForceMember.pumpkinhead)
                            type = TaskForceMember.drkarate;
                        else
                            type += 1;
                    }
                }
                
                Global.playercharacter[(int)logicalgamerindex] = (int)type;
                Global.playerglobals[logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;
            }
        }

        /// <summary>
        /// Selects the previous unlocked character on the character select screen.
        /// </summary>
        public void CharacterBack(GameTime gameTime)
        {
            if (characterselectdelaytimer > 0)
            {
                characterselectdelaytimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            else
            {
                characterselectdelaytimer = 300;

                if (Global.HIZBOLLIAMODE)
                {
                    if (type == TaskForceMember.greenmohamed)
                        type = TaskForceMember.alhazardous;
                    else
                        type -= 1;
                }
                else
                {
                    if (type == TaskForceMember.drkarate)
                        type = TaskForceMember.pumpkinhead;
                    else
                        type -= 1;

                    while (Global.playerglobals[(int)logicalgamerindex].CharactersUnlocked[(int)type] == 0)
                    {
                        if (type == TaskForceMember.drkarate)
                            type = TaskForceMember.pumpkinhead;
                        else
                            type -= 1;
                    }
                }

                Global.playercharacter[(int)logicalgamerindex] = (int)type;
                Global.playerglobals[logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;
            }
        }

        /// <summary>
        /// Switches between the available HUD layouts.
        /// </summary>
        public void SwitchHUD(GameTime gameTime)
        {
            if (hudselectdelaytimer > 0)
            {
                hudselectdelaytimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            else
            {
                hudselectdelaytimer = 300;
                Global.playerglobals[(int)logicalgamerindex].HudNumber += 1;
                if (Global.playerglobals[(int)logicalgamerindex].HudNumber > 1)
                    Global.playerglobals[(int)logicalgamerindex].HudNumber = 0;
            }
        }



        /// <summary>
        /// Resets the player to life.
        /// </summary>

        public void Continue(int starthealth)
        {
            if (fightscene.CantContinue)
                return;

            downTime = 0;
            isDown = false;
            Global.playerisactive[(int)logicalgamerindex] = true;

            if (isAlive || playerControl == PlayerControlState.cutscene || playerControl == PlayerControlState.tutorial)
                return;


            CanBeRevived = false;

            if (isHoldingObject)
            {
                if (holdingthisobject.Type == 47)
                {
                    holdingthisobject.Destroy = true;
                    isHoldingObject = false;
                }
            }
            




            DefineCharacteristics(type);

            ResetCharacterAnimation();

            isActive = true;
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width || firststartoflevel)
            {
                position.X = fightscene.ViewportBounds.X + 100;
                position.Y = (fightscene.Boundaries[0].y + fightscene.Boundaries[1].y) / 2;
                positionz = -150;
                sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                velocityZ = MaxFallSpeed;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 10);
                jumping = false;
            }

            fightscene.UpdateLivePlayerList();
            firststartoflevel = false;
            if (starthealth != -1)
            {
                if (starthealth < MaxHealth)
                    health = starthealth;
                else
                    health = MaxHealth;
                skill = 0;
            }
            if (fightscene.IsFailed)
            {
                fightscene.Continue();
            }
            fightscene.ChooseEnemyTargets();
        }
        /// <summary>
        /// Scales sound volume down when several players are alive.
        /// </summary>
        public float MultiPlayerSoundSuppressionFactor()
        {
            float factor = 1.0f;
            int playersalive = 0;
            foreach (Player player in FightScene.Players)
            {
                if (player.IsAlive)
                {
                    playersalive += 1;
                }
            }
            if (FightScene.Type == 5 || FightScene.Type == 116 || FightScene.Type == 139)
                factor = 1 - (playersalive - 1) * 0.1f;
            else
                factor = 1 - (playersalive - 1) * 0.2f;
            return factor;
        }
        public float PlayerSoundPan()
        {
            float pan = 0.0f;
            int playeri=1;
            foreach (Player player in FightScene.Players)
            {
                if (player.IsAlive)
                {
                    if (this == player) 
                        break;
                    else
                        playeri += 1;
                }
            }
            if (playeri == 1)
                pan = -0.5f;
            else if (playeri == 2)
                pan = 0.5f;
            else if (playeri == 3)
                pan = -1.0f;
            else
                pan = 1.0f;
            return pan;
        }
        public void PlayAnimationSound(int number)
        {
            if (number == 1)
            {
                PlayHitSound();
                AddToComboChain();
            }
            else if (number == 2)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.backbreakersound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan());
                fightscene.Shake(5);
                StartVibration(333, 1f, 0f);
            }
            else if (number == 3)
            {
                PlayBaseballSound();
            }
            else if (number == 4)
            {
                PlaySwooshSound();
            }
            else if (number == 5)
            {
                fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(0, 3), new Vector2(1, -1), 3f, Color.White * 0.5f, 0.4f, 0.4f);
            }
        }

        #endregion


        #region input processing

        

        // Toggles the state to display an icon or not
        private void TogglePlayerIndicatorIcon()
        {
            if (showplayericon)
            {
                showplayericon = false;
                Global.ShowEnemyLifeBars = false;
            }
            else
            {
                showplayericon = true;
                Global.ShowEnemyLifeBars = true;
            }
        }
        /// <summary>
        /// The player stops and smiles and meditates motherfucker
        /// </summary>
        public void StartMeditating()
        {
            idleanimation = 148;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
            velocity.X = 0;
            velocity.Y = 0;
        }
        public void Bow()
        {
            sprite.PlayAnimation(level, fightAnimation, 191);
        }
        private void StopDashing()
        {
            isDashingDown = false;
            isDashing = false;
            velocity.X = 0;
            foreach (Person obj in fightscene.Persons)
                if (CollisionRectangle.Intersects(obj.CollisionRectangle) && obj.IsAlive)
                {
                    if (obj.IsSolid)
                        obj.Desolidify();
                }
            Solidify();
        }

        public bool WarnProximity()
        {
            foreach (Person obj in fightscene.Persons)
            if (CollisionRectangle.Intersects(obj.ProximityRectangle) && obj.IsAlive && obj.IsAlert)
                {
                    obj.EvadeJump(this);
                    return true;
                }
            return false;
        }

        public void ChangeReviveButton()
        {
            ReviveButtonTimer = 2;
            int revivebuttonrand = fightscene.GetRandom();
            if (revivebuttonrand < 50)
                CurrentReviveButton = revivebuttons.x;
            else
                CurrentReviveButton = revivebuttons.y;
        }
        public void AdvanceReviveProgress(Player RevivingPlayer)
        {
            ReviveButtonProgess += 1;
            if (ReviveButtonProgess > RevivingPlayer.RevivePushesNeeded)
            {
                int starthealth = (int)RevivingPlayer.skill;
                RevivingPlayer.skill = 0;
                if (starthealth < 10)
                    starthealth = 10;
                Continue(starthealth);
            }
            ChangeReviveButton();
        }
        public void Block()
        {
            if (JustBlocked)
                return;
            ShowBlockedMessage();
            AddSkill(3);
            blockTime = 0.5f;
        }
        public void Duck()
        {
            if (JustBlocked)
                return;
            ShowDuckedMessage();
            AddSkill(3);
            blockTime = 0.5f;
        }
        #endregion



        #region messaging
        // Shows a blocked message
        public void ShowBlockedMessage()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.blockblow, 0.5f * Global.SoundEffectsVolume, 0f, 0f);
            fightscene.AddPlayerBlockedMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
        }
        public void ShowDuckedMessage()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.blockblow, 0.5f * Global.SoundEffectsVolume, 0f, 0f);
            fightscene.AddPlayerDuckedMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
        }
        #endregion
        #endregion

        #region After Game Over
        /// <summary>
        /// Makes the character inactive, so nothing is updated or drawn.
        /// </summary>
        public void Deactivate()
        {
            isAlive = false;
            isActive = false;
            firststartoflevel = true;
            drawHud = false;
        }
        #endregion

        #region Leveling Up
        public void LevelComplete()
        {
            balance = true;
        }


        public void UnplugController()
        {
        }
        #endregion

        #region Render
		/// <summary>
		/// Initiates rendering for the player sprite.
		/// </summary>
		public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
		{
            // If the character is in activated, do nothing.
            if (!this.isActive) { return; }


            #region Making Flashes
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                if (sprite.Playing == hitanimationnumber || IsHurtByTrap) // paint the animation according to the flashing color
                { 
                    float timei = ((float)gameTime.TotalGameTime.TotalSeconds + flashTime / 6f) * 20.0f;
                    int k = (int)timei % 4; 
                    currentPlayerColor = flashColors[0, k];
                }
                else if (IsFlashing)
                {
                    float timei = ((float)gameTime.TotalGameTime.TotalSeconds + flashTime / 6f) * 15.0f;
                    int k = (int)timei % 4; 
                    currentPlayerColor = flashColors[flashType, k];
                }
                else
                {
                    currentPlayerColor = this.PlayerTint; 
                }
            }
            #endregion
            Vector2 PositionForDrawing = new Vector2(Position.X, Position.Y + PositionZ);
            #region some replace legs checks
            if ((Math.Abs(Velocity.X) - 0.02f > 0f || Math.Abs(Velocity.Y) - 0.02f > 0f) && fightAnimation.AnimationReplaceLegs[sprite.Playing])
            {
                replacelegs = true;
                StartReplaceLegTimer = 0.04f;
            }
            else if (IsHeldByPerson)
            {
                replacelegs = true;
                StartReplaceLegTimer = 0.04f;
            }
            else if (StartReplaceLegTimer > 0)
            {
                replacelegs = true;
            }
            else
                replacelegs = false;
            #endregion
            float layerDepth;
            if (freezeframe > -1)
                layerDepth = heldby.Position.Y + Global.AnimationManager.ObjectLayerOffsetArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            else
                layerDepth = Position.Y + falldepthoffset;

            sprite.Draw(gameTime, spriteBatch,PositionForDrawing, 
                flip, 
                currentPlayerColor, 
                fightAnimation.AnimationQualities[1][sprite.Playing], 
                layerDepth, freezeframe, replacelegs, leglevel);
            


            if (ShowPlayerIconTimer > 0 || showplayericon)
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], PositionForDrawing - new Vector2(0f, 50), new Rectangle?(new Rectangle(404, 896, 7, 7)), PlayerIconColors[(int)logicalgamerindex], 0, new Vector2(3f, 7f), 1f, SpriteEffects.None, layerDepth + 9999f);
            #region drawing revive button on top of present character
            if (Revivable)
            {
                spriteBatch.Draw(
                    Global.ScreenManager.ButtonSheet,
                    PositionForDrawing - new Vector2(0f, 45 * ((2f - ReviveButtonTimer) / 2f)),
                    new Rectangle?(new Rectangle((int)CurrentReviveButton * 20, 0, 20, 20)),
                    Color.White * ((2f - ReviveButtonTimer) / 2f), 0,
                    new Vector2(10, 20), 1f,
                    SpriteEffects.None,
                    9999f);
            }
            #endregion

            //timer?
            if (DownDefusing)
            {
                Vector2 drawLoc = new Vector2(position.X - 24, position.Y - 70);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)drawLoc.X - 1, (int)drawLoc.Y - 1, 50, 8), new Rectangle?(new Rectangle(1, 0, 1, 1)), Color.Yellow, 0f, new Vector2(0, 0), SpriteEffects.None, 9997f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)drawLoc.X, (int)drawLoc.Y, 48, 6), new Rectangle?(new Rectangle(1, 0, 1, 1)), Color.LightSlateGray, 0f, new Vector2(0, 0), SpriteEffects.None, 9998f);

                float percentage = 1.0f - DefuseButtonTimer / (float)DefuseButtonTimerMax;
                int greenbarsize = (int)(48f * percentage);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)drawLoc.X, (int)drawLoc.Y, greenbarsize, 6), new Rectangle?(new Rectangle(1, 0, 1, 1)), Color.Red, 0f, new Vector2(0, 0), SpriteEffects.None, 9999f);
            }

            
        }
        #endregion
        #region helpers
        // Methods to start a vibration
        public void StopVibration()
        {
            VibrationOn = false;
            VibrationTimeInMilliseconds = 0;
            GamePad.SetVibration(LogicalGamer.GetPlayerIndex(logicalgamerindex), 0, 0);
        }
        public void StartVibration(int vibrationtime, float leftmotor, float rightmotor)
        {
            if (Global.VibrationOn && !Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing && !fightscene.IsFading)
            {
                VibrationOn = true;
                VibrationTimeInMilliseconds = vibrationtime;
                GamePad.SetVibration(LogicalGamer.GetPlayerIndex(logicalgamerindex), leftmotor, rightmotor);
            }
        }
        #endregion
    }
}
