using System;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    /// <summary>
    /// Playing a level of the real game with the pad: from Play Game through the loading fades and
    /// the intro into the first layout.
    /// </summary>
    public class PlayTests
    {
        // The loading fades rise and fall 0.05 a frame for each of 48 asset sets; the tests start each
        // fade at its top, so a set loads every frame or two. Frames run unthrottled.
        static void FramesUntil(RealGame game, Func<bool> done, int max = 600)
        {
            for (int i = 0; i < max && !done(); i++)
            {
                if (game.GameState == "StartTransition" && !(bool)game["highestReached"])
                {
                    game["highestReached"] = true;
                    game["bgLayerDepth"] = 0.05f;
                }
                game.Frames(1);
            }
            Assert.True(done());
        }

        /// <summary>Start screen, Play Game, the first loading, the intro skipped with A, the second
        /// loading: the player stands in layout 0.</summary>
        internal static RealGame Play(bool fullGame = false)
        {
            RealGame game = new RealGame();
            if (fullGame)
                Guide.SetTrialModeForTests(false);
            game.Game.IsFixedTimeStep = false;
            game.Frames(5);
            game.Press(Buttons.A);
            game.Frames(5);
            game.Press(Buttons.A);
            FramesUntil(game, () => game.GameState == "Run");
            Assert.False(SceneEnv.LevelScriptSceneDone);
            game.Frames(5);
            game.Press(Buttons.A);
            FramesUntil(game, () => game.GameState == "Run");
            game.Frames(3);
            return game;
        }

        static void Hold(RealGame game, Action<Vector2> stick, Vector2 value, int frames)
        {
            stick(value);
            game.Frames(frames);
            stick(Vector2.Zero);
            game.Frames(2);
        }

        [Fact]
        public void ThePlayerWalksTurnsLooksShootsReloadsAndDimsTheFlashlight()
        {
            using (RealGame game = Play())
            {
                Player player = SceneEnv.player;
                Assert.True(SceneEnv.LevelScriptSceneDone);
                Assert.Equal(0, SceneEnv.LayoutNumberSelected);
                Assert.Same(player.laserGun, player.currentGun);

                // Job 7: a quarter unit a frame forward, and no step out of the walkable boxes.
                Vector3 start = player.currentGun.body.Position;
                Hold(game, game.Pad.SetLeftStick, new Vector2(0, 1), 40);
                Assert.Equal(-10f, player.currentGun.body.Position.Z - start.Z, 1);
                player.currentGun.body.Position = start + new Vector3(0, 0, 80);
                Hold(game, game.Pad.SetLeftStick, new Vector2(0, -1), 40);
                float backmost = player.currentGun.body.Position.Z;
                Assert.InRange(backmost, start.Z + 81, start.Z + 89);
                Hold(game, game.Pad.SetLeftStick, new Vector2(0, -1), 10);
                Assert.Equal(backmost, player.currentGun.body.Position.Z);

                // Jobs 8 and 9: the right stick turns and pitches the gun; Invert Y turns the pitch round.
                Hold(game, game.Pad.SetRightStick, new Vector2(1, 0), 20);
                Assert.True(player.rotation.Y < -0.5f);
                float pitch = player.rotation.X;
                Hold(game, game.Pad.SetRightStick, new Vector2(0, 1), 20);
                Assert.Equal(pitch + 0.2f, player.rotation.X, 3);
                Engine.InvertY = true;
                Hold(game, game.Pad.SetRightStick, new Vector2(0, 1), 10);
                Assert.Equal(pitch + 0.1f, player.rotation.X, 3);
                Engine.InvertY = false;

                // Job 10: each pull of the right trigger fires one round.
                for (int shot = 0; shot < 3; shot++)
                {
                    game.Pad.SetRightTrigger(1);
                    game.Frames(2);
                    game.Pad.SetRightTrigger(0);
                    game.Frames(2);
                }
                Assert.Equal(27, SceneEnv.NoOfBulletsFired);
                Assert.Contains(player.laserGun.lstbullet, b => b.isActive);

                // Job 11: the last round of the clip starts the reload, which takes a magazine.
                int magazines = player.laserGun.totalmags;
                SceneEnv.NoOfBulletsFired = 1;
                game.Pad.SetRightTrigger(1);
                game.Frames(2);
                game.Pad.SetRightTrigger(0);
                FramesUntil(game, () => !SceneEnv.CanReloadGun && SceneEnv.NoOfBulletsFired == 30, 100000);
                Assert.Equal(magazines - 1, player.laserGun.totalmags);

                // Job 12: LB dims the flashlight, RB brightens it.
                float light = SceneEnv.spotLightOfHero.Intensity;
                game.Press(Buttons.LeftShoulder);
                Assert.Equal(light - 0.1f, SceneEnv.spotLightOfHero.Intensity, 3);
                game.Press(Buttons.RightShoulder);
                game.Press(Buttons.RightShoulder);
                Assert.Equal(light + 0.1f, SceneEnv.spotLightOfHero.Intensity, 3);

                // Jobs 14 to 16: Y opens the memories, the pad pages them (0 is the first), Y closes.
                game.Press(Buttons.Y);
                Assert.Equal("ObjectiveScreen", game.GameState);
                game.Press(Buttons.DPadLeft);
                Assert.Equal(0, SceneEnv.MemoryScreenShowIndex);
                game.Press(Buttons.DPadRight);
                game.Press(Buttons.DPadRight);
                Assert.Equal(2, SceneEnv.MemoryScreenShowIndex);
                game.Press(Buttons.Y);
                Assert.Equal("Run", game.GameState);
                Vector3 before = player.currentGun.body.Position;
                Hold(game, game.Pad.SetLeftStick, new Vector2(0, 1), 4);
                Assert.Equal(1f, Vector3.Distance(before, player.currentGun.body.Position), 1);
            }
        }
    }
}
