namespace PCMPluginLibrary
{
    /// <summary>
    /// 驱动人生的驱动信息，用于构造QuDongRenSheng类型的WorkItem；WorkItem不读取其成员。
    /// </summary>
    public class DriverInfo
    {
    }
}
