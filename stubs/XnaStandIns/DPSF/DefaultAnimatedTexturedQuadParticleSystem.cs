// Stand-in for DPSF's default animated textured quad particle system: like the textured quad system, but
// each particle shows the frame of its texture that its age has reached, looping through the frames.
using Microsoft.Xna.Framework;

namespace DPSF
{
    public abstract class DefaultAnimatedTexturedQuadParticleSystem<TParticle> : DefaultTexturedQuadParticleSystem<TParticle>
        where TParticle : DefaultAnimatedTexturedQuadParticle, new()
    {
        protected DefaultAnimatedTexturedQuadParticleSystem(Game game) : base(game)
        {
        }

        protected override Rectangle GetTextureCoordinates(TParticle particle)
        {
            int frames = System.Math.Max(particle.FrameCount, 1);
            int frame = particle.FrameDuration > 0f ? (int)(particle.ElapsedTime / particle.FrameDuration) % frames : 0;
            int width = Texture.Width / frames;
            return new Rectangle(frame * width, 0, width, Texture.Height);
        }
    }
}
