using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValdaLor
{
    /// <summary>
    /// A model placed in the world: position, Euler rotation, scale and a bounding box.
    /// </summary>
    public class GameObject
    {
        private Model model;
        private Vector3 position;
        private Vector3 eulerRotation;
        private Vector3 scale = Vector3.One;
        private BoundingBoxTypes boundingBoxType;
        //the box of the model around its origin, before scale and position
        private BoundingBox localBox;
        //the limits Position is kept within, once set
        private bool hasBoundary;
        private Vector3 minBoundary;
        private Vector3 maxBoundary;
        private bool isDisposable = true;

        public Model Model
        {
            get { return model; }
        }
        /// <summary>
        /// Kept within the boundary points when they are set.
        /// </summary>
        public Vector3 Position
        {
            get { return position; }
            set { position = hasBoundary ? Vector3.Clamp(value, minBoundary, maxBoundary) : value; }
        }
        public Vector3 EulerRotation
        {
            get { return eulerRotation; }
            set { eulerRotation = value; }
        }
        public Vector3 Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        public bool IsDisposable
        {
            get { return isDisposable; }
            set { isDisposable = value; }
        }
        /// <summary>
        /// Replaces the model's box with a box of this size centred on the object.
        /// </summary>
        public Vector3 BoundingBoxSize
        {
            set { localBox = new BoundingBox(-value / 2f, value / 2f); }
        }
        /// <summary>
        /// The box in the world: the model's box scaled and moved to Position.
        /// </summary>
        public BoundingBox BoundingBox
        {
            get { return new BoundingBox(localBox.Min * scale + position, localBox.Max * scale + position); }
        }

        public GameObject(ref Model model, Vector3 position)
            : this(ref model, position, BoundingBoxTypes.Simple)
        {
        }
        public GameObject(ref Model model, Vector3 position, BoundingBoxTypes boundingBoxType)
        {
            this.model = model;
            this.position = position;
            this.boundingBoxType = boundingBoxType;
            localBox = ModelBox(model);
        }

        /// <summary>
        /// The limits the object's position is kept within.
        /// </summary>
        public void SetBoundaryPoints(Vector3 min, Vector3 max)
        {
            minBoundary = min;
            maxBoundary = max;
            hasBoundary = true;
            Position = position;
        }

        /// <summary>
        /// The box around the spheres of the model's meshes.
        /// </summary>
        private static BoundingBox ModelBox(Model model)
        {
            if (model == null || model.Meshes.Count == 0)
                return new BoundingBox();
            BoundingSphere sphere = model.Meshes[0].BoundingSphere;
            for (int i = 1; i < model.Meshes.Count; i++)
                sphere = BoundingSphere.CreateMerged(sphere, model.Meshes[i].BoundingSphere);
            return BoundingBox.CreateFromSphere(sphere);
        }
    }
}
