// Stand-in for DPSF's default sprite particle system: moves and fades sprite particles and draws each
// one with SpriteBatch as a camera-facing sprite at its projected place, sized by its distance.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF
{
    public abstract class DefaultSpriteParticleSystem<TParticle> : DPSFParticleSystem<TParticle>
        where TParticle : DefaultSpriteParticle, new()
    {
        protected DefaultSpriteParticleSystem(Game game) : base(game)
        {
        }

        protected override void UpdateParticle(TParticle particle, float elapsedTimeInSeconds)
        {
            particle.Velocity += particle.Acceleration * elapsedTimeInSeconds;
            particle.Position += particle.Velocity * elapsedTimeInSeconds;
            particle.Color = Fade(particle.StartColor, particle.EndColor, particle.NormalizedElapsedTime);
        }

        public override void Draw()
        {
            if (SpriteBatch == null || ActiveParticles.Count == 0)
                return;
            Viewport viewport = GraphicsDevice.Viewport;
            Matrix worldViewProjection = World * View * Projection;
            float worldScale = World.Right.Length();
            Vector2 origin = new Vector2(Texture.Width / 2f, Texture.Height / 2f);

            SpriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            foreach (TParticle particle in ActiveParticles)
            {
                Vector4 clip = Vector4.Transform(new Vector4(particle.Position, 1f), worldViewProjection);
                if (clip.W <= 0f)
                    continue;
                Vector2 place = new Vector2(viewport.X + (clip.X / clip.W + 1f) * 0.5f * viewport.Width,
                    viewport.Y + (1f - clip.Y / clip.W) * 0.5f * viewport.Height);
                float pixelsPerUnit = Projection.M22 * 0.5f * viewport.Height / clip.W * worldScale;
                Vector2 scale = new Vector2(particle.Width * pixelsPerUnit / Texture.Width, particle.Height * pixelsPerUnit / Texture.Height);
                SpriteBatch.Draw(Texture, place, null, particle.Color, particle.Rotation, origin, scale, SpriteEffects.None,
                    MathHelper.Clamp(clip.Z / clip.W, 0f, 1f));
            }
            SpriteBatch.End();
        }
    }
}
