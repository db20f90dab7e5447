// Stand-in for DPSF's particle-system base class: keeps a pool of particles, sends out the emitter's
// bursts and steady stream, ages every particle each update and retires those past their lifetime.
// A game's particle system starts each new particle in InitializeParticle; the default systems move,
// fade and draw them.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF
{
    public abstract class DPSFParticleSystem<TParticle> where TParticle : DPSFParticle, new()
    {
        readonly List<TParticle> activeParticles = new List<TParticle>();
        readonly Stack<TParticle> freeParticles = new Stack<TParticle>();
        float particlesOwed;

        protected DPSFParticleSystem(Game game)
        {
            Game = game;
            Emitter = new ParticleEmitter();
            World = Matrix.Identity;
            View = Matrix.Identity;
            Projection = Matrix.Identity;
            MaxNumberOfParticles = 1000;
        }

        public Game Game { get; private set; }
        public GraphicsDevice GraphicsDevice { get; private set; }
        public ContentManager Content { get; private set; }
        public SpriteBatch SpriteBatch { get; private set; }
        public Texture2D Texture { get; set; }
        public ParticleEmitter Emitter { get; private set; }
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public Vector3 CameraPosition { get; set; }
        public int MaxNumberOfParticles { get; set; }
        public List<TParticle> ActiveParticles { get { return activeParticles; } }

        /// <summary>Takes the device, content and sprite batch, empties the system and lets it set itself up
        /// (LoadParticleSystem). Call before Update or Draw.</summary>
        public virtual void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
            GraphicsDevice = graphicsDevice;
            Content = contentManager;
            SpriteBatch = spriteBatch ?? new SpriteBatch(graphicsDevice);
            foreach (TParticle particle in activeParticles)
                freeParticles.Push(particle);
            activeParticles.Clear();
            particlesOwed = 0f;
            if (Texture == null)
            {
                Texture = new Texture2D(graphicsDevice, 1, 1);
                Texture.SetData(new[] { Color.White });
            }
            LoadParticleSystem();
        }

        /// <summary>Where a system sets its emitter, texture and settings.</summary>
        protected virtual void LoadParticleSystem()
        {
        }

        public void SetTexture(string textureAssetName)
        {
            Texture = Content.Load<Texture2D>(textureAssetName);
        }

        public void SetWorldViewProjectionMatrices(Matrix world, Matrix view, Matrix projection)
        {
            World = world;
            View = view;
            Projection = projection;
        }

        public virtual void Update(float elapsedTimeInSeconds)
        {
            for (int i = activeParticles.Count - 1; i >= 0; i--)
            {
                TParticle particle = activeParticles[i];
                particle.ElapsedTime += elapsedTimeInSeconds;
                if (particle.ElapsedTime < particle.Lifetime)
                {
                    UpdateParticle(particle, elapsedTimeInSeconds);
                    continue;
                }
                activeParticles[i] = activeParticles[activeParticles.Count - 1];
                activeParticles.RemoveAt(activeParticles.Count - 1);
                freeParticles.Push(particle);
            }

            int count = Emitter.BurstParticles;
            Emitter.BurstParticles = 0;
            if (Emitter.EmitParticlesAutomatically)
            {
                particlesOwed += Emitter.ParticlesPerSecond * elapsedTimeInSeconds;
                count += (int)particlesOwed;
                particlesOwed -= (int)particlesOwed;
            }
            for (int i = 0; i < count && activeParticles.Count < MaxNumberOfParticles; i++)
            {
                TParticle particle = freeParticles.Count > 0 ? freeParticles.Pop() : new TParticle();
                particle.Reset();
                InitializeParticle(particle);
                activeParticles.Add(particle);
            }
        }

        /// <summary>Starts a new particle (position from the emitter, lifetime, speed, colours, size).</summary>
        protected abstract void InitializeParticle(TParticle particle);

        /// <summary>Moves a living particle on by the elapsed seconds.</summary>
        protected virtual void UpdateParticle(TParticle particle, float elapsedTimeInSeconds)
        {
        }

        public abstract void Draw();

        /// <summary>Colour at that point of life: from start to end colour, fading out as it goes.</summary>
        protected static Color Fade(Color startColor, Color endColor, float normalizedElapsedTime)
        {
            return Color.Lerp(startColor, endColor, normalizedElapsedTime) * (1f - normalizedElapsedTime);
        }
    }
}
