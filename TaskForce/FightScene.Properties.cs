/*
 * Holds the state a fight scene shares with the rest of the game: render effects, camera and zoom,
 * player start points, the lists of entities on the field, boss data, survival waves, cut-scene
 * and tutorial triggers, timers and score counters. Most members pass a backing field straight
 * through. A few compute their value on each read: CountdownTimerOn and KillCounterOn are masked
 * by auto-scroll, DialogOn and Timer1On test for remaining time above zero, BossHealthPercentage
 * picks one of two boss references, and ViewportBounds scales the viewport by the level's zoom.
 * Both ViewportBounds and FreeZoom read through level, so level must be assigned before either is
 * read.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using TaskForce;
#endregion

namespace TaskForce
{
    partial class FightScene : IDisposable
    {
        #region Constants

        /// <summary>
        /// Fixed layer index, shared by every instance because it is a compile-time constant.
        /// </summary>
        const int EntityLayer = 2;

        #endregion

        #region Fields

        /// <summary>
        /// Public field rather than a property, so callers can replace the manager reference as
        /// well as use it.
        /// </summary>
        public PersonManager personManager;

        Effect effect;
        Effect blackandwhiteeffect;
        Effect sepiaeffect;
        Effect noeffect;

        /// <summary>
        /// Reads and writes only the effect field; the three other Effect fields are separate
        /// references and are not changed by this setter.
        /// </summary>
        public Effect MainEffect
        {
            get { return effect; }
            set { effect = value; }
        }

        /// <summary>
        /// Plain public field with no clamping, so any float, including negative or zero, is stored
        /// as given.
        /// </summary>
        public float autoscrollspeed;

        /// <summary>
        /// Switching this on also hides the countdown timer and the kill counter, because both of
        /// their getters test !IsAutoScroll.
        /// </summary>
        public bool IsAutoScroll
        {
            get { return isAutoScroll; }
            set { isAutoScroll = value; }
        }

        public bool IsSealedRoom
        {
            get { return isSealedRoom; }
            set { isSealedRoom = value; }
        }

        public int UnlockAfterWave
        {
            get { return unlockAfterWave; }
            set { unlockAfterWave = value; }
        }

        public bool CarryOverLife
        {
            get { return carryoverlife; }
            set { carryoverlife = value; }
        }

        public bool CarryOverTime
        {
            get { return carryovertime; }
            set { carryovertime = value; }
        }

        public int CountdownTimer
        {
            get { return countdowntimer; }
            set { countdowntimer = value; }
        }

        /// <summary>
        /// Read-only and derived: true only when countdowntimeron is set and auto-scroll is off.
        /// For example, countdowntimeron true with IsAutoScroll true reads false.
        /// </summary>
        public bool CountdownTimerOn
        {
            get
            {
                return countdowntimeron && !IsAutoScroll;
            }
        }

        /// <summary>
        /// Getter only, so the maximum can be changed only from inside the class.
        /// </summary>
        public int CountdownTimerMaxTime
        {
            get { return countdowntimermaxtime; }
        }

        /// <summary>
        /// The setter stores the raw flag, but the getter returns false while auto-scroll is on.
        /// Writing true during auto-scroll reads back false, and reads true again once auto-scroll
        /// is turned off, without another write.
        /// </summary>
        public bool KillCounterOn
        {
            get { return killcounteron && !IsAutoScroll; }
            set { killcounteron = value; }
        }

        /// <summary>
        /// IsFading and MyAlpha have getters only, so outside code can observe the fade state but
        /// cannot change it.
        /// </summary>
        public bool IsFading
        {
            get { return isfading; }
        }

        public int MyAlpha
        {
            get { return myAlpha; }
        }

        int type;

        public int Type
        {
            get { return type; }
        }

        /// <summary>
        /// References to the screen objects that own this scene; no public property exposes them
        /// here.
        /// </summary>
        GameScreen gamescreen;
        ScreenManager screenmanager;
        int nextLevel;
        int entryPoint;

        public bool PlayersStartFacingLeft
        {
            get { return playersstartfacingLeft; }
            set { playersstartfacingLeft = value; }
        }

        public int TheyLiveAlpha
        {
            get { return theylivealpha; }
            set { theylivealpha = value; }
        }

        public bool TheyLiveVisionOn
        {
            get { return theylivevisionon; }
            set { theylivevisionon = value; }
        }

        public bool CanHurtOtherPlayers
        {
            get { return canhurtotherplayers; }
            set { canhurtotherplayers = value; }
        }

        /// <summary>
        /// NextLevel and EntryPoint are plain stored integers, with no range check on either.
        /// </summary>
        public int NextLevel
        {
            get { return nextLevel; }
            set { nextLevel = value; }
        }

        public int EntryPoint
        {
            get { return entryPoint; }
            set { entryPoint = value; }
        }

        /// <summary>
        /// Get-only, so callers cannot swap the list but can still add or remove entries, and those
        /// changes are seen by the scene.
        /// </summary>
        public List<int> UnlockLevels
        {
            get { return unlocklevels; }
        }

        public bool PlayerThrewFirstPunch
        {
            get { return playerthrewfirstpunch; }
            set { playerthrewfirstpunch = value; }
        }

        /// <summary>
        /// The enemy and player blow totals are independent counters; nothing here resets or bounds
        /// them.
        /// </summary>
        public int TotalEnemyBlowsStruck
        {
            get { return totalenemyblowsstruck; }
            set { totalenemyblowsstruck = value; }
        }

        public int TotalPlayerBlowsStruck
        {
            get { return totalplayerblowsstruck; }
            set { totalplayerblowsstruck = value; }
        }

        public bool LetterBoxOn
        {
            get { return letterboxon; }
            set { letterboxon = value; }
        }

        float letterboxdepth;

        public float LetterBoxDepth
        {
            get { return letterboxdepth; }
            set { letterboxdepth = value; }
        }

        /// <summary>
        /// Remaining dialog time; no public setter is declared for it among these members.
        /// </summary>
        float dialogTime;

        /// <summary>
        /// Derived from dialogTime, so it is true only for a strictly positive time: 0.5 reads
        /// true, while 0 or any negative value reads false.
        /// </summary>
        public bool DialogOn
        {
            get { return dialogTime > 0; }
        }

        public string DialogToDisplay
        {
            get { return dialogtodisplay; }
            set { dialogtodisplay = value; }
        }

        Level level;
        Hand hand;

        /// <summary>
        /// True only while timer1Time is above zero, so writing 0 or a negative value through
        /// Timer1Time turns it off.
        /// </summary>
        public bool Timer1On
        {
            get { return timer1Time > 0; }
        }

        float timer1Time;

        /// <summary>
        /// Write-only; code outside the class reads the timer state only as a bool through
        /// Timer1On.
        /// </summary>
        public float Timer1Time
        {
            set { timer1Time = value; }
        }

        /// <summary>
        /// Stored separately from timer1Time, so setting it does not change whether Timer1On reads
        /// true.
        /// </summary>
        float timer1Restart;

        public float Timer1Restart
        {
            get { return timer1Restart; }
            set { timer1Restart = value; }
        }

        /// <summary>
        /// Freely settable float, with no comparison against progresslinegoal in these members.
        /// </summary>
        float playerprogressline;

        public float PlayerProgressLine
        {
            get { return playerprogressline; }
            set { playerprogressline = value; }
        }

        float progresslinegoal;

        /// <summary>
        /// Public array fields, so callers may replace a whole array as well as change its
        /// elements, and no length is checked here.
        /// </summary>
        public int[] BattedBalls;
        public int[] ProgressList;
        public int[] CutSceneTriggerList;
        public int[] TutorialTriggerList;
        public int[] TutorialTriggerXPosList;
        public int[] TutorialXPosList;
        public int[] TutorialYPosList;
        public float[] TutorialDisplayTimeList;
        /// <summary>
        /// TutorialIsLocked sits beside the tutorial position and time arrays, but nothing here
        /// forces them to have matching lengths.
        /// </summary>
        public bool[] TutorialIsLocked;

        public bool CutSceneOn
        {
            get { return cutsceneon; }
            set { cutsceneon = value; }
        }

        public bool LockedTutorialOn
        {
            get { return lockedtutorialon; }
            set { lockedtutorialon = value; }
        }

        public int ActiveCutSceneEvent
        {
            get { return activecutsceneevent; }
            set { activecutsceneevent = value; }
        }

        public int CutSceneTriggerNumber
        {
            get { return cutscenetriggernumber; }
            set { cutscenetriggernumber = value; }
        }

        public int TutorialTriggerNumber
        {
            get { return tutorialtriggernumber; }
            set { tutorialtriggernumber = value; }
        }

        // variables involved with survival

        /// <summary>
        /// Enemies for specific survival iteration
        /// </summary>
        public List<int> EnemiesAtSurvivalIteration
        {
            // Returns the live list, not a copy, so edits made through it change the scene's data.
            get { return enemiesatsurvivaliteration; }
        }

        public int SurvivalIterations
        {
            get { return survivaliterations; }
            set { survivaliterations = value; }
        }

        /// <summary>
        /// Survival counters are plain stored integers; nothing here moves CurrentSurvivalIteration
        /// forward or compares it against SurvivalIterations.
        /// </summary>
        public int EnemiesUntilNextSurvivalIteration
        {
            get { return enemiesuntilnextsurvivaliteration; }
            set { enemiesuntilnextsurvivaliteration = value; }
        }

        public int CurrentSurvivalIteration
        {
            get { return currentsurvivaliteration; }
            set { currentsurvivaliteration = value; }
        }

        /// <summary>
        /// IsBossActive is a stored flag and is independent of IsBossPerson, which only decides
        /// which boss reference BossHealthPercentage reads.
        /// </summary>
        public bool IsBossActive
        {
            get { return isbossactive; }
            set { isbossactive = value; }
        }

        public bool CanConvert
        {
            get { return canConvert; }
            set { canConvert = value; }
        }

        public int MaxConversions
        {
            get { return maxConversions; }
            set { maxConversions = value; }
        }

        public bool IsBossPerson
        {
            get { return isbossperson; }
            set { isbossperson = value; }
        }

        /// <summary>
        /// Boss reference used when IsBossPerson is true.
        /// </summary>
        Person whoisboss;

        public Person WhoIsBoss
        {
            get { return whoisboss; }
            set { whoisboss = value; }
        }

        /// <summary>
        /// Boss reference used when IsBossPerson is false.
        /// </summary>
        Player whoisbossaicharacter;

        public Player WhoIsBossAICharacter
        {
            get { return whoisbossaicharacter; }
            set { whoisbossaicharacter = value; }
        }

        /// <summary>
        /// Health as a percentage of maximum health for whichever boss reference IsBossPerson
        /// selects; that reference must be set before this is read. The result is not clamped.
        /// </summary>
        public float BossHealthPercentage
        {
            get
            {
                // Choosing the branch also chooses the object: IsBossPerson true reads WhoIsBoss,
                // otherwise WhoIsBossAICharacter is read, even if WhoIsBoss is set.
                if (IsBossPerson)
                {
                    // Casting to float keeps the fraction. For example, 30 health out of 120 gives
                    // 30f / 120f * 100 = 25, where integer division would give 0. A MaxHealth of
                    // zero divides in floating point, so no exception is thrown.
                    return (float)WhoIsBoss.Health / (float)WhoIsBoss.MaxHealth * 100;
                }
                else
                    return (WhoIsBossAICharacter.Health / (float)WhoIsBossAICharacter.MaxHealth) * 100;
            }
        }

        public string BossName
        {
            get { return bossname; }
            set { bossname = value; }
        }

        public bool BossCompletesLevel
        {
            get { return bosscompleteslevel; }
            set { bosscompleteslevel = value; }
        }

        /// <summary>
        /// Write-only; the stored name is read only from inside the class.
        /// </summary>
        public string Background_Name
        {
            set { background_name = value; }
        }
        string background_name;

        public float Backgroundzoom
        {
            get { return backgroundzoom; }
            set { backgroundzoom = value; }
        }

        public Color BackgroundColor
        {
            get { return backgroundcolor; }
            set { backgroundcolor = value; }
        }

        public Color PlayerTint
        {
            get { return playertint; }
            set { playertint = value; }
        }

        /// <summary>
        /// Returns the constant 5000 whatever level is loaded; there is no backing field and no
        /// setter.
        /// </summary>
        public int Width
        {
            get { return 5000; }
        }

        /// <summary>
        /// Returns the constant 1000, fixed in the same way as Width.
        /// </summary>
        public int Height
        {
            get { return 1000; }
        }

        

        // The index of which fight we are currently playing based on
        // background being played.
        int fightIndex;

        /// <summary>
        /// Index of which fight we are playing.
        /// </summary>
        public int FightIndex
        {
            get { return fightIndex; }
        }

        Texture2D background;

        Texture2D backgroundimage1;

        public Texture2D BackGroundImage1
        {
            get { return backgroundimage1; }
            set { backgroundimage1 = value; }
        }

        Rectangle titlesafearea;

        /// <summary>
        /// Get the title safe area for the current graphics device.
        /// </summary>
        public Rectangle TitleSafeArea
        {
            get { return titlesafearea; }
        }

        /// <summary>
        /// Raw viewport rectangle before any camera offset or zoom is applied; ViewportBounds
        /// builds its result from this.
        /// </summary>
        Rectangle viewport;

        /// <summary>
        /// Converts the on-screen viewport into scaled coordinates by adding the camera offsets and
        /// then dividing by level.FreeZoom. A new rectangle is built on each read.
        /// </summary>
        public Rectangle ViewportBounds
        {
            get
            {
                // Example: viewport (0, 0, 1280, 720), cameraPosition 400, cameraPositionY 100 and
                // FreeZoom 2 give (200, 50, 640, 360). Width and height ignore the camera, and
                // each (int) cast truncates any fractional part.
                return new Rectangle(
                    (int)((viewport.X + cameraPosition) / level.FreeZoom),
                    (int)((viewport.Y + cameraPositionY) / level.FreeZoom),
                    (int)((viewport.Width) / level.FreeZoom),
                    (int)((viewport.Height) / level.FreeZoom));
            }
        }

        bool cameralocked;

        public bool CameraLocked
        {
            get { return cameralocked; }
            set { cameralocked = value; }
        }

        bool cameraboundmovesright;
        public bool CameraBoundMovesRight
        {
            get { return cameraboundmovesright; }
            set { cameraboundmovesright = value; }
        }

        /// <summary>
        /// Horizontal and vertical camera offsets, added to the viewport origin in ViewportBounds.
        /// </summary>
        float cameraPosition;
        float cameraPositionY;

        public float CameraPosition
        {
            get { return cameraPosition; }
            set { cameraPosition = value; }
        }

        /// <summary>
        /// Getter only, unlike CameraPosition, so the vertical offset can be changed only from
        /// inside the class.
        /// </summary>
        public float CameraPositionY
        {
            get { return cameraPositionY; }
        }

        Rectangle visiblescreen;

        /// <summary>
        /// The area of the screen shown to the camera.
        /// </summary>
        public Rectangle VisibleScreen
        {
            get { return visiblescreen; }
        }

        public float CameraOffsetY
        {
            get { return cameraOffsetY; }
            set { cameraOffsetY = value; }
        }

        public float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        /// <summary>
        /// Passes the value straight through from level, so level must be assigned before this is
        /// read.
        /// </summary>
        public float FreeZoom
        {
            get { return level.FreeZoom; }
        }

        float shake;

        float rainright;

        public float RainRight
        {
            get { return rainright; }
            set { rainright = value; }
        }

        public bool SpecialTruckLevel
        {
            get { return specialtrucklevel; }
            set { specialtrucklevel = value; }
        }

        public int Kills
        {
            get { return kills; }
            set { kills = value; }
        }

        public int Conversions
        {
            get { return conversions; }
            set { conversions = value; }
        }

        public int AIKills
        {
            get { return aikills; }
            set { aikills = value; }
        }

        /// <summary>
        /// Stored target only; nothing here compares it with Kills or AIKills.
        /// </summary>
        public int KillsToComplete
        {
            get { return killstocomplete; }
            set { killstocomplete = value; }
        }

        Vector2 player1start;

        public Vector2 Player1Start
        {
            get { return player1start; }
            set { player1start = value; }
        }

        public List<Player> Players
        {
            get { return players; }
        }

        public int PlayersCount
        {
            // Uses LINQ Count() on the list, which gives the same number as the list's Count
            // property.
            get { return players.Count(); }
        }
        /// <summary>
        /// The second player on screen for co-op mode.
        /// </summary>
       
        Vector2 player2start;

        public Vector2 Player2Start
        {
            get { return player2start; }
            set { player2start = value; }
        }

        /// <summary>
        /// The player 2 to 4 offsets are stored separately from their start positions, and nothing
        /// here combines the two.
        /// </summary>
        public Vector2 Player2MoveToOffset
        {
            get { return player2movetooffset; }
            set { player2movetooffset = value; }
        }

        /// <summary>
        /// The third player on screen for co-op mode.
        /// </summary>
       
        Vector2 player3start;

        public Vector2 Player3Start
        {
            get { return player3start; }
            set { player3start = value; }
        }

        public Vector2 Player3MoveToOffset
        {
            get { return player3movetooffset; }
            set { player3movetooffset = value; }
        }

        /// <summary>
        /// The fourth player on screen for co-op mode.
        /// </summary>
       
        Vector2 player4start;

        public Vector2 Player4Start
        {
            get { return player4start; }
            set { player4start = value; }
        }

        public Vector2 Player4MoveToOffset
        {
            get { return player4movetooffset; }
            set { player4movetooffset = value; }
        }

        /// <summary>
        /// Player indices kept as integers, separate from the Players list of objects.
        /// </summary>
        public List<int> LivePlayers
        {
            get { return liveplayers; }
        }

        /// <summary>
        /// The list of person on screen including players.
        /// </summary>
        public List<Person> Persons
        {
            get { return persons; }
        }

        public List<AICharacter> AICharacters
        {
            get { return aicharacters; }
        }

        /// <summary>
        /// A separate list of Person from Persons; nothing here keeps the two lists in step.
        /// </summary>
        public List<Person> HugePersons
        {
            get { return hugepersons; }
        }

        public List<Object> Objects
        {
            get { return objects; }
        }

        public List<ForegroundObject> ForegroundObjects
        {
            get { return foregroundobjects; }
        }

        public List<BackgroundObject> BackgroundObjects
        {
            get { return backgroundobjects; }
        }

        public List<Trap> Traps
        {
            get { return traps; }
        }

        public List<Trap> Pits
        {
            get { return pits; }
        }

        public List<Boundary> Boundaries
        {
            get { return boundaries; }
        }

        /// <summary>
        /// Another independent Person list; adding a person to Persons does not add it here.
        /// </summary>
        public List<Person> UnwalkablePersons
        {
            get { return unwalkablePersons; }
        }

        public List<BackgroundImage> BackgroundImages
        {
            get { return backgroundimages; }
        }

        public List<Layer> Layers
        {
            get { return layers; }
        }

        /// <summary>
        /// LayerScroll and LayerScrollSpeed are plain stored floats; nothing here advances one
        /// using the other.
        /// </summary>
        public float LayerScroll
        {
            get { return layerscroll; }
            set { layerscroll = value; }
        }

        public float LayerScrollSpeed
        {
            get { return layerscrollspeed; }
            set { layerscrollspeed = value; }
        }

        /// <summary>
        /// Get-only like the other entity lists: the reference is fixed for callers, but its
        /// contents can change.
        /// </summary>
        public List<CutSceneEvent> CutSceneEvents
        {
            get { return cutsceneevents; }
        }

        public List<Projectile> Projectiles
        {
            get { return projectiles; }
        }

        public List<Drone> Drones
        {
            get { return drones; }
        }

        public List<Particle> Particles
        {
            get { return particles; }
        }

        public List<Loot> Loot
        {
            get { return loot; }
        }

        float failedTime;
        bool permanentlyfailed;
        int failmessage;
        bool permanentlycompleted;
        bool cantContinue;

        int lasttenth;

        #endregion
    }
}
