// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices AvatarDescription (what a gamer's Xbox avatar
// looks like). Descriptions are ready at once: a signed-in gamer's is fetched immediately.
using System;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class AvatarDescription
    {
        AvatarDescription(bool isValid)
        {
            IsValid = isValid;
        }

        public bool IsValid { get; private set; }

        public static AvatarDescription CreateRandom()
        {
            return new AvatarDescription(true);
        }

        /// <summary>Fetches the gamer's avatar; completes at once and calls the callback before returning.</summary>
        public static IAsyncResult BeginGetFromGamer(Gamer gamer, AsyncCallback callback, object state)
        {
            DescriptionResult result = new DescriptionResult(new AvatarDescription(gamer != null), state);
            if (callback != null)
                callback(result);
            return result;
        }

        public static AvatarDescription EndGetFromGamer(IAsyncResult result)
        {
            return ((DescriptionResult)result).Description;
        }

        sealed class DescriptionResult : IAsyncResult
        {
            public DescriptionResult(AvatarDescription description, object state)
            {
                Description = description;
                AsyncState = state;
            }

            public AvatarDescription Description { get; private set; }
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}
