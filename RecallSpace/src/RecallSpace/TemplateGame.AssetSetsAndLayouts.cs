/*
 * Maps numbered asset sets onto content loaders and builds the level geometry the scene reads from
 * SceneEnv. Each LoadSet method forwards to one loader, and two of them load nothing. The memory
 * loaders put textures into fixed slots of lstMemoryScreens and lstMemoryLockScreens, so both
 * collections must already have room for indices 0 to 9. The layout loaders load their models
 * first and then run the same steps for each piece: wrap it in a game object at the origin, give
 * it the shared minPos/maxPos boundary points, scale it, build its World matrix, pass it to
 * LoadEffect for a sceneObject, and mark that object as rendered and shadow-casting. Because every
 * piece reads minPos and maxPos, those fields must hold their intended values before a layout
 * loader runs.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RecallSpace;

using ValdaLor;
using YGameObject = ValdaLor.GameObject;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;




using DPSF;
#endregion


namespace RecallSpace
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each LoadSet method is a thin entry point that calls exactly one loader, or none. A
        /// caller picks a set by calling its method and never passes arguments. Any ordering
        /// between sets comes from the loaders they call, for example the memory slot layout
        /// described below.
        /// </summary>
        public void LoadSet42Assets()
        {
            LoadAliens();
        }

        public void LoadSet43Assets()
        {
            LoadFortZombies();
        }

        public void LoadSet44Assets()
        {
            LoadStoneZombies();
        }

        public void LoadSet45Assets()
        {
            LoadLayout1();
        }

        public void LoadSet46Assets()
        {
            LoadLayout2();
        }

        public void LoadSet47Assets()
        {
            LoadLayout3();
        }

        public void LoadSet48Assets()
        {
            LoadAudio1();
        }

        /// <summary>
        /// This set has an empty body, so calling it loads and changes nothing.
        /// </summary>
        public void LoadSet49Assets()
        {
        }

        /// <summary>
        /// In file order the set numbers run 48, 49, 410, 411, 412 and then 51. The digits after
        /// the leading 4 therefore count upward, and 410 follows 49.
        /// </summary>
        public void LoadSet410Assets()
        {
            LoadAudio2();
        }

        /// <summary>
        /// This is the second empty set, so calling it has no effect.
        /// </summary>
        public void LoadSet411Assets()
        {
        }

        public void LoadSet412Assets()
        {
            LoadAudio3();
        }

        /// <summary>
        /// Sets 51 through 512 map one to one onto LoadMemoryScreens1 through LoadMemoryScreens12.
        /// Loading every memory texture means calling all twelve.
        /// </summary>
        public void LoadSet51Assets()
        {
            LoadMemoryScreens1();
        }

        public void LoadSet52Assets()
        {
            LoadMemoryScreens2();
        }

        public void LoadSet53Assets()
        {
            LoadMemoryScreens3();
        }

        public void LoadSet54Assets()
        {
            LoadMemoryScreens4();
        }

        public void LoadSet55Assets()
        {
            LoadMemoryScreens5();
        }

        public void LoadSet56Assets()
        {
            LoadMemoryScreens6();
        }

        public void LoadSet57Assets()
        {
            LoadMemoryScreens7();
        }

        public void LoadSet58Assets()
        {
            LoadMemoryScreens8();
        }

        public void LoadSet59Assets()
        {
            LoadMemoryScreens9();
        }

        public void LoadSet510Assets()
        {
            LoadMemoryScreens10();
        }

        public void LoadSet511Assets()
        {
            LoadMemoryScreens11();
        }

        public void LoadSet512Assets()
        {
            LoadMemoryScreens12();
        }

        /// <summary>
        /// This is the only memory loader that also sets leftArrow and rightArrow. The other eleven
        /// only fill collection slots.
        /// </summary>
        public void LoadMemoryScreens1()
        {
            leftArrow = Content.Load<Texture2D>("Textures/Arrows/left_arrow");
            rightArrow = Content.Load<Texture2D>("Textures/Arrows/right_arrow");
            // Assigning by index does not grow the collection. lstMemoryScreens must already have
            // an element at index 0, or this line throws. By LoadMemoryScreens6 it must reach
            // index 9.
            lstMemoryScreens[0] = Content.Load<Texture2D>("Textures/MemoryTex/w1");
        }

        public void LoadMemoryScreens2()
        {
            // The slot index is the texture's number minus one. For example, w2 goes to slot 1 and
            // w10 goes to slot 9.
            lstMemoryScreens[1] = Content.Load<Texture2D>("Textures/MemoryTex/w2");
        }

        public void LoadMemoryScreens3()
        {
            // From here on, most loaders fill two adjacent slots per call. Skipping one set leaves
            // its slots holding whatever they held before.
            lstMemoryScreens[2] = Content.Load<Texture2D>("Textures/MemoryTex/w3");
            lstMemoryScreens[3] = Content.Load<Texture2D>("Textures/MemoryTex/w4");
        }

        public void LoadMemoryScreens4()
        {
            lstMemoryScreens[4] = Content.Load<Texture2D>("Textures/MemoryTex/w5");
            lstMemoryScreens[5] = Content.Load<Texture2D>("Textures/MemoryTex/w6");
        }

        public void LoadMemoryScreens5()
        {
            // The pairs continue in step: w7 and w8 go to slots 6 and 7.
            lstMemoryScreens[6] = Content.Load<Texture2D>("Textures/MemoryTex/w7");
            lstMemoryScreens[7] = Content.Load<Texture2D>("Textures/MemoryTex/w8");
        }

        public void LoadMemoryScreens6()
        {
            // After this call, slots 0 to 9 of lstMemoryScreens are filled, provided sets 51 to 56
            // have all run.
            lstMemoryScreens[8] = Content.Load<Texture2D>("Textures/MemoryTex/w9");
            lstMemoryScreens[9] = Content.Load<Texture2D>("Textures/MemoryTex/w10");
        }

        public void LoadMemoryScreens7()
        {
            // The loaders switch to lstMemoryLockScreens, which follows the same rule: lock_N goes
            // to slot N minus one. This collection must also already have elements up to index 9.
            lstMemoryLockScreens[0] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_1");
            lstMemoryLockScreens[1] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_2");
        }

        public void LoadMemoryScreens8()
        {
            lstMemoryLockScreens[2] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_3");
            lstMemoryLockScreens[3] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_4");
        }

        public void LoadMemoryScreens9()
        {
            lstMemoryLockScreens[4] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_5");
            lstMemoryLockScreens[5] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_6");
        }

        public void LoadMemoryScreens10()
        {
            // This set loads a single texture, lock_7, into slot 6. The next set continues with
            // slots 7 and 8.
            lstMemoryLockScreens[6] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_7");
        }

        public void LoadMemoryScreens11()
        {
            // Content.Load caches by asset name. Running a loader a second time returns the same
            // texture instances and writes them back into the same slots.
            lstMemoryLockScreens[7] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_8");
            lstMemoryLockScreens[8] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_9");
        }

        public void LoadMemoryScreens12()
        {
            // This is the last slot. After sets 57 to 512 have all run, lstMemoryLockScreens holds
            // lock_1 through lock_10 in slots 0 to 9.
            lstMemoryLockScreens[9] = Content.Load<Texture2D>("Textures/MemoryLockTex/lock_10");
        }

        /// <summary>
        /// Builds layout 1 from three models: the tunnel shell, the window frames and the window
        /// glass. All three get the same origin, boundary points and scale, so they share one world
        /// transform unless a body's rotation or position differs.
        /// </summary>
        public void LoadLayout1()
        {
            // These paths begin with "Content/" because they go through ValdaLor.Engine.Content,
            // not the game's own Content manager, which resolves names against its own root.
            Model model = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Layouts/L1/main_tunnel_model_1_v03");
            // All three models load before any object is built. If one asset fails to load, the
            // exception stops the method before SceneEnv.layout1 is replaced.
            Model lay1WindowsFrame = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Layouts/L1/window frames_model_1");
            Model lay1WindowGlass = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Layouts/L1/window glass_model_1_v02");
            
            // load the model with 0,0,0 position
            GameTemplateUpdated.SceneEnv.layout1 = new GameTemplateUpdated.Layout();
            // The model local is passed by ref, so the constructor may change what it refers to.
            // LoadEffect below reads body.Model rather than the local.
            GameTemplateUpdated.SceneEnv.layout1.body = new YGameObject(ref model, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            // minPos and maxPos are fields shared by every piece built in this file. Every body
            // receives the same boundary points, taken from whatever those fields hold when this
            // runs.
            GameTemplateUpdated.SceneEnv.layout1.body.SetBoundaryPoints(minPos, maxPos);
            // Only Y is scaled. With zero rotation and the origin position, a model-space point
            // (2, 4, 6) ends up at (2, 3, 6).
            GameTemplateUpdated.SceneEnv.layout1.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            // XNA multiplies row vectors, so a vertex is rotated about X, then Y, then Z, then
            // scaled, then moved. Because scaling comes after rotation, the 0.75 squashes along
            // world Y rather than the model's own Y axis. Matrix is a struct, so World keeps this
            // value even if body.Scale or Position changes later, until something recomputes it.
            GameTemplateUpdated.SceneEnv.layout1.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.layout1.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.layout1.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.layout1.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.layout1.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.layout1.body.Position);
            // LoadEffect receives World and sceneObject by ref. The next line dereferences
            // sceneObject, so this step relies on LoadEffect leaving a non-null object in that
            // field.
            LoadEffect(GameTemplateUpdated.SceneEnv.layout1.body.Model, ref GameTemplateUpdated.SceneEnv.layout1.World, ref GameTemplateUpdated.SceneEnv.layout1.sceneObject);
            // The shell both renders and casts shadows. The frame and glass pieces below are set
            // the same way.
            GameTemplateUpdated.SceneEnv.layout1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

            // The frames use the plain scene object type rather than Layout, but go through the
            // same six steps as the shell.
            GameTemplateUpdated.SceneEnv.layout1WindowsFrame = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body = new YGameObject(ref lay1WindowsFrame, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.layout1WindowsFrame.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.Position);
            // The frame gets its own World and sceneObject fields, so its effect and visibility
            // can be changed without touching the shell.
            LoadEffect(GameTemplateUpdated.SceneEnv.layout1WindowsFrame.body.Model, ref GameTemplateUpdated.SceneEnv.layout1WindowsFrame.World, ref GameTemplateUpdated.SceneEnv.layout1WindowsFrame.sceneObject);
            GameTemplateUpdated.SceneEnv.layout1WindowsFrame.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The glass is a separate model with its own sceneObject, built exactly like the
            // frame.
            GameTemplateUpdated.SceneEnv.layout1WindowGlass = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.layout1WindowGlass.body = new YGameObject(ref lay1WindowGlass, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.layout1WindowGlass.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.Position);
            // The glass's World is built from its own body. It only matches the shell's World
            // while their rotation, scale and position agree.
            LoadEffect(GameTemplateUpdated.SceneEnv.layout1WindowGlass.body.Model, ref GameTemplateUpdated.SceneEnv.layout1WindowGlass.World, ref GameTemplateUpdated.SceneEnv.layout1WindowGlass.sceneObject);
            // After this line, all three layout 1 pieces are visible and cast shadows.
            GameTemplateUpdated.SceneEnv.layout1WindowGlass.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }

        /// <summary>
        /// Builds layout 2 from seven models: the shell, five exits and the entrance door. Each one
        /// is stored in its own SceneEnv field and prepared with the same steps as layout 1.
        /// </summary>
        public void LoadLayout2()
        {
            // The layout shell loads through ValdaLor.Engine.Content with a "Content/" prefix. The
            // exits and the door load through the game's Content manager without that prefix, so
            // each path is relative to the root of the manager that loads it.
            Model layoutModel = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Layouts/L2/layout_2");
            // Content here is the game's own content manager, so these names have no "Content/"
            // prefix.
            Model layoutModelExit1 = Content.Load<Model>("Models/Recall/LayoutExits/L2/layout2_exit1");
            Model layoutModelExit2 = Content.Load<Model>("Models/Recall/LayoutExits/L2/layout2_exit2");
            Model layoutModelExit3 = Content.Load<Model>("Models/Recall/LayoutExits/L2/layout2_exit3");
            Model layoutModelExit4 = Content.Load<Model>("Models/Recall/LayoutExits/L2/layout2_exit4");
            Model layoutModelExit5 = Content.Load<Model>("Models/Recall/LayoutExits/L2/layout2_exit5");
            // All seven loads finish before any SceneEnv field is written. A failed load therefore
            // leaves the previous layout 2 fields untouched.
            Model layoutModelEnt = Content.Load<Model>("Models/Recall/LayoutExits/L2/entrance_door");

            // load the model with 0,0,0 position
            GameTemplateUpdated.SceneEnv.layout2 = new GameTemplateUpdated.Layout();
            // The shell is built exactly like layout 1's shell, with the same origin, boundary
            // points and scale.
            GameTemplateUpdated.SceneEnv.layout2.body = new YGameObject(ref layoutModel, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.layout2.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.layout2.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.layout2.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.layout2.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.layout2.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.layout2.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.layout2.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.layout2.body.Position);
            // As in layout 1, the Visibility assignment on the next line depends on LoadEffect
            // having filled the shell's sceneObject.
            LoadEffect(GameTemplateUpdated.SceneEnv.layout2.body.Model, ref GameTemplateUpdated.SceneEnv.layout2.World, ref GameTemplateUpdated.SceneEnv.layout2.sceneObject);
            GameTemplateUpdated.SceneEnv.layout2.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The exits are stored separately as lay2Exit1 through lay2Exit5, each with its own
            // World and sceneObject. The order of the blocks only decides which field each model
            // lands in.
            GameTemplateUpdated.SceneEnv.lay2Exit1 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay2Exit1.body = new YGameObject(ref layoutModelExit1, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.lay2Exit1.body.SetBoundaryPoints(minPos, maxPos);
            // Every exit gets the same 0.75 Y scale as the shell. Without that, an exit would
            // stand taller than the shell it belongs to.
            GameTemplateUpdated.SceneEnv.lay2Exit1.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.lay2Exit1.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay2Exit1.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay2Exit1.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay2Exit1.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay2Exit1.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay2Exit1.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay2Exit1.body.Model, ref GameTemplateUpdated.SceneEnv.lay2Exit1.World, ref GameTemplateUpdated.SceneEnv.lay2Exit1.sceneObject);
            GameTemplateUpdated.SceneEnv.lay2Exit1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The exit 2 block repeats the exit 1 block step for step.
            GameTemplateUpdated.SceneEnv.lay2Exit2 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay2Exit2.body = new YGameObject(ref layoutModelExit2, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.lay2Exit2.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay2Exit2.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.lay2Exit2.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay2Exit2.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay2Exit2.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay2Exit2.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay2Exit2.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay2Exit2.body.Position);
            // Each exit's World is computed from its own body before LoadEffect runs, because
            // LoadEffect receives that World by ref.
            LoadEffect(GameTemplateUpdated.SceneEnv.lay2Exit2.body.Model, ref GameTemplateUpdated.SceneEnv.lay2Exit2.World, ref GameTemplateUpdated.SceneEnv.lay2Exit2.sceneObject);
            GameTemplateUpdated.SceneEnv.lay2Exit2.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The exit 3 block repeats the same steps.
            GameTemplateUpdated.SceneEnv.lay2Exit3 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay2Exit3.body = new YGameObject(ref layoutModelExit3, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.lay2Exit3.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay2Exit3.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.lay2Exit3.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay2Exit3.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay2Exit3.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay2Exit3.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay2Exit3.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay2Exit3.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay2Exit3.body.Model, ref GameTemplateUpdated.SceneEnv.lay2Exit3.World, ref GameTemplateUpdated.SceneEnv.lay2Exit3.sceneObject);
            GameTemplateUpdated.SceneEnv.lay2Exit3.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The exit 4 block repeats the same steps.
            GameTemplateUpdated.SceneEnv.lay2Exit4 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay2Exit4.body = new YGameObject(ref layoutModelExit4, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.lay2Exit4.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay2Exit4.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.lay2Exit4.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay2Exit4.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay2Exit4.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay2Exit4.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay2Exit4.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay2Exit4.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay2Exit4.body.Model, ref GameTemplateUpdated.SceneEnv.lay2Exit4.World, ref GameTemplateUpdated.SceneEnv.lay2Exit4.sceneObject);
            GameTemplateUpdated.SceneEnv.lay2Exit4.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The exit 5 block repeats the same steps.
            GameTemplateUpdated.SceneEnv.lay2Exit5 = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay2Exit5.body = new YGameObject(ref layoutModelExit5, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.lay2Exit5.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay2Exit5.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.lay2Exit5.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay2Exit5.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay2Exit5.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay2Exit5.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay2Exit5.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay2Exit5.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay2Exit5.body.Model, ref GameTemplateUpdated.SceneEnv.lay2Exit5.World, ref GameTemplateUpdated.SceneEnv.lay2Exit5.sceneObject);
            GameTemplateUpdated.SceneEnv.lay2Exit5.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The entrance door model is stored as lay2Entry and prepared like the exits.
            GameTemplateUpdated.SceneEnv.lay2Entry = new GameTemplateUpdated.SunburnObject();
            GameTemplateUpdated.SceneEnv.lay2Entry.body = new YGameObject(ref layoutModelEnt, new Vector3(0, 0, 0), BoundingBoxTypes.MeshBased);
            GameTemplateUpdated.SceneEnv.lay2Entry.body.SetBoundaryPoints(minPos, maxPos);
            GameTemplateUpdated.SceneEnv.lay2Entry.body.Scale = new Vector3(1.0f, 0.75f, 1.0f);
            GameTemplateUpdated.SceneEnv.lay2Entry.World = Matrix.CreateRotationX(GameTemplateUpdated.SceneEnv.lay2Entry.body.EulerRotation.X) *
                                   Matrix.CreateRotationY(GameTemplateUpdated.SceneEnv.lay2Entry.body.EulerRotation.Y) *
                                   Matrix.CreateRotationZ(GameTemplateUpdated.SceneEnv.lay2Entry.body.EulerRotation.Z) *
                                   Matrix.CreateScale(GameTemplateUpdated.SceneEnv.lay2Entry.body.Scale) *
                                   Matrix.CreateTranslation(GameTemplateUpdated.SceneEnv.lay2Entry.body.Position);
            LoadEffect(GameTemplateUpdated.SceneEnv.lay2Entry.body.Model, ref GameTemplateUpdated.SceneEnv.lay2Entry.World, ref GameTemplateUpdated.SceneEnv.lay2Entry.sceneObject);
            // After this line, all seven layout 2 pieces are rendered and cast shadows.
            GameTemplateUpdated.SceneEnv.lay2Entry.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }
    }
}
