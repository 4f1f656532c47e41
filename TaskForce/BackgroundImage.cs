/*
 * Draws one background sprite of a fight scene. The constructor stores the draw parameters, caches
 * the horizontal extent and loads the texture at once. Draw renders either at a position with a
 * scale, when the destination width is zero, or stretched into the destination rectangle. Draw
 * either culls the image against the owning FightScene's camera or, without culling, enlarges its
 * layout by 4/3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    class BackgroundImage
    {
        FightScene fightscene;
        Vector2 position;
        Texture2D texture;
        string backgroundpath;
        Color color;
        Rectangle source;   //For destination == 0 (source is 800 x 600)
        Rectangle destination;
        float rotate;
        float scale;
        Vector2 origin;
        float left;
        float right;
        float top;
        SpriteEffects spriteeffects;
        float layer;

        public Vector2 Position 
        { 
            get { return position; } 
            set { position = value; } 
        }
        public Texture2D Texture { get { return texture; } }
        public Color Color { get { return color; } }
        public Rectangle Source { get { return source; } }

        public BackgroundImage(FightScene fightscene, string backgroundpath, Vector2 position, Rectangle destination, Rectangle source, Color color, float rotate, Vector2 origin, float scale, SpriteEffects spriteeffects, float layer)     //destination==0 source used.
        {
            this.fightscene = fightscene;
            this.backgroundpath = backgroundpath;
            this.position = position;
            this.destination = destination;
            this.source = source;
            this.color = color;
            this.rotate = rotate;
            this.origin = origin;
            this.scale = scale;
            this.spriteeffects = spriteeffects;
            this.layer = layer;

            // Edges are cached for culling; right uses the source width when no destination is
            // given, e.g. X 100 with a 200-wide source gives 300.
            this.left = this.position.X;
            this.top = this.position.Y;
            if (this.destination.Width == 0)
                this.right = left + source.Width;
            else
                this.right = left + destination.Width;

            LoadContent();
        }

        private void LoadContent()
        {
            // Loaded through the shared fight-scene content manager, which owns the texture.
            texture = Global.ScreenManager.FightSceneContentManager.Load<Texture2D>(backgroundpath);
        }

        public void Draw(SpriteBatch spriteBatch, bool testvisible)
        {
            // Local copies let the 4/3 adjustment change only this draw, so repeated calls never
            // compound it.
            Vector2 position = this.position;
            Rectangle destination = this.destination;
            float scale = this.scale;

            //Test in view
            if (testvisible == true)
            {
                // Returns without drawing when the image lies wholly left of, right of or below
                // the view; each bound adds CameraPosition to a viewport value before dividing by
                // FreeZoom.
                if (right < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
                    return;
                if (left > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
                    return;
                if (top > (spriteBatch.GraphicsDevice.Viewport.Height + fightscene.CameraPosition) / fightscene.FreeZoom)
                    return;
            }
            else
            //Adjust for hide images in 800 x 600 background creation tool
            {
                // Only scales 0.75 and 1.0 are remapped; positions divided by 0.75 grow by 4/3, so
                // (300, 150) becomes (400, 200).
                if (scale == 0.75f)
                    scale = 1.0f;
                else if (scale == 1.0f)
                    scale = 1.3333f;

                position = position / 0.75f;
                destination = new Rectangle((int)(destination.X / 0.75f), (int)(destination.Y / 0.75f), (int)(destination.Width / 0.75f), (int)(destination.Height / 0.75f));
            }

            // The rectangle overload stretches to the destination and takes no scale.
            if (destination.Width == 0)
                spriteBatch.Draw(texture, position, source, color, rotate, origin, scale, spriteeffects, layer);                
            else
                spriteBatch.Draw(texture, destination, source, color, rotate, origin, spriteeffects, layer);
        }
    }
}
