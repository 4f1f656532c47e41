// Stand-in for the Steam client and for LansaTra's native half over it (UnmanagedSteam, FS, ST,
// Platform.@new and the free functions FindOrCreateLeaderboard, UploadLeaderboardScore, IsDLCInstalled_C,
// plus GetLeaderboardName, Steamworks' name-of-a-board call, which Leaderboards.UpdateLeaderboardInfo
// uses), which were C++ built against the Steamworks SDK and are not in the repository.
// Kept in the decompiled C++/CLI shape the callers in Steam.cs use (sbyte* strings, UnmanagedSteam*).
// Compiled into LansaTra only. Cloud files are files in a local folder (the user data folder is
// LansaTra under $XDG_DATA_HOME or ~/.local/share, the cloud files are in its "remote" folder);
// leaderboards and their scores are kept in memory for the life of the process; LansaTra sets no
// stat, so stats requests and commits simply succeed; no DLC is installed;
// there is no overlay, so the overlay callback is never called. Results are reported at once,
// through the callbacks LansaTra gave the UnmanagedSteam.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace LansaTra
{
    /// <summary>
    /// The native Steam object: the callbacks into LansaTra and the leaderboard last found or created.
    /// </summary>
    public struct UnmanagedSteam
    {
        public IntPtr overlayStatus;
        public IntPtr userStatsReceived;
        public IntPtr userStatsStored;
        public IntPtr leaderboardFound;
        public IntPtr leaderboardInitialized;
        public ulong currentLeaderboard;

        public UnmanagedSteam(IntPtr overlayStatus, IntPtr userStatsReceived, IntPtr userStatsStored,
            IntPtr leaderboardFound, IntPtr leaderboardInitialized)
        {
            this.overlayStatus = overlayStatus;
            this.userStatsReceived = userStatsReceived;
            this.userStatsStored = userStatsStored;
            this.leaderboardFound = leaderboardFound;
            this.leaderboardInitialized = leaderboardInitialized;
            currentLeaderboard = 0;
        }
    }

    /// <summary>
    /// The C++ runtime's allocator.
    /// </summary>
    public static class Platform
    {
        /// <summary>
        /// operator new: size bytes of unmanaged memory (never freed, as the callers leave it).
        /// </summary>
        public static unsafe void* @new(int size)
        {
            return Marshal.AllocHGlobal(size).ToPointer();
        }
    }

    /// <summary>
    /// Steam Cloud files, kept in a local folder.
    /// </summary>
    public static class FS
    {
        static string UserDataFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "LansaTra");
        }

        static unsafe string CloudFile(sbyte* fileName)
        {
            return Path.Combine(UserDataFolder(), "remote", new String(fileName));
        }

        public static unsafe bool IsCloudEnabled(UnmanagedSteam* steam)
        {
            return true;
        }

        /// <summary>
        /// The file's size in bytes, 0 if there is no such file.
        /// </summary>
        public static unsafe int SteamGetFileSize(UnmanagedSteam* steam, sbyte* fileName)
        {
            FileInfo file = new FileInfo(CloudFile(fileName));
            return file.Exists ? (int)file.Length : 0;
        }

        public static unsafe bool SteamWriteFile(UnmanagedSteam* steam, sbyte* fileName, byte* data, int byteCount)
        {
            string path = CloudFile(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
                stream.Write(new ReadOnlySpan<byte>(data, byteCount));
            return true;
        }

        /// <summary>
        /// Reads at most byteCount bytes of the file into data; returns how many were read, 0 if there is no such file.
        /// </summary>
        public static unsafe int SteamReadFile(UnmanagedSteam* steam, sbyte* fileName, byte* data, int byteCount)
        {
            string path = CloudFile(fileName);
            if (!File.Exists(path))
                return 0;
            using (FileStream stream = File.OpenRead(path))
                return stream.Read(new Span<byte>(data, byteCount));
        }

        /// <summary>
        /// Deletes the file; false if there was no such file.
        /// </summary>
        public static unsafe bool SteamDeleteFile(UnmanagedSteam* steam, sbyte* fileName)
        {
            string path = CloudFile(fileName);
            if (!File.Exists(path))
                return false;
            File.Delete(path);
            return true;
        }

        /// <summary>
        /// Developer test: writes a small text file to the cloud.
        /// </summary>
        public static unsafe void DEVWriteFile(UnmanagedSteam* steam)
        {
            byte[] text = System.Text.Encoding.ASCII.GetBytes("DEVWriteFile");
            IntPtr name = Marshal.StringToHGlobalAnsi("DEVWriteFile.txt");
            fixed (byte* data = text)
                SteamWriteFile(steam, (sbyte*)name, data, text.Length);
            Marshal.FreeHGlobal(name);
        }

        /// <summary>
        /// Writes the user data folder's path into folder, as a zero-terminated ANSI string.
        /// </summary>
        public static unsafe void SteamGetUserDataFolder(UnmanagedSteam* steam, sbyte* folder)
        {
            byte[] path = System.Text.Encoding.UTF8.GetBytes(UserDataFolder());
            Marshal.Copy(path, 0, (IntPtr)folder, path.Length);
            folder[path.Length] = 0;
        }
    }

    /// <summary>
    /// The user's stats. LansaTra sets none, so there are none to keep: requests and commits succeed.
    /// </summary>
    public static class ST
    {
        /// <summary>
        /// Stores the stats; reports success through the stats-stored callback.
        /// </summary>
        public static unsafe void SteamCommitStats(UnmanagedSteam* steam)
        {
            Marshal.GetDelegateForFunctionPointer<ManagedUserStatsStoredDelegate>(steam->userStatsStored)(true);
        }

        public static unsafe void SteamDumpStatsToConsole(UnmanagedSteam* steam)
        {
            Console.WriteLine("Steam stats: none");
        }

        /// <summary>
        /// Asks for the user's stats; they arrive at once, through the stats-received callback.
        /// </summary>
        public static unsafe bool SteamRequestCurrentStats(UnmanagedSteam* steam)
        {
            Marshal.GetDelegateForFunctionPointer<ManagedUserStatsReceivedDelegate>(steam->userStatsReceived)(true);
            return true;
        }
    }

    /// <summary>
    /// The native half's free functions (unqualified in the C++/CLI original), and the leaderboards the
    /// Steam client keeps: a board's handle is its number, from 1, in the order boards were created.
    /// </summary>
    public partial class Steam
    {
        private static List<IntPtr> clientLeaderboardNames = new List<IntPtr>();
        private static List<Dictionary<uint, int>> clientLeaderboardScores = new List<Dictionary<uint, int>>();

        /// <summary>
        /// Finds the board of that name, or creates it; it becomes the current board. Reports it through the
        /// leaderboard-found callback, then the leaderboard-initialized callback (with the request's id).
        /// </summary>
        public static unsafe void FindOrCreateLeaderboard(UnmanagedSteam* steam, sbyte* leaderboardName)
        {
            String name = new String(leaderboardName);
            int index = 0;
            while (index < clientLeaderboardNames.Count && new String((sbyte*)clientLeaderboardNames[index]) != name)
                index++;
            if (index == clientLeaderboardNames.Count)
            {
                clientLeaderboardNames.Add(Marshal.StringToHGlobalAnsi(name));
                clientLeaderboardScores.Add(new Dictionary<uint, int>());
            }
            steam->currentLeaderboard = (ulong)(index + 1);

            Marshal.GetDelegateForFunctionPointer<ManagedLeaderboardFoundDelegate>(steam->leaderboardFound)();
            Marshal.GetDelegateForFunctionPointer<ManagedLeaderboardInitializedDelegate>(steam->leaderboardInitialized)(GetNextRequestID(), steam->currentLeaderboard);
        }

        /// <summary>
        /// The name of the board with that handle (owned by the client).
        /// </summary>
        public static unsafe sbyte* GetLeaderboardName(UnmanagedSteam* steam, ulong hndle)
        {
            return (sbyte*)clientLeaderboardNames[(int)hndle - 1];
        }

        /// <summary>
        /// Uploads the player's score to the current board, which keeps each player's best.
        /// Nothing happens if no board has been found yet.
        /// </summary>
        public static unsafe void UploadLeaderboardScore(UnmanagedSteam* steam, uint playerID, int score)
        {
            if (steam->currentLeaderboard == 0)
                return;
            Dictionary<uint, int> scores = clientLeaderboardScores[(int)steam->currentLeaderboard - 1];
            if (!scores.ContainsKey(playerID) || scores[playerID] < score)
                scores[playerID] = score;
        }

        /// <summary>
        /// No DLC is installed.
        /// </summary>
        public static unsafe bool IsDLCInstalled_C(UnmanagedSteam* steam, uint appID)
        {
            return false;
        }
    }
}
