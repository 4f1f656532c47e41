/*
 * Populates the autoscrolling chase scenes. Each public builder calls AddChaseScenery first, which
 * sets the shared scroll values, scenery, boundaries and player starts. It then lays its own
 * obstacle pattern and riders relative to Boundaries[0].y, hands the scroll speed to the traps and
 * starts the countdown. The same speed value goes both to AddChaseScenery, for the scene and the
 * road layers, and to the traps, so that they move together.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The ostrich rides, autoscrolling chases like BikeChase1 and BikeChase2 (they share their music): the
        // Ostrich Farm (map point 157) and the mine field. The players ride until the countdown runs out, which
        // completes an autoscrolling level (FightScene.CountDownTimerExpires).

        #region Ostrich Chase 1
        public void OstrichChase1()
        {
            // The speed is 180 minus 0.00003, which in float is just under 180.
            float autoscrollspeed = 180.0f - 0.00003f;
            AddChaseScenery(autoscrollspeed, Color.PaleGoldenrod);

            //fences across the road, with a gap to ride through
            for (int part = 1000; part < 4000; part += 500)
            {
                // With part / 500 % 4, the gap top cycles through the fences at 1000 to 3500 as
                // 155, 175, 115, 135, 155 and 175.
                int gap = 115 + (part / 500 % 4) * 20;
                for (int y = 105; y < 205; y += 10)
                {
                    // A barrel is skipped from y = gap through gap + 30. For a gap of 155 that
                    // frees 155, 165, 175 and 185, leaving barrels at 105 to 145 and at 195.
                    // Subtracting y / 10 (integer division) shifts each barrel 10 to 19 units left
                    // as y grows.
                    if (y < gap || y > gap + 30)
                        fightscene.AddTrap(new Vector2(part - y / 10, y), TrapType.barrel);
                }
            }

            //farm hands on the ostriches
            for (float x = 2000; x < 8000; x += 1500)
            {
                // Four passes, at x = 2000, 3500, 5000 and 6500, each add two riders: the second
                // one is 400 further on and 40 lower.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 20), 106, 399.0f, false, PersonState.ridingmotorcycle));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x + 400, fightscene.Boundaries[0].y + 60), 106, 399.0f, false, PersonState.ridingmotorcycle));
            }
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(91300.0f, fightscene.Boundaries[0].y + 10), 106, 399.0f, false, PersonState.waitforrange));

            // Only traps already in the list get the speed, so this line has to follow every
            // AddTrap call.
            foreach (Trap t in fightscene.Traps) t.SetAutoScroll(autoscrollspeed);
            // The countdown length sets how long the ride lasts, here 60, against 45 on the mine
            // field.
            fightscene.StartCountdownTimer(60);
        }
        #endregion

        #region Mine Field Intro
        public void MineFieldIntro()
        {
            float autoscrollspeed = 180.0f - 0.00003f;
            AddChaseScenery(autoscrollspeed, Color.Khaki);

            //rows of mines with a way through that moves up and down
            for (int part = 900; part < 4500; part += 300)
            {
                // The gap top cycles through 115, 130, 145, 160 and 175 as part / 300 % 5 runs
                // from 0 to 4. For example, the row at 900 gets 160.
                int gap = 115 + (part / 300 % 5) * 15;
                for (int y = 105; y < 205; y += 12)
                {
                    if (y < gap || y > gap + 30)
                        fightscene.AddTrap(new Vector2(part + (y % 3) * 15, y), TrapType.mine);
                }
            }

            // Three riders, at x = 2500, 4500 and 6500.
            for (float x = 2500; x < 7000; x += 2000)
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 40), 106, 399.0f, false, PersonState.ridingmotorcycle));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(91300.0f, fightscene.Boundaries[0].y + 10), 106, 399.0f, false, PersonState.waitforrange));

            // As in OstrichChase1, this has to come after all the mines are added.
            foreach (Trap t in fightscene.Traps) t.SetAutoScroll(autoscrollspeed);
            fightscene.StartCountdownTimer(45);
        }

        /// <summary>
        /// BikeChase1's road, horizon and scrolling layers, tinted for the countryside, its boundaries, the
        /// platform that drives off at the end and the players' places.
        /// </summary>
        void AddChaseScenery(float autoscrollspeed, Color tint)
        {
            fightscene.backgroundsoundindex1 = 10;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.LayerScrollSpeed = 1.0f;
            fightscene.IsAutoScroll = true;
            fightscene.autoscrollspeed = autoscrollspeed;
            level.FreeZoom = 4.0f;

            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "Graphics/Backgrounds/street scroll", new Vector2(0, 0), new Rectangle(0, 150, 500, 50), new Rectangle(0, 127, 500, 3), tint, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f));
            // 0.5 divided by 1/60 gives 30, so the horizon scrolls at 30 while the road layers
            // move at the autoscroll speed.
            float movefaster = 1.0f / 60.0f;
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 0, 0, false, (0.5f / movefaster)));
            // Each layer is doubled 1125 units apart, at 0 and 1125, and at -335 and 790.
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/cliffshorizon", 0.2f, 0.94f, Color.White, 1125, 0, false, (0.5f / movefaster)));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/street scroll", 0.25f, 0.97f, tint, -335, 45, false, autoscrollspeed));
            fightscene.Layers.Add(new Layer(content, "Graphics/Backgrounds/street scroll", 0.25f, 0.97f, tint, 790, 45, false, autoscrollspeed));

            // Boundaries[0] is the top edge at 127 times zoom. Both the callers and the player
            // starts below read its y, so it must be added first.
            fightscene.Boundaries.Add(new Boundary(0, (int)(127f * fightscene.Backgroundzoom), (int)(575f * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(248f * fightscene.Backgroundzoom), (int)(575f * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(117f * fightscene.Backgroundzoom), 1, (int)(190f * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary(200, (int)(117f * fightscene.Backgroundzoom), 1, (int)(190f * fightscene.Backgroundzoom)));

            fightscene.AddObject(new Vector2(500f, 150.0f), 196);

            fightscene.ProgressList = new int[] { 450, 900, 1100, 2400, 3000 };
            fightscene.CutSceneTriggerList = new int[] { 9960, 9999 };
            // The starts form a diagonal: x goes up by 25 and y by 20 in the order players 1, 3, 2
            // and 4.
            fightscene.Player1Start = new Vector2(50.0f, fightscene.Boundaries[0].y + 20);
            fightscene.Player3Start = new Vector2(75.0f, fightscene.Boundaries[0].y + 40);
            fightscene.Player2Start = new Vector2(100.0f, fightscene.Boundaries[0].y + 60);
            fightscene.Player4Start = new Vector2(125.0f, fightscene.Boundaries[0].y + 80);
        }
        #endregion
    }
}
