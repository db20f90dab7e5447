// Stand-in for DPSF's default textured quad particle system: moves and fades quad particles and draws
// them as textured quads in the world with BasicEffect, farthest from the camera first.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF
{
    public abstract class DefaultTexturedQuadParticleSystem<TParticle> : DPSFParticleSystem<TParticle>
        where TParticle : DefaultTexturedQuadParticle, new()
    {
        BasicEffect effect;
        VertexPositionColorTexture[] vertices = new VertexPositionColorTexture[0];

        protected DefaultTexturedQuadParticleSystem(Game game) : base(game)
        {
        }

        protected override void UpdateParticle(TParticle particle, float elapsedTimeInSeconds)
        {
            particle.Velocity += particle.Acceleration * elapsedTimeInSeconds;
            particle.Position += particle.Velocity * elapsedTimeInSeconds;
            particle.Color = Fade(particle.StartColor, particle.EndColor, particle.NormalizedElapsedTime);
        }

        /// <summary>The part of the texture the particle shows, in pixels.</summary>
        protected virtual Rectangle GetTextureCoordinates(TParticle particle)
        {
            return Texture.Bounds;
        }

        public override void Draw()
        {
            int count = ActiveParticles.Count;
            if (GraphicsDevice == null || count == 0)
                return;
            Vector3 camera = CameraPosition;
            ActiveParticles.Sort((a, b) => Vector3.DistanceSquared(b.Position, camera).CompareTo(Vector3.DistanceSquared(a.Position, camera)));
            if (vertices.Length < count * 6)
                vertices = new VertexPositionColorTexture[count * 6];

            for (int i = 0; i < count; i++)
            {
                TParticle particle = ActiveParticles[i];
                Vector3 right = Orientation3D.GetRightDirection(particle.Orientation) * (particle.Width / 2f);
                Vector3 up = Orientation3D.GetUpDirection(particle.Orientation) * (particle.Height / 2f);
                Rectangle source = GetTextureCoordinates(particle);
                float u0 = source.Left / (float)Texture.Width, u1 = source.Right / (float)Texture.Width;
                float v0 = source.Top / (float)Texture.Height, v1 = source.Bottom / (float)Texture.Height;
                VertexPositionColorTexture topLeft = new VertexPositionColorTexture(particle.Position - right + up, particle.Color, new Vector2(u0, v0));
                VertexPositionColorTexture topRight = new VertexPositionColorTexture(particle.Position + right + up, particle.Color, new Vector2(u1, v0));
                VertexPositionColorTexture bottomLeft = new VertexPositionColorTexture(particle.Position - right - up, particle.Color, new Vector2(u0, v1));
                VertexPositionColorTexture bottomRight = new VertexPositionColorTexture(particle.Position + right - up, particle.Color, new Vector2(u1, v1));
                int v = i * 6;
                vertices[v] = topLeft;
                vertices[v + 1] = topRight;
                vertices[v + 2] = bottomLeft;
                vertices[v + 3] = bottomLeft;
                vertices[v + 4] = topRight;
                vertices[v + 5] = bottomRight;
            }

            if (effect == null)
                effect = new BasicEffect(GraphicsDevice) { TextureEnabled = true, VertexColorEnabled = true };
            effect.World = World;
            effect.View = View;
            effect.Projection = Projection;
            effect.Texture = Texture;
            GraphicsDevice.BlendState = BlendState.AlphaBlend;
            GraphicsDevice.DepthStencilState = DepthStencilState.DepthRead;
            GraphicsDevice.RasterizerState = RasterizerState.CullNone;
            GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
            effect.CurrentTechnique.Passes[0].Apply();
            GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, vertices, 0, count * 2);
        }
    }
}
