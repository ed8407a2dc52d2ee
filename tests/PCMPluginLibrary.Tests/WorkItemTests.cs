/*
 * Checks WorkItem for both kinds of item. For a TVSU item, Install returns true but leaves a
 * non-zero code until its download has finished. For a TVSU item with null update information,
 * Install returns false and leaves the code as it was. For a QuDongRenSheng item, Install succeeds
 * without writing the code.
 */
using System;
using System.Threading;
using TvsuUpdateMgrLib;
using Xunit;

namespace PCMPluginLibrary.Tests
{
    public class WorkItemTests
    {
        [Fact]
        public void TvsuItemInstallsOnlyAfterDownload()
        {
            WorkItem item = new WorkItem(new UpdateInformation(101, "BIOS Update"));
            int code = 0;
            Assert.True(item.Install(ref code));
            Assert.NotEqual(0, code);

            item.StartDownload();
            // The download runs on a pool thread, so Install is polled every 20 ms until the code
            // turns 0 or five seconds pass.
            DateTime deadline = DateTime.Now.AddSeconds(5);
            while (item.Install(ref code) && code != 0 && DateTime.Now < deadline)
            {
                Thread.Sleep(20);
            }
            Assert.Equal(0, code);

            // After the abort, Install must again report a non-zero code.
            item.AbortDowndoad();
            Assert.True(item.Install(ref code));
            Assert.NotEqual(0, code);
        }

        [Fact]
        public void TvsuItemWithoutUpdateInformationFailsInstall()
        {
            WorkItem item = new WorkItem((UpdateInformation)null);
            int code = 7;
            Assert.False(item.Install(ref code));
            Assert.Equal(7, code);
            item.AbortDowndoad();

            // The download fails on the pool thread; that must not end the process.
            item.StartDownload();
            Thread.Sleep(200);
        }

        [Fact]
        public void QuDongRenShengItemInstallsWithoutCode()
        {
            WorkItem item = new WorkItem(new DriverInfo());
            Assert.Equal(WorkItemTypeEnum.QuDongRenSheng, item.WorkItemType);
            item.StartDownload();
            item.AbortDowndoad();

            int code = 7;
            Assert.True(item.Install(ref code));
            Assert.Equal(7, code);
        }
    }
}
