/*
 * Runs Player and SceneEnv update code on props built the way the loaders build them, using a
 * graphics device from a shared fixture. Much of the state is static (Engine and SceneEnv fields,
 * Player.Health, the keyboard), so each test sets what it reads, and Dispose clears devices and
 * keys. Time is set through Engine.GameTime with At, and key presses through HoldKeys followed by
 * Engine.Update.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DPSF.ParticleSystems;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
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
        /// <summary>
        /// Created with the fixture, which xUnit builds once for the whole class and disposes after
        /// its last test.
        /// </summary>
        public readonly Game Game = new Game();

        public GraphicsFixture()
        {
            // The manager attaches itself to the game, and running one frame makes the game create
            // its device before Engine.GraphicsDevice reads it.
            new GraphicsDeviceManager(Game);
            Game.RunOneFrame();
            Engine.GraphicsDevice = Game.GraphicsDevice;
        }

        public void Dispose()
        {
            // Cleared before the game and its device are disposed, so no later code reaches a
            // disposed device through Engine.
            Engine.GraphicsDevice = null;
            Game.Dispose();
        }
    }

    // The player's and the scene's own update code run on props built as the loaders build them.
    public class GameplayTests : IClassFixture<GraphicsFixture>, IDisposable
    {
        readonly GraphicsFixture graphics;
        /// <summary>
        /// A new player for each test, since xUnit creates the class again for every test.
        /// </summary>
        readonly Player player = new Player(null);

        public GameplayTests(GraphicsFixture graphics)
        {
            this.graphics = graphics;
            // The pistol and the current gun are the same prop, so firing uses the pistol's
            // bullets.
            player.pistol = player.currentGun = Prop(new Gun());
            // Far from every orb, bomb and machine below, so none is picked up or set off.
            player.pistol.body.Position = new Vector3(500, 0, 500);
            SceneEnv.player = player;
            // Player and scene code play sounds through Engine.GameSound, so a Sound must exist
            // before any test runs them.
            Engine.GameSound = new Sound("gameAudio", new GameScreen("BackgroundScreen"));
        }

        public void Dispose()
        {
            // Releases all keys so a key held in one test is not seen as held in the next.
            HoldKeys();
            Engine.KeyBoardDevice = null;
            Engine.GamePadDevice = null;
            Engine.GameSound = null;
        }

        // MonoGame's keyboard reads the keys its window reported; with no window the test reports them.
        static void HoldKeys(params Keys[] keys)
        {
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(keys) });
        }

        static T Prop<T>(T prop) where T : SunburnObject
        {
            // The same model variable is passed by ref to GameObject and then to the SceneObject,
            // so both get one model.
            Model model = null;
            prop.body = new GameObject(ref model, Vector3.Zero);
            prop.sceneObject = new SceneObject(model);
            return prop;
        }

        static void At(double seconds)
        {
            // Sets the total time to the given seconds with zero elapsed, for code that times
            // things by total game time.
            Engine.GameTime = new GameTime(TimeSpan.FromSeconds(seconds), TimeSpan.Zero);
        }

        [Fact]
        public void EachPressOfSpaceFiresTheNextIdleBulletOfThePool()
        {
            Engine.KeyBoardDevice = new KeyboardDevice();
            Engine.GamePadDevice = new GamepadDevice(PlayerIndex.One);
            // The camera stands just behind the pistol, at (500, 5, 510), looking at it.
            player.camera = new Camera(new Vector3(500, 5, 510), new Vector3(500, 0, 500));
            player.missleLancherAim = Prop(new SunburnObject());
            player.pistol.soundName = "pistol";
            player.pistol.bulletSpeed = 1.5f;
            for (int i = 0; i < 3; i++)
                player.pistol.lstbullet.Add(Prop(new Bullet()));
            // Scene state the firing path reads; the platinum machine is marked destroyed and the
            // bomb list is left empty, so neither takes part.
            SceneEnv.propPistol = Prop(new Gun());
            SceneEnv.FlashParticleSystem = new ExplosionFlashParticleSystem(graphics.Game);
            SceneEnv.SmokeParticleSystem = new SmokeParticleSystem(graphics.Game);
            SceneEnv.OnePlatinumProtectMachine = new PlatinumProtectMachine { IsDestroyed = true };
            SceneEnv.LayoutNumberSelected = 0;
            SceneEnv.lstLaserDiffuseBombs = new List<DiffuseBomb>();
            // Starts at 6; after the presses the test expects 3.
            SceneEnv.NoOfBulletsFired = 6;
            SceneEnv.CanReloadGun = false;

            // Four presses with three bullets: the fourth finds every bullet still in flight.
            for (int press = 0; press < 4; press++)
            {
                // Each press is key down and then key up, with Engine.Update before HandleInput,
                // so the keyboard sees a fresh press every time.
                HoldKeys(Keys.Space);
                Engine.Update(new GameTime());
                player.HandleInput();
                HoldKeys();
                Engine.Update(new GameTime());
                player.HandleInput();
            }

            Assert.Equal(3, SceneEnv.NoOfBulletsFired);
            Assert.True(player.pistol.lstbullet.TrueForAll(b => b.isActive));
            // Bullet 0 left first and has flown longest, so it is farther from the pistol than
            // bullet 2.
            Assert.True(Vector3.Distance(player.pistol.lstbullet[0].body.Position, player.pistol.body.Position)
                > Vector3.Distance(player.pistol.lstbullet[2].body.Position, player.pistol.body.Position));
        }

        [Fact]
        public void ABloodPlaneVanishesFiveSecondsAfterItIsLaidEachTime()
        {
            BloodPlane plane = Prop(new BloodPlane());
            plane.isVisible = true;
            SceneEnv.bloodPlanes = new List<BloodPlane> { plane };

            At(20);
            // The first sweep at 20 s starts the plane's five seconds, so it is still visible at
            // 24.9 s and gone at exactly 25 s.
            SceneEnv.VanishBloodPlanes();
            At(24.9);
            SceneEnv.VanishBloodPlanes();
            Assert.True(plane.isVisible);

            At(25);
            SceneEnv.VanishBloodPlanes();
            Assert.False(plane.isVisible);
            // The plane, now hidden, is index 0, the one handed out for the next blood mark.
            Assert.Equal(0, SceneEnv.GiveABloodPlaneNumber());

            // Laid again later, it waits its five seconds again.
            plane.isVisible = true;
            plane.sceneObject.Visibility = ObjectVisibility.Rendered;
            // A sweep at 100 s starts a new count; the one begun at 20 s must not carry over.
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
            // Each was picked up before, 250 frames into its 300 on the ground; a new one gets its full time.
            golden.orbCounter = blue.orbCounter = green.orbCounter = 250;
            SceneEnv.lstGoldenOrbs = new List<GoldenOrb> { golden };
            SceneEnv.lstBlueOrbs = new List<BlueOrb> { blue };
            SceneEnv.lstGreenOrbs = new List<BlueOrb> { green };
            // Orbs start at height 20 and fall, and exactly one is to be born.
            SceneEnv.OrbStartVector = new Vector3(0, 20, 0);
            SceneEnv.NoOfOrbsToBeGenerated = 1;
            SceneEnv.NoObsThatGotBorn = 0;
            SceneEnv.IsAnyTypeOfOrbToBeGenerated = true;

            // 200 updates give the born orb time to fall and land.
            for (int i = 0; i < 200; i++)
                SceneEnv.ActivateAndUpdateGoldenNBlueOrbs();

            SunburnObject born = Array.Find(orbs, o => o.sceneObject.Visibility != ObjectVisibility.None);
            Vector3 direction = born is GoldenOrb ? golden.movingDirection : ((BlueOrb)born).movingDirection;
            Assert.False(SceneEnv.IsAnyTypeOfOrbToBeGenerated);
            // It should rest between heights 3 and 3.5 and should have moved straight along its
            // direction: the unit vector from the start to the orb, dotted with movingDirection,
            // is 1 to three decimals. Its drawn position must equal its body position.
            Assert.InRange(born.body.Position.Y, 3f, 3.5f);
            Assert.Equal(1f, Vector3.Dot(Vector3.Normalize(born.body.Position - SceneEnv.OrbStartVector), direction), 3);
            Assert.Equal(born.body.Position, born.sceneObject.World.Translation);
        }

        [Fact]
        public void AHangingBombHangsOverItsLayoutPartAndDropsOnAPlayerWhoComesNear()
        {
            DiffuseBomb bomb = Prop(new DiffuseBomb());
            bomb.sceneObject.Visibility = ObjectVisibility.None;
            SceneEnv.lstLaserDiffuseBombs = new List<DiffuseBomb> { bomb };
            SceneEnv.LayoutNumberSelected = 0;
            SceneEnv.CurrentLayOutPartIndex = 0;
            // A single layout part, whose box spans x and z from 10 to 20 at height 0.
            SceneEnv.lstLayRev1BBs = new LayoutPartInfo[1];
            SceneEnv.lstLayRev1BBs[0].LOBBox = new BoundingBox(new Vector3(10, 0, 10), new Vector3(20, 0, 20));
            // No bombs so far, so the update places one over this part.
            SceneEnv.LaserDiffuseBombsPerLayout = 0;

            for (int i = 0; i < 60; i++)
                SceneEnv.RegenerateNUpdateLaserDiffuseBombs();
            // After 60 updates the count is 1, and the bomb hangs still at height 14 over the
            // part, inside its own collision box.
            Assert.Equal(1, SceneEnv.LaserDiffuseBombsPerLayout);
            Assert.False(bomb.IsItMovingDown);
            Assert.Equal(bomb.FinalPosition, bomb.sceneObject.World.Translation);
            Assert.Equal(14f, bomb.FinalPosition.Y);
            Assert.InRange(bomb.FinalPosition.X, 10f, 20f);
            Assert.Equal(ContainmentType.Contains, bomb.CollBox.Contains(bomb.FinalPosition));

            // The bomb's explosion draws debris, which needs a loaded particle system and a
            // camera.
            SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(graphics.Game);
            SceneEnv.DebrisParticleSystem.AutoInitialize(graphics.Game.GraphicsDevice, new ContentManager(graphics.Game.Services, "Content"), null);
            Engine.camera = new Camera(Vector3.Zero, Vector3.Forward);
            // Moving the pistol onto the bomb's ground position puts the player beneath it, which
            // should make the bomb drop and go off within 60 updates.
            player.pistol.body.Position = bomb.OnGroundPosition;
            for (int i = 0; i < 60 && bomb.sceneObject.Visibility != ObjectVisibility.None; i++)
                SceneEnv.RegenerateNUpdateLaserDiffuseBombs();
            Assert.Equal(ObjectVisibility.None, bomb.sceneObject.Visibility);
            // Health is expected to be 90 after the blast.
            Assert.Equal(90f, Player.Health);
        }

        [Fact]
        public void ThePlayerStepsOnlyIntoALayoutBoxInsideTheOuterBox()
        {
            SceneEnv.LayoutNumberSelected = 0;
            // Eighteen boxes along x, each 10 units wide, with box i spanning 100 i to 100 i + 10.
            SceneEnv.lstLay11BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
                SceneEnv.lstLay11BBs[i].LOBBox = new BoundingBox(new Vector3(100 * i, 0, 0), new Vector3(100 * i + 10, 20, 10));
            SceneEnv.OuterBlackBox = Prop(new SunburnObject());
            SceneEnv.OuterBlackBox.body.BoundingBoxSize = new Vector3(2000);

            // (1705, 1, 5) lies in box 17, which spans 1700 to 1710; (50, 1, 5) lies in the gap
            // between boxes 0 and 1.
            Assert.True(player.CheckCollisionWithLayoutBoxes(new Vector3(1705, 1, 5)));
            Assert.False(player.CheckCollisionWithLayoutBoxes(new Vector3(50, 1, 5)));
            // The outer box of size 2000 at the origin is expected to reach 1000 each way, so 999
            // is inside and 1001 outside.
            Assert.True(player.CheckCollwidBoundary(new Vector3(999, 1, 0)));
            Assert.False(player.CheckCollwidBoundary(new Vector3(1001, 1, 0)));
        }
    }
}
