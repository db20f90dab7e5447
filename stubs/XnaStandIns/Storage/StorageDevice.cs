// Stands in for XNA 4's Microsoft.Xna.Framework.Storage.StorageDevice, which MonoGame lacks.
// The device is the user's data folder (XDG_DATA_HOME or ~/.local/share on Linux, the local
// application data folder elsewhere); each container opened on it is a folder there.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        // The folder under which every container of this device lives.
        readonly string rootPath;

        StorageDevice(string rootPath)
        {
            this.rootPath = rootPath;
        }

        /// <summary>
        /// True while the data folder can be reached (created if missing).
        /// </summary>
        public bool IsConnected
        {
            get
            {
                try
                {
                    Directory.CreateDirectory(rootPath);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Asks for a storage device. There is one device, the user's data folder, so the request
        /// completes at once with it.
        /// </summary>
        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
            return Complete(new StorageDevice(Path.Combine(dataFolder, "SavedGames")), callback, state);
        }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return BeginShowSelector(callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        /// <summary>
        /// Opens the container named displayName, a folder of that name on this device, creating
        /// it when it does not exist yet.
        /// </summary>
        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string path = Path.Combine(rootPath, displayName);
            Directory.CreateDirectory(path);
            return Complete(new StorageContainer(displayName, path), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedResult)result).Value;
        }

        static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            CompletedResult result = new CompletedResult(value, state);
            if (callback != null)
                callback(result);
            return result;
        }

        /// <summary>
        /// The result of a request that completed when it was made.
        /// </summary>
        sealed class CompletedResult : IAsyncResult
        {
            readonly ManualResetEvent waitHandle = new ManualResetEvent(true);

            public CompletedResult(object value, object state)
            {
                Value = value;
                AsyncState = state;
            }

            public object Value { get; private set; }
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return waitHandle; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}
