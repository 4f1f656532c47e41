/*
 * Shows a title backdrop that fades in from black while a wind sound plays, then puts either the
 * main menu or the press-start screen on top and, as its own transition alpha drops, swaps the
 * audio over to fight music. Update runs a three-step state machine: state 0 fades out the black
 * overlay, state 1 adds the next screen, and state 2 watches TransitionAlpha to handle the music.
 * Update also steps a bounce timer and a looping title timer. Draw stretches one region of the
 * cut-scene sheet over the viewport and lays a black pixel over it at FadeAlpha.
 */
#region Using Directives

using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace TaskForce
{
    internal class HizbolliaBackgroundScreen : GameScreen
    {
        private ContentManager content;

        bool LoadMainMenuScreen = false;
        bool StopMusic = false;
        float FadeAlpha = 1;
        bool startmusicfade = false;
        int xscrolloffset = 0;

        float bouncetimer = 300;
        int bouncestate = 0;

        int state = 0;

        int titleframe = 0;
        float titleframetimer = 5f;

        int titleysource = 0;

        float introtimer = 4000f;

        public HizbolliaBackgroundScreen(bool showmainmenu)
        {
            LoadMainMenuScreen = showmainmenu;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        float titletimerspeed = .03f;
        float titletimer = .1f;
        float titletransition = 1f;
        int titlefadein = -1;

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // coveredByOtherScreen is forced to false, so the screens this one adds on top do not
            // count as covering it.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Flips bouncestate between 0 and 1 every 300 ms; ElapsedGameTime.Milliseconds is only
            // the whole-millisecond part of the frame time.
            bouncetimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (bouncetimer <= 0)
            {
                if (bouncestate == 0)
                    bouncestate = 1;
                else
                    bouncestate = 0;

                bouncetimer = 300;
            }

            // titletransition moves back and forth between 1 and 0 in steps of 0.03, one step
            // every titletimerspeed seconds, and holds for 3 s at 0 and 5 s at 1. titleysource
            // takes 105 times the value from before the step, so 0.5 gives 52.
            titleframetimer = Math.Max(0f, titleframetimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (titleframetimer == 0)
            {
                titleframetimer = titletimerspeed;
                titleysource = (int)(105 * titletransition);

                titletransition += (titlefadein * .03f);

                if (titletransition < 0f)
                {
                    titletransition = 0;
                    titlefadein *= -1;
                    titleframetimer = 3;
                }
                if (titletransition > 1)
                {
                    titletransition = 1;
                    titlefadein *= -1;
                    titleframetimer = 5;
                }
            }

            if (state == 0)
            {
                if(Global.ScreenManager.WindInstance.State != SoundState.Playing)
                    Global.ScreenManager.WindInstance.Play();

                if (FadeAlpha > 0)
                    FadeAlpha = FadeAlpha = FadeAlpha - gameTime.ElapsedGameTime.Milliseconds * 0.0002f;
                if (FadeAlpha < 0)
                {
                    state = 1;
                    FadeAlpha = 0;
                }
            }
            else if (state == 1)
            {
                // The state moves on before the screen is added, so state 1 lasts a single update
                // and the next screen is added only once.
                state = 2;

                if(LoadMainMenuScreen)
                    ScreenManager.AddScreen(new MainMenuScreen());
                else
                    ScreenManager.AddScreen(new PressStartScreen());
            }

            else if (state == 2)
            {
                // Runs while this screen's transition alpha is falling. Above 0.1, it starts one
                // audio fade-out, guarded by startmusicfade. Below 0.1, it stops all fades and the
                // wind and starts the fight music, and StopMusic keeps this branch from running
                // again.
                if (TransitionAlpha < 1f && !StopMusic)
                {
                    if (TransitionAlpha < .1f)
                    {
                        Global.ScreenManager.StopAllAudioFades();
                        Global.ScreenManager.WindInstance.Stop();
                        StopMusic = true;

                        Global.ScreenManager.PlayFightSceneMusic(false,163);
                    }
                    else
                    {
                        if (!startmusicfade)
                        {
                            startmusicfade = true;
                            Global.ScreenManager.StartAudioFadeOut(.02f);
                        }
                    }
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle titlesafearea = new Rectangle(0, 0, viewport.Width, viewport.Height);

            Matrix globalTransformation = Matrix.CreateScale(new Vector3(1f,1f, 1f)) * Matrix.CreateTranslation(0,0,0);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);

            // The black pixel drawn after the backdrop, at FadeAlpha, gives the fade-in from
            // black.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, titlesafearea, new Rectangle(1832,225,214,120), Color.White * TransitionAlpha);      
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, titlesafearea, new Rectangle(1, 1, 1, 1), Color.Black * FadeAlpha);
            spriteBatch.End();
            
            
        }
    }
}
