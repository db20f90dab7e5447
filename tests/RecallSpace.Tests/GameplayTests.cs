using System;
using System.Collections.Generic;
using System.Reflection;
using DPSF.ParticleSystems;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    /// <summary>
    /// A graphics device, which the player's health bar textures need.
    /// </summary>
    public sealed class GraphicsFixture : IDisposable
    {
        public readonly Game Game = new Game();

        public GraphicsFixture()
        {
            new GraphicsDeviceManager(Game);
            Game.RunOneFrame();
            Engine.GraphicsDevice = Game.GraphicsDevice;
        }

        public void Dispose()
        {
            Engine.GraphicsDevice = null;
            Game.Dispose();
        }
    }

    // The scene's own update code run on props built as the loaders build them. Paths that play a
    // cue are left out: Sound needs the game's audio content.
    public class GameplayTests : IClassFixture<GraphicsFixture>
    {
        readonly GraphicsFixture graphics;
        readonly Player player = new Player(null);

        public GameplayTests(GraphicsFixture graphics)
        {
            this.graphics = graphics;
            player.pistol = player.currentGun = Prop(new Gun());
            // Far from every orb, bomb and machine below, so none is picked up or set off.
            player.pistol.body.Position = new Vector3(500, 0, 500);
            SceneEnv.player = player;
        }

        static T Prop<T>(T prop) where T : SunburnObject
        {
            Model model = null;
            prop.body = new GameObject(ref model, Vector3.Zero);
            prop.sceneObject = new SceneObject(model);
            return prop;
        }

        static void At(double seconds)
        {
            Engine.GameTime = new GameTime(TimeSpan.FromSeconds(seconds), TimeSpan.Zero);
        }

        [Fact]
        public void AnEmptyPistolReloadsFromAMagazineAfterHalfASecond()
        {
            Gun pistol = player.pistol;
            Assert.True(pistol.totalbullets > 0);
            pistol.totalmags = 2;
            pistol.body.EulerRotation = new Vector3(0, 1, 0);
            SceneEnv.NoOfBulletsFired = 0;
            SceneEnv.CanReloadGun = false;
            // The reload cue counts as played already, so no audio is needed.
            SceneEnv.IsReloadSoundPlayed = true;

            At(10);
            SceneEnv.ReloadGun();
            Assert.True(SceneEnv.CanReloadGun);
            Assert.Equal(6, SceneEnv.NoOfBulletsFired);
            Assert.NotEqual(new Vector3(0, 1, 0), pistol.body.EulerRotation);

            At(10.5);
            SceneEnv.ReloadGun();
            Assert.False(SceneEnv.CanReloadGun);
            Assert.Equal(1, pistol.totalmags);
            Assert.Equal(6, pistol.totalbullets);
            Assert.Equal(new Vector3(0, 1, 0), pistol.body.EulerRotation);
        }

        [Fact]
        public void ABloodPlaneVanishesFiveSecondsAfterItIsLaidEachTime()
        {
            BloodPlane plane = Prop(new BloodPlane());
            plane.isVisible = true;
            SceneEnv.bloodPlanes = new List<BloodPlane> { plane };

            At(20);
            SceneEnv.VanishBloodPlanes();
            At(24.9);
            SceneEnv.VanishBloodPlanes();
            Assert.True(plane.isVisible);

            At(25);
            SceneEnv.VanishBloodPlanes();
            Assert.False(plane.isVisible);
            Assert.Equal(0, SceneEnv.GiveABloodPlaneNumber());

            // Laid again later, it waits its five seconds again.
            plane.isVisible = true;
            plane.sceneObject.Visibility = ObjectVisibility.Rendered;
            At(100);
            SceneEnv.VanishBloodPlanes();
            Assert.True(plane.isVisible);
            At(105);
            SceneEnv.VanishBloodPlanes();
            Assert.False(plane.isVisible);
        }

        [Fact]
        public void ABornOrbFallsAlongItsDirectionFromTheStartAndLandsLow()
        {
            // One free orb of each kind: the scene picks the kind at random.
            GoldenOrb golden = Prop(new GoldenOrb());
            BlueOrb blue = Prop(new BlueOrb()), green = Prop(new BlueOrb());
            SunburnObject[] orbs = { golden, blue, green };
            foreach (SunburnObject orb in orbs)
                orb.sceneObject.Visibility = ObjectVisibility.None;
            SceneEnv.lstGoldenOrbs = new List<GoldenOrb> { golden };
            SceneEnv.lstBlueOrbs = new List<BlueOrb> { blue };
            SceneEnv.lstGreenOrbs = new List<BlueOrb> { green };
            SceneEnv.OrbStartVector = new Vector3(0, 20, 0);
            SceneEnv.NoOfOrbsToBeGenerated = 1;
            SceneEnv.NoObsThatGotBorn = 0;
            SceneEnv.IsAnyTypeOfOrbToBeGenerated = true;

            for (int i = 0; i < 200; i++)
                SceneEnv.ActivateAndUpdateGoldenNBlueOrbs();

            SunburnObject born = Array.Find(orbs, o => o.sceneObject.Visibility != ObjectVisibility.None);
            Vector3 direction = born is GoldenOrb ? golden.movingDirection : ((BlueOrb)born).movingDirection;
            Assert.False(SceneEnv.IsAnyTypeOfOrbToBeGenerated);
            Assert.InRange(born.body.Position.Y, 3f, 3.5f);
            Assert.Equal(1f, Vector3.Dot(Vector3.Normalize(born.body.Position - SceneEnv.OrbStartVector), direction), 3);
            Assert.Equal(born.body.Position, born.sceneObject.World.Translation);
        }

        [Fact]
        public void AHangingBombComesDownOverItsLayoutPartAndHangsAtItsFinalPosition()
        {
            DiffuseBomb bomb = Prop(new DiffuseBomb());
            bomb.sceneObject.Visibility = ObjectVisibility.None;
            SceneEnv.lstLaserDiffuseBombs = new List<DiffuseBomb> { bomb };
            SceneEnv.LayoutNumberSelected = 0;
            SceneEnv.CurrentLayOutPartIndex = 0;
            SceneEnv.lstLayRev1BBs = new LayoutPartInfo[1];
            SceneEnv.lstLayRev1BBs[0].LOBBox = new BoundingBox(new Vector3(10, 0, 10), new Vector3(20, 0, 20));
            SceneEnv.LaserDiffuseBombsPerLayout = 0;

            for (int i = 0; i < 60; i++)
                SceneEnv.RegenerateNUpdateLaserDiffuseBombs();

            Assert.Equal(1, SceneEnv.LaserDiffuseBombsPerLayout);
            Assert.False(bomb.IsItMovingDown);
            Assert.Equal(bomb.FinalPosition, bomb.body.Position);
            Assert.Equal(14f, bomb.FinalPosition.Y);
            Assert.InRange(bomb.FinalPosition.X, 10f, 20f);
            Assert.Equal(ContainmentType.Contains, bomb.CollBox.Contains(bomb.FinalPosition));
            Assert.Equal(bomb.FinalPosition, bomb.sceneObject.World.Translation);
        }

        [Fact]
        public void ABulletInAMachinesHeadTakesTenHealthAndADestroyedMachineSinks()
        {
            DeityMachine machine = new DeityMachine();
            Prop(machine.ppObject1);
            Prop(machine.ppObject2);
            Prop(machine.fireBall);
            machine.headPosition = new Vector3(0, 5, -30);
            machine.Health = 100;
            SceneEnv.OneDietyMachine = machine;
            SceneEnv.LayoutNumberSelected = 1;
            SceneEnv.lstFortDiffuseBombs = new List<DiffuseBomb>();
            // A hit effect is showing already, so this hit plays no cue.
            SceneEnv.IsEyeBlockSplObjectCanBePlaced = true;
            SceneEnv.SmokeParticleSystem = new SmokeParticleSystem(graphics.Game);
            player.camera = new Camera(Vector3.Zero, Vector3.Forward);
            Bullet bullet = Prop(new Bullet());
            bullet.isActive = true;
            bullet.body.Position = machine.headPosition;
            player.pistol.lstbullet.Add(bullet);

            // HandleInput moves the bullets this way every frame.
            typeof(Player).GetMethod("MoveBullet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(player, null);
            Assert.Equal(90f, machine.Health);
            Assert.False(bullet.isActive);

            machine.IsDestroyed = true;
            machine.ppObject2.body.Position = machine.headPosition;
            machine.ppObject1.body.Position = new Vector3(0, 1, -30);
            SceneEnv.RegenerateNUpdateOneDeityMachine();
            Assert.Equal(0.9f, machine.ppObject1.body.Position.Y, 3);
            Assert.Equal(4.9f, machine.ppObject2.sceneObject.World.Translation.Y, 3);
        }

        [Fact]
        public void ThePlayerStepsOnlyIntoALayoutBoxInsideTheOuterBox()
        {
            SceneEnv.LayoutNumberSelected = 0;
            SceneEnv.lstLay11BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
                SceneEnv.lstLay11BBs[i].LOBBox = new BoundingBox(new Vector3(100 * i, 0, 0), new Vector3(100 * i + 10, 20, 10));
            SceneEnv.OuterBlackBox = Prop(new SunburnObject());
            SceneEnv.OuterBlackBox.body.BoundingBoxSize = new Vector3(2000);

            Assert.True(player.CheckCollisionWithLayoutBoxes(new Vector3(1705, 1, 5)));
            Assert.False(player.CheckCollisionWithLayoutBoxes(new Vector3(50, 1, 5)));
            Assert.True(player.CheckCollwidBoundary(new Vector3(999, 1, 0)));
            Assert.False(player.CheckCollwidBoundary(new Vector3(1001, 1, 0)));
        }
    }
}
