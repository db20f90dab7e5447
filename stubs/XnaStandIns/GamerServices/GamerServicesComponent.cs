// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices GamerServicesComponent, the game component
// that runs the gamer services each update: here it closes what the Guide shows.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            Guide.Update();
            base.Update(gameTime);
        }
    }
}
