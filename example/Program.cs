using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Log;
using PCMPluginLibrary;
using TvsuUpdateMgrLib;

namespace Example
{
    /// <summary>
    /// Does the host program's part: queues a TVSU update for each title on the command line and one
    /// QuDongRenSheng item, starts and installs each, and reports through the plugin callback.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            PluginCallbackType callback = (action, content) => Console.WriteLine(String.Format("[{0}] {1}", action, content));
            string logPath = Path.Combine(Path.GetTempPath(), "PCMPluginExample.log");
            callback("InitLog", String.Format("{0} -> {1}", logPath, LogHelper.InitLog(logPath)));

            WorkQueue queue = new WorkQueue();
            for (int i = 0; i < args.Length; i++)
            {
                queue.Push(new WorkItem(new UpdateInformation((uint)(i + 1), args[i])));
            }
            queue.Push(new WorkItem(new DriverInfo()));

            List<WorkItem> started = new List<WorkItem>();
            WorkItem item;
            while ((item = queue.Pop()) != null)
            {
                callback("StartDownload", item.WorkItemType.ToString());
                item.StartDownload();
                started.Add(item);
            }

            // The TVSU downloads run on pool threads.
            Thread.Sleep(500);
            foreach (WorkItem workItem in started)
            {
                int installResultCode = -1;
                bool installed = workItem.Install(ref installResultCode);
                callback("Install", String.Format("{0}: installed={1}, code={2}", workItem.WorkItemType, installed, installResultCode));
            }
        }
    }
}
