/*
 * Drives timed group behaviour of enemies in a fight scene. Update counts all six timers down by
 * elapsed seconds, clamped at zero, and calls the matching handler for five of them when one
 * reaches zero. Each handler resets its own timer before acting. On the golf course the first
 * timer alternates every few seconds between ordering eligible enemies to snipe and to attack. The
 * charge and defend timers, when their public flags are set, order a random share of eligible
 * enemies to attack or defend.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace TaskForce
{
    class PersonManager
    {
        Level level;
        FightScene fightscene;

        float timer1 = 1.0f;
        float timer2 = 5.0f;
        float timer3 = 10.0f;
        bool timer1IsActive = false;
        bool timer2IsActive = false;
        bool timer3IsActive = false;
        bool sniping = false;
        /// <summary>
        /// Threshold compared with fightscene.GetRandom() for each enemy in StartCharge and
        /// StartDefend.
        /// </summary>
        int chargeSize = 25;

        /// <summary>
        /// The first charge order comes after 10 seconds, and later ones every maxChargeTimer
        /// seconds.
        /// </summary>
        float chargeTimer = 10.0f;
        float maxChargeTimer = 10.0f;
        public bool chargeTimerActive = false;
        /// <summary>
        /// Starts at 10 seconds, then resets to 6 after each firing.
        /// </summary>
        float defendTimer = 10.0f;
        float maxDefendTimer = 6.0f;
        public bool defendTimerActive = false;


        float returnTimer = 10.0f;
        /// <summary>
        /// Per-enemy threshold that StartReturn compares against fightscene.GetRandom().
        /// </summary>
        float returnTimerRate = 25.0f;
        float maxReturnTimer = 5.0f;
        public bool returnTimerActive = false;


        public PersonManager(Level level, FightScene fightscene)
        {
            this.fightscene = fightscene;
            this.level = level;

            if (fightscene.Type == (int)FightSceneType.GolfCourse)
            {
                timer1IsActive = true;
            }
        }

        public void Update(GameTime gameTime)
        {
            // A timer stays at zero until its handler resets it, so each handler must set its
            // timer back or it would fire every frame.
            timer1 = Math.Max(0.0f, timer1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
            timer2 = Math.Max(0.0f, timer2 - (float)gameTime.ElapsedGameTime.TotalSeconds);
            timer3 = Math.Max(0.0f, timer3 - (float)gameTime.ElapsedGameTime.TotalSeconds);

            chargeTimer = Math.Max(0.0f, chargeTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            returnTimer = Math.Max(0.0f, returnTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            defendTimer = Math.Max(0.0f, defendTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (timer1 == 0.0f) Timer1();
            if (timer2 == 0.0f) Timer2();
            if (timer3 == 0.0f) Timer3();
            if (chargeTimer == 0.0f) ChargeTimer();
            if (defendTimer == 0.0f) DefendTimer();
        }

        private void Timer1()
        {
            // Default one-second period, used unchanged outside the golf course.
            timer1 = 1.0f;

            if (fightscene.Type == (int)FightSceneType.GolfCourse)
            {
                // Flips between sniping and attacking on each firing, so the orders alternate.
                if (!sniping)
                {
                    sniping = true;

                    foreach (Person person in fightscene.Persons)
                    {
                        // Eligible enemies are alert and alive, and are not riding a motorcycle,
                        // talking or waiting for range.
                        if (person.IsAlert && person.IsAlive && person.IsEnemy && person.CurrentState != PersonState.ridingmotorcycle && person.CurrentState != PersonState.talk && person.CurrentState != PersonState.waitforrange)
                        {
                            person.NinjaStartSnipe();
                        }
                    }
                }
                else
                {
                    sniping = false;
                    foreach (Person person in fightscene.Persons)
                    {
                        if (person.IsAlert && person.IsAlive && person.IsEnemy && person.CurrentState != PersonState.ridingmotorcycle && person.CurrentState != PersonState.talk && person.CurrentState != PersonState.waitforrange)
                        {
                            person.NinjaStartAttack();
                        }
                    }
                }
                // The next switch comes in 3 seconds plus a random share; a roll of 50 gives 3 +
                // 50/25 = 5 seconds.
                timer1 = 3 + fightscene.GetRandom() / 25;
            }
        }

        private void Timer2()
        {
            timer2 = 5.0f;
        }

        private void Timer3()
        {
            timer3 = 10.0f;
        }

        private void ChargeTimer()
        {
            // The timer resets even while charging is off, so setting the flag takes effect at the
            // next 10-second boundary.
            chargeTimer = maxChargeTimer;
            if (chargeTimerActive) StartCharge(1);
        }

        private void DefendTimer()
        {
            defendTimer = maxDefendTimer;
            // Besides the flag, an order is issued only on a roll below 25, so some firings do
            // nothing.
            if (defendTimerActive && fightscene.GetRandom() < 25) StartDefend(1);
        }

        private void ReturnTimer()
        {
            returnTimer = maxReturnTimer;
            if (returnTimerActive) StartReturn(1);
        }



        private void StartCharge(int howlong)
        {
            foreach (Person person in fightscene.Persons)
            {
                if (person.IsAlert && person.IsAlive && person.IsEnemy && person.CurrentState != PersonState.ridingmotorcycle && person.CurrentState != PersonState.waitforrange)
                {
                    // Each eligible enemy rolls separately, so a charge involves a random subset.
                    if (fightscene.GetRandom() < chargeSize) person.StartAttack();
                }
            }
        }

        private void StartDefend(int howlong)
        {
            foreach (Person person in fightscene.Persons)
            {
                if (person.IsAlert && person.IsAlive && person.IsEnemy && person.CurrentState != PersonState.ridingmotorcycle && person.CurrentState != PersonState.waitforrange)
                {
                    // Uses the same chargeSize threshold as charging, rolled per enemy.
                    if (fightscene.GetRandom() < chargeSize) person.StartDefend();
                }
            }
        }

        private void StartReturn(int howlong)
        {
            foreach (Person person in fightscene.Persons)
            {
                // This filter also skips enemies already waiting in line.
                if (person.IsAlert && person.IsAlive && person.IsEnemy && person.CurrentState != PersonState.ridingmotorcycle && person.CurrentState != PersonState.waitforrange && person.CurrentState != PersonState.waitinline)
                {
                    if (fightscene.GetRandom() < returnTimerRate) person.StartReturnToLine();
                }
            }
        }

    }
}
