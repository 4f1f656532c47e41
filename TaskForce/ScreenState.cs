using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    #region Screen state

    /// <summary>
    /// Current state of a game screen as used by the ScreenManager.
    /// </summary>
    public enum ScreenState
    {
        /// <summary>
        /// Implicit values run 0 to 3 in this order; reordering changes them.
        /// </summary>
        TransitionOn,
        Active,
        TransitionOff,
        Hidden
    }

    #endregion

}
