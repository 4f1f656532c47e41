/*
 * Shows a pulsing hand gesture in a fight scene: pointing, thumbs up or thumbs down. LoadContent
 * runs from the constructor, builds two sets of animations and picks between them by
 * Global.Difficulty, but the hand stays hidden until one of the gesture methods sets IsActive.
 * Update runs a one-second timer and grows the drawn sprite by 0.1 zoom each time the timer runs
 * out. Draw shows the hand only during the first half of each second and plays a sound for the
 * pointing gesture. The position comes from the fight scene's camera and title-safe area, scaled
 * by the level's zoom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    class Hand
    {
        Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        ObjectAnimation pointAnimation;
        ObjectAnimation thumbsupAnimation;
        ObjectAnimation thumbsdownAnimation;
        ObjectAnimation pointAnimationtl;
        ObjectAnimation thumbsupAnimationtl;
        ObjectAnimation thumbsdownAnimationtl;
        ObjectAnimation currentAnimation;
        ObjectAnimationPlayer sprite;
        ObjectAnimationPlayer sprite2;
        SpriteEffects flip = SpriteEffects.None;
        /// <summary>
        /// Fraction of the title-safe width at which the hand is drawn; the thumbs gestures set 0.5
        /// and pointing sets 0.85.
        /// </summary>
        float xposition = 0.85f; //0 -> 1


        Level level;
        FightScene fightscene;

        private void LoadContent()
        {
            pointAnimation = new ObjectAnimation(2, new Rectangle(420, 1994, 32, 32), new Rectangle(0, 0, 32, 32), 0.5f, true);
            thumbsupAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);
            thumbsdownAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);

            pointAnimationtl = new ObjectAnimation(3, new Rectangle(420, 1994, 32, 32), new Rectangle(0, 0, 32, 32), 0.5f, true);
            thumbsupAnimationtl = new ObjectAnimation(3, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);
            thumbsdownAnimationtl = new ObjectAnimation(3, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);

            // The "tl" animations replace the normal set when Global.Difficulty is 3; each gesture
            // method repeats the same choice.
            if (Global.Difficulty == 3)
                currentAnimation = pointAnimationtl;
            else
                currentAnimation = pointAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
        }

        /// <summary>
        /// Counts down from 1 to 0 in each cycle; Draw hides the hand while the value is below 0.5.
        /// </summary>
        float growtimer = 1f;
        public bool IsVisible = false;
        public bool IsActive = false;
        /// <summary>
        /// Update sets this at the start of a cycle for the pointing gesture, and Draw clears it
        /// when it plays the sound.
        /// </summary>
        bool playbeep = false;
        bool isComeOn = false;


        public Hand(Level level, FightScene fightscene)
        {
            this.level = level;
            this.fightscene = fightscene;
            LoadContent();
        }

        public void ThumbsUp()
        {
            isComeOn = false;
            xposition = 0.5f;
            if (Global.Difficulty == 3)
                currentAnimation = thumbsupAnimationtl;
            else
                currentAnimation = thumbsupAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
            // Each gesture resets zoom to 1 and restarts the timer, so growth from an earlier
            // gesture does not carry over.
            sprite2.Zoom = 1f;
            growtimer = 1f;
            IsActive = true;
        }

        public void ThumbsDown()
        {
            isComeOn = false;
            xposition = 0.5f;
            if (Global.Difficulty == 3)
                currentAnimation = thumbsdownAnimationtl;
            else
                currentAnimation = thumbsdownAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
            sprite2.Zoom = 1f;
            growtimer = 1f;
            IsActive = true;
        }

        public void Point()
        {
            isComeOn = true;
            xposition = 0.85f;
            if (Global.Difficulty == 3)
                currentAnimation = pointAnimationtl;
            else
                currentAnimation = pointAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
            sprite2.Zoom = 1f;
            growtimer = 1f;
            IsActive = true;
        }

        public void Update(GameTime gameTime)
        {
            if (!IsActive)
            {
                return;
            }

            // The timer equals exactly 1 only right after a gesture call or the reset below, so
            // this arms the sound once per cycle.
            if (growtimer == 1f)
            {
                if (isComeOn) 
                    playbeep = true;
            }

            // Clamping to 0 makes the exact-zero check below reliable; at about 0.0167 seconds per
            // frame, a cycle lasts about 60 frames.
            growtimer = System.Math.Max(0, growtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (growtimer == 0f)
            {
                growtimer = 1f;
                // Zoom grows without limit: after five cycles it is 1.5.
                sprite2.Zoom += 0.1f;
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!IsActive)
            {
                return;
            }

            // IsVisible reads false while the hand is in the hidden half of its cycle, even though
            // it stays active.
            IsVisible = false;
            if (growtimer < 0.5f)
            {
                return;
            }
            IsVisible = true;

            // The sound waits for the visible half, so it plays at most once per cycle, when the
            // hand reappears.
            if (playbeep && isComeOn)
            {
                playbeep = false;
                Global.ScreenManager.PlaySound(Global.ScreenManager.comeon, 0.5f * Global.SoundEffectsVolume);
            }

            // Divides the camera position plus the title-safe margins by FreeZoom to get level
            // units; with a FreeZoom of 2, a 1280-wide safe area spans 640 units.
            Rectangle backgroundposition = new Rectangle((int)((Global.ForcedTitleSafeAreaX + fightscene.CameraPosition) / level.FreeZoom),
                                                                (int)((Global.ForcedTitleSafeAreaY + fightscene.CameraPositionY) / level.FreeZoom),
                                                                (int)(fightscene.TitleSafeArea.Width / level.FreeZoom),
                                                                (int)(fightscene.TitleSafeArea.Height / level.FreeZoom));

            Color CurrentColor = Color.White;
            // X is the chosen fraction of that width minus half of the 32-pixel frame, scaled by
            // zoom; Y sits 35% of the way down.
            Vector2 currentPosition = new Vector2(backgroundposition.X + backgroundposition.Width * xposition - 16f / level.FreeZoom, backgroundposition.Y + backgroundposition.Height * 0.35f);
            // The downward offset grows with zoom: it is 0 at zoom 1 and 8 units at zoom 1.5.
            sprite2.Draw(gameTime, spriteBatch, currentPosition + new Vector2(0, 16 * sprite2.Zoom - 16), flip, CurrentColor, 0, 9990f);
        }
    }
}
