/*
 * Declares enumerations for update-check results, install steps, item states, reboot needs,
 * download outcomes, severities and update kinds.
 */
namespace PCMPluginLibrary
{
    /// <summary>
    /// Check更新状态枚举
    /// </summary>
    public enum E_CheckStatusEnum
    {
        /// <summary>
        /// Later members count up from 0, from NETWORK_ERROR = 1 to FOUND_UTS = 11.
        /// </summary>
        NOT_CHECK = 0,
        NETWORK_ERROR,              //网络不通或者无可用网络
        MT_NOT_FOUND,               //服务器返回的内容无法找到该机型或不支持WST更新
        NO_UPDATE,                  //没有可用WST更新包
	    NEW_UPDATES,                //找到可用WST更新包
	    PROXY_CONNECT_ERROR,        //proxy连接失败
	    PROXY_AUTHENTICATION_REQUIRED, //需要proxy问证
	    PROXY_AUTHENTICATION_ERROR,    //proxy认证失败
	    CATALOGFILE_DOWNLOAD_FAILED,   //cab包类型是XML时下载失败
	    CATALOGFILE_ANALYZE_FAILED,    //cab包类型是xml时解析失败
	    DISK_FULL,
        FOUND_UTS
    };

    public enum E_InstallStep
    {
        StartDownloading = 1,
        StopDownloading = 2,
        CancelDownloading = 3,
        InstallTheItem = 4
    }

    public enum E_ItemStateEnum
    {
        /// <summary>
        /// Counting starts at 1, so InstalledFail is 9, and the default value 0 has no name.
        /// </summary>
        Normal = 1, // 对应 Not installed

        Downloading, // 对应 Downloading

        DownloadPaused, // 对应Downloading 但是进度状态处于暂停

        DownloadResume,// 恢复下载

        DownloadedOk, //Downloaded, ready to install

        DownloadedFail,//Downloaded, but failed to install

        Installing,

        InstalledOk, //更新成功

        InstalledFail //更新失败
    };

    public enum E_RebootInfo
    {
        Default = 0,
        RebootForced,
        Reserved,
        /// <summary>
        /// The explicit 3 matches the implicit count after Reserved = 2, so Shutdown is 4 and
        /// RebootDelayed is 5.
        /// </summary>
        RebootRequired=3,
        Shutdown,
        RebootDelayed
    }

    public enum E_emDownloadState
    {
        /// <summary>
        /// Values run 1 to 7, so 0 has no name here.
        /// </summary>
        E_DOWNLOAD_SUCCESS = 1,
        E_DOWNLOAD_STOP_BY_GUI,
        E_DOWNLOAD_FAILED,
        E_DOWNLOAD_INFO,
        E_DOWNLOAD_MD5_ERROR,
        E_DOWNLOAD_INSTALL_SUCCEED,
        E_DOWNLOAD_INSTALL_FAILED
    }
    public enum E_SeverityType
    {
        Critical=1,
        Recommended,
        Optional,
        /// <summary>
        /// Values skip from Optional = 3 to 9. Default is declared after Extra but still equals 0.
        /// </summary>
        Extra=9,
        Default=0,
        Offer=10
    }
    public enum E_UpdateType
    {
        Driver = 0,
        Application,
        Bios,
        Firmware
    }
}
