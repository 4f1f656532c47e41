/*
 * Builds a Person, with per-instance defaults for animation slots, draw offsets, life-bar settings
 * and flash colors, and a constructor that wires the person into a FightScene. The constructor
 * stores its inputs and creates three helper Objects (electricity, heart icon, lucite block), each
 * deactivated and added to the scene's Objects list. It then calls LoadContent and adjusts stats
 * in a fixed order: boss multiplier, huge-body tweaks, boss floors, difficulty scaling. Health is
 * filled only after all of that. Last, it randomizes idle and taunt animation speeds and stores an
 * index taken from the scene's person count.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Person
    {
        public bool isRiotCop = false;
        public bool isEnemy = true;

        public bool wasSpawned = false;

        public int bodysizedrawoffset = 0;
        public int collisionsize = 1;
        public int heldobjectdrawoffset = 0;
        public bool mustSurvive = false;
        public bool mustBeUnharmed = false;
        public bool isWoman = false;
        public bool cantBeFrozenInLucite = false;

        public SpriteEffects flip = SpriteEffects.None;

        public bool AlwaysShowLifeBar = false;
        public bool NeverShowLifeBar = false;

        public int lifebary = -4;

        public int lifebaryextraoffset = 0;

         public Color tint = Color.White;

        public float cooldowntime = 0f;

        #region AnimationSlots
        /// <summary>
        /// Each slot below holds an animation index; the constructor uses idleanimation,
        /// tauntanimation1, tauntanimation2 and pointanimation as indexes into
        /// fightAnimation.AnimationSpeedVariation, and idleanimation again for
        /// sprite.PlayAnimation.
        /// </summary>
        public int freezeframe = -1;
        public int holdingobjectanimation = 12;
        public int walkingwithobjectanimation = 13;
        public int droppingobjectanimation = 70;
        public int idleanimation = 0;
        public int defaultidleanimation = 0;
        public int guardanimation = 15;
        public int duckanimation = 18;
        public int holdidleanimation = 0;
        public int pointanimation = 40;
        public int tauntanimation1 = 41;
        public int tauntanimation2 = 42;
        public int walkanimation = 1;
        public int defaultwalkanimation = 1;
        public int runanimation = 19;
        public int jumpanimation = 14;
        public int fallanimation = 9;
        /// <summary>
        /// Starts equal to hurtanimation1, so the first hurt animation is slot 20.
        /// </summary>
        public int hurtanimationcurrent = 20;
        public int hurtanimation1 = 20;
        public int hurtanimation2 = 6;
        public int talkanimation = 40;
        public int knockoutAnimation = 8;
        public int knockouttodeathAnimation = 34;
        public int deadAnimation = 7;
        public int chargeAnimation = 87;
        public int grabAnimation = 26;
        public int stompedAnimation = 46;
        public int getbackupanimation = 10;
        public int downanimation = 9;
        public int getbackuptocounteranimation = 68;
        public int capturedanimation = 102;
        #endregion

        /// <summary>
        /// Seven rows of four colors each, so row indexes run 0 to 6 and column indexes 0 to 3.
        /// </summary>
        public Color[,] flashColors = new Color[7,4]
        {
            { Color.Red, Color.Pink, Color.Orange, Color.OrangeRed },
            { Color.Yellow, Color.White, Color.YellowGreen, Color.White },
            { Color.Blue, Color.Green, Color.Yellow, Color.Green },
            { Color.Purple, Color.Blue, Color.Purple, Color.Red },
            { Color.Blue, Color.LightBlue, Color.Blue, Color.LightBlue },
            { Color.Gold, Color.Yellow, Color.Gold, Color.Brown },
            { Color.Black, Color.Black, Color.Black, Color.LightBlue }
        };

        public bool blurryhead = false;
        public bool altbodyblack = true;

        public bool altlegsblack = true;

        public bool playSoundAndVibrateWhenLand = false;


        public Person(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss, PersonState startstate, Object vehicle, bool Spawned)
        {
            wasSpawned = Spawned;
            this.vehicle = vehicle;

            this.type = type;
            // Base defenses set before LoadContent; the boss and difficulty blocks below multiply
            // or raise whatever values are in place afterwards.
            StrikeDefense = 4;
            JumpKickDefense = 5;
            ProjectileDefense = 5;
            CounterAttack = 1;

            this.level = level;
            fightscene = f;


            this.progressline = progressline;

            idleanimation = 0;

            isBoss = isboss;
            currentstate = startstate;


            Position = position;

            isAlive = true;

            // Base maximum; health is not set from it until every scaling step has run.
            maxhealth = 24;
            kodamage = 0;
            kodamagelimit = 6;

            senseTime = 1f;
            senseTime2 = 5f;

            WaitForWhatRange = 100;

            StartPosition = position;

            tint = Color.White;

            // Pooled and deactivated at once, so it exists in the scene's object list without
            // being active.
            electricity = new Object(level, fightscene, new Vector2(0f, 0f), 216, null, null, 0, 0);
            electricity.IsPooled = true;
            electricity.Deactivate();
            fightscene.Objects.Add(electricity);

            hearticon = new Object(level, fightscene, new Vector2(0f, 0f), 117, null, this, 0, 0);
            hearticon.Deactivate();
            fightscene.Objects.Add(hearticon);

            // Runs before all stat adjustments, so the boss and difficulty blocks scale the values
            // in place once it returns.
            LoadContent();

            TestProgress(fightscene.PlayerProgressLine);

            // Doubling is skipped for bodysize 3 or when overridebossmultiplier is set. For
            // example, maxhealth 24 becomes 48, and with FightIndex 5 StrikeDefense becomes 60 +
            // 5/2 = 62 through integer division.
            if (isBoss && bodysize!=3 && !overridebossmultiplier)
            {
                currentstate = PersonState.waitforrange;

                maxhealth *= 2;

                maxsenseTime = 0.45f;

                StrikeDefense = 60 + fightscene.FightIndex/2;

                maxescapeholdTime = 0.2f;

                ProjectileDefense *= 10;

                kodamagelimit *= 2;

                Strength *= 2;

                JumpKickDefense*=2;

                // A CounterAttack below 10 is replaced with 40 rather than doubled; values of 10
                // or more are kept.
                if (CounterAttack < 10) CounterAttack = 40;
                ChanceOfCombo *= 2;

                weight = 9;

                attack_jumpkick = 10;

                givesexperience = 20;

                dropfruitbeforedeathchance = 3;
            }

            // Huge persons get a fixed strike height and depth, are registered in HugePersons, and
            // have their fruit-drop chance raised to at least 5.
            if (bodysize == 3)
            {
                strikeheight = 75;
                strikez = 70;
                fightscene.HugePersons.Add(this);
                if (dropfruitbeforedeathchance < 5) dropfruitbeforedeathchance = 5;
            }

            // Applies to every boss, including huge ones and those with overridebossmultiplier,
            // setting floors of 25 for projectile defense and 33 for knockback.
            if (isBoss)
            {
                currentstate = PersonState.waitforrange;

                if (ProjectileDefense < 25) ProjectileDefense = 25;
                if (ProjectileKnockBack < 33) ProjectileKnockBack = 33;

                    // Types 40 and 99 keep their BeeBreakPoint; types 71, 92 and 88 end up with
                    // 15; all other bosses get 10.
                    if (type != 40 && type != 99) BeeBreakPoint = 10;

                    if (type == 71 || type == 92 || type == 88) BeeBreakPoint = 15;

                    StingCount = 0;

                        if (Global.Difficulty == 1 || Global.Difficulty == 0)
                    {
                        // Removes 10 health per failed attempt, but only while the result stays
                        // above half. With maxhealth 48: 2 attempts gives 28 (above 24, kept); 3
                        // attempts gives 18, so maxhealth stays 48.
                        int reducedhealth = maxhealth - Global.AttemptsToBeatBoss * 10;
                        if (reducedhealth > maxhealth / 2) maxhealth = reducedhealth;
                    }
            }
           
            if (Global.Difficulty == 2 || Global.Difficulty == 3)
            {
                // Health and KO limit scale by MaxStateTime and are truncated by the int cast; the
                // other stats double or triple.
                maxhealth = (int)(maxhealth * MaxStateTime);
                Strength *= 2;
                ProjectileDefense *= 2;
                kodamagelimit = (int)(kodamagelimit * MaxStateTime);
                JumpKickDefense *= 2;
                CounterAttack *= 3;
                ChanceOfCombo *= 3;
            }

            // Filled here, after all scaling, so the person starts at full scaled health.
            health = maxhealth;

            if (!isEnemy)
            {
                // A non-enemy targets the scene's first person, or itself when the list is empty.
                if (fightscene.Persons.Count > 0)
                    currentpersontarget = fightscene.Persons[0];
                else currentpersontarget = this;

                CurrentTargetIsPlayer = false;
            }

            // The roll picks one speed for the four idle-style animations. For example, 35 gives
            // 1.1. A roll of 80 or more leaves those speed variations unchanged.
            int i = fightscene.GetRandom();

            if (i < 20)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 1.05f;

                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 1.05f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 1.05f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 1.05f;
            } 
            else if (i < 40)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 1.1f;

                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 1.1f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 1.1f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 1.1f;
            }
            else if (i < 60)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 0.95f;

                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 0.95f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 0.95f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 0.95f;
            }
            else if (i < 80)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 0.9f;

                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 0.9f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 0.9f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 0.9f;
            }

            // Started after the speed variations are set, so the first idle loop already uses
            // them.
            sprite.PlayAnimation(level, fightAnimation, idleanimation);

            RenderLuciteBlock();

            luciteblockobj = new Object(level, fightscene, new Vector2(0f, 0f), 209, null, this, 0, 0);
            luciteblockobj.Deactivate();
            fightscene.Objects.Add(luciteblockobj);

            // A dead start state overrides the health filled in above, leaving the person at 0
            // health and not alive.
            if (currentstate == PersonState.dead)
            {
                isAlive = false;
                health = 0;
            }

            // The index is the scene's person count at construction time, or 0 when f is null.
            int PerssonNumber = 0;
            if (f != null)
                PerssonNumber = f.Persons.Count;

            StorePersonNumber(PerssonNumber);

        }


    }
}
