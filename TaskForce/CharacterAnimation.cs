using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// A character of ScreenManager.CharacterSpriteSheets playing one of its animations outside a fight:
    /// the icons of the menus, the map cursor and the characters of the cut scenes.
    /// Its cells are those of FightAnimation (40x40 cells, animation a starts at cell a).
    /// </summary>
    public class CharacterAnimation
    {
        #region Fields
        /// <summary>
        /// Each animation is four frames in consecutive cells.
        /// </summary>
        const int framecount = 4;
        const int cellsize = 40;

        ContentManager content;
        float zoom;
        int characternumber;
        bool islooping;
        int animationnumber;
        int frameIndex;
        float time;
        float speed = 0.1f;

        /// <summary>Multiplies the colour of the plain Draw.</summary>
        public float transparency = 1f;
        #endregion

        #region Properties
        /// <summary>The sheet drawn, an index of ScreenManager.CharacterSpriteSheets.</summary>
        public int CharacterNumber
        {
            get { return characternumber; }
            set { characternumber = value; }
        }

        /// <summary>Seconds each frame is shown.</summary>
        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        #endregion

        /// <summary>
        /// Character characternumber playing animation animationnumber at the given zoom; a non-looping animation stops on its last frame.
        /// </summary>
        public CharacterAnimation(ContentManager content, float zoom, int characternumber, bool islooping, int animationnumber)
        {
            this.content = content;
            this.zoom = zoom;
            this.characternumber = characternumber;
            this.islooping = islooping;
            this.animationnumber = animationnumber;
        }

        /// <summary>
        /// Plays an animation from its first frame.
        /// </summary>
        public void PlayAnimation(int animationnumber)
        {
            // This restarts from the first frame with no time carried over from the previous
            // animation.
            this.animationnumber = animationnumber;
            frameIndex = 0;
            time = 0f;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position)
        {
            // The plain Draw uses the zoom given to the constructor and the transparency field.
            Draw(gameTime, spriteBatch, position, Color.White * transparency, SpriteEffects.None, 0f, zoom);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, Color color, SpriteEffects spriteeffects, float depth, float zoom1)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // A long frame advances several frames and keeps the remainder. With speed 0.1, an
            // elapsed 0.25 advances two frames and leaves 0.05. Speed has to stay above zero for
            // this loop to end.
            while (time > speed)
            {
                time -= speed;
                // A looping animation wraps from frame 3 to frame 0. A non-looping one holds frame
                // 3.
                if (islooping) frameIndex = (frameIndex + 1) % framecount;
                else frameIndex = Math.Min(frameIndex + 1, framecount - 1);
            }

            // the same cell numbering as FightAnimationPlayer: tens are the row, units the column
            int cell = (animationnumber + frameIndex) % 100;
            // The sheet is 10 cells of 40 pixels across. Animation 23 on frame 2 is cell 25, taken
            // from (200, 80).
            Rectangle source = new Rectangle((cell % 10) * cellsize, (cell / 10) * cellsize, cellsize, cellsize);
            // The origin is the bottom centre of the cell, so position is the character's feet.
            // Flipping mirrors about that point.
            spriteBatch.Draw(Global.ScreenManager.CharacterSpriteSheets[characternumber], position, source, color, 0f,
                new Vector2(cellsize / 2, cellsize), zoom1, spriteeffects, depth);
        }
    }
}
