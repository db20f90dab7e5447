// Stands in for XNA 4's Microsoft.Xna.Framework.Storage.StorageContainer, which MonoGame lacks.
// A container is a folder named after the title under the device's data folder; its files are
// real files in that folder.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageContainer : IDisposable
    {
        readonly string displayName;
        readonly string folderPath;
        bool isDisposed;

        internal StorageContainer(string displayName, string folderPath)
        {
            this.displayName = displayName;
            this.folderPath = folderPath;
        }

        public bool FileExists(string file)
        {
            return File.Exists(PathOf(file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(PathOf(file), fileMode);
        }

        public void Dispose()
        {
            isDisposed = true;
        }

        string PathOf(string file)
        {
            if (isDisposed)
                throw new ObjectDisposedException(displayName);
            return Path.Combine(folderPath, file);
        }
    }
}
