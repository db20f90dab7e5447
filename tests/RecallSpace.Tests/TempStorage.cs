using System;
using System.IO;
using Microsoft.Xna.Framework.Storage;

namespace RecallSpace.Tests
{
    /// <summary>
    /// Points the user's data folder (XDG_DATA_HOME, read by the storage replacement) at a fresh
    /// temporary folder for one test, so saves never reach the real user's folder.
    /// </summary>
    public sealed class TempStorage : IDisposable
    {
        readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        public readonly string Root = Path.Combine(Path.GetTempPath(), "recallspace-tests-" + Guid.NewGuid().ToString("N"));

        public TempStorage()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
        }

        public StorageDevice Device()
        {
            return StorageDevice.EndShowSelector(StorageDevice.BeginShowSelector(null, null));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            Directory.Delete(Root, true);
        }
    }
}
