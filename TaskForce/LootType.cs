/*
 * Holds the fixed rewards of one kind of loot. The name and point value are required; health and
 * special-meter values default to 0. All four are set once in the constructor and exposed only
 * through getters, so an instance never changes after it is built.
 */
namespace TaskForce
{
    /// <summary>
    /// What a kind of loot is worth when collected: points, health and special meter.
    /// </summary>
    public class LootType
    {
        private string name;
        private int pointValue;
        private int healthValue;
        private int specialMeterValue;

        public LootType(string name, int pointValue, int healthValue = 0, int specialMeterValue = 0)
        {
            this.name = name;
            this.pointValue = pointValue;
            this.healthValue = healthValue;
            this.specialMeterValue = specialMeterValue;
        }

        public string Name
        {
            get { return name; }
        }

        public int PointValue
        {
            get { return pointValue; }
        }

        public int HealthValue
        {
            get { return healthValue; }
        }

        public int SpecialMeterValue
        {
            get { return specialMeterValue; }
        }
    }
}
