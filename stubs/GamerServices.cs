// Stand-in for Xbox Live (Microsoft.Xna.Framework.GamerServices), billing and sign-in, which MonoGame does not have.
// One local gamer is signed in and may purchase; the marketplace sells nothing, so the game stays a trial.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        // Only a test's own call may change this.
        public static bool IsTrialMode { get; set; } = true;

        public static bool IsVisible { get { return false; } }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Marketplace (stand-in): nothing is sold here; the game stays a trial.");
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get { return true; } }
    }

    public class SignedInGamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        private readonly SignedInGamer localGamer = new SignedInGamer();

        public SignedInGamer this[PlayerIndex index] { get { return localGamer; } }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }
}
