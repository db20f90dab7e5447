// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices Gamer, its signed-in gamer list and the
// gamer's game defaults. One local gamer is signed in on PlayerIndex.One, with default settings.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class Gamer
    {
        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers { get { return signedInGamers; } }

        public Gamer(string gamertag)
        {
            Gamertag = gamertag;
            GameDefaults = new GameDefaults();
        }

        public string Gamertag { get; private set; }
        public GameDefaults GameDefaults { get; private set; }
    }

    /// <summary>The gamer's chosen settings; the stand-in's gamer keeps the defaults.</summary>
    public class GameDefaults
    {
        public bool InvertYAxis { get; set; }
    }

    /// <summary>The gamers signed in on this machine, by controller.</summary>
    public class SignedInGamerCollection
    {
        readonly Gamer[] gamers = { new Gamer("Player 1"), null, null, null };

        /// <summary>The gamer signed in on that controller, or null.</summary>
        public Gamer this[PlayerIndex index] { get { return gamers[(int)index]; } }
    }
}
