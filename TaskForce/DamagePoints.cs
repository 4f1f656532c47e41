/*
 * Shows a short floating label that rises 30 units a second and fades out over one second, then
 * deactivates itself. Activate resets the position, number, text, colour and one-second life, so
 * both the constructor and any reuse go through it. Update and Draw do nothing once the label is
 * inactive. The label is the message followed by the number, or the message alone when the number
 * equals the text-only marker.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// A number (damage, health) or a short message (-999999 points) that rises over a fighter and fades out.
    /// Pooled by FightScene.AddPoolDamagePoints.
    /// </summary>
    class DamagePoints
    {
        /// <summary>
        /// Marker value of points meaning the message is drawn with no number after it.
        /// </summary>
        const int TextOnly = -999999;
        const float MaxLifeTime = 1f;

        Vector2 position;
        int points;
        string message;
        Color color;
        float lifeTime;
        bool isActive;
        bool isPooled;

        Level level;
        FightScene fightscene;

        public bool IsActive
        {
            get { return isActive; }
        }

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        public DamagePoints(Level level, FightScene fightscene, Vector2 position, int points, string message, Color color)
        {
            this.level = level;
            this.fightscene = fightscene;
            Activate(position, points, message, color);
        }

        public void Activate(Vector2 position, int points, string message, Color color)
        {
            this.position = position;
            this.points = points;
            this.message = message;
            this.color = color;
            lifeTime = MaxLifeTime;
            isActive = true;
        }

        public void Deactivate()
        {
            isActive = false;
        }

        public void Update(GameTime gameTime)
        {
            if (!isActive)
                return;

            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            position.Y -= 30f * dt;
            // Clamped at zero so the fade factor in Draw never goes below zero.
            lifeTime = Math.Max(0f, lifeTime - dt);
            if (lifeTime == 0f)
                isActive = false;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive)
                return;

            string text = message;
            if (points != TextOnly)
                text = message + points.ToString();

            SpriteFont font = Global.ScreenManager.Font;
            Vector2 origin = font.MeasureString(text) / 2f;
            // Opacity follows the life left, so 0.25 seconds left draws at a quarter; the origin
            // at half the measured size centres the text on position, drawn at quarter scale.
            spriteBatch.DrawString(font, text, position, color * (lifeTime / MaxLifeTime), 0f, origin, 0.25f, SpriteEffects.None, 9999);
        }
    }
}
