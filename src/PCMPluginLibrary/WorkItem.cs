/*
 * Wraps one update record and drives its download, abort and install through static
 * TvsuUpdateManager calls, keyed by the record's TaskIndex. The constructor used fixes the item
 * kind. An UpdateInformation gives a TVSU item that makes these calls. A DriverInfo gives a
 * QuDongRenSheng item whose branches do nothing. Each operation catches its exceptions and logs
 * them through Log.LogHelper, so they never reach the caller.
 */
using TvsuUpdateMgrLib;
using Log;
using System;
using System.Threading;

namespace PCMPluginLibrary
{
    public class WorkItem
    {
        public WorkItemTypeEnum WorkItemType { get; private set; }
        /// <summary>
        /// This reads through to the wrapped record, so it is valid only for TVSU items; the other
        /// constructor leaves _item null.
        /// </summary>
        public uint TaskIndex { get { return _item.TaskIndex; } }

        private UpdateInformation _item;
        /// <summary>
        /// 只读，供外部读取参数信息
        /// </summary>
        public UpdateInformation Item { get { return _item; } }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="item">更新信息接口</param>
        public WorkItem(UpdateInformation item)
        {
            _item = item;
            WorkItemType = WorkItemTypeEnum.TVSU;
        }

        /// <summary>
        /// 驱动人生对象
        /// </summary>
        /// <param name="itemOther"></param>
        public WorkItem(DriverInfo itemOther)
        {
            _item = null;
            WorkItemType = WorkItemTypeEnum.QuDongRenSheng;
        }

        public bool OtherItemDownloading(uint hDev, uint hSub, int iStatus, int progress, int iSpeed)
        {
            return true;
        }

        /// <summary>
        /// 开始下载更新，将启动线程管理下载过程
        /// </summary>
        public void StartDownload()
        {
            try
            {
                switch (WorkItemType)
                {
                    case WorkItemTypeEnum.TVSU:
                        // The SDK download call runs on a pool thread so StartDownload returns at
                        // once; exceptions thrown there are logged on that thread.
                        ThreadPool.QueueUserWorkItem((state) =>
                        {
                            try
                            {
                                TvsuUpdateManager.StartDownload(TaskIndex);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error(ex);
                            }
                        });
                        // This logs right after queuing, so the entry can appear before the SDK
                        // download has started or failed.
                        LogHelper.Info(String.Format("{0}.{1}|*Start Download* by *TVSU SDK*.TaskIndex=[{2}],Title=[{3}]", this.ToString(), "StartDownload", TaskIndex, Item.Title));
                        break;
                    case WorkItemTypeEnum.QuDongRenSheng:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Covers only queuing and the log call; failures inside the queued download are
                // handled by the inner catch on the pool thread.
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 取消下载更新
        /// </summary>
        public void AbortDowndoad()
        {
            try
            {
                switch (WorkItemType)
                {
                    case WorkItemTypeEnum.TVSU:
                        // Unlike StartDownload, the abort runs synchronously on the caller's
                        // thread.
                        TvsuUpdateManager.AbortDownload(TaskIndex);
                        LogHelper.Info(String.Format("{0}.{1}|*Abort Download* by *TVSU SDK*.TaskIndex=[{2}],Title=[{3}]", this.ToString(), "AbortDowndoad", TaskIndex, Item.Title));
                        break;
                    case WorkItemTypeEnum.QuDongRenSheng:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 对更新进行安装
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool Install(ref int installResultCode)
        {
            try
            {
                switch (WorkItemType)
                {
                    case WorkItemTypeEnum.TVSU:
                        // The SDK's own result code goes back through installResultCode. On a
                        // QuDongRenSheng item the code keeps whatever value the caller passed in.
                        installResultCode = TvsuUpdateManager.InstallUpdate(TaskIndex);
                        LogHelper.Info(String.Format("{0}.{1}|*Install Item* by *TVSU SDK*.TaskIndex=[{2}],Title=[{3}]", this.ToString(), "Install", TaskIndex, Item.Title));
                        break;
                    case WorkItemTypeEnum.QuDongRenSheng:
                        break;
                }

                // true only means no exception was thrown; whether the install succeeded must be
                // read from installResultCode.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                // If InstallUpdate itself threw, installResultCode was never assigned and still
                // holds the caller's value.
                return false;
            }
        }
    }

    /// <summary>
    /// Values start at 1, but every WorkItem sets its kind in the constructor.
    /// </summary>
    public enum WorkItemTypeEnum
    {
        TVSU = 1,
        QuDongRenSheng = 2
    }
}
