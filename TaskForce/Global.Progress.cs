/*
 * Loads saved progress for up to four local players into the shared static playerglobals array
 * (slots 0 to 3) and provides routines that reset or rewrite parts of that progress. Each save
 * file is plain text with one integer per line, and the fixed order of the reads below is the file
 * format, so any writer must emit values in exactly this sequence. After the four loads,
 * LoadProgress applies fixed character-unlock overrides that win over file contents. The reset and
 * adjust routines change playerglobals in place, and most of them end by calling SaveProgress to
 * persist the result.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using EasyStorage;

namespace TaskForce
{
    public partial class Global
    {
        /// <summary>
        /// Reads the four slot files one after another, each in its own try block, then applies the
        /// unlock overrides. A slot whose file is absent or fails to load keeps whatever
        /// PlayerGlobals object it already held. The closing override calls run whether or not any
        /// file was found.
        /// </summary>
        public static void LoadProgress()
        {
            // Each slot has its own try block, so an exception that reaches this catch only stops
            // slot 0 from loading, and slots 1 to 3 still get their attempt.
            try
            {
            // With no file for this slot, the load is skipped and playerglobals[0] is left as it
            // was.
            if (SaveDevice.FileExists(containerName, fileName_player1save))
                SaveDevice.Load(containerName, fileName_player1save,  (Stream stream) =>
                {
                       // Disposing the StreamReader also closes the stream that SaveDevice passes
                       // in. Every value is read with ReadLine plus int.Parse, so a missing line
                       // (null) or a non-numeric line throws and ends the load for this slot.
                       using (StreamReader sr=new StreamReader(stream))
                       {
                           // The first line must be consumed even though the next statement
                           // replaces the value, or every later read would be shifted by one line.
                           // The cast to CampaignMode does not check that the number is a defined
                           // member.
                           playerglobals[0].CampaignMode=(CampaignMode)int.Parse(sr.ReadLine());
                           // The stored mode is decided here by HIZBOLLIAMODE alone: CASUAL when
                           // it is set, NORMAL otherwise, whatever the file held.
                           if (HIZBOLLIAMODE)
                                playerglobals[0].CampaignMode=CampaignMode.CASUAL;
                           else
                                playerglobals[0].CampaignMode=CampaignMode.NORMAL;

                           // c and d are shared loop counters for all the blocks below. d is only
                           // used for the two-dimensional arrays.
                           int c=0,d=0;
                           
                           for (c=0;c<200;c++)//200 game conditions
                               playerglobals[0].GameConditions[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 levels unlocked
                               playerglobals[0].LevelsUnlocked[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 levels beaten
                               playerglobals[0].LevelsBeaten[c]=int.Parse(sr.ReadLine());
                           
                           // This runs after the LevelsBeaten block, so in DEMOMODE these four
                           // entries become 1 regardless of what the file held. It reads nothing,
                           // so the stream position is unaffected.
                           if (DEMOMODE)
                           {
                               playerglobals[0].LevelsBeaten[43]=1;
                               playerglobals[0].LevelsBeaten[4]=1;
                               playerglobals[0].LevelsBeaten[11]=1;
                               playerglobals[0].LevelsBeaten[10]=1;
                           }
                               
                           for (c=0;c<198;c++)//198 cards
                               playerglobals[0].CardsUnlocked[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<198;c++)//198 cards
                               playerglobals[0].CardsHidden[c]=int.Parse(sr.ReadLine());
                           
                           // Three 50-entry per-character blocks follow: unlocked flags, max
                           // health and max special. Together they take 150 lines, 998 to 1147.
                           for (c=0;c<50;c++)//50 fist punchers
                               playerglobals[0].CharactersUnlocked[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 max health' values
                               playerglobals[0].CharacterMaxHealth[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 max special values
                               playerglobals[0].CharacterMaxSpecial[c]=int.Parse(sr.ReadLine());
                           
                           // The attributes are stored row by row, 12 per character.
                           // CharacterAttributes[c,d] is value c*12+d of this 600-line block, so
                           // [2,5] is value 29.
                           for (c=0;c<50;c++)//50*12 values for attributes
                               for (d=0;d<12;d++)
                                   playerglobals[0].CharacterAttributes[c,d]=int.Parse(sr.ReadLine());
                           
                           // From here the block sizes vary: 200 items, 50 character kills, 300
                           // enemy-type kills, 200 kill-method counts and 50 perk-point values, in
                           // that order.
                           for (c=0;c<200;c++)//200 items
                               playerglobals[0].Items[c]=int.Parse(sr.ReadLine());
                           
                           for (c=0;c<50;c++)//50 kills by fist puncher
                               playerglobals[0].CharacterKills[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<300;c++)//300 kills by enemy type
                               playerglobals[0].EnemyTypeKilled[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 kills by enemy kill method
                               playerglobals[0].EnemyKillMethod[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 perk points
                               playerglobals[0].PerkPoints[c]=int.Parse(sr.ReadLine());
                           // Both perk tables are 50 by 60, stored row by row, which makes 3000
                           // lines each. PerksUnlocked[c,d] is value c*60+d of its block, so [1,0]
                           // is value 60.
                           for (c=0;c<50;c++)//50 fist punchers*60 unlocked perks bools
                               for (d=0;d<60;d++)
                                   playerglobals[0].PerksUnlocked[c,d]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 fist punchers*60 hidden perks bools
                               for (d=0;d<60;d++)
                                   playerglobals[0].PerksHidden[c,d]=int.Parse(sr.ReadLine());
                           // MissFistPunchersFreed has 200 entries. The two single counters that
                           // follow each take exactly one line.
                           for (c=0;c<200;c++)//200 freed
                               playerglobals[0].MissFistPunchersFreed[c]=int.Parse(sr.ReadLine());
                           playerglobals[0].GunsConfiscated=int.Parse(sr.ReadLine());
                           playerglobals[0].EnemiesConverted=int.Parse(sr.ReadLine());
                           // PlayerDeathsByCharacter, BestComboByCharacter and ExtraCardCounters
                           // each read only 20 entries, not 50, so only the first 20 characters
                           // have stored values.
                           for (c=0;c<20;c++)//20 player deaths
                               playerglobals[0].PlayerDeathsByCharacter[c]=int.Parse(sr.ReadLine());
                           // Two more single-line counters sit between the 20-entry blocks. Their
                           // order matters just like that of the arrays.
                           playerglobals[0].PlayerContinues=int.Parse(sr.ReadLine());
                           playerglobals[0].TotalSecondsPlayed=int.Parse(sr.ReadLine());
                           for (c=0;c<20;c++)//20 combos for fist puncher
                               playerglobals[0].BestComboByCharacter[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<20;c++)//20 extra cards that each Character has
                               playerglobals[0].ExtraCardCounters[c]=int.Parse(sr.ReadLine());
                           // This is the last block that must be present. Counting the mode line,
                           // a file needs at least 8911 lines to reach this point without an
                           // exception.
                           for (c=0;c<100;c++)//100 extra misc crap that we forgot
                               playerglobals[0].StuffWeForgot[c]=int.Parse(sr.ReadLine());
                           
                           //200 spots for holding the best single player times for levels
                           if (sr.EndOfStream)
                           {
                               for (c=0;c<200;c++)
                                   playerglobals[0].LevelBestTimesSP[c]=0;
                           }
                           else
                           {
                               // EndOfStream only shows that at least one line remains. If fewer
                               // than 200 remain, ReadLine returns null, int.Parse throws, and the
                               // catch ends the load with the earlier blocks already assigned.
                               for (c=0;c<200;c++)
                                   playerglobals[0].LevelBestTimesSP[c]=int.Parse(sr.ReadLine());
                           }
                           
                           //200 spots for holding the best co-op times for levels
                           if (sr.EndOfStream)
                           {
                               // This is checked again after the single-player block, so a file of
                               // 9111 lines gets its single-player times from the file and zeroed
                               // co-op times.
                               for (c=0;c<200;c++)
                                   playerglobals[0].LevelBestTimesMP[c]=0;
                           }
                           else
                           {
                               // A complete file with both optional blocks has 9311 lines.
                               for (c=0;c<200;c++)
                                   playerglobals[0].LevelBestTimesMP[c]=int.Parse(sr.ReadLine());
                           }
                       }
                });
            }
            catch (Exception e)//brand new progress
            {
                // The exception is only written to the console. Values assigned before the failure
                // stay in playerglobals[0], and the remaining fields keep their previous contents.
                Console.WriteLine("{0} Exception caught.", e);
            }
            
            // Slot 1 reads its own file with exactly the same line layout, override rules and
            // optional trailing blocks as slot 0.
            try
            {
            //player 2
            if (SaveDevice.FileExists(containerName, fileName_player2save))
                SaveDevice.Load(containerName, fileName_player2save,  (Stream stream) =>
                {
                       using (StreamReader sr=new StreamReader(stream))
                       {
                           // Again the mode line is read only to keep the reader aligned, and
                           // HIZBOLLIAMODE decides the stored value.
                           playerglobals[1].CampaignMode=(CampaignMode)int.Parse(sr.ReadLine());
                           if (HIZBOLLIAMODE)
                                playerglobals[1].CampaignMode=CampaignMode.CASUAL;
                           else
                                playerglobals[1].CampaignMode=CampaignMode.NORMAL;
                           
                           int c=0,d=0;
                           
                           for (c=0;c<200;c++)//200 game conditions
                               playerglobals[1].GameConditions[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 levels unlocked
                               playerglobals[1].LevelsUnlocked[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 levels beaten
                               playerglobals[1].LevelsBeaten[c]=int.Parse(sr.ReadLine());
                           
                           // The same four LevelsBeaten entries are forced to 1 for this slot when
                           // DEMOMODE is set.
                           if (DEMOMODE)
                           {
                               playerglobals[1].LevelsBeaten[43]=1;
                               playerglobals[1].LevelsBeaten[4]=1;
                               playerglobals[1].LevelsBeaten[11]=1;
                               playerglobals[1].LevelsBeaten[10]=1;
                           }
                           for (c=0;c<198;c++)//198 cards
                               playerglobals[1].CardsUnlocked[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<198;c++)//198 cards
                               playerglobals[1].CardsHidden[c]=int.Parse(sr.ReadLine());
                           
                           for (c=0;c<50;c++)//50 fist punchers
                               playerglobals[1].CharactersUnlocked[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 max health' values
                               playerglobals[1].CharacterMaxHealth[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 max special values
                               playerglobals[1].CharacterMaxSpecial[c]=int.Parse(sr.ReadLine());
                           
                           for (c=0;c<50;c++)//50*12 values for attributes
                               for (d=0;d<12;d++)
                                   playerglobals[1].CharacterAttributes[c,d]=int.Parse(sr.ReadLine());
                           
                           for (c=0;c<200;c++)//200 items
                               playerglobals[1].Items[c]=int.Parse(sr.ReadLine());
                           
                           for (c=0;c<50;c++)//50 kills by fist puncher
                               playerglobals[1].CharacterKills[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<300;c++)//300 kills by enemy type
                               playerglobals[1].EnemyTypeKilled[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 kills by enemy kill method
                               playerglobals[1].EnemyKillMethod[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 perk points
                               playerglobals[1].PerkPoints[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 fist punchers*60 unlocked perks bools
                               for (d=0;d<60;d++)
                                   playerglobals[1].PerksUnlocked[c,d]=int.Parse(sr.ReadLine());
                           for (c=0;c<50;c++)//50 fist punchers*60 hidden perks bools
                               for (d=0;d<60;d++)
                                   playerglobals[1].PerksHidden[c,d]=int.Parse(sr.ReadLine());
                           for (c=0;c<200;c++)//200 freed
                               playerglobals[1].MissFistPunchersFreed[c]=int.Parse(sr.ReadLine());
                           playerglobals[1].GunsConfiscated=int.Parse(sr.ReadLine());
                           playerglobals[1].EnemiesConverted=int.Parse(sr.ReadLine());
                           for (c=0;c<20;c++)//20 player deaths
                               playerglobals[1].PlayerDeathsByCharacter[c]=int.Parse(sr.ReadLine());
                           playerglobals[1].PlayerContinues=int.Parse(sr.ReadLine());
                           playerglobals[1].TotalSecondsPlayed=int.Parse(sr.ReadLine());
                           for (c=0;c<20;c++)//20 combos for fist puncher
                               playerglobals[1].BestComboByCharacter[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<20;c++)//20 extra cards that each Character has
                               playerglobals[1].ExtraCardCounters[c]=int.Parse(sr.ReadLine());
                           for (c=0;c<100;c++)//100 extra misc crap that we forgot
                               playerglobals[1].StuffWeForgot[c]=int.Parse(sr.ReadLine());
                           
                           //200 spots for holding the best single player times for levels
                           if (sr.EndOfStream)
                           {
                               for (c=0;c<200;c++)
                                   playerglobals[1].LevelBestTimesSP[c]=0;
                           }
                           else
                           {
                               for (c=0;c<200;c++)
                                   playerglobals[1].LevelBestTimesSP[c]=int.Parse(sr.ReadLine());
                           }
                           
                           //200 spots for holding the best co-op times for levels
                           if (sr.EndOfStream)
                           {
                               for (c=0;c<200;c++)
                                   playerglobals[1].LevelBestTimesMP[c]=0;
                           }
                           else
                           {
                               for (c=0;c<200;c++)
                                   playerglobals[1].LevelBestTimesMP[c]=int.Parse(sr.ReadLine());
                           }
                       }
                });
            }
            catch (Exception e)//brand new progress
            {
                // A failure here affects only playerglobals[1]; slots 2 and 3 are still attempted.
                Console.WriteLine("{0} Exception caught.", e);
            }
            
            // Slot 2 uses the identical layout. Only the file name and the playerglobals index
            // differ.
            try
            {
            //player 3
            if (SaveDevice.FileExists(containerName, fileName_player3save))
                SaveDevice.Load(containerName, fileName_player3save,  (Stream stream) =>
                {
            using (StreamReader sr=new StreamReader(stream))
             {
                           playerglobals[2].CampaignMode=(CampaignMode)int.Parse(sr.ReadLine());
                           if (HIZBOLLIAMODE)
                                playerglobals[2].CampaignMode=CampaignMode.CASUAL;
                           else
                                playerglobals[2].CampaignMode=CampaignMode.NORMAL;
                           
                int c=0,d=0;
                
                for (c=0;c<200;c++)//200 game conditions
                    playerglobals[2].GameConditions[c]=int.Parse(sr.ReadLine());
                for (c=0;c<200;c++)//200 levels unlocked
                    playerglobals[2].LevelsUnlocked[c]=int.Parse(sr.ReadLine());
                for (c=0;c<200;c++)//200 levels beaten
                    playerglobals[2].LevelsBeaten[c]=int.Parse(sr.ReadLine());
                
                           // The demo overrides again come after the LevelsBeaten read, so they
                           // win over the file's values.
                           if (DEMOMODE)
                           {
                               playerglobals[2].LevelsBeaten[43]=1;
                               playerglobals[2].LevelsBeaten[4]=1;
                               playerglobals[2].LevelsBeaten[11]=1;
                               playerglobals[2].LevelsBeaten[10]=1;
                           }
                for (c=0;c<198;c++)//198 cards
                    playerglobals[2].CardsUnlocked[c]=int.Parse(sr.ReadLine());
                for (c=0;c<198;c++)//198 cards
                    playerglobals[2].CardsHidden[c]=int.Parse(sr.ReadLine());
                
                for (c=0;c<50;c++)//50 fist punchers
                    playerglobals[2].CharactersUnlocked[c]=int.Parse(sr.ReadLine());
                for (c=0;c<50;c++)//50 max health' values
                    playerglobals[2].CharacterMaxHealth[c]=int.Parse(sr.ReadLine());
                for (c=0;c<50;c++)//50 max special values
                    playerglobals[2].CharacterMaxSpecial[c]=int.Parse(sr.ReadLine());
                
                for (c=0;c<50;c++)//50*12 values for attributes
                    for (d=0;d<12;d++)
                        playerglobals[2].CharacterAttributes[c,d]=int.Parse(sr.ReadLine());
                
                for (c=0;c<200;c++)//200 items
                    playerglobals[2].Items[c]=int.Parse(sr.ReadLine());
                
                for (c=0;c<50;c++)//50 kills by fist puncher
                    playerglobals[2].CharacterKills[c]=int.Parse(sr.ReadLine());
                for (c=0;c<300;c++)//300 kills by enemy type
                    playerglobals[2].EnemyTypeKilled[c]=int.Parse(sr.ReadLine());
                for (c=0;c<200;c++)//200 kills by enemy kill method
                    playerglobals[2].EnemyKillMethod[c]=int.Parse(sr.ReadLine());
                for (c=0;c<50;c++)//50 perk points
                    playerglobals[2].PerkPoints[c]=int.Parse(sr.ReadLine());
                for (c=0;c<50;c++)//50 fist punchers*60 unlocked perks bools
                    for (d=0;d<60;d++)
                        playerglobals[2].PerksUnlocked[c,d]=int.Parse(sr.ReadLine());
                for (c=0;c<50;c++)//50 fist punchers*60 hidden perks bools
                    for (d=0;d<60;d++)
                        playerglobals[2].PerksHidden[c,d]=int.Parse(sr.ReadLine());
                for (c=0;c<200;c++)//200 freed
                    playerglobals[2].MissFistPunchersFreed[c]=int.Parse(sr.ReadLine());
                playerglobals[2].GunsConfiscated=int.Parse(sr.ReadLine());
                playerglobals[2].EnemiesConverted=int.Parse(sr.ReadLine());
                for (c=0;c<20;c++)//20 player deaths
                    playerglobals[2].PlayerDeathsByCharacter[c]=int.Parse(sr.ReadLine());
                playerglobals[2].PlayerContinues=int.Parse(sr.ReadLine());
                playerglobals[2].TotalSecondsPlayed=int.Parse(sr.ReadLine());
                for (c=0;c<20;c++)//20 combos for fist puncher
                    playerglobals[2].BestComboByCharacter[c]=int.Parse(sr.ReadLine());
                for (c=0;c<20;c++)//20 extra cards that each Character has
                    playerglobals[2].ExtraCardCounters[c]=int.Parse(sr.ReadLine());
                for (c=0;c<100;c++)//100 extra misc crap that we forgot
                    playerglobals[2].StuffWeForgot[c]=int.Parse(sr.ReadLine());
                
                //200 spots for holding the best single player times for levels
                if (sr.EndOfStream)
                {
                    for (c=0;c<200;c++)
                        playerglobals[2].LevelBestTimesSP[c]=0;
                }
                else
                {
                    for (c=0;c<200;c++)
                        playerglobals[2].LevelBestTimesSP[c]=int.Parse(sr.ReadLine());
                }
                
                //200 spots for holding the best co-op times for levels
                if (sr.EndOfStream)
                {
                    for (c=0;c<200;c++)
                        playerglobals[2].LevelBestTimesMP[c]=0;
                }
                else
                {
                    for (c=0;c<200;c++)
                        playerglobals[2].LevelBestTimesMP[c]=int.Parse(sr.ReadLine());
                }
            }
                });
            }
            catch (Exception e)//brand new progress
            {
                // Slot 2 failures are logged and skipped like the others.
                Console.WriteLine("{0} Exception caught.", e);
            }
            
            //player 4
            try
            {
                // Slot 3 is the last file. Any new field added to the format has to be read in all
                // four blocks at the same position.
                if (SaveDevice.FileExists(containerName, fileName_player4save))
                    SaveDevice.Load(containerName, fileName_player4save,  (Stream stream) =>
                {
                      using (StreamReader sr=new StreamReader(stream))
                      {
                           playerglobals[3].CampaignMode=(CampaignMode)int.Parse(sr.ReadLine());
                           if (HIZBOLLIAMODE)
                                playerglobals[3].CampaignMode=CampaignMode.CASUAL;
                           else
                                playerglobals[3].CampaignMode=CampaignMode.NORMAL;
                           
                          int c=0,d=0;
                          
                          for (c=0;c<200;c++)//200 game conditions
                              playerglobals[3].GameConditions[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<200;c++)//200 levels unlocked
                              playerglobals[3].LevelsUnlocked[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<200;c++)//200 levels beaten
                              playerglobals[3].LevelsBeaten[c]=int.Parse(sr.ReadLine());
                          
                           // The demo overrides are applied here too, for the fourth slot.
                           if (DEMOMODE)
                           {
                               playerglobals[3].LevelsBeaten[43]=1;
                               playerglobals[3].LevelsBeaten[4]=1;
                               playerglobals[3].LevelsBeaten[11]=1;
                               playerglobals[3].LevelsBeaten[10]=1;
                           }
                          for (c=0;c<198;c++)//198 cards
                              playerglobals[3].CardsUnlocked[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<198;c++)//198 cards
                              playerglobals[3].CardsHidden[c]=int.Parse(sr.ReadLine());
                          
                          for (c=0;c<50;c++)//50 fist punchers
                              playerglobals[3].CharactersUnlocked[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<50;c++)//50 max health' values
                              playerglobals[3].CharacterMaxHealth[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<50;c++)//50 max special values
                              playerglobals[3].CharacterMaxSpecial[c]=int.Parse(sr.ReadLine());
                          
                          for (c=0;c<50;c++)//50*12 values for attributes
                              for (d=0;d<12;d++)
                                  playerglobals[3].CharacterAttributes[c,d]=int.Parse(sr.ReadLine());
                          
                          for (c=0;c<200;c++)//200 items
                              playerglobals[3].Items[c]=int.Parse(sr.ReadLine());
                          
                          for (c=0;c<50;c++)//50 kills by fist puncher
                              playerglobals[3].CharacterKills[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<300;c++)//300 kills by enemy type
                              playerglobals[3].EnemyTypeKilled[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<200;c++)//200 kills by enemy kill method
                              playerglobals[3].EnemyKillMethod[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<50;c++)//50 perk points
                              playerglobals[3].PerkPoints[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<50;c++)//50 fist punchers*60 unlocked perks bools
                              for (d=0;d<60;d++)
                                  playerglobals[3].PerksUnlocked[c,d]=int.Parse(sr.ReadLine());
                          for (c=0;c<50;c++)//50 fist punchers*60 hidden perks bools
                              for (d=0;d<60;d++)
                                  playerglobals[3].PerksHidden[c,d]=int.Parse(sr.ReadLine());
                          for (c=0;c<200;c++)//200 freed
                              playerglobals[3].MissFistPunchersFreed[c]=int.Parse(sr.ReadLine());
                          playerglobals[3].GunsConfiscated=int.Parse(sr.ReadLine());
                          playerglobals[3].EnemiesConverted=int.Parse(sr.ReadLine());
                          for (c=0;c<20;c++)//20 player deaths
                              playerglobals[3].PlayerDeathsByCharacter[c]=int.Parse(sr.ReadLine());
                          playerglobals[3].PlayerContinues=int.Parse(sr.ReadLine());
                          playerglobals[3].TotalSecondsPlayed=int.Parse(sr.ReadLine());
                          for (c=0;c<20;c++)//20 combos for fist puncher
                              playerglobals[3].BestComboByCharacter[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<20;c++)//20 extra cards that each Character has
                              playerglobals[3].ExtraCardCounters[c]=int.Parse(sr.ReadLine());
                          for (c=0;c<100;c++)//100 extra misc crap that we forgot
                              playerglobals[3].StuffWeForgot[c]=int.Parse(sr.ReadLine());
                          
                          //200 spots for holding the best single player times for levels
                          if (sr.EndOfStream)
                          {
                              for (c=0;c<200;c++)
                                  playerglobals[3].LevelBestTimesSP[c]=0;
                          }
                          else
                          {
                              for (c=0;c<200;c++)
                                  playerglobals[3].LevelBestTimesSP[c]=int.Parse(sr.ReadLine());
                          }
                          
                          //200 spots for holding the best co-op times for levels
                          if (sr.EndOfStream)
                          {
                              for (c=0;c<200;c++)
                                  playerglobals[3].LevelBestTimesMP[c]=0;
                          }
                          else
                          {
                              for (c=0;c<200;c++)
                                  playerglobals[3].LevelBestTimesMP[c]=int.Parse(sr.ReadLine());
                          }
                      }
            });
            }
            catch (Exception e)//brand new progress
            {
                // After this catch, control always reaches the override calls below, even if every
                // slot failed.
                Console.WriteLine("{0} Exception caught.", e);
            }
            
            
            // This runs after all loads, so index 15 ends up 0 in every slot no matter what a file
            // contained.
            ClearProhibitedCharacters();//force to 0 for this app version
            CheckForDLC();//just in case
            // This runs last, so its unlocks win over both file contents and the clearing above.
            // The two sets do not overlap, so index 15 stays cleared.
            SetAlwaysAllowedCharacters();
        }
        
        public static void LoadProgressOnePlayer(int whichplayer)
        {
        }
        
        public static void CheckForDLC()
        {
        }
        
        /// <summary>
        /// Sets CharactersUnlocked[15] to 0 in all four slots. It assumes every playerglobals entry
        /// is non-null.
        /// </summary>
        public static void ClearProhibitedCharacters()
        {
            playerglobals[0].CharactersUnlocked[15]=0;
            playerglobals[1].CharactersUnlocked[15]=0;
            playerglobals[2].CharactersUnlocked[15]=0;
            playerglobals[3].CharactersUnlocked[15]=0;
        }
        
        /// <summary>
        /// Marks characters 0 to 3 and 20 to 22 as unlocked (value 1) in every slot, whatever the
        /// save files held.
        /// </summary>
        public static void SetAlwaysAllowedCharacters()
        {
            playerglobals[0].CharactersUnlocked[0]=1;
            playerglobals[1].CharactersUnlocked[0]=1;
            playerglobals[2].CharactersUnlocked[0]=1;
            playerglobals[3].CharactersUnlocked[0]=1;
            
            playerglobals[0].CharactersUnlocked[1]=1;
            playerglobals[1].CharactersUnlocked[1]=1;
            playerglobals[2].CharactersUnlocked[1]=1;
            playerglobals[3].CharactersUnlocked[1]=1;
            
            playerglobals[0].CharactersUnlocked[2]=1;
            playerglobals[1].CharactersUnlocked[2]=1;
            playerglobals[2].CharactersUnlocked[2]=1;
            playerglobals[3].CharactersUnlocked[2]=1;
            
            playerglobals[0].CharactersUnlocked[3]=1;
            playerglobals[1].CharactersUnlocked[3]=1;
            playerglobals[2].CharactersUnlocked[3]=1;
            playerglobals[3].CharactersUnlocked[3]=1;
            
            playerglobals[0].CharactersUnlocked[20]=1;
            playerglobals[1].CharactersUnlocked[20]=1;
            playerglobals[2].CharactersUnlocked[20]=1;
            playerglobals[3].CharactersUnlocked[20]=1;
            
            playerglobals[0].CharactersUnlocked[21]=1;
            playerglobals[1].CharactersUnlocked[21]=1;
            playerglobals[2].CharactersUnlocked[21]=1;
            playerglobals[3].CharactersUnlocked[21]=1;
            
            playerglobals[0].CharactersUnlocked[22]=1;
            playerglobals[1].CharactersUnlocked[22]=1;
            playerglobals[2].CharactersUnlocked[22]=1;
            playerglobals[3].CharactersUnlocked[22]=1;
        }
        
        /// <summary>
        /// Returns one character of one player to the defaults that a fresh PlayerGlobals(0) is
        /// built with. It covers max health, max special, all 12 attributes, perk points and both
        /// 60-entry perk tables. Unlock flags, kill counts and other per-character stats are left
        /// as they are. The result is written out immediately.
        /// </summary>
        public static void ResetCharacterProgress(int player, int character)
        {
            // The new object serves only as a template of default values. Nothing is shared with
            // playerglobals, because only int elements are copied out of it.
            PlayerGlobals tmp=new PlayerGlobals(0);
            playerglobals[player].CharacterMaxHealth[character]=tmp.CharacterMaxHealth[character];
            playerglobals[player].CharacterMaxSpecial[character]=tmp.CharacterMaxSpecial[character];
            int i=0;
            for (i=0;i<12;i++)//12 character attributes
            {
                playerglobals[player].CharacterAttributes[character,i]=tmp.CharacterAttributes[character,i];
            }
            playerglobals[player].PerkPoints[character]=tmp.PerkPoints[character];
            for (i=0;i<60;i++)//60 character unlocked perks
            {
                playerglobals[player].PerksUnlocked[character,i]=tmp.PerksUnlocked[character,i];
            }
            for (i=0;i<60;i++)//60 character hidden perks
            {
                playerglobals[player].PerksHidden[character,i]=tmp.PerksHidden[character,i];
            }
            // Saving here makes the reset permanent without waiting for another save point.
            SaveProgress();
        }
        
        /// <summary>
        /// Deletes whichever of the four slot files exist, then gives every slot a new
        /// PlayerGlobals. Nothing is saved afterwards, so the files stay absent until the next
        /// save.
        /// </summary>
        public static void ResetProgress()
        {
            // With no storage device selected, it returns before touching anything, and the
            // in-memory progress is also left unchanged.
            if (NoStorageDeviceSelected) return;
            //accessible from options menu
            if (SaveDevice.FileExists(containerName, fileName_player1save))
                SaveDevice.Delete(containerName, fileName_player1save);
            if (SaveDevice.FileExists(containerName, fileName_player2save))
                SaveDevice.Delete(containerName, fileName_player2save);
            if (SaveDevice.FileExists(containerName, fileName_player3save))
                SaveDevice.Delete(containerName, fileName_player3save);
            if (SaveDevice.FileExists(containerName, fileName_player4save))
                SaveDevice.Delete(containerName, fileName_player4save);
            
            // Unlike LoadNewPlayerGlobal, which always passes 0, each slot here is built with its
            // own index, 0 to 3.
            playerglobals[0]=new PlayerGlobals(0);
            playerglobals[1]=new PlayerGlobals(1);
            playerglobals[2]=new PlayerGlobals(2);
            playerglobals[3]=new PlayerGlobals(3);
            
        }
        
        /// <summary>
        /// Replaces one slot with a blank PlayerGlobals without touching any file. The player must
        /// be a valid index into playerglobals.
        /// </summary>
        public static void LoadNewPlayerGlobal(int player)
        {
            playerglobals[player]=new PlayerGlobals(0);//0 is blank
        }

        /// <summary>
        /// Raises every character of all four players to a fixed mid-game state and then saves. Max
        /// health and special come from the two tables below, and attributes 0 to 7 get set values.
        /// The unlocked perks are cleared and 8 perk points are granted. Attributes 8 to 11,
        /// PerksHidden and unlock flags are not changed.
        /// </summary>
        public static void SetMidGameProgress()
        {
            // There is one entry per character index, 0 to 49. For example, character 2 gets max
            // health 80 and max special 80, while characters 12 and up all get 100.
            int[] NewHealths=new int[50] {100,100,80,90,100,80,90,100,90,90,90,90,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100};
            int[] NewSpecials=new int[50] {100,80,80,90,90,80,100,90,90,90,90,90,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100,100};
            int player=0;
            int i=0;
            for (player=0;player<4;player++)
            {
                for (i=0;i<50;i++)
                {
                    playerglobals[player].CharacterMaxHealth[i]=NewHealths[i];
                    playerglobals[player].CharacterMaxSpecial[i]=NewSpecials[i];
                    // The same level, experience and stat values are written for every character,
                    // so all 50 end up identical apart from health and special.
                    playerglobals[player].CharacterAttributes[i,0]=15;//level
                    playerglobals[player].CharacterAttributes[i,1]=75000;//exp
                    playerglobals[player].CharacterAttributes[i,2]=0;//damage
                    playerglobals[player].CharacterAttributes[i,3]=10;//weapon damage
                    playerglobals[player].CharacterAttributes[i,4]=2;//speed
                    playerglobals[player].CharacterAttributes[i,5]=6;//strength
                    playerglobals[player].CharacterAttributes[i,6]=6;//brutality
                    playerglobals[player].CharacterAttributes[i,7]=6;//resiliency
                    // Every unlocked perk is reset to 0 before the 8 points are granted, so perks
                    // have to be bought again from those points.
                    for(int z=0;z<60;z++)
                        playerglobals[player].PerksUnlocked[i,z]=0;
                    playerglobals[player].PerkPoints[i]=8;
                }
            }
            // This persists the change for all four slots at once.
            SaveProgress();
        }

        /// <summary>
        /// Replaces one player's slot with a blank PlayerGlobals and copies back only selected
        /// progress: unlocked cards, game conditions, best times, and each character's unlocks,
        /// health, special, attributes, perk points and both perk tables. Anything not copied, such
        /// as items, kill counts, LevelsBeaten and CardsHidden, takes the blank object's defaults.
        /// The method ends by saving.
        /// </summary>
        public static void ResetMapProgress(int player)
        {
             // Only tmp[player] is used afterwards. The next line makes it point at the current
             // object, so the old values stay reachable after the slot is replaced.
             PlayerGlobals[] tmp=new PlayerGlobals[]{new PlayerGlobals(0), new PlayerGlobals(1), new PlayerGlobals(2), new PlayerGlobals(3)};
             tmp[player]=playerglobals[player];
             
             // From here, playerglobals[player] is the new blank object, and tmp[player] is the
             // only reference to the previous progress.
             playerglobals[player]=new PlayerGlobals(0);
             
             int i=0;
             int j=0;
             
             // The loop bounds match the load layout: 198 cards, 200 conditions, 200 best times,
             // 50 characters with 12 attributes and 60 perks each.
             for (i=0;i<198;i++)//198 cards
             {
                 playerglobals[player].CardsUnlocked[i]=tmp[player].CardsUnlocked[i];
             }
             
             for (i=0;i<200;i++)//200 conditions
             {
                 playerglobals[player].GameConditions[i]=tmp[player].GameConditions[i];
             }//200 spots for gameconditions
             playerglobals[0].GameConditions[29]=0;
             playerglobals[1].GameConditions[29]=0;
             playerglobals[2].GameConditions[29]=0;
             playerglobals[3].GameConditions[29]=0;
             playerglobals[0].GameConditions[32]=0;
             playerglobals[1].GameConditions[32]=0;
             playerglobals[2].GameConditions[32]=0;
             playerglobals[3].GameConditions[32]=0;
             
             // Both best-time tables carry over, so records survive the map reset.
             for (i=0;i<200;i++)//200 levels
             {
                 playerglobals[player].LevelBestTimesSP[i]=tmp[player].LevelBestTimesSP[i];
             }//200 spots for holding the best single player times for levels
             for (i=0;i<200;i++)//200 levels
             {
                 playerglobals[player].LevelBestTimesMP[i]=tmp[player].LevelBestTimesMP[i];
             }//200 spots for holding the best co-op times for levels
             
             // Character unlocks and stats carry over as well, so only map-side progress is lost.
             for (i=0;i<50;i++)//50 characters
             {
                 playerglobals[player].CharactersUnlocked[i]=tmp[player].CharactersUnlocked[i];
             }
             for (i=0;i<50;i++)//50 characters
             {
                 playerglobals[player].CharacterMaxHealth[i]=tmp[player].CharacterMaxHealth[i];
             }
             for (i=0;i<50;i++)//50 characters
             {
                 playerglobals[player].CharacterMaxSpecial[i]=tmp[player].CharacterMaxSpecial[i];
             }
             for (i=0;i<50;i++)//50 characters
             {
                 for (j=0;j<12;j++)//12 character attributes
                 {
                     playerglobals[player].CharacterAttributes[i,j]=tmp[player].CharacterAttributes[i,j];
                 }
             }
             for (i=0;i<50;i++)//50 characters
             {
                 playerglobals[player].PerkPoints[i]=tmp[player].PerkPoints[i];
             }
             for (i=0;i<50;i++)//50 characters
             {
                 for (j=0;j<60;j++)//60 character unlocked perks
                 {
                     playerglobals[player].PerksUnlocked[i,j]=tmp[player].PerksUnlocked[i,j];
                 }
             }
             for (i=0;i<50;i++)//50 characters
             {
                 for (j=0;j<60;j++)//60 character hidden perks
                 {
                     playerglobals[player].PerksHidden[i,j]=tmp[player].PerksHidden[i,j];
                 }
             }
             
                   for (i=0;i<200;i++)//200 levels
                   {
                       playerglobals[0].LevelsUnlocked[i]=0;
                   }//200 levels unlocked
                   for (i=0;i<200;i++)//200 levels
                   {
                       playerglobals[0].LevelsBeaten[i]=0;
                   }//200 levels beaten
                   playerglobals[0].LevelsBeaten[1]=1;
             
                   // This persists the rewritten slot and the other changes made above to storage.
                   SaveProgress();//save all the crap we just did
        }
    }
}
