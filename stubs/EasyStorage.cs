// Stand-in for EasyStorage, the XNA save-game library the game was built with (not in the repository,
// served by no registry): a small working replacement with only the members the game calls.
// There is one save device, the user's data folder (on Linux $XDG_DATA_HOME or ~/.local/share):
// a container is the folder FistPuncher/<container> in it, and each file is a real file there.
// The device is chosen as soon as the game prompts for it; DeviceSelected fires on the component's
// next update (the game subscribes to it after the prompt). Nothing is ever canceled or disconnected.
using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace EasyStorage
{
    /// <summary>
    /// Reads or writes one file's contents.
    /// </summary>
    public delegate void FileAction(Stream stream);

    public enum Language
    {
        English,
        French,
        Spanish
    }

    public static class EasyStorageSettings
    {
        /// <summary>
        /// Sets the languages of the library's prompts. This stand-in shows no prompts.
        /// </summary>
        public static void SetSupportedLanguages(params Language[] languages)
        {
        }
    }

    /// <summary>
    /// What a handler asks the device to do after the selector was canceled or the device disconnected.
    /// </summary>
    public enum SaveDeviceEventResponse
    {
        Nothing,
        Prompt,
        Force
    }

    public class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
    }

    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
        bool FileExists(string containerName, string fileName);
        void Load(string containerName, string fileName, FileAction loadAction);
        void SaveAsync(string containerName, string fileName, FileAction saveAction);
        void Delete(string containerName, string fileName);
    }

    /// <summary>
    /// A save device: a game component whose containers are folders.
    /// </summary>
    public abstract class SaveDevice : IGameComponent, IUpdateable, IAsyncSaveDevice
    {
        string folder;
        bool promptPending;

        public event EventHandler<EventArgs> DeviceSelected;
        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;
        public event EventHandler<EventArgs> EnabledChanged;
        public event EventHandler<EventArgs> UpdateOrderChanged;

        public bool Enabled
        {
            get { return true; }
        }

        public int UpdateOrder
        {
            get { return 0; }
        }

        /// <summary>
        /// True once a device is chosen.
        /// </summary>
        public bool IsReady
        {
            get { return folder != null; }
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Chooses the device at once; DeviceSelected fires on the next update.
        /// </summary>
        public void PromptForDevice()
        {
            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "FistPuncher");
            promptPending = true;
        }

        public void Update(GameTime gameTime)
        {
            if (promptPending)
            {
                promptPending = false;
                if (DeviceSelected != null)
                    DeviceSelected(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The size in bytes of the drive that holds the saves.
        /// </summary>
        public long GetTotalSpace()
        {
            Directory.CreateDirectory(folder);
            return new DriveInfo(folder).TotalSize;
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(Path.Combine(folder, containerName, fileName));
        }

        public void Load(string containerName, string fileName, FileAction loadAction)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(folder, containerName, fileName)))
                loadAction(stream);
        }

        /// <summary>
        /// Writes the file at once, creating its container if needed.
        /// </summary>
        public void SaveAsync(string containerName, string fileName, FileAction saveAction)
        {
            Directory.CreateDirectory(Path.Combine(folder, containerName));
            // This write blocks until it is done, whereas EasyStorage's own SaveAsync returns at
            // once and writes on a background thread.
            using (FileStream stream = File.Create(Path.Combine(folder, containerName, fileName)))
                saveAction(stream);
        }

        public void Delete(string containerName, string fileName)
        {
            File.Delete(Path.Combine(folder, containerName, fileName));
        }
    }

    /// <summary>
    /// The save device shared by all players.
    /// </summary>
    public class SharedSaveDevice : SaveDevice
    {
    }
}
