// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices SignedInEventArgs (a gamer has signed in).
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class SignedInEventArgs : EventArgs
    {
        public SignedInEventArgs(Gamer gamer)
        {
            Gamer = gamer;
        }

        public Gamer Gamer { get; private set; }
    }
}
