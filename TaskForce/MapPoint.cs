/*
 * Represents one selectable point on a map. It keeps the point's own fight index, the indices
 * reached by moving left, right, up or down, an animated light sprite, and flags for a question
 * marker and a help marker. The constructor loads the sprite from the level's content and then
 * calls UpdateColor, so colour and flags match the first player's progress. Draw scales every
 * position by the level's MapTextureZoom.
 */
#region Using Statements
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
    class MapPoint
    {
        #region constructor

        Vector2 position;
        AnimationPlayer mappointsprite;
        Animation mappointAnimation;

        /// <summary>
        /// The four neighbour indices are stored exactly as passed to the constructor. They are
        /// only exposed read-only and are never checked here.
        /// </summary>
        int fightindex;
        int fightindexleft;
        int fightindexright;
        int fightindexup;
        int fightindexdown;

        /// <summary>
        /// The question marker shows by default. It is cleared only by UpdateColor, which never
        /// sets it back to true.
        /// </summary>
        bool showquestion=true;
        bool showfullgameonly = true;
        bool showhelp = false;

        string name;

        Level level;

        Color color=Color.Turquoise;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public bool ShowQuestion
        {
            get { return showquestion; }
            set { showquestion = value; }
        }


        public bool ShowHelp
        {
            get { return showhelp; }
            set { showhelp = value; }
        }

        public int FightIndex
        {
            get { return fightindex; }
        }
        public int FightIndexLeft
        {
            get { return fightindexleft; }
        }
        public int FightIndexRight
        {
            get { return fightindexright; }
        }
        public int FightIndexUp
        {
            get { return fightindexup; }
        }
        public int FightIndexDown
        {
            get { return fightindexdown; }
        }

        public string Name
        {
            get { return name; }
        }


        public MapPoint(Level level, int fightindex,Vector2 position, string labelstring, int left, int right, int up,int down)
        {
            this.level = level;
            this.position = position;
            this.fightindex = fightindex;
            this.fightindexleft = left;
            this.fightindexright = right;
            this.fightindexup = up;
            this.fightindexdown = down;

            name = labelstring;
            // The content is loaded through the level's manager, so the level must already have
            // its content set up. The 0.25f and true go to Animation unchanged.
            mappointAnimation = new Animation(level.Content.Load<Texture2D>("Graphics/Map/MapPOIlight"), 0.25f, true);
            mappointsprite.PlayAnimation(level, mappointAnimation);

            // Run last, after fightindex is stored, because UpdateColor reads it.
            UpdateColor();
        }

        /// <summary>
        /// A level counts as beaten when LevelsBeaten[fightindex] for player 0 is above zero. Then
        /// the point turns turquoise and both markers hide. Otherwise it turns red, and help is
        /// switched on only for the indices listed in isMissFistPuncherLevel.
        /// </summary>
        public void UpdateColor()
        {
            if (Global.playerglobals[0].LevelsBeaten[fightindex] > 0)
            {
                color = Color.Turquoise;
                showquestion = false;
                showhelp = false;
            }
            else
            {
                if (isMissFistPuncherLevel()==true)
                    showhelp = true;
                color = Color.Red;
            }
        }

        /// <summary>
        /// True only for the nine hard-coded fight indices.
        /// </summary>
        private bool isMissFistPuncherLevel()
        {

            if(fightindex==48 || fightindex==58 || fightindex==22 || fightindex==31
                || fightindex==12 || fightindex==42|| fightindex==30 || fightindex==44
                || fightindex==57)
            return true;
            else
                return false;
        }


        #endregion

        #region Draw

        /// <summary>
        /// Draws the map point and its question and help markers.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 questiondrawoffset)
        {

            // The zoom is applied per component, so Position (100, 50) at zoom 2 draws at (200,
            // 100).
            mappointsprite.Draw(gameTime, spriteBatch, Position * new Vector2(level.MapTextureZoom,level.MapTextureZoom), SpriteEffects.None,color,0f);
             
            if (showquestion)
            {
                // The offset is added before zooming, so it is in unscaled map units. The 27x26
                // cut is drawn at scale 2 with its origin near the bottom centre.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                   (Position+questiondrawoffset)*new Vector2(level.MapTextureZoom, level.MapTextureZoom),
                   new Rectangle(606, 961, 27, 26),
                   Color.White, 0f,
                   new Vector2(14, 26), 2,
                   SpriteEffects.None, 100);
            }
            Vector2 textoffset = new Vector2(0, -15);

           
            // The help marker sits a further 15 map units above the question marker's spot. At
            // zoom 2 that is 30 pixels higher.
            if (showhelp)
                 spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                    (Position+questiondrawoffset+textoffset) * new Vector2(level.MapTextureZoom, level.MapTextureZoom),
                    new Rectangle(637,962,48,24),
                    Color.White, 0f,
                    new Vector2(24, 24), 2,
                    SpriteEffects.None, 100);
        }
        #endregion
    }
}
