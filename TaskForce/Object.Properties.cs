/*
 * Holds the state of a game object (position, colours, door and weapon flags, who holds it,
 * animation) and exposes it through properties. The object's position and the sprite's origin and
 * frame size give the rectangles used for bounds, collision, lifting and helicopter grabs.
 * LoadContent chooses a draw-depth offset for weapon objects and then starts the animation on
 * frame 0. The sprite, level and objectAnimation fields must be assigned before LoadContent or any
 * rectangle property is used, or they throw NullReferenceException.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Object
    {
        /// <summary>
        /// Anchor point for every rectangle below; moving it moves all of them.
        /// </summary>
        private Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        private Vector2 direction;
        private float depth;

        private float speed;

        private float maxx, maxy, minx, miny;

        private Color color;
        private Color color1;
        private Color color2;
        private Color color3;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
        public float Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        private Object controlsthisobject;
        /// <summary>
        /// Write-only: callers can assign a controlling object here but cannot read it back.
        /// </summary>
        public Object ControlsThisObject
        {
            set { controlsthisobject = value; }
        }
        private Vector2 drawoffset;
        private int holdframe;
        public ProjectileType ShootsThisBullet
        {
            get { return shootsthisbullet; }
            set { shootsthisbullet = value; }
        }


        public bool IsDoor
        {
            get { return isDoor; }
            set { isDoor = value; }
        }
        public bool PlayerCanInteractWith
        {
            get { return playerCanInteractWith; }
            set { playerCanInteractWith = value; }
        }
        public bool PlayerCanEnterDoor
        {
            get { return playerCanEnterDoor; }
            set { playerCanEnterDoor = value; }
        }

        public bool DoorIsLocked
        {
            get { return doorislocked; }
            set { doorislocked = value; }
        }
        public int PointsToLevel
        {
            get { return pointsToLevel; }
            set { pointsToLevel = value; }
        }
        public int PointsToLevelEntryPoint
        {
            get { return pointsToLevelEntryPoint; }
            set { pointsToLevelEntryPoint = value; }
        }
        public bool IsJumpable
        {
            get { return isJumpable; }
            set { isJumpable = value; }
        }
        private DoorState thisdoorstate;
        public DoorState ThisDoorState
        {
            get { return thisdoorstate; }
            set { thisdoorstate = value; }
        }
        private int dooropenframe;
        private int doorclosedframe;
        private float openTime;

        /// <summary>
        /// True only when timer1 equals zero exactly, so any other value, negative ones included,
        /// reads as not reached.
        /// </summary>
        public bool ReachedTimer1
        {
            get { return (timer1 == 0); }
        }
        public bool ReachedTimer2
        {
            get { return (timer2 == 0); }
        }

        public bool IsBlunt { get { return isBlunt; } }
        public bool IsSign { get { return isSign; } }
        public bool IsBaton { get { return isBaton; } }
        public bool IsKnife { get { return isKnife; } }
        public bool IsMolotov { get { return isMolotov; } }
        public bool IsGun { get { return isGun; } }
        public int GunBurstSize { get { return gunBurstSize; } }
        public float GunFireRate { get { return gunFireRate; } }
        public bool IsWoman { get { return isWoman; } }
        public bool IsFlameThrower { get { return isFlameThrower; } }

        private Color storedcolor;

        private Player heldbyplayer;
        public bool IsHeldByPlayer
        {
            get { return isHeldByPlayer; }
        }
        private Person heldbyperson;
        public bool IsHeldByPerson
        {
            get { return isHeldByPerson; }
        }
        /// <summary>
        /// Y coordinate of whoever holds the object, falling back to the object's own Y when it is
        /// free. If both held flags are set, the player's position wins because it is checked
        /// first.
        /// </summary>
        private float heldbyy
        {
            get
            {
                if (isHeldByPerson == false && isHeldByPlayer == false) return position.Y;
                else if (isHeldByPlayer) return heldbyplayer.Position.Y;
                else return heldbyperson.Position.Y;
            }
        }


        private bool isActive;

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        private bool destroy;

        public bool Destroy
        {
            get { return destroy; }
            set { destroy = value; }
        }

        private bool isLiftable;

        public bool IsLiftable
        {
            get { return isLiftable; }
            set { isLiftable = value; }
        }

        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public bool Solid
        {
            get { return solid; }
            set { solid = value; }
        }

        private ObjectAnimation objectAnimation;
        private ObjectAnimation heldAnimation;
        private ObjectAnimation TheyLiveAnimation;

        private ObjectAnimationPlayer sprite;

        private int type;
        private Level level;
        private FightScene fightscene;
        private Rectangle localBounds;

        private string graphic;
        public int Type { get { return type; } set { type = value; } }

        public Level Level { get { return level; } }
        public FightScene FightScene { get { return fightscene; } }

        /// <summary>
        /// Rectangle a quarter of a frame tall, sitting just above the origin-adjusted position.
        /// Example: position (100,200), origin (16,64), frame 32x64 gives left 84, top 136-16=120,
        /// so the rectangle is (84,120,32,16).
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) - (objectAnimation.FrameHeight / 4);

                return new Rectangle(left, top, objectAnimation.FrameWidth, objectAnimation.FrameHeight / 4);
            }
        }
        /// <summary>
        /// Unlike BoundingRectangle, top comes from the raw Y, not Y minus origin. It is pushed
        /// down by setdownoffsety, and the height loses setdownoffsety+5. Example: Y=200, frame
        /// height 64, setdownoffsety 3 gives top 200-16+3=187 and height 16-8=8. FrameHeight/4 is
        /// integer division, so a 66-pixel frame also yields 16.
        /// </summary>
        public Rectangle CollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - (objectAnimation.FrameHeight / 4) + (setdownoffsety));

                return new Rectangle(left, top, objectAnimation.FrameWidth, (objectAnimation.FrameHeight/4) - (setdownoffsety+5));
            }
        }

        /// <summary>
        /// Covers the band from Y minus a quarter frame down to Y, grown by 10 pixels at top and
        /// bottom and 1 pixel at each side. This makes it easier to touch than CollisionRectangle.
        /// </summary>
        public Rectangle LiftRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - (objectAnimation.FrameHeight / 4) - (10));

                return new Rectangle(left-1, top, objectAnimation.FrameWidth+2, (objectAnimation.FrameHeight / 4) + (20));
            }
        }
        /// <summary>
        /// A fixed 100x50 box that ignores the sprite size. It spans from 81 pixels left of X to 19
        /// right of it, and from 50 pixels above Y down to Y.
        /// </summary>
        public Rectangle HelicopterGrabRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - 80);
                int top = (int)Math.Round(Position.Y - 50f);

                return new Rectangle(left-1, top, 100, 50);
            }
        }

        private Rectangle bounds;
        private Rectangle bounds2;
        private Texture2D luciteblockimage;
        private bool isPooled = false;

        /// <summary>
        /// Must run after sprite, level, objectAnimation and drawscale are set, because it passes
        /// them straight to PlayAnimation.
        /// </summary>
        public void LoadContent()
        {
            // Only blunt, baton, knife and gun objects get a depthoffset here; any other object
            // keeps its current value. A person's weapon gets 1, while a loose or player-held
            // weapon gets -5.
            if (isBlunt || isBaton || isKnife || isGun)
            {
                if (isHeldByPerson) depthoffset = 1;
                else
                {
                    depthoffset = -5;

                }
            }
            // Starts the main animation from frame 0. Calling LoadContent again restarts it from
            // that frame.
            sprite.PlayAnimation(level, objectAnimation, 0, drawscale);
        }
    }
}
