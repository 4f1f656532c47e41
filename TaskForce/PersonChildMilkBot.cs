#region File Description
//-----------------------------------------------------------------------------
// Person
//-----------------------------------------------------------------------------
#endregion


using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{

    /// <summary>
    /// A boss that cycles through three states while driving six fight-scene objects at indices 0
    /// to 5. Insane lasts 10 seconds and moves to normal. Normal drains one object per second and
    /// moves to lowbattery after the sixth. Lowbattery recharges one object per half second and
    /// returns to insane after the sixth.
    /// </summary>
    class PersonChildMilkBot : Person
    {

        /// <summary>
        /// Seconds until the next laser. Each state fires when it reaches zero and resets it to 4.
        /// A value of 999 keeps the laser quiet during low battery.
        /// </summary>
        float LaserTimer = 10;
        /// <summary>
        /// Each time this reaches zero, SwitchMode advances the cycle and sets the next delay.
        /// </summary>
        float ModeTimer = 5;
        /// <summary>
        /// The index of the next object to drain or recharge, running from 0 to 5 and wrapping
        /// after 5.
        /// </summary>
        int screennumber = 0;

        int holdframe = -1;

        milkbotstate currentMilkBotState = milkbotstate.normal;

        public PersonChildMilkBot(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss, PersonState startstate) : base(level, f, position, type, progressline, isboss)
        {

        }


        public override void Update(GameTime gameTime)
        {
            // All three states run the base update and fire the laser when its timer has run out.
            // They differ only in how SwitchMode sets the timers.
            switch (currentMilkBotState)
            {
                case milkbotstate.normal:
                    base.Update(gameTime);

                    if (LaserTimer == 0)
                    {
                        StartFireMilkBotLaser();
                        LaserTimer = 4;
                    }

                    break;

                case milkbotstate.insane:
                    base.Update(gameTime);

                    if (LaserTimer == 0)
                    {
                        StartFireMilkBotLaser();
                        LaserTimer = 4f;
                    }

                    break;

                case milkbotstate.lowbattery:
                    base.Update(gameTime);

                    if (LaserTimer == 0)
                    {
                        StartFireMilkBotLaser();
                        LaserTimer = 4f;
                    }

                    break;
            }

            // Both timers advance only while the boss is alert, alive and no cutscene is running.
            if (IsAlert == false || IsAlive == false) return;

            if (FightScene.CutSceneOn == false)
            {
                ModeTimer = Math.Max(0, ModeTimer - ((float)gameTime.ElapsedGameTime.TotalSeconds));
                if (ModeTimer == 0) SwitchMode();

                LaserTimer = Math.Max(0, LaserTimer - ((float)gameTime.ElapsedGameTime.TotalSeconds));
            }
        }

        public void SwitchMode()
        {
            // During a cutscene the switch is retried after one second instead of changing state.
            if (FightScene.CutSceneOn == true)
            {
                ModeTimer = 1;
                return;
            }

            float healthfactor = this.Health / this.MaxHealth;

            switch (currentMilkBotState)
            {
                // Each one-second tick drains one object. Below a quarter health it also fires sky
                // rockets, and below half health ordinary rockets. After object 5 it enters low
                // battery for 8 seconds.
                case milkbotstate.normal:

                    FightScene.Objects[screennumber].LowBattery();

                    if (healthfactor < 0.25f) StartFireSkyRockets();
                    else
                        if (healthfactor < 0.5f) StartFireRockets();
                    ModeTimer = 1;

                    screennumber++;

                    if (screennumber > 5)
                    {
                        screennumber = 0;
                        currentMilkBotState = milkbotstate.lowbattery;
                        MilkBotLowBattery();
                        LaserTimer = 999;
                        ModeTimer = 8;
                    }

                    break;

                case milkbotstate.insane:

                    MilkBotNormalCharge();
                    currentMilkBotState = milkbotstate.normal;
                    // The next normal phase shortens as health drops: full health gives 2 seconds,
                    // half gives 6 and none gives 10.
                    ModeTimer = 10 - 8 * healthfactor;
                    FightScene.Objects[0].NormalCharge();
                    FightScene.Objects[1].NormalCharge();
                    FightScene.Objects[2].NormalCharge();
                    FightScene.Objects[3].NormalCharge();
                    FightScene.Objects[4].NormalCharge();
                    FightScene.Objects[5].NormalCharge();

                    break;

                case milkbotstate.lowbattery:

                    // Objects recharge one every half second. After the sixth the boss turns
                    // insane, fires a laser after 0.1 seconds and stays insane for 10 seconds.
                    FightScene.Objects[screennumber].FullyCharged();
                    ModeTimer = 0.5f;

                    screennumber++;

                    if (screennumber > 5)
                    {
                        screennumber = 0;
                        currentMilkBotState = milkbotstate.insane;
                        LaserTimer = 0.1f;
                        ModeTimer = 10;
                        MilkBotFullyCharged();

                    }

                    break;
            }

        }

        public override void WakeUp(PersonState newstate, int time)
        {
            // After the base wake-up the boss starts fully charged in the insane state. It has a
            // barrage count of 10 and opens with sky rockets at once.
            base.WakeUp(newstate, time);

            ForceFullPower();
            MilkBotFullyCharged();
            MilkBotMaxBarrageCount = 10;
            

            StartFireSkyRockets();

            

        }

        public void ForceFullPower()
        {
            // Charges all six objects together and leaves the boss in the same state that ending
            // low battery produces.
            FightScene.Objects[0].FullyCharged();
            FightScene.Objects[1].FullyCharged();
            FightScene.Objects[2].FullyCharged();
            FightScene.Objects[3].FullyCharged();
            FightScene.Objects[4].FullyCharged();
            FightScene.Objects[5].FullyCharged();
            screennumber = 0;
            currentMilkBotState = milkbotstate.insane;
            LaserTimer = 0.1f;
            ModeTimer = 10;
            MilkBotFullyCharged();
        }

        enum milkbotstate { insane, normal, lowbattery }

    }
}
