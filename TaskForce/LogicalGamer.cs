/*
 * Keeps one process-wide table that maps each logical gamer slot to the physical controller it
 * reads from, starting as the identity mapping. Callers read it with GetPlayerIndex or in reverse
 * with GetGamerIndex, and rewrite it with SetPlayerIndex or the fixed keyboard arrangement; every
 * reader sees the latest write.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    public static class LogicalGamer
    {
        /// <summary>
        /// Indexed by (int)LogicalGamerIndex; each entry is the physical pad that slot reads from.
        /// </summary>
        static readonly PlayerIndex[] playerIndices =
            new PlayerIndex[]
            {
                PlayerIndex.One,
                PlayerIndex.Two,
                PlayerIndex.Three,
                PlayerIndex.Four
            };


        /// <summary>
        /// Checks slots One to Four in turn, so if two slots hold the same PlayerIndex the lower
        /// slot wins. A PlayerIndex held by no slot trips the assert in debug builds and falls back
        /// to slot One.
        /// </summary>
        public static LogicalGamerIndex GetGamerIndex(PlayerIndex playerIndex)
        {
            LogicalGamerIndex logicalGamerIndex = LogicalGamerIndex.One;
            if (playerIndices[(int)logicalGamerIndex] == playerIndex)
                return logicalGamerIndex;

            logicalGamerIndex = LogicalGamerIndex.Two;
            if (playerIndices[(int)logicalGamerIndex] == playerIndex)
                return logicalGamerIndex;

            logicalGamerIndex = LogicalGamerIndex.Three;
            if (playerIndices[(int)logicalGamerIndex] == playerIndex)
                return logicalGamerIndex;

            logicalGamerIndex = LogicalGamerIndex.Four;
            if (playerIndices[(int)logicalGamerIndex] == playerIndex)
                return logicalGamerIndex;

            System.Diagnostics.Debug.Assert(false, "PlayerIndex not found");
            return LogicalGamerIndex.One;
        }

        public static PlayerIndex GetPlayerIndex(LogicalGamerIndex index)
        {
            return playerIndices[(int)index];
        }

        /// <summary>
        /// For slot One, the other slots are reset so the requested pad's default slot gets pad
        /// One; asking One for Three gives [Three, Two, One, Four], which keeps every pad
        /// reachable. Pad One leaves the other slots untouched. Other slots are overwritten
        /// directly, with no rebalancing.
        /// </summary>
        public static void SetPlayerIndex(LogicalGamerIndex gamerIndex, PlayerIndex playerIndex)
        {

            // make sure gamer one is always locked onto a real controller if one is connected.  Enables the start button.
                if (gamerIndex == LogicalGamerIndex.One)
                {
                    if (playerIndex == PlayerIndex.Two)
                    {
                        playerIndices[(int)LogicalGamerIndex.Two] = PlayerIndex.One; playerIndices[(int)LogicalGamerIndex.Three] = PlayerIndex.Three; playerIndices[(int)LogicalGamerIndex.Four] = PlayerIndex.Four; 
                    }
                    else
                        if (playerIndex == PlayerIndex.Three)
                    {
                        playerIndices[(int)LogicalGamerIndex.Two] = PlayerIndex.Two; playerIndices[(int)LogicalGamerIndex.Three] = PlayerIndex.One; playerIndices[(int)LogicalGamerIndex.Four] = PlayerIndex.Four; 
                    }
                    else
                        if (playerIndex == PlayerIndex.Four)
                    {
                        playerIndices[(int)LogicalGamerIndex.Two] = PlayerIndex.Two; playerIndices[(int)LogicalGamerIndex.Three] = PlayerIndex.Three; playerIndices[(int)LogicalGamerIndex.Four] = PlayerIndex.One; 
                    }
                }
            playerIndices[(int)gamerIndex] = playerIndex;
        }

        public static void ArrangePlayerIndicesForKeyboardAndControllerPlay()
        {
            // Rotates every slot by one: slot One reads pad Four, and slots Two to Four read pads
            // One to Three.
            playerIndices[(int)LogicalGamerIndex.One] = PlayerIndex.Four;
            playerIndices[(int)LogicalGamerIndex.Two] = PlayerIndex.One;
            playerIndices[(int)LogicalGamerIndex.Three] = PlayerIndex.Two;
            playerIndices[(int)LogicalGamerIndex.Four] = PlayerIndex.Three;
        }
    }
}
