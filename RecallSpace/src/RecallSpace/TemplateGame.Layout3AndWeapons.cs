/*
 * Builds the drawable objects for the third level layout and the player's weapons. LoadLayout3
 * stores a layout shell, three exits and an entrance door in GameTemplateUpdated.SceneEnv.
 * LoadVariousWeapons fills player with five guns, each with a preloaded bullet list, plus two aim
 * markers, and selects the pistol. Every object follows one sequence: load a Model, wrap it in a
 * GameObject at the origin, apply the shared minPos and maxPos, set rotation and scale, compose
 * World, pass World and sceneObject by ref to LoadEffect, then make it shadow-casting. player must
 * be non-null before LoadVariousWeapons runs.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Rendering;

using ValdaLor;
using DPSF;
using DPSF.ParticleSystems;

#endregion

namespace RecallSpace
{
    public partial class TemplateGame : Game
    {
        #region [DO NOT TOUCH FOR NOW SUNBURN PART]

        // LAYOUT 3
        public void LoadLayout3()
        {
            // The shell is read through ValdaLor.Engine.Content with a path that starts at
            // Content/, while the exits and door below go through this game's own Content manager
            // with paths relative to its root, so a moved asset needs the path style that matches
            // its loader.
            Model m = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Layouts/L3/layout_3");
            Model l3Exit1 = Content.Load<Model>("Models/Recall/LayoutExits/L3/layout3_exit1");
            Model l3Exit2 = Content.Load<Model>("Models/Recall/LayoutExits/L3/layout3_exit2");
            Model l3Exit3 = Content.Load<Model>("Models/Recall/LayoutExits/L3/layout3_exit3");
            Model l3Entry = Content.Load<Model>("Models/Recall/LayoutExits/L3/entrance_door");


            // Each SceneEnv slot gets a fresh wrapper, so calling this method again replaces the
            // layout 3 objects those fields held rather than adding to them.
            GameTemplateUpdated.SceneEnv.layout3 = new GameTemplateUpdated.Layout();
            // The shell is created at the origin with a box bound, and its placement in the scene
            // comes only from the World matrix built from the body's rotation, scale and position
            // below.
            GameTemplateUpdated.SceneEnv.layout3.body = new GameObject(ref m, new Vector3(0, 0, 0), BoundingBoxTypes.Box);
            GameTemplateUpdated.SceneEnv.layout3.body.SetBoundaryPoints(minPos, maxPos);
            // A Y scale of 0.75 squashes the shell to three quarters of its modelled height; the
            // exits and door get the same factor, and changing one without the others would shift
            // them relative to the shell.
            GameTemplateUpdated.SceneEnv.layout3.body.Scale = new Vector3(1, 0.75f, 1);
            // In XNA's row-vector convention this product turns a vertex about X, then Y, then Z,
            // then scales it, then moves it; with all Euler angles zero and the position at the
            // origin it reduces to the scale (1, 0.75, 1) alone.
            GameTemplateUpdated.SceneEnv.layout3.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.layout3.body.EulerRotation.X) * Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.layout3.body.EulerRotation.Y) * Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.layout3.body.EulerRotation.Z) * Matrix.CreateScale(GameTemplateUpdated.SceneEnv.layout3.body.Scale) * Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.layout3.body.Position);
            // World has to be built before this call because LoadEffect takes it by ref together
            // with sceneObject, and the Visibility line right after reads sceneObject, so
            // LoadEffect must leave that field set.
            LoadEffect(GameTemplateUpdated.SceneEnv.layout3.body.Model, ref GameTemplateUpdated.SceneEnv.layout3.World, ref GameTemplateUpdated.SceneEnv.layout3.sceneObject);
            // RenderedAndCastShadows makes the object both drawn and a shadow caster; every object
            // in this file ends with this same setting.
            GameTemplateUpdated.SceneEnv.layout3.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // Each exit repeats the shell's steps with a SunburnObject wrapper instead of a
            // Layout, sharing the shell's origin, scale and matrix order so all pieces stay in one
            // frame.
            GameTemplateUpdated.SceneEnv.lay3Exit1 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay3Exit1.body = new GameObject(ref l3Exit1, new Vector3(0, 0, 0), BoundingBoxTypes.Box);
            GameTemplateUpdated.SceneEnv.lay3Exit1.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay3Exit1.body.Scale = new Vector3(1, 0.75f, 1);
            GameTemplateUpdated.SceneEnv.lay3Exit1.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay3Exit1.body.EulerRotation.X) * Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay3Exit1.body.EulerRotation.Y) * Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay3Exit1.body.EulerRotation.Z) * Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay3Exit1.body.Scale) * Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay3Exit1.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay3Exit1.body.Model, ref GameTemplateUpdated.SceneEnv.lay3Exit1.World, ref GameTemplateUpdated.SceneEnv.lay3Exit1.sceneObject);
            GameTemplateUpdated.SceneEnv.lay3Exit1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            GameTemplateUpdated.SceneEnv.lay3Exit2 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay3Exit2.body = new GameObject(ref l3Exit2, new Vector3(0, 0, 0), BoundingBoxTypes.Box);
            GameTemplateUpdated.SceneEnv.lay3Exit2.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay3Exit2.body.Scale = new Vector3(1, 0.75f, 1);
            GameTemplateUpdated.SceneEnv.lay3Exit2.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay3Exit2.body.EulerRotation.X) * Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay3Exit2.body.EulerRotation.Y) * Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay3Exit2.body.EulerRotation.Z) * Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay3Exit2.body.Scale) * Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay3Exit2.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay3Exit2.body.Model, ref GameTemplateUpdated.SceneEnv.lay3Exit2.World, ref GameTemplateUpdated.SceneEnv.lay3Exit2.sceneObject);
            GameTemplateUpdated.SceneEnv.lay3Exit2.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            GameTemplateUpdated.SceneEnv.lay3Exit3 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay3Exit3.body = new GameObject(ref l3Exit3, new Vector3(0, 0, 0), BoundingBoxTypes.Box);
            GameTemplateUpdated.SceneEnv.lay3Exit3.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay3Exit3.body.Scale = new Vector3(1, 0.75f, 1);
            GameTemplateUpdated.SceneEnv.lay3Exit3.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay3Exit3.body.EulerRotation.X) * Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay3Exit3.body.EulerRotation.Y) * Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay3Exit3.body.EulerRotation.Z) * Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay3Exit3.body.Scale) * Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay3Exit3.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay3Exit3.body.Model, ref GameTemplateUpdated.SceneEnv.lay3Exit3.World, ref GameTemplateUpdated.SceneEnv.lay3Exit3.sceneObject);
            GameTemplateUpdated.SceneEnv.lay3Exit3.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            //entry
            GameTemplateUpdated.SceneEnv.lay3Entry = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay3Entry.body = new GameObject(ref l3Entry, new Vector3(0, 0, 0), BoundingBoxTypes.Box);
            GameTemplateUpdated.SceneEnv.lay3Entry.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay3Entry.body.Scale = new Vector3(1, 0.75f, 1);
            GameTemplateUpdated.SceneEnv.lay3Entry.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay3Entry.body.EulerRotation.X) * Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay3Entry.body.EulerRotation.Y) * Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay3Entry.body.EulerRotation.Z) * Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay3Entry.body.Scale) * Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay3Entry.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay3Entry.body.Model, ref GameTemplateUpdated.SceneEnv.lay3Entry.World, ref GameTemplateUpdated.SceneEnv.lay3Entry.sceneObject);
            GameTemplateUpdated.SceneEnv.lay3Entry.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

        }
        #endregion
        #region [ DO NOT TOUCH WEAPON PART UNLESS YOU ADD A WEAPON]

        /// <summary>
        /// Every gun, bullet and aim marker is created anew on player, so calling this again
        /// replaces the previous guns and their bullet lists.
        /// </summary>
        public void LoadVariousWeapons()
        {



            // The pistol is set up first because currentGun is pointed at it once its bullets are
            // in place.
            player.pistol = new GameTemplateUpdated.Gun();
            Model pistol = ValdaLor.Engine.Content.Load<Model>("Content/aa_weapons/aa_pistol");
            player.pistol.body = new GameObject(ref pistol, Vector3.Zero, BoundingBoxTypes.Box);
            // 1.57 radians is about a quarter turn about Y; it is set before World is composed,
            // and since World is a stored Matrix value, later changes to EulerRotation do not
            // reach it.
            player.pistol.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.pistol.body.SetBoundaryPoints(minPos, maxPos);
            // IsDisposable is set false on every gun, bullet and aim body created in this method.
            player.pistol.body.IsDisposable = false;

            player.pistol.body.Scale = new Vector3(1.0f, 1, 1);
            player.pistol.inverseWorld = true;
            // Bullet speeds set in this method rise from pistol 1.5 to laser 2.5, UGI 3, machine
            // gun 5 and missile launcher 6.
            player.pistol.bulletSpeed = 1.5f;
            player.pistol.isAutomatic = false;
            player.pistol.fireInterVal = 0f;
            player.pistol.soundName = "pistol";


            // Guns compose rotations as Y, then X, then Z, while the layout uses X, Y, Z; with
            // only Y nonzero the two orders give the same matrix, so for (0, 1.57, 0), unit scale
            // and the origin, World is just a quarter turn about Y.
            player.pistol.World = Matrix.CreateRotationY(player.pistol.body.EulerRotation.Y) * Matrix.CreateRotationX(player.pistol.body.EulerRotation.X) * Matrix.CreateRotationZ(player.pistol.body.EulerRotation.Z) * Matrix.CreateScale(player.pistol.body.Scale) * Matrix.CreateTranslation(player.pistol.body.Position);
            LoadEffect(player.pistol.body.Model, ref player.pistol.World, ref player.pistol.sceneObject);
            player.pistol.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // This one bullet Model instance is wrapped by every pistol, UGI and machine gun
            // bullet built below; none of them loads its own copy.
            Model bullet = ValdaLor.Engine.Content.Load<Model>("Content/Models/Gun/bullet");



            // Add bullets in supply
            for (int i = 0; i < 3; i++)
            {
                // Each pass builds one bullet at the origin and appends it to the gun's lstbullet,
                // so the loop bound is the list size: 3 for the pistol, 1 for the UGI, 1 for the
                // machine gun, 4 for the laser gun and 1 for the missile launcher.
                GameTemplateUpdated.Bullet pistolBullet = new GameTemplateUpdated.Bullet();
                pistolBullet.body = new GameObject(ref bullet, Vector3.Zero, BoundingBoxTypes.Box);
                pistolBullet.body.SetBoundaryPoints(minPos, maxPos);
                // The 2 by 2 by 2 BoundingBoxSize is written after SetBoundaryPoints, making it
                // the last value set on the box.
                pistolBullet.body.BoundingBoxSize = new Vector3(2f, 2f, 2f);
                pistolBullet.body.IsDisposable = false;
                pistolBullet.body.Scale = new Vector3(1.0f, 1, 1);


                pistolBullet.World = Matrix.CreateRotationY(pistolBullet.body.EulerRotation.Y) * Matrix.CreateRotationX(pistolBullet.body.EulerRotation.X)
                   * Matrix.CreateRotationZ(pistolBullet.body.EulerRotation.Z) * Matrix.CreateScale(pistolBullet.body.Scale) * Matrix.CreateTranslation(pistolBullet.body.Position);

                // Ray is a struct, so new Ray() has a zero position and zero direction; the pistol
                // bullets are the only ones given a bulletRay in this method.
                pistolBullet.bulletRay = new Ray();

                LoadEffect(pistolBullet.body.Model, ref pistolBullet.World, ref pistolBullet.sceneObject);
                pistolBullet.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                player.pistol.lstbullet.Add(pistolBullet);
            }
            // The pistol becomes the active weapon; the guns built after this line are stored on
            // player but not selected here.
            player.currentGun = player.pistol;






            // The UGI loads the same pistol asset and uses the pistol sound, but fires at speed 3
            // and holds one bullet.
            player.UGI = new GameTemplateUpdated.Gun();
            Model pistolUGI = ValdaLor.Engine.Content.Load<Model>("Content/aa_weapons/aa_pistol");
            player.UGI.body = new GameObject(ref pistolUGI, Vector3.Zero, BoundingBoxTypes.Box);
            player.UGI.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.UGI.body.SetBoundaryPoints(minPos, maxPos);
            player.UGI.body.IsDisposable = false;
            player.UGI.body.Scale = new Vector3(1.0f, 1, 1);
            player.UGI.inverseWorld = true;
            player.UGI.soundName = "pistol";
            player.UGI.bulletSpeed = 3;
            player.UGI.World = Matrix.CreateRotationY(player.UGI.body.EulerRotation.Y) * Matrix.CreateRotationX(player.UGI.body.EulerRotation.X) * Matrix.CreateRotationZ(player.UGI.body.EulerRotation.Z) * Matrix.CreateScale(player.UGI.body.Scale) * Matrix.CreateTranslation(player.UGI.body.Position);
            LoadEffect(player.UGI.body.Model, ref player.UGI.World, ref player.UGI.sceneObject);
            player.UGI.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // This loop runs once; isAutomatic and fireInterVal are written inside it, so a larger
            // bound would only rewrite the same single-shot, zero-interval values each pass.
            for (int i = 0; i < 1; i++)
            {
                GameTemplateUpdated.Bullet bullet0 = new GameTemplateUpdated.Bullet();
                bullet0.body = new GameObject(ref bullet, Vector3.Zero, BoundingBoxTypes.Box);
                bullet0.body.SetBoundaryPoints(minPos, maxPos);
                bullet0.body.IsDisposable = false;
                bullet0.World = Matrix.CreateRotationY(bullet0.body.EulerRotation.Y) * Matrix.CreateRotationX(bullet0.body.EulerRotation.X)
                   * Matrix.CreateRotationZ(bullet0.body.EulerRotation.Z) * Matrix.CreateScale(bullet0.body.Scale) * Matrix.CreateTranslation(bullet0.body.Position);
                LoadEffect(bullet0.body.Model, ref bullet0.World, ref bullet0.sceneObject);
                bullet0.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                player.UGI.isAutomatic = false;
                player.UGI.fireInterVal = 0;
                player.UGI.lstbullet.Add(bullet0);
            }





            // The machine gun is the automatic weapon with a 0.05 fire interval, speed 5 and the
            // machinegun sound, built on the pistol model with one bullet in its list.
            player.machineGun = new GameTemplateUpdated.Gun();
            player.machineGun.isAutomatic = true;
            player.machineGun.fireInterVal = 0.05f;
            Model machineGunModel = ValdaLor.Engine.Content.Load<Model>("Content/aa_weapons/aa_pistol");
            player.machineGun.body = new GameObject(ref machineGunModel, Vector3.Zero, BoundingBoxTypes.Box);
            player.machineGun.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.machineGun.body.SetBoundaryPoints(minPos, maxPos);
            player.machineGun.body.IsDisposable = false;
            player.machineGun.body.Scale = new Vector3(1.0f, 1, 1);
            player.machineGun.inverseWorld = true;
            player.machineGun.soundName = "machinegun";
            player.machineGun.bulletSpeed = 5;

            // Same Y, X, Z composition as the pistol, so with (0, 1.57, 0) at the origin the
            // matrix is a quarter turn about Y.
            player.machineGun.World = Matrix.CreateRotationY(player.machineGun.body.EulerRotation.Y) *
                Matrix.CreateRotationX(player.machineGun.body.EulerRotation.X) * Matrix.CreateRotationZ(player.machineGun.body.EulerRotation.Z) *
                Matrix.CreateScale(player.machineGun.body.Scale) * Matrix.CreateTranslation(player.machineGun.body.Position);
            LoadEffect(player.machineGun.body.Model, ref player.machineGun.World, ref player.machineGun.sceneObject);
            player.machineGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            for (int i = 0; i < 1; i++)
            {
                GameTemplateUpdated.Bullet bullet0 = new GameTemplateUpdated.Bullet();
                bullet0.body = new GameObject(ref bullet, Vector3.Zero, BoundingBoxTypes.Box);
                bullet0.body.SetBoundaryPoints(minPos, maxPos);
                bullet0.body.IsDisposable = false;
                // Like the pistol bullets, these get the 2 by 2 by 2 box size after
                // SetBoundaryPoints; the UGI and laser bullets keep whatever SetBoundaryPoints
                // leaves.
                bullet0.body.BoundingBoxSize = new Vector3(2f, 2f, 2f);
                bullet0.World = Matrix.CreateRotationY(bullet0.body.EulerRotation.Y) * Matrix.CreateRotationX(bullet0.body.EulerRotation.X)
                   * Matrix.CreateRotationZ(bullet0.body.EulerRotation.Z) * Matrix.CreateScale(bullet0.body.Scale) * Matrix.CreateTranslation(bullet0.body.Position);
                LoadEffect(bullet0.body.Model, ref bullet0.World, ref bullet0.sceneObject);
                bullet0.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                player.machineGun.lstbullet.Add(bullet0);
            }





            player.laserGun = new GameTemplateUpdated.Gun();


            player.laserGun.isAutomatic = false;
            player.laserGun.fireInterVal = 0.05f;
            // The laser gun has its own model, while its bullets load the same bullet asset path
            // as the other guns into a separate local.
            Model laserGun = ValdaLor.Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun");
            Model laserBullet = ValdaLor.Engine.Content.Load<Model>("Content/Models/Gun/bullet");
            player.laserGun.body = new GameObject(ref laserGun, Vector3.Zero, BoundingBoxTypes.Box);
            player.laserGun.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.laserGun.body.SetBoundaryPoints(minPos, maxPos);
            player.laserGun.body.IsDisposable = false;
            player.laserGun.body.Scale = new Vector3(1.0f, 1, 1);
            player.laserGun.inverseWorld = true;
            player.laserGun.soundName = "laser_sound_1";
            player.laserGun.bulletSpeed = 2.5f;
            // This second write replaces the false set above, so the laser gun ends up automatic
            // with a 0.05 interval, speed 2.5 and four bullets.
            player.laserGun.isAutomatic = true;

            player.laserGun.World = Matrix.CreateRotationY(player.laserGun.body.EulerRotation.Y) * Matrix.CreateRotationX(player.laserGun.body.EulerRotation.X)
                * Matrix.CreateRotationZ(player.laserGun.body.EulerRotation.Z) * Matrix.CreateScale(player.laserGun.body.Scale)
                * Matrix.CreateTranslation(player.laserGun.body.Position);

            LoadEffect(player.laserGun.body.Model, ref player.laserGun.World, ref player.laserGun.sceneObject);
            player.laserGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            for (int i = 0; i < 4; i++)
            {
                GameTemplateUpdated.Bullet bullet0 = new GameTemplateUpdated.Bullet();
                bullet0.body = new GameObject(ref laserBullet, Vector3.Zero, BoundingBoxTypes.Box);
                bullet0.body.SetBoundaryPoints(minPos, maxPos);
                bullet0.body.IsDisposable = false;
                bullet0.World = Matrix.CreateRotationY(bullet0.body.EulerRotation.Y) * Matrix.CreateRotationX(bullet0.body.EulerRotation.X)
                   * Matrix.CreateRotationZ(bullet0.body.EulerRotation.Z) * Matrix.CreateScale(bullet0.body.Scale) * Matrix.CreateTranslation(bullet0.body.Position);
                LoadEffect(bullet0.body.Model, ref bullet0.World, ref bullet0.sceneObject);
                bullet0.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                player.laserGun.lstbullet.Add(bullet0);
            }


            // The missile launcher is single-shot with speed 6 and the pistol sound; both the
            // launcher and its bullet load the laser gun asset and differ only in scale.
            player.missileLauncher = new GameTemplateUpdated.Gun();
            player.missileLauncher.isAutomatic = false;
            player.missileLauncher.fireInterVal = 0.0f;


            Model missileLauncher = ValdaLor.Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun");
            Model missileLancherBullet = ValdaLor.Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun");
            // No EulerRotation is assigned, so unlike the other guns this body keeps whatever
            // rotation the GameObject constructor gives it.
            player.missileLauncher.body = new GameObject(ref missileLauncher, Vector3.Zero, BoundingBoxTypes.Box);
            player.missileLauncher.body.SetBoundaryPoints(minPos, maxPos);
            player.missileLauncher.body.IsDisposable = false;
            // A uniform 0.010 scale shrinks the launcher to one hundredth of the model's size; its
            // bullet uses 0.001, ten times smaller again.
            player.missileLauncher.body.Scale = new Vector3(0.010f, 0.010f, 0.010f);
            player.missileLauncher.inverseWorld = true;
            player.missileLauncher.soundName = "pistol";
            player.missileLauncher.bulletSpeed = 6;

            player.missileLauncher.World = Matrix.CreateRotationY(player.missileLauncher.body.EulerRotation.Y) * Matrix.CreateRotationX(player.missileLauncher.body.EulerRotation.X)
                * Matrix.CreateRotationZ(player.missileLauncher.body.EulerRotation.Z) * Matrix.CreateScale(player.missileLauncher.body.Scale)
                * Matrix.CreateTranslation(player.missileLauncher.body.Position);

            LoadEffect(player.missileLauncher.body.Model, ref player.missileLauncher.World, ref player.missileLauncher.sceneObject);
            player.missileLauncher.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            for (int i = 0; i < 1; i++)
            {
                GameTemplateUpdated.Bullet bullet0 = new GameTemplateUpdated.Bullet();
                bullet0.body = new GameObject(ref missileLancherBullet, Vector3.Zero, BoundingBoxTypes.Box);
                bullet0.body.SetBoundaryPoints(minPos, maxPos);
                bullet0.body.IsDisposable = false;
                bullet0.body.Scale = new Vector3(0.001f, 0.001f, 0.001f);
                bullet0.World = Matrix.CreateRotationY(bullet0.body.EulerRotation.Y) * Matrix.CreateRotationX(bullet0.body.EulerRotation.X)
                   * Matrix.CreateRotationZ(bullet0.body.EulerRotation.Z) * Matrix.CreateScale(bullet0.body.Scale) * Matrix.CreateTranslation(bullet0.body.Position);
                // inverseWorld is set after World has been composed, so it does not enter that
                // matrix; this is the only bullet in the method given the flag.
                bullet0.inverseWorld = true;
                LoadEffect(bullet0.body.Model, ref bullet0.World, ref bullet0.sceneObject);
                bullet0.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                player.missileLauncher.lstbullet.Add(bullet0);
            }




            player.missleLancherAim = new GameTemplateUpdated.SunburnObject();
            Model missileAim = ValdaLor.Engine.Content.Load<Model>("Content/Models/Aim/aim1");
            // The marker starts at the missile launcher body's position, which is still the
            // Vector3.Zero it was created with, since nothing above moves it.
            player.missleLancherAim.body = new GameObject(ref missileAim, player.missileLauncher.body.Position, BoundingBoxTypes.Box);
            player.missleLancherAim.body.SetBoundaryPoints(minPos, maxPos);
            player.missleLancherAim.body.IsDisposable = false;
            // A uniform scale of 4 makes the marker four times the aim1 model's size, and the
            // second marker below uses the same factor.
            player.missleLancherAim.body.Scale = new Vector3(4f, 4f, 4f);
            player.missleLancherAim.World = Matrix.CreateRotationY(player.missleLancherAim.body.EulerRotation.Y) * Matrix.CreateRotationX(player.missleLancherAim.body.EulerRotation.X)
                * Matrix.CreateRotationZ(player.missleLancherAim.body.EulerRotation.Z) * Matrix.CreateScale(player.missleLancherAim.body.Scale) * Matrix.CreateTranslation(player.missleLancherAim.body.Position);
            player.missleLancherAim.inverseWorld = true;
            LoadEffect(player.missleLancherAim.body.Model, ref player.missleLancherAim.World, ref player.missleLancherAim.sceneObject);
            player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            player.gunsAim = new GameTemplateUpdated.SunburnObject();
            Model gunsAim = ValdaLor.Engine.Content.Load<Model>("Content/Models/Aim/aim1");
            // gunsAim is also seeded from the missile launcher's position rather than the current
            // gun's, so both markers start at the same origin point.
            player.gunsAim.body = new GameObject(ref gunsAim, player.missileLauncher.body.Position, BoundingBoxTypes.Box);
            player.gunsAim.body.SetBoundaryPoints(minPos, maxPos);
            player.gunsAim.body.IsDisposable = false;
            player.gunsAim.body.Scale = new Vector3(4f, 4f, 4f);
            // World captures the scale of 4 and the origin position at load time; later changes to
            // the body do not alter this stored matrix.
            player.gunsAim.World = Matrix.CreateRotationY(player.gunsAim.body.EulerRotation.Y) * Matrix.CreateRotationX(player.gunsAim.body.EulerRotation.X)
                * Matrix.CreateRotationZ(player.gunsAim.body.EulerRotation.Z) * Matrix.CreateScale(player.gunsAim.body.Scale) * Matrix.CreateTranslation(player.gunsAim.body.Position);
            player.gunsAim.inverseWorld = true;
            LoadEffect(player.gunsAim.body.Model, ref player.gunsAim.World, ref player.gunsAim.sceneObject);
            player.gunsAim.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

        }


        #endregion

    }
}
