/*
 * Calls each LansaTra operation once and writes its result to the console: a cloud file is
 * written, sized, read back, deleted and sized again, then leaderboards are looked up, a score is
 * uploaded, stats are fetched and committed, and one DLC is checked. The Steam object is built and
 * its three event handlers attached before any call, so any event raised along the way prints
 * among the lines of the call that raised it.
 */
using System;
using System.Text;
using LansaTra;

namespace LansaTraExample
{
    /// <summary>
    /// Uses LansaTra's public calls once each (over the Steam client stand-in) and prints what they returned.
    /// </summary>
    class Program
    {
        static unsafe void Main(string[] args)
        {
            Steam steam = new Steam(false);
            steam.SteamLeaderboardFound += delegate { Console.WriteLine("  event SteamLeaderboardFound"); };
            steam.SteamUserStatsReceivedSuccessEvent += delegate { Console.WriteLine("  event SteamUserStatsReceivedSuccessEvent"); };
            steam.SteamUserStatsStoredSuccessEvent += delegate { Console.WriteLine("  event SteamUserStatsStoredSuccessEvent"); };

            // Cloud files
            Steam.FileSystem files = new Steam.FileSystem();
            string fileName = "example.txt";
            byte[] text = Encoding.UTF8.GetBytes("Fist Puncher, level 20: 1234 points");
            Console.WriteLine("IsCloudEnabled() = " + files.IsCloudEnabled());
            Console.WriteLine("GetUserDataFolder() = " + files.GetUserDataFolder());
            // fixed pins text so the pointer handed to WriteFile stays valid while the call runs;
            // the length passed is the byte count, not the character count.
            fixed (byte* data = text)
                Console.WriteLine("WriteFile(\"" + fileName + "\", " + text.Length + " bytes) = " + files.WriteFile(fileName, data, text.Length));
            int size = files.GetFileSize(fileName);
            Console.WriteLine("GetFileSize(\"" + fileName + "\") = " + size);
            // The buffer is sized from the reported file size, so a size of 0 gives an empty
            // buffer and a zero-length read.
            byte[] read = new byte[size];
            int count;
            fixed (byte* data = read)
                count = files.ReadFile(fileName, data, size);
            // Only the count bytes that ReadFile reports are decoded, in case fewer than size
            // arrive.
            Console.WriteLine("ReadFile(\"" + fileName + "\") = " + count + ": \"" + Encoding.UTF8.GetString(read, 0, count) + "\"");
            Console.WriteLine("DeleteFile(\"" + fileName + "\") = " + files.DeleteFile(fileName));
            Console.WriteLine("GetFileSize(\"" + fileName + "\") = " + files.GetFileSize(fileName));

            // Leaderboards
            Steam.Leaderboards leaderboards = new Steam.Leaderboards();
            // The third name repeats the first, so its printed handle and board count show how a
            // name already looked up is treated.
            string[] boardNames = { "SinglePlayer Level 20", "MultiPlayer Level 20", "SinglePlayer Level 20" };
            foreach (string boardName in boardNames)
            {
                Console.WriteLine("DEVFindOrCreateLeaderboard(\"" + boardName + "\")");
                leaderboards.DEVFindOrCreateLeaderboard(boardName);
                Console.WriteLine("  GetLeaderboardHandleByName(\"" + boardName + "\") = " + Steam.Leaderboards.GetLeaderboardHandleByName(boardName)
                    + ", boards known: " + Steam.Leaderboards.leaderboardInfoList.Count);
            }
            leaderboards.DEVUploadLeaderboardScore(7, 1234);
            Console.WriteLine("DEVUploadLeaderboardScore(7, 1234) to board " + Steam.Leaderboards.lbHndle);

            // Stats
            Console.WriteLine("Stats.GetCurrentStats()");
            Console.WriteLine("  = " + Steam.Stats.GetCurrentStats());
            Console.WriteLine("Stats.CommitStats()");
            Steam.Stats.CommitStats();

            // DLC
            Console.WriteLine("IsDLCInstalled(12345) = " + new Steam.DLC().IsDLCInstalled(12345));
        }
    }
}
