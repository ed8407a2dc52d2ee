// Stand-in for the TVSU SDK (TvsuUpdateMgrLib), which drives the host's update service to download
// updates from the vendor and install them on the device. Here a download only marks its task index
// as finished, and an install succeeds for a finished one.
using System.Collections.Generic;

namespace TvsuUpdateMgrLib
{
    public class UpdateInformation
    {
        public uint TaskIndex { get; private set; }
        public string Title { get; private set; }

        public UpdateInformation(uint taskIndex, string title)
        {
            TaskIndex = taskIndex;
            Title = title;
        }
    }

    public static class TvsuUpdateManager
    {
        private static readonly HashSet<uint> _downloaded = new HashSet<uint>();
        private static readonly object _downloadLock = new object();

        public static void StartDownload(uint taskIndex)
        {
            lock (_downloadLock)
            {
                _downloaded.Add(taskIndex);
            }
        }

        public static void AbortDownload(uint taskIndex)
        {
            lock (_downloadLock)
            {
                _downloaded.Remove(taskIndex);
            }
        }

        /// <summary>
        /// Gives 0 for a task whose download has finished, and -1 for any other.
        /// </summary>
        public static int InstallUpdate(uint taskIndex)
        {
            lock (_downloadLock)
            {
                return _downloaded.Contains(taskIndex) ? 0 : -1;
            }
        }
    }
}
