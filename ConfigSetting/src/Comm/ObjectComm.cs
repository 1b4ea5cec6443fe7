/*
 * Enumerations shared by the settings code; TaskType names are written to the task file and parsed
 * back from it by name.
 */
namespace ConfigSetting.Comm
{
    public enum ProcessType
    {
        net,
        chat,
        game,
        video
    }
    public enum LinkedType
    {
        phone,
        QQ,
        WX,
        WB
    }

    public enum TaskType
    {
        DiskClear,
        EventRemind,
        ClockAlarm
    }

    public enum LockOperateType
    {
        shutdown,
        lockwin
    }
}
