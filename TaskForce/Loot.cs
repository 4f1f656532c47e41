/*
 * Spawns and runs a dropped pickup item in a FightScene. Its type comes either from an explicit
 * index or from a random pick among item groups chosen by the kind of person that dropped it, and
 * that index selects its stats row and its 14x14 cell on the shared loot sheet. Each frame Update
 * first rolls and hops it away from the drop point, turning it back at boundaries, pits, the
 * progress line and locked screen edges. After 1.5 seconds it becomes collectable, and after its
 * lifespan it blinks and dies. A player touching it triggers OnCollected, which grants score,
 * health, skill or a found-item message. Instances are either built new or reused through Activate
 * and Deactivate, with IsPooled as the marker.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;


#region File Description
//-----------------------------------------------------------------------------
// Loot.cs
// This is the object class for all of the looting, it is capable of picking 
// a loot number based on what the type of person passed into it is.
//-----------------------------------------------------------------------------
#endregion
namespace TaskForce
{
    /// <summary>
    /// One dropped item. It holds its own motion, blink and spin state, and reads the scene's
    /// players, boundaries, pits and camera through the FightScene passed in.
    /// </summary>
    class Loot
    {
        /// <summary>
        /// Seconds since the drop. Below 1.5 the item is still rolling and hopping and cannot be
        /// picked up. A straight-down drop starts 5 seconds ahead, so it skips that phase.
        /// </summary>
        float time;
        /// <summary>
        /// Accumulates draw time. Each 0.05 s taken from it advances the spin by one step.
        /// </summary>
        float rotatetime;
        float rotateangle;
        /// <summary>
        /// Sign of horizontal travel, -1 or 1. A new item dropped with zero direction keeps 0 and
        /// does not roll sideways. TestCollisions negates it on every bounce.
        /// </summary>
        float direction;
        /// <summary>
        /// Only compared with zero. Nonzero makes Draw spin the sprite. It is set to 3 on a
        /// sideways drop and cleared once the rolling phase ends.
        /// </summary>
        float rotate;
        /// <summary>
        /// Seconds until the next blink event. It first holds the lifespan, and after expiry each
        /// DisappearTimerEvent reloads it with 0.5.
        /// </summary>
        float disappeartimer = 8.0f;
        /// <summary>
        /// Counts blink events. The twelfth one kills the item.
        /// </summary>
        int disappertimerlaps = 0;
        /// <summary>
        /// Index shared by LootStats, the LootNames values the code casts to int,
        /// Global.LootNamesAsStrings and the sprite cell position.
        /// </summary>
        int type;
        /// <summary>
        /// Spawn Y plus 1, fixed for the item's life. Draw uses it (plus 5) as the sprite layer
        /// depth, so depth follows where the item landed and not its hops.
        /// </summary>
        float starty;
        /// <summary>
        /// Pixel X of the item's 14x14 cell on the loot sheet, (type % 10) * 14.
        /// </summary>
        int drawleft;
        /// <summary>
        /// Pixel Y of the cell, (type / 10) * 14. Each sheet row holds ten items.
        /// </summary>
        int drawtop;
        /// <summary>
        /// Toggled by each blink event. While false, Draw skips the item, but it can still be
        /// collected.
        /// </summary>
        bool isvisible = true;

        /// <summary>
        /// Pixels per second the item drifts left while the scene auto-scrolls. It is set by
        /// SetAutoScroll and raised by SpeedUp.
        /// </summary>
        public float autoscrollspeed;

        private ObjectAnimationPlayer sprite;
        /// <summary>
        /// Rotation pivot inside the 14x14 cell.
        /// </summary>
        private Vector2 origin;

        /// <summary>
        /// Added to the level score when the item is picked up through the ordinary path, not for
        /// keys, tickets or the special found items.
        /// </summary>
        public int PointValue;
        /// <summary>
        /// Draw tint, always reset to opaque white when a type is assigned.
        /// </summary>
        public Color Color;
        int healthbonus;
        int skillbonus;
        /// <summary>
        /// Read by outside code. Nothing here sets it.
        /// </summary>
        public int IsPowerUp { get; private set; }
        public int HealthBonus
        {
            get { return healthbonus; }
        }
        public int SkillBonus
        {
            get { return skillbonus; }
        }

        /// <summary>
        /// Logical position that rolling, hopping, scrolling and wall clearing all move. Position
        /// adds the bounce offset on top.
        /// </summary>
        Vector2 basePosition;
        /// <summary>
        /// Vertical offset added by Position. Nothing here changes it.
        /// </summary>
        float bounce;
        /// <summary>
        /// Current spin frame, 0 to 7, wrapping both ways.
        /// </summary>
        int rotatestep=0;
        /// <summary>
        /// Pixels moved sideways per update during the first 1.5 seconds. It starts at 1.25 plus a
        /// small random amount.
        /// </summary>
        float rollspeed = 1.25f;

        /// <summary>
        /// Mirrors the sprite for items thrown to the right, and also picks which way Draw steps
        /// the spin.
        /// </summary>
        SpriteEffects flip = SpriteEffects.None;

        Level level;
        FightScene fightscene;

        /// <summary>
        /// Backing flag for IsPooled. This class only stores it.
        /// </summary>
        bool isPooled;

        public Level Level
        {
            get { return level; }
        }
        public FightScene FightScene
        {
            get { return fightscene; }
        }

        /// <summary>
        /// False stops Update and Draw entirely. It is cleared by pickup, the last blink, scrolling
        /// off past X -100, or Deactivate.
        /// </summary>
        public bool IsAlive { get; private set; }
        /// <summary>
        /// Becomes true once the rolling phase is over. Only then does Update test players for
        /// pickup.
        /// </summary>
        public bool IsCollectable { get; private set; }


        /// <summary>
        /// Getter returns the drawn position, base plus bounce. The setter writes only the base, so
        /// any bounce offset is kept.
        /// </summary>
        public Vector2 Position
        {
            get { return basePosition + new Vector2(0, bounce); }
            set
            {
                basePosition = value;
            }
        }
        
        /// <summary>
        /// Pickup hit area, a radius-5 circle around Position, tested against each player's
        /// collision rectangle.
        /// </summary>
        public Circle BoundingCircle
        {
            get
            {
                return new Circle(Position, 5);
            }
        }

        /// <summary>
        /// Marks the item as belonging to a reuse pool. Activate and Deactivate do not touch it.
        /// </summary>
        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        /// <summary>
        /// Stats per item, indexed by type. Each row's position must match the LootNames value and
        /// the sprite sheet cell (ten per row), so inserting or reordering a row shifts the stats,
        /// name and picture of every item after it.
        /// </summary>
        private readonly LootType[] LootStats = new LootType[]
            {
                new LootType("Cherry", 100, 10,10),//0 - Fruit
                new LootType("Banana", 100, 10,10),//1 - Fruit
                new LootType("Strawberry", 100, 10,10),//2 - Fruit
                new LootType("Plantain", 100, 10,10),//3 - Fruit
                new LootType("Sporty Spunk Drink", 100,25),//4 - Drinks
                new LootType("Red Apple", 100, 10,10),//5 - Fruit
                new LootType("Green Apple", 100, 10,10),//6 - Fruit
                new LootType("Pear", 100, 10,10),//7 - Fruit
                new LootType("Orange", 100, 10,10),//8 - Fruit
                new LootType("Strawberry", 100, 10,10),//9 - Fruit

                new LootType("Hamburger", 200,25,0),//10 - food
                new LootType("Lemon", 200, 10,10),//11 - Fruit
                new LootType("Lime", 200, 10,10),//12 - Fruit
                new LootType("Peach", 200, 10,10),//13 - Fruit
                new LootType("Grapes", 200, 10,10),//14 - Fruit
                new LootType("Plumb", 200, 10,10),//15 - Fruit
                new LootType("Pineapple", 200, 10,10),//16 - Fruit
                new LootType("Watermelon", 200, 10,10),//17 - Fruit
                new LootType("Hotdog", 200, 20, 0),
                new LootType("Carrot", 200, 10, 20),

                new LootType("Diet Spunk Cola", 300, 10),
                new LootType("Credit Card", 300, 0),
                new LootType("Cross", 300, 0),
                new LootType("Pocket Knife", 300, 0),
                new LootType("Screwdriver", 300, 0),
                new LootType("Mint Spunk Cola", 300, 10),
                new LootType("Spunk Cola Classic", 300, 10),

                new LootType("Loot", 300, 0),
                new LootType("Duct Tape", 300, 0),
                new LootType("Cassette", 300, 0),

                new LootType("CD", 400, 0),
                new LootType("DVD", 400, 0),
                new LootType("Syringe", 400,0,50),
                new LootType("Prescription", 400, 0, 50),
                new LootType("Blue Prescription", 400, 0, 50),
                new LootType("Key", 400, 0),
                new LootType("Red Key", 400, 0),
                new LootType("Green Key", 400, 0),
                new LootType("Cupcake", 400, 20, 0),
                new LootType("Muffin", 400, 20, 0),

                new LootType("Pliers", 500,0),
                new LootType("Garlic", 500,20, 20),
                new LootType("Pepper", 500, 5, 5),
                new LootType("Corn", 500, 10, 20),
                new LootType("Salt", 500, 5),
                new LootType("Coffee", 500, 10, 20),
                new LootType("Red Chili Pepper", 500, 10, 25),
                new LootType("Green Chili Pepper", 500, 10, 30),
                new LootType("Habanero Pepper", 500, 10, 35),
                new LootType("Chipotle Pepper", 500, 10, 40),

                new LootType("Brown Mushroom", 600, 25, 25),
                new LootType("Mushroom", 600, 10, 25),
                new LootType("Chedar Cheese", 600, 10),
                new LootType("Colby Cheese", 600, 10),
                new LootType("Mozzarella Cheese", 600, 10),
                new LootType("Cheesecake", 600, 10),
                new LootType("Icecream Sandwich", 600, 10),
                new LootType("Tomato", 600, 10, 10),
                new LootType("Eggplant", 600, 20, 20),
                new LootType("Aloe", 600, 10),

                new LootType("Flowers", 700),
                new LootType("Red Book", 700),
                new LootType("Green Book", 700),
                new LootType("Blue Book", 700),
                new LootType("Lime Book", 700),
                new LootType("Sunglasses", 700),
                new LootType("Lighter", 700),
                new LootType("Flask", 700, 10),
                new LootType("Electric Toothbrush", 700),
                new LootType("Gin", 700,10),

                new LootType("Detonator", 800),
                new LootType("Walkie Talkie", 800),
                new LootType("9 Volt Battery", 800),
                new LootType("D Battery", 800),
                new LootType("Flashlight", 800),
                new LootType("Cell Phone", 800),
                new LootType("Reading Glasses", 800),
                new LootType("Magnifying Glass", 800),
                new LootType("Blue Ring", 800),
                new LootType("Red Ring", 800),

                new LootType("Notepad", 900),
                new LootType("Wine", 900,10),
                new LootType("Calculator", 900),
                new LootType("Oil", 900),
                new LootType("Lollipop", 900,10),
                new LootType("Scissors", 900),
                new LootType("Hair Brush", 900),
                new LootType("First Aid Kit", 900, 50),
                new LootType("Funnel", 900),
                new LootType("American Flag", 900,100,100),

                new LootType("Smart Phone", 1000),
                new LootType("Light Bulb", 1000),
                new LootType("Caulk", 1000),
                new LootType("Olives", 1000, 0, 10),
                new LootType("Brass Knuckles", 1000),
                new LootType("Pizza", 1000,20),
                new LootType("Watch", 1000),
                new LootType("Baseball Card", 1000),
                new LootType("Night Vision Goggles", 1000,20),
                new LootType("Alien Book", 1000,20),// custom loot

                new LootType("Key", 1000),
                new LootType("Key", 1000),
                new LootType("Key", 1000),
                new LootType("Key", 1000),
                new LootType("Key", 1000),
                new LootType("Key", 1000),

                new LootType("Ticket", 1000),
                new LootType("Ticket", 1000),
                new LootType("Ticket", 1000),
                new LootType("Ticket", 1000),

                new LootType("Chemical Computer", 1000,10,10),// custom loot
                new LootType("Gas Mask", 1000,10,10)// custom loot
            };

        /// <summary>
        /// Builds a new item. A negative typeclass means pick randomly from the groups for
        /// persontype, otherwise it is used as the stats index directly. lifespan is the seconds
        /// before blinking starts.
        /// </summary>
        public Loot(Level level, FightScene fightscene, Vector2 position, float direction, int typeclass, int persontype, float lifespan)
        {
            disappeartimer = lifespan;

            // Only the sign of direction is used. Either sideways case starts the spin, and a
            // rightward throw also mirrors the sprite.
            if (direction < 0)
            {
                this.direction = -1;
                this.rotate = 3;
            }
            else if (direction > 0)
            {
                this.direction = 1;
                this.rotate = 3;
                flip = SpriteEffects.FlipHorizontally;
            }
            else
                time += 5;

            this.level = level;
            this.fightscene = fightscene;

            // The position must be set before ClearCollisions below, because that method probes
            // from Position.
            basePosition = position + new Vector2(0, 0);
            IsAlive = true;
            IsCollectable = false;

            // Adds a small random fraction of a pixel to Y. Because starty, and with it the layer
            // depth, comes from this Y, items dropped at the same spot get slightly different
            // depths.
            float n = fightscene.GetRandom() / 100000f;
            basePosition.Y += n;
            starty = basePosition.Y + 1;

            // Random speed boost. For example, a random value of 60 gives 0.2, so the item rolls
            // 1.45 pixels per update.
            float rf = fightscene.GetRandom() / 300f;

            rollspeed += rf;

            // Pushes the item sideways out of any boundary it spawned inside before it starts
            // moving.
            ClearCollisions();

            int n2 = typeclass;
            if (typeclass < 0)
            {
                n2 = fightscene.GetRandom();
                if (n2 > 99)
                    n2 = 1;

                // PickLootNum makes the final choice. The value assigned to n2 just above is
                // replaced here.
                n2 = (int)PickLootNum((PersonType)persontype);
            }
            type = n2;

            // The four Rage letters are never mirrored, so they keep their drawn orientation even
            // when thrown right.
            if (type == (int)LootNames.RageR || type == (int)LootNames.RageA || type == (int)LootNames.RageG || type == (int)LootNames.RageE)
            {
                this.flip = SpriteEffects.None;
            }
            // Score, health and skill bonuses are copied from the stats row now, so OnCollected
            // does not look them up again.
            PointValue = LootStats[n2].PointValue;
            Color = new Color(255, 255, 255, 255);

            healthbonus = LootStats[n2].HealthValue;
            skillbonus = LootStats[n2].SpecialMeterValue;

            // Reduces n2 to the column within a ten-item sheet row. For type 23, n2 becomes 3,
            // drawleft 42 and drawtop ((23 - 3) / 10) * 14 = 28.
            while (n2 > 9)
                n2 -= 10;
            drawleft = n2 * 14;
            drawtop = ((type - n2) / 10) * 14;

            // Pivot for rotation. With scale 1, the sprite is drawn so this cell point sits on
            // Position.
            origin = new Vector2(6, 6);

            LoadContent();
        }

        /// <summary>
        /// Reuses a pooled instance for a new drop. It resets the blink, spin and roll state that
        /// the constructor gets from field defaults, then repeats the constructor's setup. loottype
        /// behaves like typeclass, with a negative value meaning a random pick.
        /// </summary>
        public void Activate(Vector2 position, int loottype, float direction, int persontype, int subType)
        {
            disappertimerlaps = 0;
            isvisible = true;
            rotatestep = 0;
            rollspeed = 1.25f;
            time = 0;
            // subType serves as the lifespan in whole seconds before blinking starts.
            disappeartimer = subType;

            if (direction < 0)
            {
                this.direction = -1;
                this.rotate = 3;
            }
            else if (direction > 0)
            {
                this.direction = 1;
                this.rotate = 3;
                flip = SpriteEffects.FlipHorizontally;
            }
            else
                time = 5;

            basePosition = position + new Vector2(0, 0);
            IsAlive = true;
            IsCollectable = false;

            float n = fightscene.GetRandom() / 100000f;
            basePosition.Y += n;
            starty = basePosition.Y + 1;

            float rf = fightscene.GetRandom() / 300f;

            rollspeed += rf;

            // Clears walls from the new position before the type is chosen, as in the constructor.
            ClearCollisions();

            int n2 = loottype;
            if (loottype < 0)
            {
                n2 = fightscene.GetRandom();
                if (n2 > 99)
                    n2 = 1;

                n2 = (int)PickLootNum((PersonType)persontype);
            }
            type = n2;

            if (type == (int)LootNames.RageR || type == (int)LootNames.RageA || type == (int)LootNames.RageG || type == (int)LootNames.RageE)
            {
                this.flip = SpriteEffects.None;
            }
            PointValue = LootStats[n2].PointValue;
            Color = new Color(255, 255, 255, 255);

            healthbonus = LootStats[n2].HealthValue;
            skillbonus = LootStats[n2].SpecialMeterValue;

            while (n2 > 9)
                n2 -= 10;
            drawleft = n2 * 14;
            drawtop = ((type - n2) / 10) * 14;

            origin = new Vector2(6, 6);
        }

        /// <summary>
        /// Takes the item out of Update, Draw and pickup. Activate brings it back.
        /// </summary>
        public void Deactivate()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Picks a drop type for a kind of person. It concatenates the item groups that apply into
        /// one list and picks one entry uniformly. An item that appears in more than one added
        /// group, or more than once in a group, is proportionally more likely.
        /// </summary>
        LootNames PickLootNum(PersonType type)
        {
            // Sixteen fruits. Most person types add this whole group, so fruit makes up much of
            // the typical drop pool.
            List<LootNames> Fruit = new List<LootNames>() { 
            LootNames.Cherry,
            LootNames.Banana,
            LootNames.Honeoye_Strawberry,
            LootNames.Plantain,
            LootNames.Watermelon,
            LootNames.Red_Apple,
            LootNames.Green_Apple,
            LootNames.Pear,
            LootNames.Orange,
            LootNames.Earliglow_Strawberry,
            LootNames.Lemon,
            LootNames.Lime,
            LootNames.Peach,
            LootNames.Grapes,
            LootNames.Plum,
            LootNames.Pineapple };

            List<LootNames> Vegtables = new List<LootNames>() { 
            LootNames.Carrot,
            LootNames.Pepper,
            LootNames.Corn,
            LootNames.Red_Chili_Pepper,
            LootNames.Green_Chili_Pepper,
            LootNames.Habanero_Pepper,
            LootNames.Chipolte_Pepper,
            LootNames.Mushroom,
            LootNames.Brown_Mushroom,
            LootNames.Tomato,
            LootNames.Eggplant};

            List<LootNames> Soda = new List<LootNames>() { 
            LootNames.Sports_Drink,
            LootNames.Blue_Soda,
            LootNames.Red_Soda,
            LootNames.Yellow_Soda };

            List<LootNames> FastFood = new List<LootNames>() { 
            LootNames.Hamburger,
            LootNames.Hotdog };

            List<LootNames> Dairy = new List<LootNames>() { 
            LootNames.Cheddar_Cheese, 
            LootNames.Colby_Cheese, 
            LootNames.Mozzarella_Cheese };

            List<LootNames> Sweets = new List<LootNames>() { 
            LootNames.Icecream_Sandwich, 
            LootNames.Lollipop, 
            LootNames.Cupcake, 
            LootNames.Chocolate_Cupcake };

            // Overlaps FastFood and Sweets. Types that add both, like the beach and warehouse
            // cases, get Hamburger, Hotdog, Cupcake and the rest twice.
            List<LootNames> Junkfood = new List<LootNames>() { 
            LootNames.Hamburger, 
            LootNames.Hotdog, 
            LootNames.Icecream_Sandwich, 
            LootNames.Pizza, 
            LootNames.Lollipop, 
            LootNames.Cupcake, 
            LootNames.Chocolate_Cupcake };

            List<LootNames> Books = new List<LootNames>() { 
            LootNames.Red_Book, 
            LootNames.Green_Book, 
            LootNames.Blue_Book, 
            LootNames.Lime_Book, 
            LootNames.Notepad };

            List<LootNames> Glasses = new List<LootNames>() {
            LootNames.Reading_Glasses, 
            LootNames.Night_Vision_Goggles, 
            LootNames.Magnifying_Glass };

            // One-entry groups make a person type that adds only that group always drop the same
            // item.
            List<LootNames> Keys = new List<LootNames>() { LootNames.Key };
            List<LootNames> Green_Keys = new List<LootNames>() {LootNames.Green_Leaker_Key};

            List<LootNames> Medicines = new List<LootNames>() { 
            LootNames.Syringe, 
            LootNames.Prescription, 
            LootNames.Blue_Prescription, 
            LootNames.Sunglasses };

            List<LootNames> Poison = new List<LootNames>() { 
            LootNames.Wine, 
            LootNames.Flask };

            List<LootNames> Posion_Rings = new List<LootNames>() {
            LootNames.Wine,
            LootNames.Blue_Ring,
            LootNames.Red_Ring };


            List<LootNames> Tools = new List<LootNames>() { 
            LootNames.Screwdriver, 
            LootNames.Duct_Tape, 
            LootNames.Walkie_Talkie, 
            LootNames.Nine_Volt_Battery, 
            LootNames.D_Battery, 
            LootNames.Flashlight,
            LootNames.Pliers
        };

            List<LootNames> Seasoning = new List<LootNames>() { 
            LootNames.Salt, 
            LootNames.Olives };

            List<LootNames> OfficeSupplies = new List<LootNames>() { 
            LootNames.Cassette, 
            LootNames.Smart_Phone, 
            LootNames.Cell_Phone, 
            LootNames.Calculator, 
            LootNames.Watch };

            List<LootNames> BathroomSupplies = new List<LootNames>() { 
            LootNames.Electric_Toothbrush, 
            LootNames.Perfume, 
            LootNames.Scissors, 
            LootNames.Hair_Brush, 
            LootNames.First_Aid_Kit,
            LootNames.Aloe };

            List<LootNames> Supplies = new List<LootNames>() { 
            LootNames.Oil, 
            LootNames.Light_Bulb, 
            LootNames.Caulk };

            List<LootNames> Explosives = new List<LootNames>() { 
            LootNames.Brass_Knuckles, 
            LootNames.Detonator }; 
        
            List<LootNames> Religion = new List<LootNames>() { 
            LootNames.Cross, 
            LootNames.Lighter };

            List<LootNames> Cash = new List<LootNames>() { LootNames.Credit_Card, };
            List<LootNames> Prestigious = new List<LootNames>() { LootNames.American_Flag, LootNames.Baseball_Card, LootNames.Alien_Book };
            List<LootNames> Vampire_Stuff = new List<LootNames>() { LootNames.Garlic };
            List<LootNames> Bakery = new List<LootNames>() { LootNames.Cheesecake };
            List<LootNames> Flowershop = new List<LootNames>() { LootNames.Flowers};
            List<LootNames> CoffeeShop = new List<LootNames>() { LootNames.Coffee};
            List<LootNames> Keys_Blue = new List<LootNames>() { LootNames.Blue_Crypt_Key };


            List<LootNames> Chemical = new List<LootNames>() { LootNames.Chemical_Computer};
            List<LootNames> Chemical_SFX = new List<LootNames>() { LootNames.Chemical_Mask };

            // Each of the four Rage letters is listed four times, so 16 entries. In the biker pool
            // of 51 entries (16 fruit, 11 vegetables, 4 sodas, 2 poisons, 2 explosives, 16 Rage),
            // a Rage letter comes up about 31% of the time.
            List<LootNames> Rage = new List<LootNames>() { LootNames.RageA, LootNames.RageE, LootNames.RageG, LootNames.RageR, LootNames.RageA, LootNames.RageE, LootNames.RageG, LootNames.RageR, LootNames.RageA, LootNames.RageE, LootNames.RageG, LootNames.RageR, LootNames.RageA, LootNames.RageE, LootNames.RageG, LootNames.RageR };
            // Seventeen fruits, including Tomato. In this mode they replace every per-person
            // group, including Rage.
            List<LootNames> HIZBOLLIA = new List<LootNames>() { LootNames.Banana, LootNames.Cherry, LootNames.Earliglow_Strawberry, LootNames.Grapes, LootNames.Green_Apple, LootNames.Honeoye_Strawberry, LootNames.Lemon, LootNames.Lime, LootNames.Orange, LootNames.Peach, LootNames.Pear, LootNames.Pineapple, LootNames.Plantain, LootNames.Plum, LootNames.Red_Apple, LootNames.Tomato, LootNames.Watermelon };

            List<LootNames> Total = new List<LootNames>();
            int Totalcount = 0;

            // With the global HIZBOLLIAMODE flag set, the person type is ignored and only the
            // fruit list is drawn from.
            if (Global.HIZBOLLIAMODE)
            {
                Total.AddRange(HIZBOLLIA);
            }
            else 
            { 
            // Each case appends groups in a fixed order. The order does not change the odds, only
            // which random values map to which item.
            switch (type)
            {
                case PersonType.BikerBoss:
                case PersonType.Biker:
                case PersonType.BikerOnMotorcycle:
                case PersonType.BikerWithPoolCue:
                case PersonType.BikerWithKnife:
                case PersonType.BikerChick:
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Soda);
                    Total.AddRange(Poison);
                    Total.AddRange(Explosives);
                    Total.AddRange(Rage);

                    break;

                case PersonType.Anarchist:
                case PersonType.AnarchistWithCocktail:
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Tools);
                    Total.AddRange(Junkfood);
                    Total.AddRange(Poison);
                    Total.AddRange(Soda);
                    Total.AddRange(Rage);
                    break;

                case PersonType.CultistBrown:
                case PersonType.CultistGreen:
                case PersonType.Executioner:
                case PersonType.BirdBoss:
                case PersonType.CultBossGreenCowl:
                case PersonType.CultBossRedCowl:
                case PersonType.GiantBirdManBoss:
                case PersonType.SkunkMaster:
                case PersonType.CultWife:
                case PersonType.FriendlyCultist:
                case PersonType.FriendlySignCarryingCultist1:
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Medicines);
                    Total.AddRange(FastFood);
                    Total.AddRange(Dairy);
                    Total.AddRange(Seasoning);
                    Total.AddRange(Rage);
                    break;

                // A one-group case. The High Priest always drops a plain Key, which OnCollected
                // gives to every player.
                case PersonType.CultHighPriest:
                    Total.AddRange(Keys);
                    break;

                // These named characters each drop one fixed item: flowers, garlic, coffee and
                // cheesecake. OnCollected announces these items on screen instead of scoring them.
                case PersonType.Jill:
                    Total.AddRange(Flowershop);
                    break;

                case PersonType.Shadow:
                    Total.AddRange(Vampire_Stuff);
                    break;
                
                case PersonType.Hans:
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    break;

                case PersonType.JesseCox:
                    Total.AddRange(CoffeeShop);
                    break;

                case PersonType.Hammer:
                    Total.AddRange(Bakery);
                    break;

                case PersonType.RedNinja:
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    break;

                case PersonType.Gorp:
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    break;

                // The giant always drops the green key and Robot3 the blue crypt key. Both are
                // announced and shared by OnCollected.
                case PersonType.HugeGreenGiant:
                    Total.AddRange(Green_Keys);
                    break;

                case PersonType.Robot3:
                    Total.AddRange(Keys_Blue);
                    break;

                case PersonType.Prisoner:
                case PersonType.RiotCop:
                case PersonType.BigPrisoner:
                case PersonType.RiotCopBoss:
                case PersonType.FriendlyRiotCop:
                case PersonType.WhiteHelmetRiotCop:
                    Total.AddRange(Religion);
                    Total.AddRange(Cash);
                    Total.AddRange(Explosives);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Medicines);
                    Total.AddRange(Supplies);
                    Total.AddRange(BathroomSupplies);
                    Total.AddRange(Rage);
                    break;

                case PersonType.BeachCriminal:
                case PersonType.Nudist:
                case PersonType.GiantNudist:
                case PersonType.NakedCivilian:

                    Total.AddRange(BathroomSupplies);
                    Total.AddRange(Junkfood);
                    Total.AddRange(Sweets);
                    Total.AddRange(FastFood);


                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Soda);
                    Total.AddRange(Rage);
                    break;

                case PersonType.EvilDoctor:
                case PersonType.Nurse:
                case PersonType.FriendlyDoctor:
                case PersonType.FriendlyNurseKungFu:

                    Total.AddRange(Posion_Rings);
                    Total.AddRange(Books);
                    Total.AddRange(Glasses);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Medicines);
                    Total.AddRange(Rage);
                    break;

                case PersonType.RedNinja2:
                case PersonType.DerbyGirlBlack1:

                    Total.AddRange(Cash);
                    Total.AddRange(BathroomSupplies);
                    Total.AddRange(Posion_Rings);
                    Total.AddRange(Sweets);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Rage);
                    break;

                case PersonType.WarehouseWorker:
                case PersonType.WarehouseWorkerSuperFat:
                case PersonType.WarehouseWorkerSuperFatBusiness:

                    Total.AddRange(Tools);
                    Total.AddRange(Sweets);
                    Total.AddRange(FastFood);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Soda);
                    Total.AddRange(Supplies);
                    Total.AddRange(Poison);
                    Total.AddRange(Junkfood);

                    Total.AddRange(Rage);
                    break;

                case PersonType.Military:
                case PersonType.FlameThrower:

                    Total.AddRange(Explosives);
                    Total.AddRange(Glasses);
                    Total.AddRange(OfficeSupplies);


                    Total.AddRange(Fruit);
                    Total.AddRange(Prestigious);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Medicines);

                    Total.AddRange(Rage);
                    break;

                case PersonType.MasterChef1:
                case PersonType.MasterChef2:
                case PersonType.MasterChef3:

                    Total.AddRange(Junkfood);
                    Total.AddRange(Sweets);
                    Total.AddRange(FastFood);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Soda);
                    Total.AddRange(Dairy);
                    Total.AddRange(Posion_Rings);
                    Total.AddRange(Seasoning);
                    Total.AddRange(Rage);
                    break;

                case PersonType.RadiationSuitLightBlue:
                case PersonType.RadiationSuitYellow:
                case PersonType.RadiationMaskBoss:

                    Total.AddRange(OfficeSupplies);
                    Total.AddRange(Fruit);
                    Total.AddRange(Glasses);
                    Total.AddRange(Tools);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Supplies);
                    Total.AddRange(Books);
                    Total.AddRange(Medicines);
                    Total.AddRange(Rage);
                    break;

                case PersonType.Robot1:
                case PersonType.Robot2:
                case PersonType.BigRobot:
                case PersonType.HugeRobotBoss:

                    Total.AddRange(Fruit);
                    Total.AddRange(Glasses);
                    Total.AddRange(Supplies);
                    Total.AddRange(OfficeSupplies);
                    Total.AddRange(Books);

                    Total.AddRange(Rage);
                    break;

                case PersonType.ManInSuitWithGun:
                case PersonType.SuitBoss1:
                case PersonType.SuicideBomber:
                case PersonType.KidnapperInSuit:
                case PersonType.MaskedManInSuit:

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Poison);
                    Total.AddRange(Medicines);
                    Total.AddRange(Rage);
                    break;

                case PersonType.FatNazi:
                case PersonType.AverageSkinhead:

                    Total.AddRange(Sweets);
                    Total.AddRange(FastFood);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Junkfood);
                    Total.AddRange(Rage);
                    break;

                case PersonType.Luchador:
                case PersonType.SumoWrestler:
                case PersonType.StrongLuchador:
                case PersonType.LuchadorSuit:
                    Total.AddRange(Sweets);
                    Total.AddRange(Cash);
                    Total.AddRange(FastFood);
                    Total.AddRange(Fruit);
                    Total.AddRange(Explosives);
                    Total.AddRange(Religion);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Rage);
                    break;

                case PersonType.Thug:
                case PersonType.ThugRockThrower:
                case PersonType.ThugWithWeapon:
                case PersonType.ThugWithHighKickDefense:
                case PersonType.ThugTougher:

                    Total.AddRange(Religion);
                    Total.AddRange(Tools);
                    Total.AddRange(Sweets);

                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Soda);
                    Total.AddRange(Seasoning);
                    Total.AddRange(Rage);
                    break;
                // Fruit plus Rage, so 16 fruits against 16 Rage entries gives an even split
                // between the two.
                case PersonType.FruitDropper:
                    Total.AddRange(Fruit);
                    Total.AddRange(Rage);
                    break;

                // The two custom droppers always yield their single custom item.
                case PersonType.CustomDropper1:
                    Total.AddRange(Chemical);

                    break;

                case PersonType.CustomDropper2:
                    Total.AddRange(Chemical_SFX);

                    break;

                // Any person type not listed above uses this broad food-and-soda pool plus Rage.
                default:
                    Total.AddRange(Sweets);
                    Total.AddRange(Dairy);
                    Total.AddRange(FastFood);
                    Total.AddRange(Soda);
                    Total.AddRange(Fruit);
                    Total.AddRange(Vegtables);
                    Total.AddRange(Junkfood);
                    Total.AddRange(Seasoning);
                    Total.AddRange(Rage);
                    break;
            }
            }
            // Totalcount is positive in every branch above, since each adds at least one group.
            Totalcount = Total.Count;

            int kchance = fightscene.GetRandom();
            // Scales the random value onto the list. It expects a value from 0 to 99. With 51
            // entries, a value of 40 gives 40 / (99 / 51) = 20.6, so index 20, which is the fifth
            // vegetable. A value of 99 lands exactly on 51.
            int kchance2 =  (int)(((double)kchance) / (99.0 / (double)Totalcount));
            // Pulls the top value back to the last index. For a one-item list, 99 maps to 1 and
            // becomes 0, so the single item is always returned.
            if (kchance2 == Totalcount) kchance2--;
            return Total[kchance2];
        }
        public void LoadContent()
        {  
        }

        /// <summary>
        /// Adds to the current leftward drift speed.
        /// </summary>
        public void SpeedUp(float howmuch)
        {
            autoscrollspeed += howmuch;
        }

        /// <summary>
        /// Replaces the leftward drift speed outright.
        /// </summary>
        public void SetAutoScroll(float whatspeed)
        {
            autoscrollspeed = whatspeed;
        }
            
        /// <summary>
        /// Per-frame step. It drifts with auto-scroll, runs the roll-and-hop phase, counts down to
        /// blinking, then checks pickup. Returning early for dead items keeps pooled, inactive
        /// instances inert.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (!IsAlive) //if the loot isnt alive, skip it
                return;

            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds; // How many seconds have passed this frame

            // Drift is scaled by elapsed seconds. Passing X -100 removes the item without
            // collection.
            if (fightscene.IsAutoScroll == true)
            {
                basePosition.X -= autoscrollspeed * elapsedTime;
                if (basePosition.X < -100)
                    IsAlive = false;
            }

            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Rolling phase. Movement here is a fixed number of pixels per update, not scaled by
            // time, so distance depends on the frame rate.
            if (time < 1.5)
            {
                
                

                basePosition.X += rollspeed * direction;

                // Hop arc: up 2 per update until 0.4 s, down 2 until 0.8 s, up 1 until 1.0 s, down
                // 1 until 1.2 s. Each up band is as long as its matching down band, so at a steady
                // frame rate the item ends at its starting height. From 1.2 to 1.5 s it only
                // rolls.
                if (((time) < 0.4))
                {
                    basePosition.Y -= 2;
                }
                else if (((time) < 0.8))
                {
                    basePosition.Y += 2;
                }
                else if (((time) < 1.0))
                {
                    basePosition.Y -= 1;
                }
                else if (((time) < 1.2))
                {
                    basePosition.Y += 1;
                }

                // Walls and edges are tested only while the item is moving.
                TestCollisions();
            }
            else
            {
                // Once past 1.5 s the spin stops, and from then on Draw shows it upright.
                rotate = 0;
                IsCollectable = true;
            }

            // The countdown runs from the drop, so it overlaps the rolling phase. When it goes
            // negative, each blink event reloads it with 0.5.
            disappeartimer -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (disappeartimer < 0)
                DisappearTimerEvent();


            // The item dies before OnCollected runs. The PositionZ check keeps players more than 5
            // below ground level (Z at -5 or less) from picking it up.
            if (IsCollectable)
            {
                foreach (Player p in fightscene.Players)
                {
                    if (p.IsAlive)
                        if (BoundingCircle.Intersects(p.CollisionRectangle) && p.PositionZ > -5)
                        {
                            IsAlive = false;
                            OnCollected(p);
                        }
                }
            }
        }

        /// <summary>
        /// Turns the rolling item around. The first boundary or pit hit reverses direction and
        /// stops further checks this frame. The progress line and locked camera edges are checked
        /// only when no wall or pit was hit.
        /// </summary>
        void TestCollisions()
        {
            foreach (Boundary boundary in fightscene.Boundaries)
            {
                // 6x4 probe centred on Position. A wall hit also nudges the item out of the wall
                // before it reverses, so it cannot stay stuck inside and flip every frame.
                if (boundary.FlyingIntersects(new Rectangle((int)Position.X - 3, (int)Position.Y - 2, 6, 4)))
                {
                    ClearCollisions();
                    direction *= -1;
                    return;
                }
            }
            // Pits only reverse direction. The item is not nudged out of them.
            foreach (Pit p in fightscene.Pits) //bounce off a pit
                if (p.CollisionRectangle.Intersects(new Rectangle((int)Position.X - 3, (int)Position.Y - 2, 6, 4)))
                {
                    direction *= -1;
                    return;
                }

            // Reverses whenever the item is past the progress line, even if it is already moving
            // back. While it stays beyond the line, it therefore alternates direction each frame.
            if (Position.X > fightscene.PlayerProgressLine) //bounce off the progress line
                direction *= -1;

            // Unlike the progress line, screen edges reverse only items heading outward, with a
            // 10-pixel margin. So an item just inside the edge turns back once and moves inward.
            if (fightscene.CameraLocked)
            {
                if (Position.X < fightscene.VisibleScreen.X + 10) //if the loot reaches the visible edge, turn it around
                    if (direction < 0)
                        direction *= -1;

                if (Position.X > fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width - 10)
                    if (direction > 0)
                        direction *= -1;
            }

        }
        //check to see if the loot spawned in a wall and blows it out until its free
        void ClearCollisions()
        {
            // Runs up to 20 passes. Each pass moves the item 1 pixel toward the middle of the
            // visible screen for every boundary it overlaps. An item 5 pixels deep in a single
            // wall is out after 5 passes. A deeper one stops after 20 passes even if it still
            // overlaps.
            bool c = true;
            int clearCount = 0;
            while (c && clearCount < 20)
            {
                c = false;
                clearCount++;
                foreach (Boundary boundary in fightscene.Boundaries)
                {
                    if (boundary.FlyingIntersects(new Rectangle((int)Position.X - 3, (int)Position.Y - 2, 6, 4)))
                    {
                        if (this.basePosition.X > fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width / 2f)
                            this.basePosition.X -= 1;
                        else
                            this.basePosition.X += 1;
                        c = true;
                    }
                }
            }
        }
        /// <summary>
        /// Called each time the countdown goes negative after the lifespan. It toggles visibility
        /// every 0.5 s and kills the item on the twelfth call, so the blink phase lasts 5.5 s.
        /// </summary>
        public void DisappearTimerEvent()
        {
            disappeartimer = 0.5f;

            if (isvisible)
                isvisible = false;
            else
                isvisible = true;

            disappertimerlaps++;

            if (disappertimerlaps == 12)
                IsAlive = false;
        }

        /// <summary>
        /// Applies a pickup. Keys and tickets are announced and given to every qualifying player. A
        /// few special items are announced and given only to the collector. Everything else
        /// silently adds score to the level and health, skill and the item to the collector.
        /// </summary>
        public void OnCollected(Player collectedBy)
        {
            // Counts living players to decide whether to prefix the message with a player tag.
            int pcount = 0;
            foreach (Player p in fightscene.Players)
                if (p.IsAlive)
                    pcount++;

            // Tags the message by the collector's logicalGamerIndex, 0 to 3 mapping to P1 to P4.
            // Any other index keeps P1.
            string whoisit = "P1 ";

            if (collectedBy.logicalGamerIndex == 1)
                whoisit = "P2 ";
            else if (collectedBy.logicalGamerIndex == 2)
                whoisit = "P3 ";
            else if (collectedBy.logicalGamerIndex == 3)
                whoisit = "P4 ";

            // With only one player alive, the tag is dropped.
            if (pcount == 1)//dont show for single player
                whoisit = "";

            // Keys and event tickets are shared. They bring no score, health or skill, only the
            // message and CollectLoot.
            if (type == (int)LootNames.Key || type == (int)LootNames.RedRoof_Key || type == (int)LootNames.Green_Leaker_Key || type == (int)LootNames.Black_Crypt_Key || type == (int)LootNames.Blue_Crypt_Key || type == (int)LootNames.Orange_Crypt_Key || type == (int)LootNames.Purple_Crypt_Key || type == (int)LootNames.SkyBlue_Hospital_Key || type == (int)LootNames.White_Hospital_Key || type == (int)LootNames.Blue_Ostrich_Ticket || type == (int)LootNames.Green_Dogshow_Ticket || type == (int)LootNames.Pink_BoyBand_Ticket || type == (int)LootNames.Yellow_Arcade_Ticket)
            {
                // Message anchor: horizontally centred in the title-safe area, 375 pixels below
                // its forced top.
                Vector2 loc = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, Global.ForcedTitleSafeAreaY + 375);

                level.GamePlayScreen.AddDynamicTextObject(0, loc, whoisit + "YOU FOUND", Global.LootNamesAsStrings[type], Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);

                // Gives the item to every living player. Player index 0 receives it even while
                // dead.
                foreach (Player p in fightscene.Players)
                    if (p.IsAlive == true || p.logicalGamerIndex == 0)//for coop/versus mode
                    p.CollectLoot(type);
            
            }
            else if (type == (int)LootNames.Garlic || type == (int)LootNames.Flowers  || type == (int)LootNames.Cheesecake || type == (int)LootNames.Coffee || type== (int)LootNames.Pocket_Knife)
            {
                
                // These items use the same centred announcement as keys, but only the collector
                // receives the item.
                Vector2 loc = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, Global.ForcedTitleSafeAreaY + 375);
                level.GamePlayScreen.AddDynamicTextObject(0, loc, whoisit + "YOU FOUND", Global.LootNamesAsStrings[type], Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0);
                collectedBy.CollectLoot(type);
            
            }
            else
            {
                // Ordinary items use the bonuses copied from LootStats when the type was set.
                // Values of zero leave health or skill unchanged only if AddHealth and AddSkill
                // treat zero that way.
                level.Score += PointValue;
                collectedBy.CollectLoot(type);
                collectedBy.AddHealth(healthbonus);
                collectedBy.AddSkill(skillbonus);
            }
        }

        /// <summary>
        /// Draws the item's cell from the loot sheet, spinning it while rotate is set. Dead or
        /// blinked-out items are skipped.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (IsAlive == false)
                return;

            if (isvisible == false)
                return;

            if (rotate > 0)
            {
                // Spin time stops while either pause menu is open, but the sprite is still drawn.
                if(Global.ScreenManager.PauseMenuShowing==false && Global.ScreenManager.DojoPauseShowing==false)
                rotatetime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Catches up one step per 0.05 s, so a long frame advances several steps at once
                // instead of slowing the spin.
                while (rotatetime > .05)
                {
                    rotatetime -= .05f;

                    // Unflipped items step forward and flipped items step backward, so items
                    // thrown left and right spin in opposite directions.
                    if (flip == SpriteEffects.None)
                        rotatestep++;
                    else
                        rotatestep--;

                    if (rotatestep > 7)
                        rotatestep = 0;
                    if (rotatestep < 0)
                        rotatestep = 7;


                    // Eight steps of about a quarter of pi each, counted down from a full turn.
                    // Step 0 gives 6.283, roughly upright, and step 2 gives 6.283 - 1.57075 =
                    // 4.712.
                    rotateangle = (6.283f - (.785375f * rotatestep));
                }
            }
            else
                rotateangle = 0;

            // Layer depth is starty + 5, fixed at spawn, so hops and rolls do not change the
            // item's draw order.
            spriteBatch.Draw(Global.ScreenManager.LootSheet, Position, new Rectangle(drawleft, drawtop, 14, 14), Color, rotateangle, origin, 1, flip, starty + 5);
        }



    }
}
