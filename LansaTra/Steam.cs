/*
 * Wraps a native Steam object, held in the static pUnmanagedSteam pointer, behind managed classes:
 * FileSystem, Stats, Leaderboards and DLC forward each call with that pointer, and turn names into
 * ANSI pointers through HelperRoutines. Native notifications come back through the StdCall
 * delegate types declared here and land in the On* methods. Those methods pick a success or
 * failure event from the boolean and raise it. Leaderboard data lives in static lists shared by
 * all instances, so every Steam object sees the same boards, scores and request counter.
 * pUnmanagedSteam starts null and is passed unchanged into each wrapper's native call.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace LansaTra
{
    /// <summary>
    /// Describes one board to set up: its name plus the level and campaign it belongs to, with
    /// relativeIndex stored as given.
    /// </summary>
    public struct LeaderboardInfo
    {
        public String leaderboardName;
        public uint relativeIndex;
        public uint levelNum;
        public CampaignTypeEnum campaignType;

        public LeaderboardInfo(String leaderboardName, uint relativeIndex, uint levelNum, CampaignTypeEnum campaignType)
        {
            this.leaderboardName = leaderboardName;
            this.relativeIndex = relativeIndex;
            this.levelNum = levelNum;
            this.campaignType = campaignType;
        }
    }

    public enum CampaignTypeEnum
    {
        SinglePlayerCampaign,
        MultiPlayerCampaign
    }

    /// <summary>
    /// State for a board after setup. Because this is a struct, items read from a List come back as
    /// copies, while friendScoreList stays a shared reference.
    /// </summary>
    public struct Leaderboard
    {
        public String leaderboardName;
        public ulong hndle; //SteamLeaderboard_t hndle
        public CampaignTypeEnum campaignType;
        public uint levelNum;
        public List<PlayerScoreInfo> friendScoreList;
    } 

    /// <summary>
    /// Pairs a 64-bit request ID with the campaign and level it concerns; levelNum is signed here
    /// but unsigned in LeaderboardInfo.
    /// </summary>
    public struct LeaderboardRequestData
    {
        public UInt64 requestID;
        public CampaignTypeEnum campaignType;
        public int levelNum;
    }

    public struct Friend
    {
        public String friendName;
    }

    /// <summary>
    /// One friend's entry on a board; GetLeaderboardFriendIndexByAccount matches entries on
    /// friendSteamID.
    /// </summary>
    public struct PlayerScoreInfo
    {
        public UInt64 hndle; 
        public uint friendSteamID;
        public string friendName;
        public int score; 
    }

    

    /// <summary>
    /// A pending score upload; the Leaderboards scoreQueue holds these in first-in, first-out
    /// order.
    /// </summary>
    struct LeaderboardScore
    {
        public String leaderboardName;        
        public UInt64 score;
        public bool forceUpdate;
    }


    public struct DebugMessageFlags
    {
        public bool enableGeneralMsg;
        public bool enableLBAllMsg;
        public bool enableLBInitMsg;
        public bool enableLBScoreSentMsg;
        public bool enableLBScoreRequestMsg;
        public bool enableFSAllMsg;
        public bool enableSTAllMsg;
        public bool enableACAllMsg;
    }

    /// <summary>
    /// Every callback type here uses StdCall and marshals its bool as a single byte (U1), so the
    /// native side is expected to pass a one-byte value rather than a four-byte BOOL.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ManagedOverlayStatusChangeDelegate([MarshalAs(UnmanagedType.U1)] Boolean isActive);
    
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ManagedUserStatsReceivedDelegate([MarshalAs(UnmanagedType.U1)] Boolean isSuccess);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ManagedUserStatsStoredDelegate([MarshalAs(UnmanagedType.U1)] Boolean isSuccess);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ManagedLeaderboardFoundDelegate();

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ManagedLeaderboardInitializedDelegate(int externID, ulong hndle);

    /// <summary>
    /// Receives only a raw pointer to 64-bit values; no length comes with it, so the count has to
    /// be known by other means.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public unsafe delegate void ManagedLeaderboardFriendScoreDownloadedDelegate(ulong* resultArray);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ManagedLeaderboardCompletedFriendScoreDownloadDelegate();

    /// <summary>
    /// Carries a Leaderboard value to SteamLeaderboardCompletedScoreDownload subscribers; since
    /// Leaderboard is a struct, the fields are copied in, but its friendScoreList is still the same
    /// List.
    /// </summary>
    public class ExternalEventArgs : EventArgs
    {        
        public Leaderboard requestData;
        public ExternalEventArgs(Leaderboard requestData)
        {
            this.requestData = requestData;
        }
    }

    public partial class Steam
    {
        
        /// <summary>
        /// Static, so request numbers keep rising across every Steam object rather than per
        /// instance.
        /// </summary>
        private static long lastUsedRequestID = 0;
        private HelperRoutines pHelperRoutines;
                        

        public delegate int statusDelegate(int status);

        public Steam()
        {
            new Steam(false);
        }

        /// <summary>
        /// A function pointer obtained from a delegate stays valid only while that delegate is
        /// reachable; holding the delegates in these fields keeps them alive as long as this Steam
        /// object is.
        /// </summary>
        public ManagedOverlayStatusChangeDelegate managedOverlayStatus;
        public ManagedUserStatsReceivedDelegate managedUserStatsReceived;
        public ManagedUserStatsStoredDelegate managedUserStatsStored;
        
        public ManagedLeaderboardFoundDelegate managedLeaderboardFound;
        public ManagedLeaderboardInitializedDelegate managedLeaderboardInitialized;
        public ManagedLeaderboardFriendScoreDownloadedDelegate managedLeaderboardFriendScoreDownloaded; 
        public ManagedLeaderboardCompletedFriendScoreDownloadDelegate managedLeaderboardCompletedFriendScoreDownload;

        public IntPtr pUnmanagedOverlayStatus;
        public IntPtr pUnmanagedUserStatsReceived;
        public IntPtr pUnmanagedUserStatsStored;
        
        public IntPtr pUnmanagedLeaderboardFound;
        public IntPtr pUnmanagedLeaderboardInitialized;
        public IntPtr pUnmanagedLeaderboardFriendScoreDownloaded;
        public IntPtr pUnmanagedLeaderboardCompletedFriendScoreDownload;
        
        //EVENT FOR SUCCESSFUL UPDATE AND FAILED UPDATE
        public event EventHandler SteamOverlayOnEvent;
        public event EventHandler SteamOverlayOffEvent;

        public event EventHandler SteamUserStatsReceivedSuccessEvent;
        public event EventHandler SteamUserStatsReceivedFailedEvent;

        public event EventHandler SteamUserStatsStoredSuccessEvent;
        public event EventHandler SteamUserStatsStoredFailedEvent;
        
        //STATIC EVENTS BECAUSE WE WANT TO CONTROL MORE THAN 1 LEADERBOARD!
        public static event EventHandler SteamLeaderboardInitalizationComplete;
        public event EventHandler SteamLeaderboardFound;
        /// <summary>
        /// Static, so one subscription receives completed downloads for every board, whichever
        /// Steam instance is involved.
        /// </summary>
        public static event EventHandler<ExternalEventArgs> SteamLeaderboardCompletedScoreDownload;
        public static unsafe UnmanagedSteam* pUnmanagedSteam = null;
        public static ValueType debugMessageFlags;
        private static bool enableDebugMessages = false;
        private static bool gettingScores = false;

        /// <summary>
        /// Binds the C runtime printf with the Cdecl convention that C variadic functions use.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int printf(sbyte* format);
               
        public void OpenFullGameStorePage(uint appID)
        {
        }

        public void OnOverlayStatusChange([MarshalAs(UnmanagedType.U1)] Boolean isActive)
        {      
            // The chosen event is copied into a local before the null test, so an unsubscribe on
            // another thread between the test and the call cannot leave a null delegate to invoke.
            // Handlers receive null, not EventArgs.Empty, as their event argument.
            EventHandler handler;
            if (isActive)
                handler = SteamOverlayOnEvent;
            else
                handler = SteamOverlayOffEvent;

            if (handler != null)
                handler(this, null);
        }
        
        public void OnUserStatsReceived([MarshalAs(UnmanagedType.U1)] Boolean isSuccess)
        {
            // Same pattern as the overlay handler: true raises the success event, false raises the
            // failure event.
            EventHandler handler;
            if (isSuccess)
                handler = SteamUserStatsReceivedSuccessEvent;
            else
                handler = SteamUserStatsReceivedFailedEvent;

            if (handler != null)
                handler(this, null);
        }

        public void OnUserStatsStored([MarshalAs(UnmanagedType.U1)] Boolean isSuccess)
        {
            // Same pattern again, for the result of storing stats.
            EventHandler handler;
            if (isSuccess)
                handler = SteamUserStatsStoredSuccessEvent;
            else
                handler = SteamUserStatsStoredFailedEvent;

            if (handler != null)
                handler(this, null);
        }

        public void OnLeaderboardFound()
        {
            EventHandler handler = SteamLeaderboardFound;
            if (handler != null)
                handler(this, null);
        }
                       
        public void OnLeaderboardInitialized(int externID, ulong hndle)
        {
            // Updates the board for externID with its handle, then calls ProcessNextLeaderboard;
            // both are static, so this instance only relays the native callback.
            Steam.Leaderboards.UpdateLeaderboardInfo(externID, hndle);

            Steam.Leaderboards.ProcessNextLeaderboard();
        }

        public static unsafe void WriteToConsole(sbyte* value)
        {
            // Output appears only while enableDebugMessages is true, and it starts false. The text
            // is passed as printf's format argument, so a literal percent sign has to be written
            // as %%.
            if (enableDebugMessages)
            {
                printf(value);
            }
        }

        public static int GetNextRequestID()
        {
            // The first call returns 1. The int cast narrows unchecked, so once the counter passes
            // int.MaxValue, 2147483648 becomes -2147483648.
            lastUsedRequestID ++;

            return (int) lastUsedRequestID;
        }       

        public class FileSystem
        {
            /// <summary>
            /// Static, so all FileSystem objects share one helper for marshaling file names.
            /// </summary>
            private static HelperRoutines pHelperRoutines = new HelperRoutines();

            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool IsCloudEnabled()
            {
                return FS.IsCloudEnabled(pUnmanagedSteam);
            }


            public unsafe int GetFileSize(String fileName)
            {               
                // The file name is copied into fresh unmanaged ANSI memory on each call, so
                // characters outside the current ANSI code page may not survive the conversion.
                return FS.SteamGetFileSize(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(fileName));
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool WriteFile(String fileName, byte* data, int byteCount)
            {                
                // data has to point to at least byteCount readable bytes.
                return FS.SteamWriteFile(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(fileName), data, byteCount);
            }

            public unsafe int ReadFile(String fileName, byte* pData, int byteCount)
            {
                // pData has to have room for byteCount bytes.
                int fileLen = FS.SteamReadFile(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(fileName), pData, byteCount);


                // Zero and negative native results both come back as 0, so callers cannot tell an
                // empty file from a failed read; for example, -1 returns 0.
                if (fileLen <= 0)
                    return 0;

                return fileLen;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool DeleteFile(String fileName)
            {                
                return FS.SteamDeleteFile(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(fileName));
            }

            public unsafe void DEVWriteFile()
            {
                FS.DEVWriteFile(pUnmanagedSteam);
            }

            public unsafe String GetUserDataFolder()
            {
                // Platform.@new is given 300 as the size, and the native call writes the folder
                // path into this buffer.
                sbyte* pFolderChar = (sbyte*) Platform.@new(300);
                FS.SteamGetUserDataFolder(pUnmanagedSteam, pFolderChar);


                // new String(sbyte*) reads up to the first zero byte and decodes with the system
                // default ANSI code page.
                return new String(pFolderChar);
            }
        }

        /// <summary>
        /// Static pass-throughs to ST that send the shared native pointer and keep no managed
        /// state.
        /// </summary>
        public class Stats
        {
            private static HelperRoutines pHelperRoutines;

            public static unsafe void CommitStats()
            {
                ST.SteamCommitStats(pUnmanagedSteam);
            }

            public static unsafe void DumpStatsToConsole()
            {
                ST.SteamDumpStatsToConsole(pUnmanagedSteam);
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool GetCurrentStats()
            {
                return ST.SteamRequestCurrentStats(pUnmanagedSteam);
            }
        }

        public partial class Leaderboards
        {
            private static HelperRoutines pHelperRoutines = new HelperRoutines();
                        
            private static List<LeaderboardInfo> leaderboardNameList; //holds data for externID to find the board like single player campaign with level 20 
            private static Queue<LeaderboardScore> scoreQueue;
            public static bool initalizingLeaderboards = false;
            private static int currentleaderboardIndex;
            public static ulong lbHndle;

            /// <summary>
            /// Shared by every Leaderboards object. The lookups below scan it in order and stop at
            /// the first match, so a duplicate name or handle hides any later entries.
            /// </summary>
            public static List<Leaderboard> leaderboardInfoList = new List<Leaderboard>();            
            public static List<LeaderboardRequestData> requestDataList = new List<LeaderboardRequestData>();

            public Leaderboards()
            {

            }

            /// <summary>
            /// Finds the first board whose name matches exactly, case-sensitively, and returns null
            /// when none does. The stored List itself is returned, not a copy, so changes made by
            /// the caller show up in the board.
            /// </summary>
            public List<PlayerScoreInfo> GetLeaderboardScoreList(String leaderboardName)
            {

                for (int i = 0; i < leaderboardInfoList.Count; i++)
                {
                    if (leaderboardInfoList[i].leaderboardName == leaderboardName)
                    {
                        Leaderboard lb = leaderboardInfoList[i];
                        return lb.friendScoreList;
                    }
                }

                return null;               
            }

            /// <summary>
            /// Unlike the instance lookup above, this one tolerates a null list, and it returns
            /// ulong.MaxValue as the not-found value.
            /// </summary>
            public static ulong GetLeaderboardHandleByName(String leaderboardName)
            {
                if (leaderboardInfoList != null)
                {
                    for (int i = 0; i < leaderboardInfoList.Count; i++)
                    {
                        if (leaderboardInfoList[i].leaderboardName == leaderboardName)
                        {
                            Leaderboard lb = leaderboardInfoList[i];
                            return lb.hndle;
                        }
                    }
                }
                
                return ulong.MaxValue;
            }

            /// <summary>
            /// Returns the position of the first board with this handle, or -1 when none has it.
            /// </summary>
            public static int GetLeaderboardIndexByHandle(UInt64 hndle)
            {
                for (int i = 0; i < leaderboardInfoList.Count; i++)
                {
                    Leaderboard lb = leaderboardInfoList[i];
                    if (lb.hndle == hndle)
                    {
                        return i;
                    }
                }

                return -1;
            }

            /// <summary>
            /// lbIndex has to be a valid position in leaderboardInfoList, for example one from
            /// GetLeaderboardIndexByHandle after checking for -1; an out-of-range value makes the
            /// List indexer throw ArgumentOutOfRangeException.
            /// </summary>
            public static int GetLeaderboardFriendIndexByAccount(int lbIndex, uint friendSteamID)
            {
                if (leaderboardInfoList[lbIndex].friendScoreList == null)
                {
                    return -1;
                }
                
                for (int i = 0; i < leaderboardInfoList[lbIndex].friendScoreList.Count; i ++)
                {
                    // Reading the element yields a copy of the struct, but its friendScoreList
                    // refers to the same List.
                    Leaderboard checkLb = leaderboardInfoList[lbIndex];
                    PlayerScoreInfo checkInfo = checkLb.friendScoreList[i];

                    if (checkInfo.friendSteamID == friendSteamID)                   
                    {                         
                        return i;
                    }
                }

                return -1;
            }

            /// <summary>
            /// Inside this method the parameter hides the static leaderboardNameList field of the
            /// same name. A null list does nothing; otherwise each name is marshaled and sent to
            /// FindOrCreateLeaderboard in list order.
            /// </summary>
            public unsafe void DEVFindOrCreateLeaderboardBatch(ref List<String> leaderboardNameList)
            {
                if (leaderboardNameList != null)
                {
                    int i;

                    for (i = 0; i < leaderboardNameList.Count; i++)
                    {
                        String leaderboardName = leaderboardNameList[i];
                        FindOrCreateLeaderboard(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(leaderboardName));
                    }
                }
            }

            public unsafe void DEVFindOrCreateLeaderboard(String leaderboardName)
            {                
                            
                FindOrCreateLeaderboard(pUnmanagedSteam, pHelperRoutines.MarshalStringToChar(leaderboardName));
            }

            /// <summary>
            /// Passes playerID and score straight to UploadLeaderboardScore along with the shared
            /// native pointer.
            /// </summary>
            public unsafe void DEVUploadLeaderboardScore(uint playerID, int score)
            {                
                UploadLeaderboardScore(pUnmanagedSteam, playerID, score);
            }
        }

        /// <summary>
        /// IsDLCInstalled_C receives the shared native pointer and the app ID, and its result is
        /// marshaled as a one-byte bool.
        /// </summary>
        public class DLC
        {
            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool IsDLCInstalled(uint appID)
            {
                return IsDLCInstalled_C(pUnmanagedSteam, appID);
            }
        }
    }
}
