/*
 * Lists the kinds of step a cut scene can run, from moving and talking to freeing hostages and
 * ending the level.
 */
namespace TaskForce
{
    /// <summary>
    /// What a step of a level's cut scene does.
    /// </summary>
    public enum CutSceneEventType
    {
        /// <summary>
        /// Members number from 0 in this order, so inserting one shifts every later value.
        /// </summary>
        wakeup,
        movetoposition,
        conversation,
        endcutscene,
        fadeoutmusic,
        startbossmusic,
        targetplayer,
        jumpup,
        NPCupdatemax,
        elevatorup,
        elevatordown,
        startcountdown,
        levelcomplete,
        bow,
        wait,
        stoptalk,
        turnleft,
        turnright,
        crypthostage1free,
        crypthostage2free,
        crypthostage3free,
        crypthostage4free,
        crypthostage5free,
        crypthostage6free,
        characterunlocked,
        special
    }
}
