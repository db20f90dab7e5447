using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XnaStandIns;

namespace RecallSpace.Tests
{
    /// <summary>
    /// The real TemplateGame, as Program starts it, with the virtual pad attached, driven frame by
    /// frame (RunOneFrame and Tick; Game.Run must not be called in a test process) on a clock of
    /// its own, so that a frame does the same on every run and machine. The game keeps its state
    /// in static fields, so they are set back to their first values before each game.
    /// </summary>
    public sealed class RealGame : IDisposable
    {
        public readonly TemplateGame Game;
        public readonly VirtualPad Pad;
        readonly TempStorage storage;
        readonly bool ownStorage;
        /// <summary>Run before each frame, to hold a state that a test sets up.</summary>
        public Action BeforeEachFrame;

        public RealGame() : this(null) { }

        /// <summary>A game on a storage folder given by the test, which keeps it for the next game.</summary>
        public RealGame(TempStorage storage)
        {
            ownStorage = storage == null;
            this.storage = storage ?? new TempStorage();
            ForgetDisposedGames();
            ResetStatics(typeof(TemplateGame).Assembly);
            Guide.SetTrialModeForTests(true);
            Game = new TemplateGame();
            Pad = VirtualPad.Attach();
            // The game's clock counts frames: its timer never runs, and each frame is given one
            // step of TargetElapsedTime (1/60 s) to update, however long the machine takes.
            typeof(Microsoft.Xna.Framework.Game).GetMethod("DoInitialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Game, null);
            GameField("_initialized").SetValue(Game, true);
            GameField("_gameTimer").SetValue(Game, new Stopwatch());
            Step();
            Game.RunOneFrame();
            VirtualPad.PumpEvents(Game);
        }

        static FieldInfo GameField(string name)
        {
            return typeof(Microsoft.Xna.Framework.Game).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        void Step()
        {
            GameField("_accumulatedElapsedTime").SetValue(Game, Game.TargetElapsedTime);
        }

        static void ResetStatics(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                if (type == typeof(VirtualPad) || type.ContainsGenericParameters)
                    continue;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!field.IsLiteral && !field.IsInitOnly)
                        field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                // Reflection does not run a type initializer twice; a call through its code does.
                if (type.TypeInitializer != null)
                    unsafe { ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
            }
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                BeforeEachFrame?.Invoke();
                Step();
                Game.Tick();
                // The game's loader thread, once started, is done before the next frame.
                ((Thread)this["loadingContentThread"])?.Join();
                VirtualPad.PumpEvents(Game);
            }
        }

        /// <summary>Presses a button for a few frames, releases it and lets the game see the release.</summary>
        public void Press(Buttons button, int frames = 3)
        {
            Pad.SetButton(button, true);
            Frames(frames);
            Pad.SetButton(button, false);
            Frames(3);
        }

        public object this[string field]
        {
            get { return Field(field).GetValue(Game); }
            set { Field(field).SetValue(Game, value); }
        }

        static FieldInfo Field(string name)
        {
            return typeof(TemplateGame).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public string GameState { get { return this["gameState"].ToString(); } }

        public void Dispose()
        {
            MediaPlayer.Stop();
            Pad.Dispose();
            Game.Dispose();
            ForgetDisposedGames();
            // The next test, real game or not, starts from the game's first static values.
            ResetStatics(typeof(TemplateGame).Assembly);
            Guide.SetTrialModeForTests(true);
            if (ownStorage)
                storage.Dispose();
        }

        // Also run before a game starts, for the games other tests have disposed.
        static void ForgetDisposedGames()
        {
            // MonoGame keeps the disposed game's GL context for the next game to delete after SDL
            // has closed the display (MonoGame issue 7353); a leaked context is fine in tests.
            ((List<IntPtr>)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            // The disposed game shut OpenAL down but left the sound system marked as started, so
            // the next game's sounds would not start it again.
            FieldInfo soundState = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            soundState.SetValue(null, Enum.ToObject(soundState.FieldType, 0));
        }
    }
}
