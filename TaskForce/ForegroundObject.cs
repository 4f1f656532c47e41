/*
 * Holds a positioned, animated foreground decoration for a fight scene. The constructor stores the
 * level, scene, position and type, then immediately builds the animation for that type. Draw skips
 * the object when it lies wholly left or right of the visible, zoom-adjusted camera span.
 * Otherwise it hands the object to the animation player with its tint, flip and rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace TaskForce
{
    /// <summary>
    /// An animated decoration drawn in front of a fight scene.
    /// </summary>
    class ForegroundObject
    {
        Vector2 position;
        ObjectAnimation objectAnimation;
        ObjectAnimationPlayer sprite;
        /// <summary>
        /// Selects the animation setup in LoadContent; types 1 and 2 each build one.
        /// </summary>
        int type;
        Level level;
        FightScene fightscene;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Level Level
        {
            get { return level; }
        }

        public FightScene FightScene
        {
            get { return fightscene; }
        }

        /// <summary>
        /// Default tint; type 1 replaces it with a half-intensity gray.
        /// </summary>
        Color color = Color.Gray;
        SpriteEffects spriteeffects = 0;
        float rotate = 0;

        /// <summary>
        /// Constructs a new foreground object.
        /// </summary>
        public ForegroundObject(Level level, FightScene fightscene, Vector2 position, int type)
        {
            this.type = type;
            this.position = position;
            this.level = level;
            this.fightscene = fightscene;

            LoadContent();
        }


        /// <summary>
        /// Loads the content.
        /// </summary>
        
        public void LoadContent()
        {
            if (type == 1)
            {
                objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1536, 512, 64),
                                                         new Rectangle(0, 0, 64, 64), 0.07f, true);
                sprite.PlayAnimation(level, objectAnimation, 0, 1.0f);
                rotate = 23f;
                // Multiplying a Color by 0.5 halves every channel, alpha included, so the sprite
                // draws half transparent under alpha blending.
                color = Color.Gray * .5f;
            }
            else if (type == 2)
            {
                // Picks between two animation setups according to the scene's vision mode, read
                // when LoadContent runs.
                if (fightscene.TheyLiveVisionOn)
                    objectAnimation = new ObjectAnimation(6, new Rectangle(0, 0, 333, 131),
                                                         new Rectangle(0, 0, 333, 131), 0.07f, true);
                else
                    objectAnimation = new ObjectAnimation(4, new Rectangle(0, 0, 333, 131),
                      new Rectangle(0, 0, 333, 131), 0.07f, true);
                sprite.PlayAnimation(level, objectAnimation, 0, 2f);
                // Type 2 is drawn mirrored horizontally.
                spriteeffects = SpriteEffects.FlipHorizontally;
            }
        }


        /// <summary>
        /// Updates the object.
        /// </summary>
        public void Update(GameTime gameTime)
        {
        }

        /// <summary>
        /// Draws the object on the screen.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Culls in world units: the viewport edge plus the camera offset, divided by zoom,
            // gives the visible X span, widened by one frame width. Example: with camera 1000,
            // zoom 2 and viewport X 0, the left edge is 500, so an object at X 400 with 64-wide
            // frames (reaching 464) is skipped.
            if (Position.X + objectAnimation.FrameWidth < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
                return;
            if (Position.X - objectAnimation.FrameWidth > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
                return;

            // Drawn at layer depth 9991 with the stored flip, tint and rotation.
            sprite.Draw(gameTime, spriteBatch, position, spriteeffects, color, rotate, 9991f, -1, 0);
        }

    }
}
