/*
 * Declares an empty public class whose constructor does nothing.
 */
using Microsoft.Xna.Framework.GamerServices;

namespace TaskForce
{
    public class SteamworksHelper
    {
        public SteamworksHelper()
        {
        }
    }
}
