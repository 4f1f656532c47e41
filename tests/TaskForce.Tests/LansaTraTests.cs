/*
 * Drives the Steam wrapper the way a caller does: a cloud file goes through write, size, read and
 * delete, and a leaderboard is found twice by name. The file calls take raw pointers, so each
 * buffer is pinned only for the one call that uses it. The leaderboard list and last handle are
 * static and shared across the run, so the test counts entries before and after instead of
 * expecting a fixed number.
 */
using System;
using System.Text;
using LansaTra;
using Xunit;

namespace TaskForce.Tests
{
    /// <summary>
    /// LansaTra, the Steam wrapper, as a caller uses it: cloud files and leaderboards (over the Steam client stand-in).
    /// </summary>
    public class LansaTraTests
    {
        readonly Steam steam = new Steam(false);

        [Fact]
        public unsafe void ACloudFileIsWrittenReadBackAndDeleted()
        {
            Steam.FileSystem files = new Steam.FileSystem();
            byte[] text = Encoding.UTF8.GetBytes("level 20: 1234 points");
            // A Guid in the name keeps this file apart from any left by earlier runs.
            string name = "lansatra-test-" + Guid.NewGuid() + ".txt";
            // fixed pins the array for the native write; the pointer is valid only inside this
            // statement.
            fixed (byte* data = text)
                Assert.True(files.WriteFile(name, data, text.Length));
            Assert.Equal(text.Length, files.GetFileSize(name));

            byte[] read = new byte[text.Length];
            int count;
            fixed (byte* data = read)
                count = files.ReadFile(name, data, read.Length);

            Assert.Equal(text.Length, count);
            Assert.Equal(text, read);
            Assert.True(files.DeleteFile(name));
            // A deleted file reports size 0.
            Assert.Equal(0, files.GetFileSize(name));
        }

        /// <summary>
        /// A board found again keeps its one entry and handle; each find is reported by the found event.
        /// </summary>
        [Fact]
        public void ABoardFoundTwiceIsListedOnce()
        {
            int found = 0;
            steam.SteamLeaderboardFound += delegate { found++; };
            Steam.Leaderboards leaderboards = new Steam.Leaderboards();
            // The board list is static, so a fresh name keeps boards made by other runs from being
            // matched.
            string name = "SinglePlayer Level " + Guid.NewGuid();

            leaderboards.DEVFindOrCreateLeaderboard(name);
            // Taken after the first find, so the second find must add no entry for the counts to
            // match.
            int boards = Steam.Leaderboards.leaderboardInfoList.Count;
            ulong handle = Steam.Leaderboards.GetLeaderboardHandleByName(name);
            leaderboards.DEVFindOrCreateLeaderboard(name);

            Assert.NotEqual(ulong.MaxValue, handle);
            Assert.Equal(handle, Steam.Leaderboards.GetLeaderboardHandleByName(name));
            // The static last-found handle must name this board after the second find too.
            Assert.Equal(handle, Steam.Leaderboards.lbHndle);
            Assert.Equal(boards, Steam.Leaderboards.leaderboardInfoList.Count);
            // One event per find: the second find of an existing board still raises it.
            Assert.Equal(2, found);
        }
    }
}
