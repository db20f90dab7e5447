using System.Collections.Generic;
using System;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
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
        // fade at its top, so a set loads every frame or two.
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

        // For the parts of a test that are not about them, the enemies that hide in the roofs and
        // drop on the player are put out of play, as the game does when a level ends, and no more
        // are born in this part of the layout (before each frame, none in any part).
        static void WithoutEnemies()
        {
            foreach (Alien alien in SceneEnv.lstAliens)
            {
                alien.IsAlive = false;
                alien.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
            }
            foreach (FortZombie zombie in SceneEnv.lstFortZombies)
            {
                zombie.IsAlive = false;
                zombie.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
            }
            foreach (StoneZombie zombie in SceneEnv.lstStoneZombies)
            {
                zombie.IsAlive = false;
                zombie.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
            }
            SceneEnv.AliensBornPerLayoutNumber = 2;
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

        [Fact]
        public void APortalLeadsToAnotherLayoutMemoriesUnlockDeathRestartsTheLayoutAndTheGameIsWon()
        {
            using (RealGame game = Play(fullGame: true))
            {
                Player player = SceneEnv.player;
                Assert.Equal("BSineWaves", MediaPlayer.Queue.ActiveSong.Name);

                // Job 26: walking into the layout's portal; the gun spins, the ride, then the
                // portal's layout with its own music, the pistol, a full clip and ten magazines.
                // The ride leads to layout 1 (the portal picks 1 or 2 at random).
                RideTo(game, 1);
                game.BeforeEachFrame = WithoutEnemies;
                Assert.Equal("CoverBlown", MediaPlayer.Queue.ActiveSong.Name);
                Assert.Same(player.pistol, player.currentGun);
                Assert.Equal(6, SceneEnv.NoOfBulletsFired);
                Assert.Equal(10, player.pistol.totalmags);

                // Job 24: hits of 10 open a pair of block eyes (here one at 20 health), for 300 points.
                Fire(game);
                Bullet bullet = player.pistol.lstbullet.Find(b => b.isActive);
                Vector3 eyeAt = bullet.body.Position + bullet.bulletRay.Direction * 8;
                game.Frames(60);
                int eye = SceneEnv.lstFullEyes.FindIndex(e => e.leftBlock.sceneObject.Visibility != ObjectVisibility.None && !e.IsDestroyed);
                SceneEnv.FullEyeShootPositions[eye] = eyeAt;
                SceneEnv.lstFullEyes[eye].Health = 20;
                int points = SceneEnv.GamePointsAchieved;
                Fire(game);
                game.Frames(8);
                Assert.Equal(10f, SceneEnv.lstFullEyes[eye].Health);
                Fire(game);
                FramesUntil(game, () => SceneEnv.GamePointsAchieved >= points + 300, 300);
                Assert.True(SceneEnv.GamePointsAchieved >= points + 300);
                Assert.True(SceneEnv.lstFullEyes[eye].IsDestroyed);

                // Job 27: 5,000 points unlock the first memory, with its banner and a checkpoint.
                SceneEnv.GamePointsAchieved = 5000;
                game.Frames(2);
                Assert.True(SceneEnv.MemoryScrensUnlocked[0]);
                Assert.False(SceneEnv.MemoryScrensUnlocked[1]);
                Assert.True(SceneEnv.IsNewMemoryUnlocked);
                Assert.Equal(5000, SceneEnv.CheckPointReachedScore);

                // Job 13, in the full game: LB, LT, RB, RT, D-pad down and X held together show every memory.
                Buttons[] cheat = { Buttons.LeftShoulder, Buttons.RightShoulder, Buttons.DPadDown, Buttons.X };
                foreach (Buttons button in cheat)
                    game.Pad.SetButton(button, true);
                game.Pad.SetLeftTrigger(1);
                game.Pad.SetRightTrigger(1);
                game.Frames(4);
                Assert.True(Array.TrueForAll(SceneEnv.MemoryScrensUnlocked, unlocked => unlocked));
                foreach (Buttons button in cheat)
                    game.Pad.SetButton(button, false);
                game.Pad.SetLeftTrigger(0);
                game.Pad.SetRightTrigger(0);
                game.Frames(2);

                // Job 28 and 30: dying shows "You Died?"; A restarts the same layout from the checkpoint.
                int layout = SceneEnv.LayoutNumberSelected;
                SceneEnv.GamePointsAchieved = 6000;
                Player.Health = 0;
                FramesUntil(game, () => game.GameState == "LevelEndScreen", 60);
                Assert.Equal("You Died?", game["levelEndScreenText"]);
                Assert.Equal(5000, SceneEnv.GamePointsAchieved);
                game.Press(Buttons.A);
                FramesUntil(game, () => game.GameState == "Run", 60);
                Assert.Equal(layout, SceneEnv.LayoutNumberSelected);
                Assert.Equal(100f, Player.Health);

                // Jobs 29 and 30: 400,000 points win the game a second later; A returns to the start screen.
                SceneEnv.GamePointsAchieved = 400000;
                FramesUntil(game, () => game.GameState == "LevelEndScreen", 100000);
                Assert.Equal("Congratulations!!!", game["levelEndScreenText"]);
                game.Press(Buttons.A);
                Assert.Equal("StartScreen", game.GameState);
            }
        }

        static void Fire(RealGame game)
        {
            game.Pad.SetRightTrigger(1);
            game.Frames(2);
            game.Pad.SetRightTrigger(0);
            game.Frames(2);
        }

        // The player is put 2.5 units short of a thing, facing it, and walks up to it.
        static void WalkUpTo(RealGame game, Vector3 position)
        {
            SceneEnv.player.currentGun.body.Position = new Vector3(position.X, 0, position.Z + 2.5f);
            SceneEnv.player.rotation.Y = 0;
            Hold(game, game.Pad.SetLeftStick, new Vector2(0, 1), 10);
        }

        [Fact]
        public void ShotsDestroyTheMachineABombAndAnAlienAndOrbsArePickedUpByWalkingToThem()
        {
            using (RealGame game = Play())
            {
                game.BeforeEachFrame = WithoutEnemies;
                Player player = SceneEnv.player;
                Vector3 stand = player.currentGun.body.Position;
                Assert.Equal(100f, SceneEnv.OnePlatinumProtectMachine.Health);
                Assert.False(SceneEnv.IsPlatinumOrbCollected);
                // Where the gun's bullets fly as it is held.
                Fire(game);
                Bullet bullet = player.currentGun.lstbullet.Find(b => b.isActive);
                Vector3 aim = bullet.body.Position, along = bullet.bulletRay.Direction;
                game.Frames(100);

                // Job 22: two hits of 10 on the platinum machine's head; it sinks and leaves a platinum orb.
                PlatinumProtectMachine machine = SceneEnv.OnePlatinumProtectMachine;
                machine.headPosition = aim + along * 12;
                machine.Health = 20;
                Fire(game);
                game.Frames(10);
                Assert.Equal(10f, machine.Health);
                Assert.False(machine.IsDestroyed);
                Fire(game);
                game.Frames(10);
                Assert.True(machine.IsDestroyed);
                FramesUntil(game, () => SceneEnv.PlatinumOrb.sceneObject.Visibility != ObjectVisibility.None, 300);

                // Job 21: the platinum orb is picked up by walking to it.
                WalkUpTo(game, SceneEnv.PlatinumOrb.body.Position);
                Assert.Equal(1, SceneEnv.NoOfPlatinumOrbsCollected);
                Assert.Equal(ObjectVisibility.None, SceneEnv.PlatinumOrb.sceneObject.Visibility);

                // Job 23: a shot hanging bomb bursts into score orbs.
                player.currentGun.body.Position = stand;
                player.rotation.Y = 0;
                game.Frames(20);
                DiffuseBomb bomb = SceneEnv.lstLaserDiffuseBombs.Find(b => b.sceneObject.Visibility != ObjectVisibility.None);
                bomb.CollBox = new BoundingBox(aim + along * 16 - new Vector3(2), aim + along * 16 + new Vector3(2));
                bomb.OnGroundPosition = bomb.body.Position = aim + along * 16;
                bomb.IsItMovingDown = bomb.IsItMovingInCat = false;
                bomb.NoOfChildOrbs = 1;
                Fire(game);
                game.Frames(12);
                Assert.Equal(ObjectVisibility.None, bomb.sceneObject.Visibility);
                FramesUntil(game, () => !SceneEnv.IsAnyTypeOfOrbToBeGenerated, 100);
                game.Frames(30);

                // Job 17: walking into a score orb: +100 for a golden one, +200 for a blue or green one.
                SunburnObject orb = (SunburnObject)SceneEnv.lstGoldenOrbs.Find(b => b.sceneObject.Visibility != ObjectVisibility.None)
                    ?? SceneEnv.lstBlueOrbs.Find(b => b.sceneObject.Visibility != ObjectVisibility.None)
                    ?? SceneEnv.lstGreenOrbs.Find(b => b.sceneObject.Visibility != ObjectVisibility.None);
                List<SunburnObject> shown = new List<SunburnObject>();
                shown.AddRange(SceneEnv.lstGoldenOrbs.FindAll(b => b.sceneObject.Visibility != ObjectVisibility.None));
                shown.AddRange(SceneEnv.lstBlueOrbs.FindAll(b => b.sceneObject.Visibility != ObjectVisibility.None));
                shown.AddRange(SceneEnv.lstGreenOrbs.FindAll(b => b.sceneObject.Visibility != ObjectVisibility.None));
                int points = SceneEnv.GamePointsAchieved;
                WalkUpTo(game, orb.body.Position);
                Assert.Equal(ObjectVisibility.None, orb.sceneObject.Visibility);
                // Another orb lying next to it may be picked up on the same walk; each counts its own value.
                int picked = 0;
                foreach (SunburnObject o in shown)
                    if (o.sceneObject.Visibility == ObjectVisibility.None)
                        picked += o is GoldenOrb ? 100 : 200;
                Assert.Equal(picked, SceneEnv.GamePointsAchieved - points);

                // Job 20: a dark orb puts the lights out for 200 frames.
                WalkUpTo(game, SceneEnv.lstDarkOrbs[0].body.Position);
                Assert.True(SceneEnv.IsDarkOrbEffectToStart);
                Assert.Equal(0f, SceneEnv.spotLightOfHero.Intensity);
                Hold(game, game.Pad.SetLeftStick, new Vector2(0, -1), 30);
                FramesUntil(game, () => !SceneEnv.IsDarkOrbEffectToStart, 210);
                Assert.Equal(1.2f, SceneEnv.spotLightOfHero.Intensity);

                // Job 18: below 75 health the health orbs come out; one gives 20.
                Player.Health = 50;
                game.Frames(2);
                HealthOrb health = SceneEnv.lstHealthOrbs.FindLast(b => b.sceneObject.Visibility != ObjectVisibility.None);
                WalkUpTo(game, health.body.Position);
                // A bomb hanging over the part may fall on the player as it walks in (-10).
                Assert.Equal(ObjectVisibility.None, health.sceneObject.Visibility);
                Assert.Contains(Math.Round(Player.Health), new[] { 60.0, 70.0 });

                // Job 19: with ten magazines or fewer left, a magazine adds five to the laser gun.
                player.laserGun.totalmags = 10;
                Magazine magazine = SceneEnv.lstMagazines.Find(b => b.sceneObject.Visibility != ObjectVisibility.None);
                WalkUpTo(game, magazine.body.Position);
                Assert.Equal(15, player.laserGun.totalmags);
                Assert.Equal(ObjectVisibility.None, magazine.sceneObject.Visibility);

                // Job 25: an alien walking up on the line of fire dies at the second hit, for 300 points;
                // one within reach drains the player's health.
                player.currentGun.body.Position = stand;
                player.rotation.Y = 0;
                game.Frames(20);
                game.BeforeEachFrame = null;
                Alien alien = SceneEnv.lstAliens[0], other = SceneEnv.lstAliens[1];
                foreach (Alien a in new[] { alien, other })
                {
                    a.ResetAllAlienParameters();
                    a.IsAlive = true;
                    a.moveUpEnemy = false;
                    a.state = AlienState.Walk;
                    a.body.AnimationSceneObject.Visibility = ObjectVisibility.Rendered;
                }
                alien.body.position = new Vector3(aim.X, 0, aim.Z) + new Vector3(along.X, 0, along.Z) * 12;
                other.body.position = stand + new Vector3(30, 0, 0);
                points = SceneEnv.GamePointsAchieved;
                Fire(game);
                game.Frames(8);
                Assert.Equal(50f, alien.Health);
                FramesUntil(game, () => alien.state == AlienState.Walk, 100);
                Fire(game);
                FramesUntil(game, () => alien.Health <= 0, 30);
                Assert.Equal(300, SceneEnv.GamePointsAchieved - points);
                other.body.position = stand + new Vector3(0, 0, -4);
                float before = Player.Health;
                game.Frames(30);
                Assert.Equal(AlienState.Attack, other.state);
                Assert.True(Player.Health < before - 3);

                // Under the freeze orb a walking alien comes on slowly; one jumping off its roof rises first.
                other.state = AlienState.Walk;
                other.body.position = stand + new Vector3(20, 0, 0);
                ComesOn(game, () => other.body.position);
                other.ReGenerateThisAlien();
                other.moveUpEnemy = true;
                other.state = AlienState.Jump;
                RisesStraightUp(game, () => other.body.position);
            }
        }

        // A freed enemy comes on at 0.22 a frame, and at 0.1 while the freeze orb works.
        static void ComesOn(RealGame game, Func<Vector3> at)
        {
            Vector3 gun = SceneEnv.player.currentGun.body.Position;
            float gap = Vector3.Distance(at(), gun);
            game.Frames(1);
            Assert.Equal(gap - 0.22f, Vector3.Distance(at(), gun), 3);
            SceneEnv.IsFreezeOrbEffectToStart = true;
            game.Frames(1);
            SceneEnv.IsFreezeOrbEffectToStart = false;
            Assert.Equal(gap - 0.32f, Vector3.Distance(at(), gun), 3);
        }

        // An enemy jumping off its roof first rises straight up.
        static void RisesStraightUp(RealGame game, Func<Vector3> at)
        {
            Vector3 roof = at();
            game.Frames(1);
            Assert.Equal(new Vector2(roof.X, roof.Z), new Vector2(at().X, at().Z));
            Assert.True(at().Y > roof.Y);
        }

        // The ground 12 units along the line of fire, from where a first shot flies.
        static Vector3 Ahead(RealGame game)
        {
            Fire(game);
            Bullet bullet = SceneEnv.player.currentGun.lstbullet.Find(b => b.isActive);
            Vector3 ahead = bullet.body.Position + bullet.bulletRay.Direction * 12;
            game.Frames(100);
            return new Vector3(ahead.X, 0, ahead.Z);
        }

        // Job 26: walking into the layout's portal, set to lead to the given layout; the gun spins,
        // the ride, then play goes on in that layout.
        static void RideTo(RealGame game, int tunnel)
        {
            MemoryTransport portal = SceneEnv.lstMemoryTransports.Find(t => t.sceneObject.Visibility != ObjectVisibility.None);
            portal.MemoryTunnelNumber = tunnel;
            SceneEnv.player.currentGun.body.Position = portal.body.Position + new Vector3(0, 0, 9);
            SceneEnv.player.rotation.Y = 0;
            Hold(game, game.Pad.SetLeftStick, new Vector2(0, 1), 8);
            Assert.True(SceneEnv.IsMemoryTransportHappened);
            FramesUntil(game, () => game.GameState == "MemoryTransition", 60);
            FramesUntil(game, () => game.GameState == "Run", 110);
            game.Frames(2);
            Assert.Equal(tunnel, SceneEnv.LayoutNumberSelected);
        }

        // Other enemies of the layout may walk into the line of fire: shots go on until one hits.
        static void HitUntil(RealGame game, Func<bool> hit)
        {
            for (int shot = 0; shot < 4 && !hit(); shot++)
            {
                Fire(game);
                for (int frame = 0; frame < 20 && !hit(); frame++)
                    game.Frames(1);
            }
            Assert.True(hit());
        }

        [Fact]
        public void EachOtherKindOfEnemyDiesToItsHitsForThreeHundredPointsAndHurtsThePlayer()
        {
            using (RealGame game = Play())
            {
                WithoutEnemies();
                Vector3 ahead = Ahead(game);

                // Layout 0: a crop machine on the line of fire shoots a ball at the player (-10)
                // and dies at the fourth hit of 30, for 300 points.
                CropMachine machine = SceneEnv.lstCropMachines[0];
                machine.body.position = machine.startPosition = machine.lastPosition = ahead;
                machine.movingDirection = Vector3.Zero;
                machine.Health = 100;
                machine.state = CropMachineState.Walk;
                machine.body.AnimationSceneObject.Visibility = ObjectVisibility.Rendered;
                Player.Health = 100;
                FramesUntil(game, () => Player.Health == 90, 60);
                for (int hit = 1; hit <= 4; hit++)
                {
                    HitUntil(game, () => machine.Health == 100 - 30 * hit);
                    game.Frames(12);
                }
                // The dying machine shoots no more.
                machine.FireBallOn = false;
                float health = Player.Health;
                int points = SceneEnv.GamePointsAchieved;
                FramesUntil(game, () => machine.state == CropMachineState.None, 60);
                Assert.Equal(points + 300, SceneEnv.GamePointsAchieved);
                Assert.Equal(health, Player.Health);

                // Layout 1, through a portal: a fort zombie walking up dies at the second hit, for 300 points.
                RideTo(game, 1);
                WithoutEnemies();
                ahead = Ahead(game);
                FortZombie fort = SceneEnv.lstFortZombies[0];
                fort.ReGenerateThisFortZombie();
                fort.moveUpEnemy = true;
                fort.state = FortZombieState.Jump;
                RisesStraightUp(game, () => fort.body.position);
                fort.ResetAllFortZombieParameters();
                fort.IsFreedUp = true;
                fort.IsHidingInRoof = false;
                fort.state = FortZombieState.Walk;
                fort.body.AnimationSceneObject.Visibility = ObjectVisibility.Rendered;
                fort.body.position = ahead;
                HitUntil(game, () => fort.Health == 50);
                FramesUntil(game, () => fort.state == FortZombieState.Walk, 100);
                points = SceneEnv.GamePointsAchieved;
                HitUntil(game, () => fort.Health <= 0);
                Assert.Equal(points + 300, SceneEnv.GamePointsAchieved);

                // Layout 2: a stone zombie dies the same way; a carnict (with the box its spawner
                // gives it) wakes within 25, bites from 15 and dies at the fourth hit of 30.
                RideTo(game, 2);
                WithoutEnemies();
                ahead = Ahead(game);
                StoneZombie stone = SceneEnv.lstStoneZombies[0];
                stone.ReGenerateThisStoneZombie();
                stone.IsFreedUp = true;
                stone.IsHidingInRoof = false;
                stone.state = StoneZombieState.Walk;
                stone.body.AnimationSceneObject.Visibility = ObjectVisibility.Rendered;
                stone.body.position = ahead;
                ComesOn(game, () => stone.body.position);
                HitUntil(game, () => stone.Health == 50);
                FramesUntil(game, () => stone.state == StoneZombieState.Walk, 100);
                points = SceneEnv.GamePointsAchieved;
                HitUntil(game, () => stone.Health <= 0);
                Assert.Equal(points + 300, SceneEnv.GamePointsAchieved);
                // Its death cry, the next frame, is over before the carnict wakes.
                game.Frames(2);

                Carnict carnict = SceneEnv.lstCarnicts[0];
                carnict.IsAlive = true;
                carnict.Health = 100;
                carnict.body.bbPosOffset = SceneEnv.CarnictBBOffset;
                carnict.body.bbSize = SceneEnv.CarnictBBSize;
                Vector3 gun = SceneEnv.player.currentGun.body.Position;
                // It rises from below its place, as its spawner sets it; the wake sound plays once.
                carnict.lastPosition = Vector3.Lerp(new Vector3(gun.X, 0, gun.Z), ahead, 0.7f);
                carnict.body.position = carnict.startPosition = carnict.lastPosition - SceneEnv.carnictStartOffset;
                carnict.movingDirection = Vector3.UnitY;
                carnict.state = CarnictState.Sleep;
                Player.Health = 100;
                SceneEnv.NoOfBulletsFired = 6;
                Engine.GameSound.cue.Stop(AudioStopOptions.Immediate);
                game.Frames(1);
                Cue wake = Engine.GameSound.cue;
                game.Frames(3);
                Assert.Equal(CarnictState.Sleep, carnict.state);
                Assert.Same(wake, Engine.GameSound.cue);
                carnict.body.position = carnict.lastPosition;
                FramesUntil(game, () => carnict.state == CarnictState.Attack, 10);
                game.Frames(5);
                Assert.True(Player.Health < 96);
                for (int hit = 1; hit <= 4; hit++)
                {
                    points = SceneEnv.GamePointsAchieved;
                    HitUntil(game, () => carnict.Health == 100 - 30 * hit);
                }
                FramesUntil(game, () => carnict.state == CarnictState.None, 20);
                Assert.Equal(points + 300, SceneEnv.GamePointsAchieved);
            }
        }
    

        static void Key(RealGame game, Keys key, int frames)
        {
            InputDeviceTests.HoldKeys(key);
            game.Frames(frames);
            InputDeviceTests.HoldKeys();
            game.Frames(2);
        }

        [Fact]
        public void InPlaySpaceShootsUpAndDownLookAndOOpensTheMemories()
        {
            using (RealGame game = Play())
            {
                Player player = SceneEnv.player;
                Key(game, Keys.Space, 2);
                Assert.Equal(29, SceneEnv.NoOfBulletsFired);

                float pitch = player.rotation.X;
                Key(game, Keys.Up, 20);
                Assert.Equal(pitch + 0.2f, player.rotation.X, 3);
                Key(game, Keys.Down, 10);
                Assert.Equal(pitch + 0.1f, player.rotation.X, 3);

                Key(game, Keys.O, 2);
                Assert.Equal("ObjectiveScreen", game.GameState);
                game.Press(Buttons.Y);
                Assert.Equal("Run", game.GameState);
            }
        }
    }
}
