// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices Guide (the sign-in and marketplace service),
// which MonoGame lacks. The game is unpaid: IsTrialMode answers true; only a test's own call to
// SetTrialModeForTests may change it. A message box or marketplace offer shows until the next
// GamerServicesComponent update; a message box then completes with its first button.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsTrialMode { get; private set; } = true;

        /// <summary>True while a message box or marketplace offer is on screen.</summary>
        public static bool IsVisible { get { return pendingBox != null || offerShown; } }

        static MessageBoxResult pendingBox;
        static bool offerShown;

        /// <summary>For tests only: lets a test play the paid game or go back to the trial.</summary>
        public static void SetTrialModeForTests(bool isTrialMode)
        {
            IsTrialMode = isTrialMode;
        }

        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text,
            IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            if (IsVisible)
                throw new InvalidOperationException("The Guide is already visible.");
            pendingBox = new MessageBoxResult(callback, state);
            return pendingBox;
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            MessageBoxResult box = (MessageBoxResult)result;
            if (!box.IsCompleted)
                throw new InvalidOperationException("The message box has not closed yet.");
            return box.Button;
        }

        /// <summary>Shows the offer to buy the full game. Nothing is bought here, so the game stays a trial.</summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            offerShown = true;
        }

        /// <summary>Called by GamerServicesComponent each update: closes what is on screen.</summary>
        internal static void Update()
        {
            offerShown = false;
            MessageBoxResult box = pendingBox;
            if (box == null)
                return;
            pendingBox = null;
            box.Complete(0);
        }

        sealed class MessageBoxResult : IAsyncResult
        {
            readonly AsyncCallback callback;
            readonly ManualResetEvent done = new ManualResetEvent(false);

            public MessageBoxResult(AsyncCallback callback, object state)
            {
                this.callback = callback;
                AsyncState = state;
            }

            public int? Button { get; private set; }
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get; private set; }

            public void Complete(int button)
            {
                Button = button;
                IsCompleted = true;
                done.Set();
                if (callback != null)
                    callback(this);
            }
        }
    }
}
