/*
 * Drifts a cloud background layer sideways on its own and draws it with camera parallax. Draw
 * stores the zoom it is given in backgroundzoom, and Update reads that field for its wrap check,
 * so Update's wrap uses the zoom from the most recent Draw. Draw places the texture at the camera
 * offset plus DrawX and, while auto-scrolling, adds a second strip to its right.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TaskForce
{
    class CloudLayer : Layer
    {
        public CloudLayer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy,
            bool isSky, float autoscrollrate) : base(content, basePath, scrollRate, depth, color, drawx, drawy, isSky, autoscrollrate)
        {
        }

        public override void Update(GameTime gameTime)
        {
            float elapsedseconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            DrawX -= (autoscrollspeedx) * elapsedseconds;
            // Wraps DrawX after it passes one zoomed texture width, e.g. width 1000 and zoom 2
            // give a threshold of -500, so -501 becomes 499.
            if (DrawX < -(Texture.Width/backgroundzoom))
            DrawX += (Texture.Width / backgroundzoom)*2;
        }

        /// <summary>
        /// Moves DrawX like Update but never wraps it, so DrawX keeps falling.
        /// </summary>
        public void OldUpdate(GameTime gameTime)
        {
            float elapsedseconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            DrawX -= (autoscrollspeedx) * elapsedseconds;
        }
        public override void  Draw(GameTime gameTime, SpriteBatch spriteBatch, Level level, float cameraPositionx,
            Color color, float backgroundzoom, float autoscrollspeed)
        {
            this.backgroundzoom = backgroundzoom;
            // Parallax offset used as the source slice's left edge, e.g. camera 800, zoom 2,
            // FreeZoom 1 and ScrollRate 0.5 give 200, showing texture x 200 onward.
            float scrollx = (cameraPositionx / backgroundzoom / level.FreeZoom) * ScrollRate;
            //we draw the background as zoomed in if set set the background zoom to a value other than 1
            Rectangle source = new Rectangle((int)scrollx, 0, Texture.Width - (int)scrollx, (Texture.Height) + 50);
            Vector2 origin = new Vector2(0, 0);
            // Adding the camera x makes the layer follow the camera, with DrawX as its drift.
            Position = new Vector2(cameraPositionx / level.FreeZoom+DrawX, DrawY);

            spriteBatch.Draw(Texture, Position, source, this.color, 0, origin, backgroundzoom, SpriteEffects.None, depth);
            if (autoscrollspeedx > 0f)
            {
                // Starts exactly where the first slice ends on screen, filling the gap with the
                // texture's first 500 pixels.
                spriteBatch.Draw(Texture, Position + new Vector2(source.Width * backgroundzoom, 0), new Rectangle(0, 0, 500, Texture.Height + 50), this.color, 0, origin,
                        backgroundzoom, SpriteEffects.None, depth);
            }
        }

        /// <summary>
        /// Same drawing steps as Draw, without the GameTime parameter.
        /// </summary>
        public void OldDraw(SpriteBatch spriteBatch, Level level, float cameraPositionx, Color color, float backgroundzoom, float autoscrollspeed)
        {
            this.backgroundzoom = backgroundzoom;
            float scrollx = (cameraPositionx / backgroundzoom / level.FreeZoom) * ScrollRate;
            //we draw the background as zoomed in if set set the background zoom to a value other than 1
            Rectangle source = new Rectangle((int)scrollx, 0, Texture.Width - (int)scrollx, (Texture.Height) + 50);
            Vector2 origin = new Vector2(0, 0);
            Position = new Vector2(cameraPositionx / level.FreeZoom + DrawX, DrawY);

            spriteBatch.Draw(Texture, Position, source, this.color, 0, origin, backgroundzoom, SpriteEffects.None, depth);

            if (autoscrollspeedx > 0f)
            {
                spriteBatch.Draw(Texture, Position + new Vector2(source.Width * backgroundzoom, 0), new Rectangle(0, 0, 500, Texture.Height + 50), this.color, 0, origin,
                        backgroundzoom, SpriteEffects.None, depth);
            }
        }
    }
}
