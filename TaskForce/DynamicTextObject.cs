/*
 * Shows an animated text banner: a main line whose letters appear one by one, rise to a peak and
 * then get a glow pass from left to right, with an optional smaller subtitle beneath it.
 * ActivateDynamicTextObject resets every animation field, turns both strings into lists of glyph
 * indices, shifts the position so the text stays inside a 1280-pixel-wide area, and picks the
 * sprite sheet row from global game settings. Draw both advances and renders the animation, so the
 * timers only move while Draw is being called and no pause menu is showing. The phases run in a
 * fixed order (rise, glow sweep, final hold), each ended by a millisecond countdown. After the
 * hold, the object deactivates itself if it was told to destroy internally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    /// <summary>
    /// An instance can be activated again and again, because ActivateDynamicTextObject clears every
    /// list and resets every timer before filling them.
    /// </summary>
    class DynamicTextObject
    {
        #region Declaration Section

        int playerindex;

        public int PlayerIndex
        {
            get { return playerindex; }
        }

        Level level;

        public Level Level
        {
            get { return level; }
        }

        FightScene fightscene;

        public string DynamicTextMainString = "";
        /// <summary>
        /// Glyph indices of the main and sub strings, one entry per input character, filled in
        /// order by ActivateDynamicTextObject.
        /// </summary>
        List<alphabet> DynamicTextMain = new List<alphabet>();
        List<alphabet> DynamicTextSub = new List<alphabet>();
        int DynamicTextMainLength = 0;
        int DynamicTextSubLength = 0;
        /// <summary>
        /// Row offset in the normal sprite sheet: 0 by default, otherwise 42 or 84 depending on
        /// global mode and difficulty. The glow sheet is always read from row 0.
        /// </summary>
        int spritesheetYpos = 0;

        /// <summary>
        /// Current Y of each main letter, indexed like DynamicTextMain, so that letters can rise
        /// independently of each other.
        /// </summary>
        List<int> DynamicTextYPos = new List<int>();
        int DynamicTextYPeak = 0;
        int DynamicTextXPos = 0;
        int DynamicTextSubXPos = 0;
        int DynamicTextYPosOriginal = 0;
        /// <summary>
        /// Number of main letters revealed so far; only these letters are moved and drawn.
        /// </summary>
        int DynamicLettersExposed = 0;
        int nextlettertimer = 0;
        int lettermovetimer = 0;
        /// <summary>
        /// All timers count down in milliseconds of game time.
        /// </summary>
        int letterglowtimer = 45; //time per letter;
        int finaltimer = 1000;
        /// <summary>
        /// -1 means that no letter is highlighted by the glow sweep.
        /// </summary>
        int CurrentGlowLetter = -1;
        /// <summary>
        /// At most one of the three phase flags is true at a time, and they hand over in order from
        /// movement to glow to final display.
        /// </summary>
        bool DynamicTextMovementUnderway = true;
        bool TextSlideGlowUnderway = false;
        bool FinalDisplayUnderway = false;
        bool DrawSecondaryText = false;

        int maintextzoom = 1;
        int subtextzoom = 2;

        bool destroy;

        public bool Destroy
        {
            get { return destroy; }
            set { destroy = value; }
        }
        bool isActive;

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        SoundEffect dtosound;
        float dtovol = 0f;
        float dtopitch = 0f;
        float dtopan = 0f;

        /// <summary>
        /// Cleared on activation so the sound plays once, on the first Draw after that.
        /// </summary>
        bool soundhasplayed = true;

        /// <summary>
        /// When false, the object stays active after the final hold and keeps drawing until its
        /// owner clears IsActive or sets Destroy.
        /// </summary>
        bool destroythisinternally = true;

        /// <summary>
        /// Each value's position is its column in the sprite sheets (source x = 22 × index), so
        /// reordering the enum would change which glyph is drawn.
        /// </summary>
        enum alphabet { a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, exclamation, space, question, one, two, three, four, five, six, seven, eight, nine, zero, colon, period, plus, minus };
        
        #endregion Declaration Section

        /// <summary>
        /// Stores the self-deactivation choice on an inactive object; a later
        /// ActivateDynamicTextObject call replaces it with its own argument.
        /// </summary>
        public DynamicTextObject(int playerindex, Level level, FightScene fightscene, Vector2 position, string MainText, string SubText, bool destroyinternally) : this(playerindex, level, fightscene, position, MainText, SubText, null, 0, 0, 0)
        {
            destroythisinternally = destroyinternally;
        }

        public DynamicTextObject(int playerindex, Level level, FightScene fightscene, Vector2 position, string MainText, string SubText) : this(playerindex, level, fightscene, position, MainText, SubText, null, 0, 0, 0)
        {
        }

        /// <summary>
        /// Only marks the object inactive. None of the arguments are stored, so Draw shows nothing
        /// until ActivateDynamicTextObject has been called.
        /// </summary>
        public DynamicTextObject(int playerindex, Level level, FightScene fightscene, Vector2 position, string MainText, string SubText, SoundEffect dtosound, float dtovol, float dtopitch, float dtopan)
        {
            isActive = false;
        }

        /// <summary>
        /// Resets all animation state, converts and positions the text, and only then sets
        /// isActive, so Draw never sees a half-built object.
        /// </summary>
        public void ActivateDynamicTextObject(int playerindex, Level level, FightScene fightscene, Vector2 position, string MainText, string SubText, SoundEffect dtosound, float dtovol, float dtopitch, float dtopan, bool destroyinternally)
        {
            DynamicTextMain.Clear();
            DynamicTextSub.Clear();
            DynamicTextMainLength = 0;
            DynamicTextSubLength = 0;
            spritesheetYpos = 0;

            DynamicTextYPos.Clear();

            soundhasplayed = true;
            DynamicTextYPeak = 0;
            DynamicTextXPos = 0;
            DynamicTextSubXPos = 0;
            DynamicTextYPosOriginal = 0;
            DynamicLettersExposed = 0;
            nextlettertimer = 0;
            lettermovetimer = 0;
            letterglowtimer = 45; //time per letter;
            finaltimer = 1000;
            CurrentGlowLetter = -1;
            DynamicTextMovementUnderway = true;
            TextSlideGlowUnderway = false;
            FinalDisplayUnderway = false;
            DrawSecondaryText = false;

            maintextzoom = 1;
            subtextzoom = 2;

            destroythisinternally = destroyinternally;

            DynamicTextMainString = MainText;
            this.level = level;
            this.fightscene = fightscene;
            this.playerindex = playerindex;
            destroy = false;

            this.dtosound = dtosound;
            this.dtovol = dtovol;
            this.dtopitch = dtopitch;
            this.dtopan = dtopan;
            soundhasplayed = false;

            // Main glyphs are drawn at twice the 22×20 cell size, replacing the value just reset
            // above; subtitle glyphs use zoom 2 on an 11×10 base.
            maintextzoom = 2;
            #region Conversion of String into Alphabet List
            int numberofspacesmain = 0;
            int numberofspacessub = 0;
            int i = 0;
            // ToLower lets capital letters share the lower-case glyphs. Spaces are counted because
            // each one shortens the line by half a glyph, both here and in Draw.
            DynamicTextMainLength = MainText.Length;
            string lowercaseMainText = MainText.ToLower();
            for (i = 0; i < DynamicTextMainLength; i++)
            {
                char ch = lowercaseMainText[i];
                int numchar = (int) ch;
                DynamicTextMain.Add(ConvertLetterToEnum(numchar));
                if (DynamicTextMain[i] == alphabet.space)
                    numberofspacesmain++;
            }

            DynamicTextSubLength = SubText.Length;
            string lowercaseSubText = SubText.ToLower();
            // An empty sub string leaves DrawSecondaryText false, so Draw skips the subtitle.
            if (DynamicTextSubLength > 0)
            {
                DrawSecondaryText = true;
                for (i = 0; i < DynamicTextSubLength; i++)
                {
                    char ch = lowercaseSubText[i];
                    int numchar = (int)ch;
                    DynamicTextSub.Add(ConvertLetterToEnum(numchar));
                    if (DynamicTextSub[i] == alphabet.space)
                        numberofspacessub++;
                }
            }
            #endregion Conversion of string into alphabet based on Enum

            // Every letter starts on the same baseline and rises separately from it.
            for (i = 0; i < DynamicTextMainLength; i++)
            {
                DynamicTextYPos.Add((int)position.Y);
            }

            // With zoom 2 the peak is 80 pixels above the start; for example, a start Y of 300
            // gives a peak at 220.
            DynamicTextYPeak = (int)position.Y - (40 * maintextzoom);
            DynamicTextYPosOriginal = (int)position.Y;

            //prevent the text from running off the sides of the map            
            int width = (int)position.X + (22 * DynamicTextMainLength / 2 * maintextzoom) + (11 * numberofspacesmain * maintextzoom);
            int widthsub = (int)position.X + (11 * DynamicTextSubLength / 2 * subtextzoom) + (11 * numberofspacessub * subtextzoom);
            // Shifts left by however far the wider line passes x = 1280. Example: X = 1200 with a
            // 10-letter main line and no subtitle gives width 1200 + 220 = 1420, so move is 140
            // and X becomes 1060.
            int move = Math.Max(width - 1280, widthsub - 1280);
            if (move < 0)
                move = 0;
            position.X = position.X - move;

            // Centres each line on X, subtracting half of the total glyph width minus the width
            // saved by spaces. Continuing the example: 1060 − 440 / 2 = 840.
            DynamicTextXPos = (int)position.X - (((22 * DynamicTextMainLength * maintextzoom) - (11 * numberofspacesmain * maintextzoom)) / 2);
            DynamicTextSubXPos = (int)position.X - (((11 * DynamicTextSubLength * subtextzoom) - (11 * numberofspacessub * subtextzoom)) / 2);

            // Shifts right if either line would start left of 0. Because this runs after the
            // right-edge shift, a line too wide for both edges ends up aligned to the left edge.
            move = Math.Max(-DynamicTextXPos, -DynamicTextSubXPos);
            if (move < 0)
                move = 0;
            position.X = position.X + move;

            // Recomputed because position.X may have moved in the step above.
            DynamicTextXPos = (int)position.X - (((22 * DynamicTextMainLength * maintextzoom) - (11 * numberofspacesmain * maintextzoom)) / 2);
            DynamicTextSubXPos = (int)position.X - (((11 * DynamicTextSubLength * subtextzoom) - (11 * numberofspacessub * subtextzoom)) / 2);

            if (Global.HIZBOLLIAMODE)
                spritesheetYpos = 42;
            else if (Global.Difficulty == (int)ScreenManager.Difficulty.THEY_LIVE)
                spritesheetYpos = 84;

            LoadContent();

            isActive = true;
        }

        /// <summary>
        /// Maps the ASCII codes of lower-case letters, digits and a few punctuation marks to glyph
        /// indices. Any other code, including the listed ones that break out of the switch, falls
        /// through to the exclamation glyph.
        /// </summary>
        private alphabet ConvertLetterToEnum(int ch)
        {
            switch (ch)
            {
                case 97:
                    return alphabet.a;
                case 98:
                    return alphabet.b;
                case 99:
                    return alphabet.c;
                case 100:
                    return alphabet.d;
                case 101:
                    return alphabet.e;
                case 102:
                    return alphabet.f;
                case 103:
                    return alphabet.g;
                case 104:
                    return alphabet.h;
                case 105:
                    return alphabet.i;
                case 106:
                    return alphabet.j;
                case 107:
                    return alphabet.k;
                case 108:
                    return alphabet.l;
                case 109:
                    return alphabet.m;
                case 110:
                    return alphabet.n;
                case 111:
                    return alphabet.o;
                case 112:
                    return alphabet.p;
                case 113:
                    return alphabet.q;
                case 114:
                    return alphabet.r;
                case 115:
                    return alphabet.s;
                case 116:
                    return alphabet.t;
                case 117:
                    return alphabet.u;
                case 118:
                    return alphabet.v;
                case 119:
                    return alphabet.w;
                case 120:
                    return alphabet.x;
                case 121:
                    return alphabet.y;
                case 122:
                    return alphabet.z;
                case 33:
                    return alphabet.exclamation;
                case 32:
                    return alphabet.space;
                case 63:
                    return alphabet.question;
                case 49:
                    return alphabet.one;
                case 50:
                    return alphabet.two;
                case 51:
                    return alphabet.three;
                case 52:
                    return alphabet.four;
                case 53:
                    return alphabet.five;
                case 54:
                    return alphabet.six;
                case 55:
                    return alphabet.seven;
                case 56:
                    return alphabet.eight;
                case 57:
                    return alphabet.nine;
                case 48:
                    return alphabet.zero;
                case 58:
                    return alphabet.colon;
                case 46:
                    return alphabet.period;
                case 43:
                    return alphabet.plus;
                case 45:
                    return alphabet.minus;
                //ignored alphabet letters below
                case 34:
                    break;
                case 35:
                    break;
                case 36:
                    break;
                case 37:
                    break;
                case 38:
                    break;
                case 39:
                    break;
                case 40:
                    break;
                case 41:
                    break;
                case 42:
                    break;
                case 44:
                    break;
                case 47:
                    break;
                case 59:
                    break;
                case 60:
                    break;
                case 61:
                    break;
                case 62:
                    break;
            }
            return alphabet.exclamation;
        }
        
        public void LoadContent()
        {

        }


        #region Draw Section
        /// <summary>
        /// Advances the animation and draws it in the same call, so skipping Draw for a frame also
        /// freezes the timers.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            
            if (!isActive)
                return;

            // Plays the activation sound on the first Draw only; a null sound is skipped.
            if (!soundhasplayed && dtosound != null)
            {
                soundhasplayed = true;
                Global.ScreenManager.PlaySound(dtosound, dtovol, dtopitch, dtopan, false, false, false, false);
            }

            // The timer starts at 0, so the first letter appears on the first Draw and each
            // following letter 30 ms later. A 10-letter line is fully revealed after about 270 ms.
            if (DynamicLettersExposed < DynamicTextMainLength)
            {
                if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                    nextlettertimer -= gameTime.ElapsedGameTime.Milliseconds;

                if (nextlettertimer <= 0)
                {
                    DynamicLettersExposed++;
                    nextlettertimer = 30;
                }
            }

            if (DynamicTextMovementUnderway)
            {
                if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                    lettermovetimer -= gameTime.ElapsedGameTime.Milliseconds;

                // Every 15 ms, each revealed letter still below the peak moves up 4 pixels, so an
                // 80-pixel rise takes 20 steps. The phase ends only when every letter of the line,
                // not just the revealed ones, has reached the peak.
                if (lettermovetimer <= 0)
                {
                    int numletterspeaked = 0;
                    for (int i = 0; i < DynamicLettersExposed; i++)
                    {
                        if (DynamicTextYPos[i] <= DynamicTextYPeak)
                            numletterspeaked++;
                        else
                            DynamicTextYPos[i] -= 4;
                    }

                    if (numletterspeaked == DynamicTextMainLength)
                    {
                        DynamicTextMovementUnderway = false;
                        TextSlideGlowUnderway = true;
                    }
                    else
                        lettermovetimer = 15;
                }
            }

            if (TextSlideGlowUnderway)
            {
                if(!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                    letterglowtimer -= gameTime.ElapsedGameTime.Milliseconds;

                // Advances the highlight one letter every 45 ms. Reaching the line length ends the
                // sweep and resets the index to -1, so no letter stays lit.
                if (letterglowtimer <= 0)
                {
                    CurrentGlowLetter++;
                    if (CurrentGlowLetter == DynamicTextMainLength)
                    {
                        CurrentGlowLetter = -1;
                        TextSlideGlowUnderway = false;
                        FinalDisplayUnderway = true;
                    }
                    else
                        letterglowtimer = 45;
                }
            }

            if (FinalDisplayUnderway)
            {
                if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                    finaltimer -= gameTime.ElapsedGameTime.Milliseconds;

                // Without self-destruction, the final phase continues indefinitely after the
                // countdown and the text stays on screen.
                if (finaltimer <= 0 && destroythisinternally)
                {
                    isActive = false;
                }
            }

            // Destroy only suppresses drawing; the timers above keep advancing.
            if (!destroy)
            {
                int characterxpos = 0;
                int numofspaces = 0;

                // The subtitle appears only once the rise has finished, placed 22 × maintextzoom
                // pixels below the first main letter's current Y.
                if (!DynamicTextMovementUnderway && DrawSecondaryText)
                {
                    for (int i = 0; i < DynamicTextSubLength; i++)
                    {
                        if (DynamicTextSub[i] == alphabet.space)
                            numofspaces += 11 * subtextzoom / 2;
                        // Each space pulls that glyph and every later one left by half a glyph, 11
                        // pixels at zoom 2.
                        characterxpos = DynamicTextSubXPos + (i * 11 * subtextzoom) - (numofspaces);
                        int alphaOffset = (int)DynamicTextSub[i];
                        // Reads the 22×20 cell for the glyph and draws it at 11 × zoom by 10 ×
                        // zoom, which at zoom 2 is the cell's own size.
                        spriteBatch.Draw(level.GamePlayScreen.ScreenManager.DynamicTextAlphabet, new Rectangle(characterxpos, DynamicTextYPos[0] + 22 * maintextzoom, 11 * subtextzoom, 10 * subtextzoom), new Rectangle(22 * alphaOffset, spritesheetYpos, 22, 20), Color.White);
                    }
                }

                numofspaces = 0;
                for (int i = 0; i < DynamicLettersExposed; i++)
                {
                    if (DynamicTextMain[i] == alphabet.space)
                        numofspaces += 22 * maintextzoom / 2;
                    // Same spacing rule as the subtitle with 44-pixel glyphs, so each space takes
                    // back 22 pixels.
                    characterxpos = DynamicTextXPos + (i * 22 * maintextzoom) - (numofspaces);
                    int alphaOffset = (int)DynamicTextMain[i];
                    // A letter uses the glow sheet while it is within 30 pixels of its start or is
                    // the current sweep letter. For a start Y of 300, it glows for its first seven
                    // 4-pixel steps, until Y drops to 268.
                    if (DynamicTextYPos[i] > (DynamicTextYPosOriginal - 30) || CurrentGlowLetter == i)
                        spriteBatch.Draw(level.GamePlayScreen.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(characterxpos, DynamicTextYPos[i], 22 * maintextzoom, 20 * maintextzoom), new Rectangle(22 * alphaOffset, 0, 22, 20), Color.White);
                    else
                        spriteBatch.Draw(level.GamePlayScreen.ScreenManager.DynamicTextAlphabet, new Rectangle(characterxpos, DynamicTextYPos[i], 22 * maintextzoom, 20 * maintextzoom), new Rectangle(22 * alphaOffset, spritesheetYpos, 22, 20), Color.White);
                }
            }
        }
        #endregion Draw Section
    }
}
