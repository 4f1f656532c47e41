// Stand-in for XNA 4.0's Xbox LIVE services (Microsoft.Xna.Framework.GamerServices), which MonoGame
// does not have: only the members the game uses. Nobody is signed in, nobody signs in or out, no
// guide is ever visible. Also declares XNA's Storage and Net namespaces, empty, because some game
// files import them without using anything from them.
using System;

namespace Microsoft.Xna.Framework.Storage
{
}

namespace Microsoft.Xna.Framework.Net
{
}

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The system guide. It is never shown here.
    /// </summary>
    public static class Guide
    {
        /// <summary>
        /// Whether the game pretends to run as a trial. Only stored: nothing here reads it.
        /// </summary>
        public static bool SimulateTrialMode { get; set; }

        /// <summary>
        /// Whether the guide is on screen: never.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }
    }

    /// <summary>
    /// A player profile.
    /// </summary>
    public abstract class Gamer
    {
        static SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        /// <summary>
        /// The profiles signed in on this machine, by controller: none.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }

        public string Gamertag { get; protected set; }
    }

    /// <summary>
    /// A profile signed in on this machine. There are none, so its events never fire.
    /// </summary>
    public abstract class SignedInGamer : Gamer
    {
        public static event EventHandler<SignedInEventArgs> SignedIn;
        public static event EventHandler<SignedOutEventArgs> SignedOut;
    }

    /// <summary>
    /// The signed-in profiles by controller; every slot is empty.
    /// </summary>
    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    public class SignedInEventArgs : EventArgs
    {
        public SignedInEventArgs(SignedInGamer gamer)
        {
            Gamer = gamer;
        }

        public SignedInGamer Gamer { get; private set; }
    }

    public class SignedOutEventArgs : EventArgs
    {
        public SignedOutEventArgs(SignedInGamer gamer)
        {
            Gamer = gamer;
        }

        public SignedInGamer Gamer { get; private set; }
    }

    /// <summary>
    /// Pumped Xbox LIVE services in XNA; the game only names it (a using alias).
    /// </summary>
    public static class GamerServicesDispatcher
    {
    }
}
