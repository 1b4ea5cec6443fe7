using System;
using ConfigSetting;
using ConfigSetting.Comm;

namespace ConfigSettingExample
{
    /// <summary>
    /// Prints a few settings from the Config folder inside the folder given on the command line.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // This must be set before any of the reads below, because they read the Config folder
            // under it. With no argument, the current directory is used.
            ConstObject.strApplicationStartPath = System.IO.Path.GetFullPath(args.Length > 0 ? args[0] : ".");

            AboutMe objAbout = AboutMeOperate.GetAboutMeConfigInfo();
            Console.WriteLine("product:   {0} {1}", objAbout.strProductName, objAbout.strProductVersion);

            SysSetting objSetting = SysSettingOperate.GetSysSettingConfig();
            Console.WriteLine("activated: {0} (order number '{1}')", objSetting.ObjSystemInfo.BlnIsInit, objSetting.ObjSystemInfo.StrOrderNum);

            foreach (ServerHostPort objServer in NetServerList.GetNetServerList())
            {
                Console.WriteLine("server:    {0}:{1}", objServer.StrHost, objServer.IPort);
            }

            Console.WriteLine("url filter on: {0}, {1} blocked", SexFilterOperate.GetSexFilterIsEnable(SexFilterOperate.sexType.url), SexFilterOperate.GetSexFilterListByType(SexFilterOperate.sexType.url).Count);
            foreach (var objItem in UserTimeOperate.GetUserTimeConfigInfo())
            {
                // {0,2} pads the key to two columns, so 3 prints as " 3" and 12 as "12".
                Console.WriteLine("time window {0,2}: minute {1} to {2}, enabled {3}", objItem.Key, objItem.Value.IStartTime, objItem.Value.IEndTime, objItem.Value.BlnEnable);
            }
        }
    }
}
