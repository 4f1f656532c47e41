/*
 * Implements interaction, animation switching and drawing for game objects. InteractWithObject
 * branches on the object's numeric type, and for one type also on the fight scene's type, to
 * trigger scene effects or cut scenes. Each handled branch then disables further interaction and
 * flags controlsthisobject for destruction. Draw first snaps an active, non-door, non-following
 * object to the player or person holding it, using per-frame offset tables. Because that placement
 * runs before culling, the horizontal camera cull and the final draw both use the holder-derived
 * position. Draw2 redraws finite active objects through the sprite's alternate draw call without
 * any positioning or culling.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Object
    {
        /// <summary>
        /// Types with no case do nothing. Type 34 acts only when the scene type is 32, 138 or 49;
        /// in any other scene it leaves the object interactable and not destroyed.
        /// </summary>
        public void InteractWithObject(PlayerIndex playerindex)
        {
            switch (type)
            {
                case 34:
                    if (fightscene.Type == 32)
                    {
                        // Every object of type 33 in the scene, not just this one, switches to its
                        // held animation.
                        foreach (Object o in fightscene.Objects)
                        {
                            if (o.Type == 33)
                                o.PlayHeldAnimation();
                        }

                        fightscene.backgroundSoundInstance2FadeInProgress = true;
                        fightscene.StopCountdownTimer();
                        fightscene.AdvanceProgressLine();
                        playerCanInteractWith = false;
                        // The destroy flag is set on controlsthisobject rather than on this
                        // object. The line before it stops the same object from being used again.
                        controlsthisobject.Destroy = true;
                    }
                    else if (fightscene.Type == 138)
                    {
                        // Every trap in the scene is turned off.
                        foreach (Trap t in fightscene.Traps)
                        {
                            t.TurnOff();
                        }

                        playerCanInteractWith = false;
                        controlsthisobject.Destroy = true;
                    }
                    else if (fightscene.Type == 49)
                    {
                        fightscene.ShakeSpeedupOn = false;
                        fightscene.ShakeAmount = 3;

                        fightscene.StopCountdownTimer();
                        fightscene.AdvanceProgressLine();
                        playerCanInteractWith = false;
                        controlsthisobject.Destroy = true;
                    }
                    
                    break;
                // Cases 201, 275, 276, 277, 202, 203 and 204 share one pattern. Each stops
                // vibration for all players, starts a cut scene numbered per case for the
                // interacting player's index, and retires the object.
                case 201:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 6, false);

                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 275:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 31, false);

                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 276:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 32, false);

                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 277:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 33, false);

                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 202:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 7, false);
                    // Of the cut-scene cases, only 202 also ends the level. It calls LevelComplete
                    // after the cut scene has been started.
                    fightscene.LevelComplete(4);

                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 203:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 8, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 204:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 9, false);

                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
            }
        }

        public void PlayHeldAnimation()
        {
            // Unlike LowBattery and FullyCharged, this call passes no drawscale.
            sprite.PlayAnimation(level, heldAnimation, 0);
        }

        public void LowBattery()
        {
            // Replaces heldAnimation with a 128x64 sheet region, which is twice the 64-wide frame
            // rectangle, timed at 0.25f and looping. The new animation is started immediately at
            // the object's drawscale.
            heldAnimation = new ObjectAnimation(2,
                new Rectangle(1659, 1721, 128, 64),
                new Rectangle(0, 0, 64, 64), 0.25f, true);

            sprite.PlayAnimation(level, heldAnimation, 0, this.drawscale);
        }

        public void FullyCharged()
        {
            // This sheet region starts at 1787, which is 1659 + 128, directly right of the
            // low-battery region. It is only 64 wide and uses 1f where LowBattery uses 0.25f.
            heldAnimation = new ObjectAnimation(2,
                new Rectangle(1787, 1721, 64, 64),
                new Rectangle(0, 0, 64, 64), 1f, true);

            sprite.PlayAnimation(level, heldAnimation, 0, this.drawscale);
        }

        public void NormalCharge()
        {
            // Maps the random number onto a start value. Below 25 gives 1, 25 to 49 gives 2, 50 to
            // 74 gives 3, and 75 or more stays 0. For example, 60 gives 3, and a negative number
            // gives 1.
            int randomstart = 0;
            int number = fightscene.GetRandom();
            if (number < 25)
                randomstart = 1;
            else if (number < 50)
                randomstart = 2;
            else if (number < 75)
                randomstart = 3;
            
            // This plays the normal objectAnimation, not heldAnimation, from the chosen start
            // value.
            sprite.PlayAnimation(level, objectAnimation,
                randomstart, this.drawscale);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (this.IsActive && !isDoor)
            {
                // Active non-door objects reset holdframe to -1 on every call, and only the held
                // branches below give it another value. Doors and inactive objects keep whatever
                // holdframe they had.
                this.holdframe = -1;

                if (!followsperson && !followsplayer)
                {
                    if (isHeldByPlayer)
                    {
                        // The sign mirrors the table's X offset to the holder's facing. With a
                        // table offset of 12 and a player X of 300, the object goes to 288 when
                        // the player is unflipped and to 312 when flipped.
                        if (heldbyplayer.Flip == SpriteEffects.None)
                            this.heldoffsetx = -1;
                        else
                            this.heldoffsetx = 1;

                        //Set the position of the game object to where the player's items get drawn.
                        this.position.X = heldbyplayer.Position.X + this.heldoffsetx * heldbyplayer.Sprite.Animation.ObjectXOffsetFrameArray[heldbyplayer.Sprite.Playing][heldbyplayer.Sprite.FrameIndex];
                        // The Y position adds the table's Y offset, the player's PositionZ and
                        // this object's liftoffset. Both offset tables are indexed by the player
                        // sprite's playing animation and frame index.
                        this.position.Y = heldbyplayer.Position.Y + heldbyplayer.Sprite.Animation.ObjectYOffsetFrameArray[heldbyplayer.Sprite.Playing][heldbyplayer.Sprite.FrameIndex] + heldbyplayer.PositionZ + this.liftoffset;

                        // For players, only blunt, baton, knife and gun objects switch to
                        // heldAnimation. The person branch below also includes molotov and sign
                        // objects.
                        if (this.isBlunt || this.isBaton || this.isKnife || this.isGun)
                        {
                            sprite.PlayAnimation(level, this.heldAnimation);
                        }

                        // When the object does not animate on its own, its frame is pinned to the
                        // holder's current animation frame through the lookup table.
                        if (!this.animatewhenheld)
                            this.holdframe = heldbyplayer.Sprite.Animation.ObjectFrameToFrameArray[heldbyplayer.Sprite.Playing][heldbyplayer.Sprite.FrameIndex];

                        if (!this.cantflip)
                            this.flip = heldbyplayer.Flip;

                        //If the weapon should be drawn at the same depth as the player.
                        this.depth = heldbyplayer.Position.Y + 0.0001f;
                    }

                    if (isHeldByPerson)
                    {
                        if (heldbyperson.Flip == SpriteEffects.None)
                            heldoffsetx = -1;
                        else
                            heldoffsetx = 1;

                        // Persons read their offsets from the global AnimationManager tables,
                        // whereas players read them from their own sprite's animation.
                        position.X = heldbyperson.Position.X + heldoffsetx * Global.AnimationManager.ObjectXOffsetFrameArray[heldbyperson.Sprite.Playing][heldbyperson.Sprite.FrameIndex];
                        position.Y = heldbyperson.Position.Y + Global.AnimationManager.ObjectYOffsetFrameArray[heldbyperson.Sprite.Playing][heldbyperson.Sprite.FrameIndex] + heldbyperson.PositionZ + liftoffset + heldbyperson.HeldObjectDrawOffset + 1f;

                        if (isBlunt || isBaton || isKnife || isGun || isMolotov || isSign)
                        {
                            if (!isMolotov) //If it's a molotov, it starts out burning and shouldn't restart
                                sprite.PlayAnimation(level, heldAnimation);
                        }

                        // Adds PersonNumber * 0.001 plus 0.00099 to the holder's Y. For example, Y
                        // 200 with person 3 gives 200.00399, which stays below person 4's step of
                        // 200.004, so the object sits just after its holder's slot.
                        depth = heldbyperson.Position.Y + (heldbyperson.Sprite.PersonNumber * 0.001f) + 0.00099f;

                        if (!animatewhenheld)
                            holdframe = Global.AnimationManager.ObjectFrameToFrameArray[heldbyperson.Sprite.Playing][heldbyperson.Sprite.FrameIndex];

                        //Have to do something a little special for the baseball bat in the case of where a person is crawling.
                        //We want the bat to be drawn as if it was standing still on the ground, so we don't want to use the object's depth or position offsets.
                        if (isBaton && (heldbyperson.Sprite.Playing == 8 || heldbyperson.Sprite.Playing == 34))
                        {
                            // Because this runs after the general placement and holdframe
                            // assignment, it overrides both. It drops the table offsets and forces
                            // frame 0.
                            position.X = heldbyperson.Position.X;
                            position.Y = heldbyperson.Position.Y + heldbyperson.PositionZ + liftoffset + heldbyperson.HeldObjectDrawOffset + 1f;
                            holdframe = 0;
                        }

                        if (!cantflip)
                            flip = heldbyperson.Flip;
                    }
                }
            }
            
            // This block runs for doors and followers too, drawing them at whatever position they
            // already have.
            if (IsActive)
            {
                // Active objects of type 180 are never drawn here.
                if (type == 180)
                    return;

                //Check to see if it's on-screen before drawing the object. If it's off-screen don't draw it!
                if (this.Position.X + this.objectAnimation.FrameWidth < ((spriteBatch.GraphicsDevice.Viewport.X + this.fightscene.CameraPosition) / this.fightscene.FreeZoom))
                    return;

                // Together with the check above, this keeps only objects whose X lies within one
                // frame width of the zoomed view. With camera 400, zoom 2, viewport X 0 and width
                // 1280, an object is drawn when X + width >= 200 and X - width <= 840.
                if (this.Position.X - this.objectAnimation.FrameWidth > ((spriteBatch.GraphicsDevice.Viewport.Width + this.fightscene.CameraPosition) / this.fightscene.FreeZoom))
                    return;

                // When TheyLiveVisionOn is off, every object uses Draw. When it is on, only the
                // listed types use Draw and all others go through Draw2.
                if (!fightscene.TheyLiveVisionOn || type == 150 || type == 131 || type == 132 || type == 124 ||
                    type == 125 || type == 120 || type == 121 || type == 122 || type == 123 || type == 279 ||
                    type == 118 || type == 193 || type == 194 || type == 119 || type == 287 ||
                    type == 288 || type == 289 || type == 277 || type == 274 || type == 283)
                    sprite.Draw(gameTime, spriteBatch, this.position + this.drawoffset, this.flip, this.color, this.rotate, this.depth + this.depthoffset + falldepthoffset, this.holdframe, this.hang);
                else
                    sprite.Draw2(gameTime, spriteBatch, this.position + this.drawoffset, this.flip, this.color, this.rotate, this.depth + this.depthoffset + falldepthoffset, this.holdframe, this.hang);

                // The shadow is placed at heldbyy plus drawshadowy rather than at position.Y. Its
                // depth is 50 below the object's, and it is scaled by drawshadowscale around an
                // origin of (17, 4) inside the 37x9 source.
                if (this.drawshadow && !this.isHeldByPerson && !this.isHeldByPlayer)
                {
                    //The shadow
                    spriteBatch.Draw(Global.ScreenManager.Shadow, new Vector2(this.position.X,
                        this.heldbyy + drawshadowy), new Rectangle(0, 0, 37, 9),
                        Color.White, 0f, new Vector2(17, 4),
                        drawshadowscale, SpriteEffects.None, this.depth + depthoffset - 50f);
                }
            }
        }

        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch)
        {
            //Use this to dispaly objects invisible to taskers.
            if (!isFinite)
                return;
            
            // Nothing here repositions or culls the object, so it uses the position the last Draw
            // call computed.
            if (!this.IsActive)
                return;

            sprite.Draw2(gameTime, spriteBatch, this.position + this.drawoffset, this.flip, this.color, this.rotate, this.depth + this.depthoffset + falldepthoffset, this.holdframe, this.hang);
        }

        public void StoreObjectNumber(int num)
        {
            // Stores the number on the sprite rather than on the object.
            sprite.ObjectNumber = num;
        }
    }
}
