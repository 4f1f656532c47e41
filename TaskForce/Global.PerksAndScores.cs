using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

#if ANDROID
using EasyStorage;
#else
using EasyStorage;
#endif

namespace TaskForce
{
    public partial class Global
    {
        // This is a list of random numbers we repeat through so we try and
        // to keep the random number generator for convienent, as the indexing of
        // this array is very fast

        // this holds whether a player is active (true) or not (false)

        // This is the total player database


        public static void InitPerkOrder()
        {
            // sort of unbelievable list of numbers

            // Perk Order 0
            int counter = 0;
            for (counter = 0; counter < 40; counter++ )
            {
                PerkOrder[0, counter] = -1;
            }
            PerkOrder[0, 0] = 1;
            PerkOrder[0, 1] = 23;
            PerkOrder[0, 2] = 5;
            PerkOrder[0, 3] = 0;
            PerkOrder[0, 4] = 2;
            PerkOrder[0, 5] = 21;
            PerkOrder[0, 6] = 3;
            PerkOrder[0, 7] = 4;
            PerkOrder[0, 8] = 7;
            PerkOrder[0, 9] = 12;
            PerkOrder[0, 10] = 14;
            PerkOrder[0, 11] = 10;
            PerkOrder[0, 12] = 19;
            PerkOrder[0, 13] = 18;
            PerkOrder[0, 14] = 9;
            PerkOrder[0, 15] = 16;
            PerkOrder[0, 16] = 17;
            PerkOrder[0, 17] = 15;
            // Perk Order 5
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[5, counter] = -1;
            }
            PerkOrder[5, 0] = 1;
            PerkOrder[5, 1] = 20;
            PerkOrder[5, 2] = 5;
            PerkOrder[5, 3] = 0;
            PerkOrder[5, 4] = 2;
            PerkOrder[5, 5] = 6;
            PerkOrder[5, 6] = 21;
            PerkOrder[5, 7] = 4;
            PerkOrder[5, 8] = 12;
            PerkOrder[5, 9] = 14;
            PerkOrder[5, 10] = 3;
            PerkOrder[5, 11] = 19;
            PerkOrder[5, 12] = 18;
            PerkOrder[5, 13] = 9;
            PerkOrder[5, 14] = 22;
            PerkOrder[5, 15] = 16;
            PerkOrder[5, 16] = 17;
            PerkOrder[5, 17] = 15;
            // Perk Order 1
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[1, counter] = -1;
            }
            PerkOrder[1, 0] = 1;
            PerkOrder[1, 1] = 7;
            PerkOrder[1, 2] = 5;
            PerkOrder[1, 3] = 0;
            PerkOrder[1, 4] = 2;
            PerkOrder[1, 5] = 21;
            PerkOrder[1, 6] = 3;
            PerkOrder[1, 7] = 8;
            PerkOrder[1, 8] = 12;
            PerkOrder[1, 9] = 4;
            PerkOrder[1, 10] = 14;
            PerkOrder[1, 11] = 22;
            PerkOrder[1, 13] = 18;
            PerkOrder[1, 12] = 19;
            PerkOrder[1, 14] = 9;
            PerkOrder[1, 15] = 16;
            PerkOrder[1, 16] = 17;
            PerkOrder[1, 17] = 15;
            // Perk Order 3
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[3, counter] = -1;
            }
            PerkOrder[3, 0] = 1;
            PerkOrder[3, 1] = 20;
            PerkOrder[3, 2] = 5;
            PerkOrder[3, 3] = 0;
            PerkOrder[3, 4] = 2;
            PerkOrder[3, 5] = 22;
            PerkOrder[3, 6] = 7;
            PerkOrder[3, 7] = 19;
            PerkOrder[3, 8] = 4;
            PerkOrder[3, 9] = 3;
            PerkOrder[3, 10] = 12;
            PerkOrder[3, 11] = 14;
            PerkOrder[3, 12] = 18;
            PerkOrder[3, 13] = 9;
            PerkOrder[3, 14] = 21;
            PerkOrder[3, 15] = 16;
            PerkOrder[3, 16] = 17;
            PerkOrder[3, 17] = 15;
            // Perk Order 2
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[2, counter] = -1;
            }
            PerkOrder[2, 0] = 1;
            PerkOrder[2, 1] = 20;
            PerkOrder[2, 2] = 5;
            PerkOrder[2, 3] = 0;
            PerkOrder[2, 4] = 2;
            PerkOrder[2, 5] = 21;
            PerkOrder[2, 6] = 7;
            PerkOrder[2, 7] = 3;
            PerkOrder[2, 8] = 14;
            PerkOrder[2, 9] = 4;
            PerkOrder[2, 10] = 12;
            PerkOrder[2, 11] = 8;
            PerkOrder[2, 12] = 22;
            PerkOrder[2, 13] = 18;
            PerkOrder[2, 14] = 9;
            PerkOrder[2, 15] = 16;
            PerkOrder[2, 16] = 17;
            PerkOrder[2, 17] = 15;
            // Perk Order 4
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[4, counter] = -1;
            }
            PerkOrder[4, 0] = 1;
            PerkOrder[4, 1] = 0;
            PerkOrder[4, 2] = 5;
            PerkOrder[4, 3] = 2;
            PerkOrder[4, 4] = 6;
            PerkOrder[4, 5] = 3;
            PerkOrder[4, 6] = 7;
            PerkOrder[4, 7] = 12;
            PerkOrder[4, 8] = 4;
            PerkOrder[4, 9] = 13;
            PerkOrder[4, 10] = 14;
            PerkOrder[4, 11] = 8;
            PerkOrder[4, 12] = 19;
            PerkOrder[4, 13] = 18;
            PerkOrder[4, 14] = 9;
            PerkOrder[4, 15] = 16;
            PerkOrder[4, 16] = 17;
            PerkOrder[4, 17] = 15;
            // Perk Order 6
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[6, counter] = -1;
            }
            PerkOrder[6, 0] = 1;
            PerkOrder[6, 1] = 0;
            PerkOrder[6, 2] = 5;
            PerkOrder[6, 3] = 2;
            PerkOrder[6, 4] = 6;
            PerkOrder[6, 5] = 3;
            PerkOrder[6, 6] = 7;
            PerkOrder[6, 7] = 12;
            PerkOrder[6, 8] = 4;
            PerkOrder[6, 9] = 13;
            PerkOrder[6, 10] = 14;
            PerkOrder[6, 11] = 8;
            PerkOrder[6, 12] = 19;
            PerkOrder[6, 13] = 18;
            PerkOrder[6, 14] = 9;
            PerkOrder[6, 15] = 16;
            PerkOrder[6, 16] = 17;
            PerkOrder[6, 17] = 15;
            // Perk Order 7
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[7, counter] = -1;
            }
            PerkOrder[7, 0] = 1;
            PerkOrder[7, 1] = 10;
            PerkOrder[7, 2] = 5;
            PerkOrder[7, 3] = 2;
            PerkOrder[7, 4] = 0;
            PerkOrder[7, 5] = 3;
            PerkOrder[7, 6] = 7;
            PerkOrder[7, 7] = 12;
            PerkOrder[7, 8] = 4;
            PerkOrder[7, 9] = 13;
            PerkOrder[7, 10] = 14;
            PerkOrder[7, 11] = 8;
            PerkOrder[7, 12] = 19;
            PerkOrder[7, 13] = 18;
            PerkOrder[7, 14] = 9;
            PerkOrder[7, 15] = 16;
            PerkOrder[7, 16] = 17;
            PerkOrder[7, 17] = 15;
            // Perk Order 8
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[8, counter] = -1;
            }
            PerkOrder[8, 0] = 1;
            PerkOrder[8, 1] = 0;
            PerkOrder[8, 2] = 5;
            PerkOrder[8, 3] = 2;
            PerkOrder[8, 4] = 6;
            PerkOrder[8, 5] = 3;
            PerkOrder[8, 6] = 7;
            PerkOrder[8, 7] = 12;
            PerkOrder[8, 8] = 4;
            PerkOrder[8, 9] = 13;
            PerkOrder[8, 10] = 14;
            PerkOrder[8, 11] = 10;
            PerkOrder[8, 12] = 19;
            PerkOrder[8, 13] = 18;
            PerkOrder[8, 14] = 9;
            PerkOrder[8, 15] = 16;
            PerkOrder[8, 16] = 17;
            PerkOrder[8, 17] = 15;
            // Perk Order 9
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[9, counter] = -1;
            }
            PerkOrder[9, 0] = 1;
            PerkOrder[9, 1] = 0;
            PerkOrder[9, 2] = 5;
            PerkOrder[9, 3] = 2;
            PerkOrder[9, 4] = 10;
            PerkOrder[9, 5] = 3;
            PerkOrder[9, 6] = 13;
            PerkOrder[9, 7] = 12;
            PerkOrder[9, 8] = 4;
            PerkOrder[9, 9] = 6;
            PerkOrder[9, 10] = 14;
            PerkOrder[9, 11] = 7;
            PerkOrder[9, 12] = 19;
            PerkOrder[9, 13] = 18;
            PerkOrder[9, 14] = 9;
            PerkOrder[9, 15] = 16;
            PerkOrder[9, 16] = 17;
            PerkOrder[9, 17] = 15;
            // Perk Order 10
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[10, counter] = -1;
            }
            PerkOrder[10, 0] = 1;
            PerkOrder[10, 1] = 0;
            PerkOrder[10, 2] = 5;
            PerkOrder[10, 3] = 2;
            PerkOrder[10, 4] = 7;
            PerkOrder[10, 5] = 3;
            PerkOrder[10, 6] = 13;
            PerkOrder[10, 7] = 12;
            PerkOrder[10, 8] = 4;
            PerkOrder[10, 9] = 6;
            PerkOrder[10, 10] = 14;
            PerkOrder[10, 11] = 10;
            PerkOrder[10, 12] = 19;
            PerkOrder[10, 13] = 18;
            PerkOrder[10, 14] = 9;
            PerkOrder[10, 15] = 16;
            PerkOrder[10, 16] = 17;
            PerkOrder[10, 17] = 15;
            // Perk Order 11
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[11, counter] = -1;
            }
            PerkOrder[11, 0] = 1;
            PerkOrder[11, 1] = 10;
            PerkOrder[11, 2] = 5;
            PerkOrder[11, 3] = 2;
            PerkOrder[11, 4] = 0;
            PerkOrder[11, 5] = 3;
            PerkOrder[11, 6] = 7;
            PerkOrder[11, 7] = 12;
            PerkOrder[11, 8] = 4;
            PerkOrder[11, 9] = 13;
            PerkOrder[11, 10] = 14;
            PerkOrder[11, 11] = 8;
            PerkOrder[11, 12] = 19;
            PerkOrder[11, 13] = 18;
            PerkOrder[11, 14] = 9;
            PerkOrder[11, 15] = 16;
            PerkOrder[11, 16] = 17;
            PerkOrder[11, 17] = 15;
            // Perk Order 14
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[14, counter] = -1;
            }
            PerkOrder[14, 0] = 1;
            PerkOrder[14, 1] = 0;
            PerkOrder[14, 2] = 5;
            PerkOrder[14, 3] = 2;
            PerkOrder[14, 4] = 6;
            PerkOrder[14, 5] = 3;
            PerkOrder[14, 6] = 13;
            PerkOrder[14, 7] = 12;
            PerkOrder[14, 8] = 4;
            PerkOrder[14, 9] = 7;
            PerkOrder[14, 10] = 14;
            PerkOrder[14, 11] = 8;
            PerkOrder[14, 12] = 19;
            PerkOrder[14, 13] = 18;
            PerkOrder[14, 14] = 9;
            PerkOrder[14, 15] = 16;
            PerkOrder[14, 16] = 17;
            PerkOrder[14, 17] = 15;
            // Perk Order 13
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[13, counter] = -1;
            }
            PerkOrder[13, 0] = 1;
            PerkOrder[13, 1] = 10;
            PerkOrder[13, 2] = 5;
            PerkOrder[13, 3] = 2;
            PerkOrder[13, 4] = 0;
            PerkOrder[13, 5] = 3;
            PerkOrder[13, 6] = 7;
            PerkOrder[13, 7] = 12;
            PerkOrder[13, 8] = 4;
            PerkOrder[13, 9] = 13;
            PerkOrder[13, 10] = 14;
            PerkOrder[13, 11] = 8;
            PerkOrder[13, 12] = 19;
            PerkOrder[13, 13] = 18;
            PerkOrder[13, 14] = 9;
            PerkOrder[13, 15] = 16;
            PerkOrder[13, 16] = 17;
            PerkOrder[13, 17] = 15;
            // Perk Order 12
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[12, counter] = -1;
            }
            PerkOrder[12, 0] = 1;
            PerkOrder[12, 1] = 10;
            PerkOrder[12, 2] = 5;
            PerkOrder[12, 3] = 2;
            PerkOrder[12, 4] = 0;
            PerkOrder[12, 5] = 3;
            PerkOrder[12, 6] = 7;
            PerkOrder[12, 7] = 12;
            PerkOrder[12, 8] = 4;
            PerkOrder[12, 9] = 13;
            PerkOrder[12, 10] = 14;
            PerkOrder[12, 11] = 6;
            PerkOrder[12, 12] = 19;
            PerkOrder[12, 13] = 18;
            PerkOrder[12, 14] = 9;
            PerkOrder[12, 15] = 16;
            PerkOrder[12, 16] = 17;
            PerkOrder[12, 17] = 15;
            // Perk Order 15
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[15, counter] = -1;
            }
            PerkOrder[15, 0] = 1;
            PerkOrder[15, 1] = 5;
            PerkOrder[15, 2] = 7;
            PerkOrder[15, 3] = 2;
            PerkOrder[15, 4] = 10;
            PerkOrder[15, 5] = 3;
            PerkOrder[15, 6] = 12;
            PerkOrder[15, 7] = 14;
            PerkOrder[15, 8] = 8;
            PerkOrder[15, 9] = 4;
            PerkOrder[15, 10] = 13;
            PerkOrder[15, 11] = 6;
            PerkOrder[15, 12] = 19;
            PerkOrder[15, 13] = 18;
            PerkOrder[15, 14] = 9;
            PerkOrder[15, 15] = 16;
            PerkOrder[15, 16] = 17;
            PerkOrder[15, 17] = 15;
            // Perk Order 16
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[16, counter] = -1;
            }
            PerkOrder[16, 0] = 1;
            PerkOrder[16, 1] = 10;
            PerkOrder[16, 2] = 5;
            PerkOrder[16, 3] = 2;
            PerkOrder[16, 4] = 0;
            PerkOrder[16, 5] = 3;
            PerkOrder[16, 6] = 7;
            PerkOrder[16, 7] = 12;
            PerkOrder[16, 8] = 4;
            PerkOrder[16, 9] = 13;
            PerkOrder[16, 10] = 14;
            PerkOrder[16, 11] = 6;
            PerkOrder[16, 12] = 19;
            PerkOrder[16, 13] = 18;
            PerkOrder[16, 14] = 9;
            PerkOrder[16, 15] = 16;
            PerkOrder[16, 16] = 17;
            PerkOrder[16, 17] = 15;
            // Perk Order 17
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[17, counter] = -1;
            }
            PerkOrder[17, 0] = 1;
            PerkOrder[17, 1] = 10;
            PerkOrder[17, 2] = 5;
            PerkOrder[17, 3] = 2;
            PerkOrder[17, 4] = 0;
            PerkOrder[17, 5] = 3;
            PerkOrder[17, 6] = 7;
            PerkOrder[17, 7] = 12;
            PerkOrder[17, 8] = 4;
            PerkOrder[17, 9] = 13;
            PerkOrder[17, 10] = 14;
            PerkOrder[17, 11] = 6;
            PerkOrder[17, 12] = 19;
            PerkOrder[17, 13] = 18;
            PerkOrder[17, 14] = 9;
            PerkOrder[17, 15] = 16;
            PerkOrder[17, 16] = 17;
            PerkOrder[17, 17] = 15;
            // Perk Order 18
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[18, counter] = -1;
            }
            PerkOrder[18, 0] = 1;
            PerkOrder[18, 1] = 10;
            PerkOrder[18, 2] = 5;
            PerkOrder[18, 3] = 2;
            PerkOrder[18, 4] = 21;
            PerkOrder[18, 5] = 3;
            PerkOrder[18, 6] = 0;
            PerkOrder[18, 7] = 12;
            PerkOrder[18, 8] = 22;
            PerkOrder[18, 9] = 13;
            PerkOrder[18, 10] = 14;
            PerkOrder[18, 11] = 6;
            PerkOrder[18, 12] = 19;
            PerkOrder[18, 13] = 18;
            PerkOrder[18, 14] = 9;
            PerkOrder[18, 15] = 16;
            PerkOrder[18, 16] = 17;
            PerkOrder[18, 17] = 15;
            // Perk Order 19
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[19, counter] = -1;
            }
            PerkOrder[19, 0] = 1;
            PerkOrder[19, 1] = 10;
            PerkOrder[19, 2] = 5;
            PerkOrder[19, 3] = 2;
            PerkOrder[19, 4] = 0;
            PerkOrder[19, 5] = 3;
            PerkOrder[19, 6] = 7;
            PerkOrder[19, 7] = 12;
            PerkOrder[19, 8] = 4;
            PerkOrder[19, 9] = 13;
            PerkOrder[19, 10] = 14;
            PerkOrder[19, 11] = 6;
            PerkOrder[19, 12] = 19;
            PerkOrder[19, 13] = 18;
            PerkOrder[19, 14] = 9;
            PerkOrder[19, 15] = 16;
            PerkOrder[19, 16] = 17;
            PerkOrder[19, 17] = 15;
            // Perk Order 20
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[20, counter] = -1;
            }
            PerkOrder[20, 0] = 1;
            PerkOrder[20, 1] = 10;
            PerkOrder[20, 2] = 5;
            PerkOrder[20, 3] = 2;
            PerkOrder[20, 4] = 0;
            PerkOrder[20, 5] = 3;
            PerkOrder[20, 6] = 7;
            PerkOrder[20, 7] = 12;
            PerkOrder[20, 8] = 4;
            PerkOrder[20, 9] = 13;
            PerkOrder[20, 10] = 14;
            PerkOrder[20, 11] = 6;
            PerkOrder[20, 12] = 19;
            PerkOrder[20, 13] = 18;
            PerkOrder[20, 14] = 9;
            PerkOrder[20, 15] = 16;
            PerkOrder[20, 16] = 17;
            PerkOrder[20, 17] = 15;
            // Perk Order 21
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[21, counter] = -1;
            }
            PerkOrder[21, 0] = 1;
            PerkOrder[21, 1] = 10;
            PerkOrder[21, 2] = 5;
            PerkOrder[21, 3] = 2;
            PerkOrder[21, 4] = 0;
            PerkOrder[21, 5] = 3;
            PerkOrder[21, 6] = 7;
            PerkOrder[21, 7] = 12;
            PerkOrder[21, 8] = 4;
            PerkOrder[21, 9] = 13;
            PerkOrder[21, 10] = 14;
            PerkOrder[21, 11] = 6;
            PerkOrder[21, 12] = 19;
            PerkOrder[21, 13] = 18;
            PerkOrder[21, 14] = 9;
            PerkOrder[21, 15] = 16;
            PerkOrder[21, 16] = 17;
            PerkOrder[21, 17] = 15;
            // Perk Order 22
            for (counter = 0; counter < 40; counter++)
            {
                PerkOrder[22, counter] = -1;
            }
            PerkOrder[22, 0] = 1;
            PerkOrder[22, 1] = 10;
            PerkOrder[22, 2] = 5;
            PerkOrder[22, 3] = 2;
            PerkOrder[22, 4] = 0;
            PerkOrder[22, 5] = 3;
            PerkOrder[22, 6] = 7;
            PerkOrder[22, 7] = 12;
            PerkOrder[22, 8] = 4;
            PerkOrder[22, 9] = 13;
            PerkOrder[22, 10] = 14;
            PerkOrder[22, 11] = 6;
            PerkOrder[22, 12] = 19;
            PerkOrder[22, 13] = 18;
            PerkOrder[22, 14] = 9;
            PerkOrder[22, 15] = 16;
            PerkOrder[22, 16] = 17;
            PerkOrder[22, 17] = 15;
        }

        public static void UpdatePlayerIsActiveArrayAtStartup(int playerthatpressedA)
        {
            playerisactive[0] = false;
            playerisactive[1] = false;
            playerisactive[2] = false;
            playerisactive[3] = false;
            playerisactive[playerthatpressedA] = true;
        }

        public static void FillRandom()
        {
            int arrayindex = 0;
            Random rnd = new Random();
            int randomindex = 0;
            while (arrayindex < 100)
            {
                randomindex = rnd.Next(100);
                randomnumbers.Add(randomindex);
                arrayindex++;
            }
        }
        public static int GetRandom()
        {
            whichrandom++;
            if (whichrandom > 99)
                whichrandom = 0;

            return randomnumbers[whichrandom];
        }

        public static int ComputeScoreFromLevel(int levelnum)
        {
            // the starting time against which every level's best time is measured
            int starttime = 600000;
            // the minimum score for a level that has a recorded time
            int minimumscore = 1000;

            // what to return
            int score = 0;
            int besttime = 0;
            float timeratio = 0;

            int scorefloor = 0;
            // check SP time, then MP time
            
            besttime = playerglobals[0].LevelBestTimesSP[levelnum];
            if (besttime > 0)
            {
                timeratio = (float)(starttime - besttime) / (float)starttime;
                score = (int)(10000 * timeratio);
                scorefloor = minimumscore;
            }
            else
            {
                besttime = playerglobals[0].LevelBestTimesMP[levelnum];
                if (besttime > 0)
                {
                    timeratio = (float)(starttime - besttime) / (float)starttime;
                    score = (int)(5000 * timeratio);
                    scorefloor = minimumscore;
                }
            }

            // Patch if the score fell below the minimum
            if (score < scorefloor)
                score = scorefloor;

            return score;
        }

        public static int ComputeTotalScore()
        {
            int score = 0;
            int cardscore = 0;

            // first the card count
            // max is 99 	
            // 0 is non, 1 is single, 2 is multi, 3 is both
            for (int card = 0; card < 99; card++)
            {
                if (playerglobals[0].CardsUnlocked[card] == 1 ||
                    playerglobals[0].CardsUnlocked[card] == 2 ||
                    playerglobals[0].CardsUnlocked[card] == 3)
                    cardscore++;
            }
            score = cardscore * 10000;

            // then the 100% for each level

            score += ComputeScoreFromLevel(52);
            score += ComputeScoreFromLevel(55);
            score += ComputeScoreFromLevel(54);
            score += ComputeScoreFromLevel(49);
            score += ComputeScoreFromLevel(53);
            //TOWN

            score += ComputeScoreFromLevel(29);
            score += ComputeScoreFromLevel(58);
            score += ComputeScoreFromLevel(16);
            score += ComputeScoreFromLevel(96);
            score += ComputeScoreFromLevel(18);
            score += ComputeScoreFromLevel(161);
            score += ComputeScoreFromLevel(31);
            score += ComputeScoreFromLevel(95);
            score += ComputeScoreFromLevel(149);
            //FORT

            score += ComputeScoreFromLevel(56);
            score += ComputeScoreFromLevel(57);
            score += ComputeScoreFromLevel(22);
            score += ComputeScoreFromLevel(77);
            score += ComputeScoreFromLevel(32);
            score += ComputeScoreFromLevel(160);
            score += ComputeScoreFromLevel(19);
            score += ComputeScoreFromLevel(82);
            score += ComputeScoreFromLevel(156);

            score += ComputeScoreFromLevel(50);
            score += ComputeScoreFromLevel(38);
            score += ComputeScoreFromLevel(42);
            score += ComputeScoreFromLevel(12);
            score += ComputeScoreFromLevel(23);
            score += ComputeScoreFromLevel(43);
            score += ComputeScoreFromLevel(117);
            score += ComputeScoreFromLevel(41);
            score += ComputeScoreFromLevel(17);
            //PORT

            score += ComputeScoreFromLevel(2);
            score += ComputeScoreFromLevel(7);
            score += ComputeScoreFromLevel(11);
            score += ComputeScoreFromLevel(146);
            score += ComputeScoreFromLevel(33);
            score += ComputeScoreFromLevel(20);
            score += ComputeScoreFromLevel(44);
            score += ComputeScoreFromLevel(159);
            score += ComputeScoreFromLevel(30);
            score += ComputeScoreFromLevel(24);
            score += ComputeScoreFromLevel(9);
            score += ComputeScoreFromLevel(36);
            score += ComputeScoreFromLevel(4);


            score += ComputeScoreFromLevel(48);
            score += ComputeScoreFromLevel(5);
            score += ComputeScoreFromLevel(116);
            score += ComputeScoreFromLevel(139);
            //FACTORY

            score += ComputeScoreFromLevel(10);
            score += ComputeScoreFromLevel(114);
            //DEPOT

            return score;
        }
    }
}
