namespace TaskForce
{
    /// <summary>
    /// The kinds of object. The value is the object type number that levels pass to AddObject and
    /// new Object(...) as a plain int, and that FightScene's object pools are filled with.
    /// </summary>
    public enum ObjectType
    {
        /// <summary>
        /// These numbers are fixed per type. Levels pass them as plain ints, so changing a value
        /// changes which object a level makes.
        /// </summary>
        Bullet = 9,
        Grenade = 10,
        RoundShield = 27,
        Cocktail = 29,
        box1 = 81,
        box2 = 82,
        box3 = 83,
        crate1 = 84,
        bloodsplatter = 87,
        minimartdoor = 104,
        oldencinodoor = 105,
        kickoutlinered = 120,
        kickoutlineredflip = 121,
        startrailyellow = 141,
        startrailyellowflip = 142,
        explosion = 146,
        lovedots = 149,
        bloodsprayright1 = 152,
        bloodsprayleft1 = 153,
        Billboard2 = 170,
        Billboard3 = 171,
        Billboard1 = 174,
        Helicopter = 176,
        catoutline = 225,
        catoutlineflip = 226,
        lasertrail = 227,
        smoketrail = 241,

        // Names the code uses for which the game has no object type: numbered past the last type, so no object has them.
        FrequencyModulator = 300,
        /// <summary>
        /// Each name after FrequencyModulator counts up by one from 300: blanket is 301, door 302,
        /// and so on to sleepingbum2 at 312.
        /// </summary>
        blanket,
        door,
        electricfan,
        hammer,
        lockeddoor,
        lucite,
        milkcannon,
        paintcan,
        parkingmeter,
        planterBoxRose,
        sink,
        sleepingbum2
    }
}
