// Stand-in for the Xbox 360 storage device (Microsoft.Xna.Framework.Storage), which MonoGame does not have.
// Each container is a real folder under SaveFolder (setting: environment variable ELDENEX_SAVE_DIR).
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        public static string SaveFolder { get; set; } = Environment.GetEnvironmentVariable("ELDENEX_SAVE_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EldeNex");

        /// <summary>
        /// Always true in this stub, unlike XNA, where it turns false once the storage device is
        /// removed.
        /// </summary>
        public bool IsConnected { get { return true; } }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            return Done(new StorageDevice(), callback);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return Done(new StorageContainer(Directory.CreateDirectory(Path.Combine(SaveFolder, displayName)).FullName), callback);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }

        private static Task<T> Done<T>(T value, AsyncCallback callback)
        {
            Task<T> task = Task.FromResult(value);
            if (callback != null) callback(task);
            return task;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder) { this.folder = folder; }

        public bool FileExists(string file) { return File.Exists(Path.Combine(folder, file)); }

        public void DeleteFile(string file) { File.Delete(Path.Combine(folder, file)); }

        public Stream CreateFile(string file) { return File.Create(Path.Combine(folder, file)); }

        public Stream OpenFile(string file, FileMode mode) { return File.Open(Path.Combine(folder, file), mode); }

        /// <summary>
        /// Does nothing in this stub, unlike XNA, where disposing the container commits its changes
        /// to the device.
        /// </summary>
        public void Dispose() { }
    }
}
