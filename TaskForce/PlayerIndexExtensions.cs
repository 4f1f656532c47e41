#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Extension methods on PlayerIndex for the Xbox LIVE purchase questions.
    /// </summary>
    public static class PlayerIndexExtensions
    {
        /// <summary>
        /// Whether the player on this controller may buy the game: only a gamer signed
        /// in on it can make a purchase, so with nobody signed in the game cannot be
        /// bought from here (the can't-buy message is shown instead of the buy screen).
        /// </summary>
        public static bool CanBuyGame(this PlayerIndex player)
        {
            // SignedInGamers returns null for a controller with no gamer signed in, and that null
            // is the only test made here.
            SignedInGamer gamer = Gamer.SignedInGamers[player];

            return gamer != null;
        }
    }
}
