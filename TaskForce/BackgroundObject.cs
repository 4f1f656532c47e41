/*
 * Places one animated decoration at a fixed world position in a fight scene. The constructor
 * stores the level, scene, position and type, then builds the animation and starts the player on
 * it. Draw renders it only when it is near the camera's visible horizontal span.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using TaskForce;

namespace TaskForce
{
    class BackgroundObject
    {
        Vector2 position;
        public Vector2 Position
        {
            set
            {
                position = value;
            }
            get
            {
                return position;
            }
        }

        ObjectAnimation objectAnimation;
        ObjectAnimationPlayer sprite;
        int type;
        Level level;
        public Level Level
        {
            get
            {
                return this.level;
            }
        }

        FightScene fightscene;
        public FightScene FightScene
        {
            get
            {
                return this.fightscene;
            }
        }

        public BackgroundObject(Level level, FightScene fightscene, Vector2 position, int type)
        {
            this.type = type;
            this.position = position;
            this.level = level;
            this.fightscene = fightscene;
            LoadContent();
        }

        public void LoadContent()
        {
            // Draw reads FrameWidth from this animation when culling, so it relies on this method
            // having run, which the constructor does.
            objectAnimation = new ObjectAnimation(2, new Rectangle(3 * 172, 24 * 64, 6 * 64, 64), new Rectangle(0, 0, 64, 64), 0.10f, true);
            sprite.PlayAnimation(level, objectAnimation, 0, 0.5f);
        }

        public void Update(GameTime gameTime)
        {
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The viewport bounds are offset by the scene's camera position and divided by its
            // zoom to give world coordinates. The object is skipped when its right side (X plus
            // one frame width) ends left of that span, or its left side starts right of it.
            if (Position.X + objectAnimation.FrameWidth < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
                return;
            if (Position.X - objectAnimation.FrameWidth > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
                return;

            sprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None, Color.White, 0.0f, 999990.0f + 1, -1, 0.0f);
        }
    }
}
