using System;
using Microsoft.Xna.Framework;

namespace TaskForce
{
    /// <summary>
    /// One step of an in-level cut scene. The level files add them in order to FightScene.CutSceneEvents;
    /// FightScene.StartCutScene / NextCutSceneEvent run them one after the other: the players walk to a spot,
    /// a person or AI character talks, wakes up, jumps up, waits, turns..., until endcutscene.
    /// </summary>
    class CutSceneEvent
    {
        FightScene fightscene;

        CutSceneEventType type;
        /// <summary>
        /// One target per player, indexed by logical gamer index; constructors that take no spot
        /// leave all four at Vector2.Zero.
        /// </summary>
        Vector2[] playermoveto = new Vector2[4];
        bool running;

        Person otherperson;
        AICharacter otheraicharacter;
        PersonState newstate;
        int newstatetime;

        int conversation;
        /// <summary>
        /// 0 before the line is said, 1 while it is up; SayNextLine puts it back to 0 when it
        /// returns false.
        /// </summary>
        int linessaid = 0;

        #region Properties
        public CutSceneEventType Type
        {
            get { return type; }
        }

        /// <summary>
        /// Where each player (by logical gamer index) walks to; also the place a jumper lands on,
        /// and the seconds on the clock for startcountdown (X).
        /// </summary>
        public Vector2[] PlayerMoveTo
        {
            get { return playermoveto; }
        }

        public bool Running
        {
            get { return running; }
        }

        public Person OtherPerson
        {
            get { return otherperson; }
        }

        public AICharacter OtherAICharacter
        {
            get { return otheraicharacter; }
        }

        public PersonState NewState
        {
            get { return newstate; }
        }

        public int NewStateTime
        {
            get { return newstatetime; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// movetoposition, endcutscene, elevatorup, startcountdown...: the players walk (or run) to the spot,
        /// side by side behind player one.
        /// </summary>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, Vector2 moveto, bool running)
        {
            this.fightscene = fightscene;
            this.type = type;
            this.running = running;
            // Each player stands 25 units left of the one before: a spot of (500, 300) gives X
            // 500, 475, 450 and 425.
            for (int i = 0; i < playermoveto.Length; i++)
                playermoveto[i] = moveto - new Vector2(25f * i, 0f);
        }

        /// <summary>
        /// wakeup, wait, stoptalk, targetplayer, NPCupdatemax...: the person is set to a new state for a time.
        /// </summary>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, Person person, PersonState newstate, int newstatetime)
        {
            this.fightscene = fightscene;
            this.type = type;
            // No constructor sets both otherperson and otheraicharacter; the other one stays null,
            // which is why SayNextLine checks each for null.
            this.otherperson = person;
            this.newstate = newstate;
            this.newstatetime = newstatetime;
        }

        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, AICharacter aicharacter, PersonState newstate, int newstatetime)
        {
            this.fightscene = fightscene;
            this.type = type;
            this.otheraicharacter = aicharacter;
            this.newstate = newstate;
            this.newstatetime = newstatetime;
        }

        /// <summary>
        /// conversation: the person says the lines of this conversation, one by one.
        /// </summary>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, int conversation, Person speaker)
        {
            this.fightscene = fightscene;
            this.type = type;
            this.conversation = conversation;
            this.otherperson = speaker;
        }

        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, int conversation, AICharacter speaker)
        {
            this.fightscene = fightscene;
            this.type = type;
            this.conversation = conversation;
            this.otheraicharacter = speaker;
        }

        /// <summary>
        /// jumpup: the person jumps onto the platform at this spot.
        /// </summary>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, Person jumper, Vector2 landat)
        {
            this.fightscene = fightscene;
            this.type = type;
            this.otherperson = jumper;
            // All four targets are the same landing spot, not spread out as in the move
            // constructor.
            for (int i = 0; i < playermoveto.Length; i++)
                playermoveto[i] = landat;
        }
        #endregion

        /// <summary>
        /// Makes the speaker say the next line of the conversation; returns false when it has no more to say.
        /// Each speaker has one line: the speaker talks while the line is up, and stops when the next line is asked for.
        /// </summary>
        public bool SayNextLine()
        {
            // Second call: the line has been up, so the speaker stops and the counter resets,
            // letting the same event run again.
            if (linessaid > 0)
            {
                if (otherperson != null)
                    otherperson.StopTalk();
                if (otheraicharacter != null)
                    otheraicharacter.StopTalk();
                linessaid = 0;
                return false;
            }

            linessaid++;
            if (otherperson != null)
                otherperson.StartTalk();
            // An AI character talks through Talk, a person through StartTalk.
            if (otheraicharacter != null)
                otheraicharacter.Talk();
            return true;
        }
    }
}
