/*
 * Declares the game's enumerations: the roster of Task Force characters, the kinds of trap, the
 * enemy strategies and the ways an enemy can be struck. No member sets an explicit value, so each
 * member's number is its position counting from zero. Inserting a member therefore shifts the
 * number of every member after it.
 */
namespace TaskForce
{
    /// <summary>
    /// A Task Force character.
    /// </summary>
    public enum TaskForceMember
    {
        /// <summary>
        /// As the first member, drkarate is 0, so it, not none, is the default value of an unset
        /// TaskForceMember field.
        /// </summary>
        drkarate,
        steroid,
        beekeeper,
        hella,
        ogrady,
        kid,
        preston,
        decapitan,
        steve,
        ash,
        zotmeister,
        kodoshin,
        wolfman,
        milkman,
        lastboss,
        robotunicorn,
        greenmohamed,
        redmohamed,
        goldmohamed,
        alhazardous,
        bathsalt,
        evilclown,
        pumpkinhead,
        dojomaster,
        /// <summary>
        /// With 24 members before it, any is 24 and none is 25, the highest value in the list.
        /// </summary>
        any,
        //always keep dojomaster and any and none like this, at the end of the TFM list
        none
    }

    /// <summary>
    /// An unset TrapType reads as fire, the zero member.
    /// </summary>
    enum TrapType
    {
        fire,
        permafire,
        spikes,
        steamvent,
        barrel,
        friendlyfire,
        pit,
        mine,
        septile,
        fireline,
        growingfire
    }

    /// <summary>
    /// An unset Strategy reads as thug, the zero member.
    /// </summary>
    enum Strategy
    {
        thug,
        ninja,
        sniper,
        stripper,
        animalwrangler
    }

    /// <summary>
    /// A means of striking an enemy.
    /// </summary>
    public enum StrikeMethod
    {
        /// <summary>
        /// Listing none first makes it 0, so an unset StrikeMethod reads as none.
        /// </summary>
        none,
        punch,
        elbow,
        kick,
        jumpkick,
        bluntobject,
        supermanpunch,
        curbstomp,
        headbutt,
        knee,
        bicyclekick,
        spinningbackfist,
        spinningkick,
        jumpingspinkick,
        slingshot,
        stungun,
        bees,
        hearts,
        projectileknife,
        backbreaker,
        superstomp,
        flashkickclosedstance,
        legsweep,
        thrownandkick,
        flashsweepkick,
        flashdive,
        flashspinkick,
        flashkickopenstance,
        cranekick,
        liftandpummel,
        pounceandpunch,
        slap,
        throwandpunch,
        bomb,
        liftandthrow,
        projectileperson,
        projectilesmartcar,
        projectilesoda,
        projectiletrash,
        projectiletree,
        projectilesurfboard,
        projectiledog,
        projectilenewspaper,
        projectilelog,
        projectilerocks,
        projectileammobox,
        projectilecrate,
        projectilecake,
        projectilebarrel,
        projectileany,
        killedbynpc,
        npckilled,
        slingshotgrenade,
        uppercut,
        slingshotfireball,
        projectilecow,
        bullet,
        lucitebullet,
        playerfireball,
        playerballlightning,
        chopchopsword,
        psychicpush,
        flashwolfball,
        fall,
        ninjastar,
        kodoshinprojectile,
        splash,
        slam,
        motorcycledash,
        charge,
        pixie,
        iceball,
        laserhand,
        jump,
        nail,
        mosquitostrum,
        playerbrickthrow,
        playerimpaled,
        playerstab,
        playersword,
        projectilechurchhole,
        projectileelectrobuddy,
        projectilelaserface,
        /// <summary>
        /// smashroofstrike is the last and highest member, so new strike methods added after it
        /// leave every existing number unchanged.
        /// </summary>
        smashroofstrike
    }

}
