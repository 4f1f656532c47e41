namespace TaskForce
{
    /// <summary>
    /// The kinds of projectile: thrown, fired, released or ridden. The code compares some by number:
    /// players punch back types below 2, 9 and 32 (Player.cs), the fliers (wasps) are 9 and the birds 19
    /// (Person.StartAnimalAttack), riders sit higher on types 13 and 14 (Person.UpdateRidingMotorcycle).
    /// </summary>
    public enum ProjectileType
    {
        /// <summary>
        /// The numbers are fixed on purpose. The summary lists comparisons made by value, so
        /// inserting or reordering members would change which types those comparisons match. Append
        /// new types after forklift.
        /// </summary>
        bullet = 0,
        laser45 = 1,
        playerbullet = 2,
        friendkillerbullet = 3,
        lucitebullet = 4,
        laserblast = 5,
        laserblastangled = 6,
        laserhand = 7,
        rocket = 8,
        enemyfly = 9,
        skyrocket = 10,
        enemygrenade = 11,
        enemycannonball = 12,
        golfcart = 13,
        camel = 14,
        enemyfireball = 15,
        enemyknife = 16,
        enemyaxe = 17,
        enemyslingshotstone = 18,
        crow = 19,
        ninjastar2 = 20,
        enemycat = 21,
        playerninjastar = 22,
        sawblade = 23,
        robothead = 24,
        cocktail = 25,
        rock = 26,
        thrownobject = 27,
        thrownenemyobject = 28,
        doberman = 29,
        cat = 30,
        scorpion = 31,
        ninjastar = 32,
        skunk = 33,
        skunkspray = 34,
        bee = 35,
        pixie = 36,
        heart = 37,
        iceball = 38,
        kodoshinprojectile = 39,
        mullahdoomfly = 40,
        playerfireball = 41,
        playerballlightning = 42,
        slingshotstone = 43,
        slingshotfireball = 44,
        slingshotgrenade = 45,
        baseball = 46,
        rain = 47,
        smoke = 48,
        motorcycle = 49,
        forklift = 50
    }
}
