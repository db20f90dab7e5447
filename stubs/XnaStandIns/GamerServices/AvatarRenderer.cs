// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices AvatarRenderer and AvatarRendererState (the
// Xbox avatar renderer). The stand-in is ready at once; its skeleton has the avatar's 71 bones, all
// hanging from the root, in a bind pose of identity matrices. It draws nothing.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum AvatarRendererState
    {
        Ready
    }

    public class AvatarRenderer : IDisposable
    {
        public const int BoneCount = 71;

        static readonly IList<Matrix> bindPose = CreateBindPose();
        static readonly IList<int> parentBones = CreateParentBones();

        public AvatarRenderer(AvatarDescription description)
        {
            Description = description;
            World = Matrix.Identity;
            View = Matrix.Identity;
            Projection = Matrix.Identity;
        }

        public AvatarDescription Description { get; private set; }
        public AvatarRendererState State { get { return AvatarRendererState.Ready; } }
        public IList<Matrix> BindPose { get { return bindPose; } }
        /// <summary>Parent index of each bone; -1 for the root. A parent always comes before its children.</summary>
        public IList<int> ParentBones { get { return parentBones; } }
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }

        static IList<Matrix> CreateBindPose()
        {
            Matrix[] pose = new Matrix[BoneCount];
            for (int i = 0; i < BoneCount; i++)
                pose[i] = Matrix.Identity;
            return Array.AsReadOnly(pose);
        }

        static IList<int> CreateParentBones()
        {
            int[] parents = new int[BoneCount];
            parents[0] = -1;
            return Array.AsReadOnly(parents);
        }
    }
}
