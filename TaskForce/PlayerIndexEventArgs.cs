/*
 * Holds an XNA PlayerIndex that is set once in the constructor and read through a get-only
 * property, as event data.
 */
using System;

namespace TaskForce
{
    public class PlayerIndexEventArgs : EventArgs
    {
        Microsoft.Xna.Framework.PlayerIndex playerIndex;


        public PlayerIndexEventArgs(Microsoft.Xna.Framework.PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }


        public Microsoft.Xna.Framework.PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }
}
