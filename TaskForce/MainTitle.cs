using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using TaskForce;
using Microsoft.Xna.Framework.Audio;
#if !SILVERLIGHT
using GamerServicesDispatcher = Microsoft.Xna.Framework.GamerServices.GamerServicesDispatcher;
#endif

namespace TaskForce
{
    class MainTitle
    {
        int[] frames = new int[] { 0,1,2,3,4,5,6 };
        float[] frametimes = new float[] { 1.5f, .15f, .15f,.15f,.30f,.15f,.15f,.15f,15f};
        int currentframe = 0;
        int titleframe = 0;
        int fistsize = 0;

        float time = 0f;

        private bool isActive;

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        private bool isComplete;

        public bool IsComplete
        {
            get { return isComplete; }
            set { isComplete = value; }
        }

        private Vector2 position;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Vector2 labelPosition
        {
            get
            {
                return new Vector2(position.X + 30, position.Y - 10);
            }
        }

        private Texture2D titlesprite;
        private Texture2D fistsprite;

        private int fightindex;

        public int FightIndex
        {
            get { return fightindex; }
        }

        private Level level;

        public Level Level
        {
            get { return level; }
        }

        private Color color;

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public MainTitle(Level level, Vector2 position)
        {
            this.position = position;
            this.level = level;

            LoadContent();
        }

        public void LoadContent()
        {
            titlesprite = Level.Content.Load<Texture2D>("Graphics/Titles/fistpuncher");
            fistsprite = Level.Content.Load<Texture2D>("Graphics/Titles/fist1");
        }

        public void Update(GameTime gameTime)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > frametimes[currentframe])
            {
                time -= frametimes[currentframe];
                AdvanceFrame();
            }
        }

        public void Reset()
        {
            currentframe = 0;
            time = 0;
            titleframe = 0;
            fistsize = 0;
        }

        public void AdvanceFrame()
        {
            currentframe++;
            if (currentframe > 8)
                currentframe = 0;
            
            switch(currentframe)
            {
                case 0:
                    titleframe = 0;
                    fistsize = 0;
                    break;
                case 1:
                    titleframe = 0;
                    fistsize = 1;
                    break;
                case 2:
                    titleframe = 0;
                    fistsize = 2;
                    break;
                case 3:
                    titleframe = 0;
 	                fistsize = 3;
                    break;
                case 4:
                    titleframe = 1;
                    fistsize = 4;
                    break;
                case 5:
                    titleframe = 1;
 	                fistsize = 3;
                    break;
                case 6:
                    titleframe = 1;
 	                fistsize = 2;
                    break;
                case 7:
                    titleframe = 1;
 	                fistsize = 1;
                    break;
                case 8:
                    titleframe = 1;
 	                fistsize = 0;
                    break;
            }
        }
        
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 thisposition)
        {
            spriteBatch.Draw(fistsprite, thisposition, new Rectangle(0,0,34,26), Color.White, 0f,new Vector2(17,13), fistsize, SpriteEffects.None, 1f);
            spriteBatch.Draw(titlesprite, thisposition, new Rectangle(titleframe * 234, 0, 234, 75), Color.White, 0, new Vector2(117,37.5f), 3, SpriteEffects.None, 1f);
        }
    }
}
