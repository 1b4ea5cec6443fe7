using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConfigSetting;
using ConfigSetting.Comm;
using Xunit;

namespace WelreTro.Tests
{
    /// <summary>
    /// The library's jobs on settings that other programs of the product keep beside it.
    /// </summary>
    public class LibrarySettingsTests : TempFolder
    {
        [Fact]
        public void Weather_url_is_read_from_its_node()
        {
            Write("Weather.xml", "<root><weatherUrl url=\"http://localhost/weather\" /></root>");
            Assert.Equal("http://localhost/weather", StaticFunction.GetWeatherURL());
        }

        [Fact]
        public void Encrypt_then_decrypt_gives_the_text_back_and_empty_decrypts_to_empty()
        {
            // The cipher is uppercase hex, and non-ASCII text must come back unchanged.
            string cipher = StaticFunction.MD5Encrypt_New("家长abc123");
            Assert.Matches("^[0-9A-F]+$", cipher);
            Assert.Equal("家长abc123", StaticFunction.MD5Decrypt(cipher));
            Assert.Equal("", StaticFunction.MD5Decrypt(""));
        }

        [Fact]
        public void Run_log_creates_the_file_then_appends()
        {
            StaticFunction.WriteRunLog("first");
            StaticFunction.WriteRunLog("second");
            string[] lines = File.ReadAllLines(Path.Combine(Root, "log.txt"));
            Assert.Equal(2, lines.Length);
            // Each line ends with "--" and the message; the text before it is not checked.
            Assert.EndsWith("--first", lines[0]);
            Assert.EndsWith("--second", lines[1]);
        }

        const string Cities = "<root>"
            + "<item province=\"北京\" city=\"北京\" area=\"朝阳\" code=\"101010300\" level=\"3\" select=\"1\" />"
            + "<item province=\"广东\" city=\"广州\" area=\"天河\" code=\"101280101\" level=\"2\" select=\"0\" />"
            + "<item province=\"广东\" city=\"深圳\" area=\"南山\" code=\"101280601\" level=\"2\" select=\"0\" />"
            + "</root>";

        [Fact]
        public void City_is_selected_by_code_and_none_is_left_for_an_unknown_code()
        {
            Write("CityCode.xml", Cities);
            // The item marked select="1" in the file is the one read as enabled.
            Assert.Equal("101010300", CityCodeOperate.GetEnableCityCode().strCityCode);

            // Selecting by code makes Guangzhou the enabled city, and its level and select flag
            // come back with it.
            CityCodeOperate.UpdataEnableCityCode(new CityCode { strCityCode = "101280101" });
            CityCode city = CityCodeOperate.GetEnableCityCode();
            Assert.Equal("广州", city.strCityName);
            Assert.Equal(2, city.iLevel);
            Assert.True(city.blnSelect);

            // A code that matches no item leaves no city selected, so the read gives null.
            CityCodeOperate.UpdataEnableCityCode(new CityCode { strCityCode = "0" });
            Assert.Null(CityCodeOperate.GetEnableCityCode());
        }

        [Fact]
        public void City_is_selected_by_names_found_in_free_text()
        {
            Write("CityCode.xml", Cities);
            // Both Shenzhen and Guangzhou are in Guangdong, so the city name in the text decides.
            // The order of the names in the text does not matter.
            CityCodeOperate.UpdataEnableCityCode("广东省深圳市");
            Assert.Equal("101280601", CityCodeOperate.GetEnableCityCode().strCityCode);
            CityCodeOperate.UpdataEnableCityCode("天河区广州");
            Assert.Equal("101280101", CityCodeOperate.GetEnableCityCode().strCityCode);
        }

        [Fact]
        public void Net_shops_are_listed()
        {
            Write("NetShop.xml", "<root><item jx=\"wb1\" url=\"http://localhost/1\" zh=\"一号网吧\" key=\"k1\" /></root>");
            NetShop shop = Assert.Single(NetShopOperate.GetNetShopList());
            Assert.Equal("wb1|http://localhost/1|一号网吧|k1", string.Join("|", shop.strCode, shop.strURL, shop.strName, shop.strKey));
        }

        [Fact]
        public void Net_time_round_trips_and_reads_none_without_the_file()
        {
            // A missing file gives an empty dictionary, not an exception.
            Assert.Empty(NetTimeOperate.GetNetTimeConfigInfo());
            // Keys come from the index attribute; enable "1" reads true and "0" reads false.
            Write("NetTime.xml", "<root><item index=\"1\" startTime=\"0\" endTime=\"10\" enable=\"0\" /><item index=\"2\" startTime=\"0\" endTime=\"10\" enable=\"1\" /></root>");
            Dictionary<int, UserTimeObject> times = NetTimeOperate.GetNetTimeConfigInfo();
            Assert.False(times[1].BlnEnable);
            Assert.True(times[2].BlnEnable);

            times[1].IStartTime = 60;
            times[1].BlnEnable = true;
            NetTimeOperate.UpdataNetTimeConfig(times);
            Assert.Equal(60, NetTimeOperate.GetNetTimeConfigInfo()[1].IStartTime);
            Assert.True(NetTimeOperate.GetNetTimeConfigInfo()[1].BlnEnable);
        }

        [Fact]
        public void Limited_processes_list_only_marked_items_and_upsert_by_name()
        {
            // Only items with mark="1" are listed as limited.
            Write("ProcessSetting.xml", "<root><item name=\"qq.exe\" type=\"chat\" mark=\"1\" /><item name=\"ie.exe\" type=\"net\" mark=\"0\" /></root>");
            Assert.Equal("qq.exe", Assert.Single(ProcessSettingOperate.GetLimitedProcessInfoList()).strProcessName);

            // ie.exe already exists and is updated in place, game.exe is appended, and qq.exe is
            // kept but unmarked. That leaves three items, listed in file order.
            ProcessSettingOperate.UpdataLimitedProcessSettingFile(new ProcessInfo { strProcessName = "ie.exe", processType = ProcessType.net, blnIsLimited = true });
            ProcessSettingOperate.UpdataLimitedProcessSettingFile(new ProcessInfo { strProcessName = "game.exe", processType = ProcessType.game, blnIsLimited = true });
            ProcessSettingOperate.UpdataLimitedProcessSettingFile(new ProcessInfo { strProcessName = "qq.exe", processType = ProcessType.chat, blnIsLimited = false });

            Assert.Equal(3, Read("ProcessSetting.xml").Elements("item").Count());
            Assert.Equal(new[] { "ie.exe:net", "game.exe:game" }, ProcessSettingOperate.GetLimitedProcessInfoList().Select(p => p.strProcessName + ":" + p.processType));
        }

        [Fact]
        public void Tasks_split_into_done_and_undone_and_add_update_delete_by_id()
        {
            DateTime when = new DateTime(2026, 3, 10, 8, 30, 0);
            // Dates are written with the current culture's DateTime.ToString() and must parse back
            // to the same value. An item whose done flag is neither "1" nor "0" is in neither
            // list.
            Write("TaskSetting.xml", "<root><item id=\"1\" date=\"" + when + "\" type=\"DiskClear\" done=\"1\" Content=\"clear\" />"
                + "<item id=\"2\" date=\"" + when + "\" type=\"EventRemind\" done=\"0\" Content=\"remind\" />"
                + "<item id=\"3\" date=\"" + when + "\" type=\"EventRemind\" done=\"x\" Content=\"neither\" /></root>");
            Assert.Equal("1", Assert.Single(TaskSettingOperate.GetDoneTaskList()).strTaskID);
            TaskInfo undone = Assert.Single(TaskSettingOperate.GetUndoneTaskList());
            Assert.Equal(TaskType.EventRemind, undone.objTaskType);
            Assert.Equal(when, undone.objDateTime);

            TaskSettingOperate.AddNewTaskList(new TaskInfo { strTaskID = "4", objDateTime = when, objTaskType = TaskType.ClockAlarm, strTaskContent = "alarm" });
            // Id 2 already exists, so it is replaced rather than added. That leaves four items:
            // ids 1 to 4.
            TaskSettingOperate.AddNewTaskList(new TaskInfo { strTaskID = "2", objDateTime = when, objTaskType = TaskType.EventRemind, blnIsDone = true, strTaskContent = "reminded" });
            Assert.Equal(4, Read("TaskSetting.xml").Elements("item").Count());
            Assert.Equal(new[] { "1", "2" }, TaskSettingOperate.GetDoneTaskList().Select(t => t.strTaskID));

            TaskSettingOperate.UpdataTaskItem(new TaskInfo { strTaskID = "4", objDateTime = when, objTaskType = TaskType.ClockAlarm, blnIsDone = true, strTaskContent = "rung" });
            // Deletion matches on the id alone.
            TaskSettingOperate.DeleteTaskItem(new TaskInfo { strTaskID = "1" });
            Assert.Equal(new[] { "2:reminded", "4:rung" }, TaskSettingOperate.GetDoneTaskList().Select(t => t.strTaskID + ":" + t.strTaskContent));
            // Item 3 was never in either list and item 4 is now done, so nothing is undone.
            Assert.Empty(TaskSettingOperate.GetUndoneTaskList());
        }

        [Fact]
        public void UPNL_lists_are_split_by_type_code()
        {
            // The type codes n, c and v map to net, chat and video. The "g" item is in none of
            // these lists, and each list keeps file order.
            Write("UPNL.xml", "<root><item type=\"n\" name=\"ie\" /><item type=\"c\" name=\"qq\" /><item type=\"v\" name=\"player\" /><item type=\"n\" name=\"chrome\" /><item type=\"g\" name=\"game\" /></root>");
            Assert.Equal(new[] { "ie", "chrome" }, UPNLOperate.GetNetBrowserList(UPNLOperate.UPNLType.net));
            Assert.Equal(new[] { "qq" }, UPNLOperate.GetNetBrowserList(UPNLOperate.UPNLType.chat));
            Assert.Equal(new[] { "player" }, UPNLOperate.GetNetBrowserList(UPNLOperate.UPNLType.vedio));
        }

        [Fact]
        public void Lock_and_shutdown_actions_are_written_one_at_a_time_and_an_empty_date_reads_as_past()
        {
            Write("ServerLock.xml", "<root><action order=\"s\" date=\"\" flag=\"0\" /><action order=\"l\" date=\"\" flag=\"0\" /></root>");
            UserLockWindows actions = UserLockWindowOperate.GetUserLockWindowObject();
            // An empty date reads as a time already past.
            Assert.True(actions.ObjShutDown.ObjDateTime < DateTime.Now);

            DateTime when = new DateTime(2026, 3, 10, 22, 0, 0);
            actions.ObjShutDown.ObjDateTime = when;
            actions.ObjShutDown.BlnIsAction = true;
            actions.ObjLockWindow.BlnIsAction = true;
            // True writes only the shutdown action, so the lock flag set above is not saved.
            UserLockWindowOperate.UpdataUserLockWindowObject(actions, true);

            UserLockWindows read = UserLockWindowOperate.GetUserLockWindowObject();
            Assert.Equal(when, read.ObjShutDown.ObjDateTime);
            Assert.True(read.ObjShutDown.BlnIsAction);
            Assert.False(read.ObjLockWindow.BlnIsAction);

            // False writes the lock action.
            UserLockWindowOperate.UpdataUserLockWindowObject(actions, false);
            Assert.True(UserLockWindowOperate.GetUserLockWindowObject().ObjLockWindow.BlnIsAction);
        }
    }
}
