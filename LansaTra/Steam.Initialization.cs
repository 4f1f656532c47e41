using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LansaTra
{
    public partial class Steam
    {
        /// <summary>
        /// Starts the unmanaged side and hands it this object's handlers, through which it reports the
        /// overlay, stats and leaderboard results.
        /// </summary>
        public unsafe Steam(bool enableDebugMessages)
        {
            // This flag is static, so each new Steam switches debug printing on or off for every
            // instance.
            Steam.enableDebugMessages = enableDebugMessages;

            // The delegates stay in fields because GetFunctionPointerForDelegate does not keep a
            // delegate alive, and the unmanaged side calls these pointers later.
            managedOverlayStatus = new ManagedOverlayStatusChangeDelegate(OnOverlayStatusChange);
            managedUserStatsReceived = new ManagedUserStatsReceivedDelegate(OnUserStatsReceived);
            managedUserStatsStored = new ManagedUserStatsStoredDelegate(OnUserStatsStored);
            managedLeaderboardFound = new ManagedLeaderboardFoundDelegate(OnLeaderboardFound);
            managedLeaderboardInitialized = new ManagedLeaderboardInitializedDelegate(OnLeaderboardInitialized);

            pUnmanagedOverlayStatus = Marshal.GetFunctionPointerForDelegate(managedOverlayStatus);
            pUnmanagedUserStatsReceived = Marshal.GetFunctionPointerForDelegate(managedUserStatsReceived);
            pUnmanagedUserStatsStored = Marshal.GetFunctionPointerForDelegate(managedUserStatsStored);
            pUnmanagedLeaderboardFound = Marshal.GetFunctionPointerForDelegate(managedLeaderboardFound);
            pUnmanagedLeaderboardInitialized = Marshal.GetFunctionPointerForDelegate(managedLeaderboardInitialized);

            // The struct lives in unmanaged memory, and the pointer is static, so the most
            // recently constructed Steam is the one every nested class talks to.
            pUnmanagedSteam = (UnmanagedSteam*) Platform.@new(sizeof(UnmanagedSteam));
            *pUnmanagedSteam = new UnmanagedSteam(pUnmanagedOverlayStatus, pUnmanagedUserStatsReceived, pUnmanagedUserStatsStored,
                pUnmanagedLeaderboardFound, pUnmanagedLeaderboardInitialized);
        }

        public partial class Leaderboards
        {
            /// <summary>
            /// Records a board that Steam found or created: it becomes the current board (lbHndle) and gets its
            /// entry in leaderboardInfoList, or has it renewed. While the boards of leaderboardNameList are being
            /// initialised, the entry takes the campaign and level of the one being processed.
            /// </summary>
            public static unsafe void UpdateLeaderboardInfo(int externID, ulong hndle)
            {
                lbHndle = hndle;

                Leaderboard lb = new Leaderboard();
                lb.leaderboardName = new String(GetLeaderboardName(pUnmanagedSteam, hndle));
                lb.hndle = hndle;
                lb.friendScoreList = new List<PlayerScoreInfo>();
                // Outside initialisation the entry keeps the struct defaults: SinglePlayerCampaign
                // and level 0.
                if (initalizingLeaderboards)
                {
                    lb.campaignType = leaderboardNameList[currentleaderboardIndex].campaignType;
                    lb.levelNum = leaderboardNameList[currentleaderboardIndex].levelNum;
                }

                // Entries are matched by handle, so a board reported twice replaces its entry, and
                // its friend score list starts empty again.
                int index = GetLeaderboardIndexByHandle(hndle);
                if (index == -1)
                    leaderboardInfoList.Add(lb);
                else
                    leaderboardInfoList[index] = lb;
            }

            /// <summary>
            /// While the boards of leaderboardNameList are being initialised, asks Steam for the next one, one
            /// board at a time; after the last, initialisation is complete.
            /// </summary>
            public static unsafe void ProcessNextLeaderboard()
            {
                if (!initalizingLeaderboards)
                    return;

                // The index is advanced before use, so UpdateLeaderboardInfo has already tagged
                // the board at the old index.
                currentleaderboardIndex++;
                if (currentleaderboardIndex < leaderboardNameList.Count)
                {
                    FindOrCreateLeaderboard(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(leaderboardNameList[currentleaderboardIndex].leaderboardName));
                }
                else
                {
                    initalizingLeaderboards = false;

                    // The handler is copied first so an unsubscribe between the check and the call
                    // cannot leave it null.
                    EventHandler handler = SteamLeaderboardInitalizationComplete;
                    if (handler != null)
                        handler(null, null);
                }
            }
        }
    }
}
