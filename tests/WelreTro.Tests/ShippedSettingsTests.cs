using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using ConfigSetting;
using ConfigSetting.Comm;
using Xunit;

namespace WelreTro.Tests
{
    /// <summary>
    /// The library's jobs on the settings the program ships in Config\.
    /// </summary>
    public class ShippedSettingsTests : TempFolder
    {
        [Fact]
        public void About_texts_come_from_AboutMe()
        {
            AboutMe about = AboutMeOperate.GetAboutMeConfigInfo();
            Assert.Equal("WelreTro", about.strProductName);
            Assert.Equal("1.0.0", about.strProductVersion);
            Assert.False(string.IsNullOrEmpty(about.strCompanyName_zh));
        }

        [Fact]
        public void Help_texts_hold_the_five_sections_the_help_window_reads_and_none_without_the_file()
        {
            Dictionary<string, string> help = HelpOperate.GetHelpFileContent();
            // Sorted ordinally so the comparison does not depend on the dictionary's order or on
            // culture.
            Assert.Equal(new[] { "action_app", "capture", "password_diffict", "password_modify", "record_content" }, help.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
            Assert.All(help.Values, text => Assert.False(string.IsNullOrEmpty(text)));

            File.Delete(ConfigFile("help.xml"));
            Assert.Empty(HelpOperate.GetHelpFileContent());
        }

        [Fact]
        public void Server_list_decrypts_the_shipped_host_and_the_host_update_resolves_the_url()
        {
            // The shipped host and port are stored encrypted, and only the item with flat="1" is
            // listed.
            ServerHostPort server = Assert.Single(NetServerList.GetNetServerList());
            Assert.Equal("127.0.0.1", server.StrHost);
            Assert.Equal(9099, server.IPort);

            Write("ServerConfig.xml", "<root><URL>localhost</URL><item flat=\"0\" host=\"\" port=\"\" /><item flat=\"1\" host=\""
                + StaticFunction.MD5Encrypt_New("192.0.2.1") + "\" port=\"" + StaticFunction.MD5Encrypt_New("1") + "\" /></root>");
            NetServerList.UpdataNetServerHost();

            server = Assert.Single(NetServerList.GetNetServerList());
            // Either loopback form is accepted, since localhost can resolve to IPv4 or IPv6.
            Assert.True(IPAddress.IsLoopback(IPAddress.Parse(server.StrHost)));
            Assert.Equal(9099, server.IPort);

            // A name that cannot be resolved (refused before any lookup leaves the machine) takes the fallback host.
            Write("ServerConfig.xml", File.ReadAllText(ConfigFile("ServerConfig.xml")).Replace("localhost", "a..b"));
            NetServerList.UpdataNetServerHost();
            Assert.Equal("203.0.113.19", Assert.Single(NetServerList.GetNetServerList()).StrHost);
        }

        [Fact]
        public void System_settings_round_trip_through_the_shipped_file()
        {
            SysSetting setting = SysSettingOperate.GetSysSettingConfig();
            // The shipped file starts uninitialised, with seven file-check entries.
            Assert.False(setting.ObjSystemInfo.BlnIsInit);
            Assert.Equal(7, setting.ObjConfigFileCheck.Count);

            setting.ObjSystemInfo.BlnIsInit = true;
            setting.ObjSystemInfo.StrCPUCode = "0011AABBCCDD";
            setting.ObjSystemInfo.StrOrderNum = "202603100001";
            // The eighth entry added here must be saved alongside the shipped seven.
            setting.ObjConfigFileCheck.Add(new ConfigCheckInfo { StrFileName = "ForbidSex", BlnIsForbid = true });
            setting.ObjScreent.ICaptureTime = 9;
            Assert.True(SysSettingOperate.UpdataSystemSettingConfig(setting));

            SysSetting read = SysSettingOperate.GetSysSettingConfig();
            Assert.True(read.ObjSystemInfo.BlnIsInit);
            Assert.Equal("0011AABBCCDD", read.ObjSystemInfo.StrCPUCode);
            Assert.Equal("202603100001", read.ObjSystemInfo.StrOrderNum);
            Assert.True(read.ObjConfigFileCheck.Single(c => c.StrFileName == "ForbidSex").BlnIsForbid);
            // ForbidURL is one of the shipped entries and keeps its saved value.
            Assert.False(read.ObjConfigFileCheck.Single(c => c.StrFileName == "ForbidURL").BlnIsForbid);
            Assert.Equal(9, read.ObjScreent.ICaptureTime);
            // A null setting returns false rather than throwing.
            Assert.False(SysSettingOperate.UpdataSystemSettingConfig(null));
        }

        [Fact]
        public void System_settings_read_defaults_without_the_file_and_keep_what_was_read_before_a_bad_node()
        {
            File.Delete(ConfigFile("SysSetting.xml"));
            SysSetting missing = SysSettingOperate.GetSysSettingConfig();
            Assert.False(missing.ObjSystemInfo.BlnIsInit);
            // Without the file, the capture time defaults to 5.
            Assert.Equal(5, missing.ObjScreent.ICaptureTime);

            // Any Init flag but "0" counts as initialised; the bad AlarmTime stops the read after it.
            Write("SysSetting.xml", "<root><System><Init Flag=\"\" /></System></root>");
            Assert.True(SysSettingOperate.GetSysSettingConfig().ObjSystemInfo.BlnIsInit);
            Write("SysSetting.xml", "<root><System><ClearCycle Days=\"3\" /><AlarmTime Time=\"x\" /><HDID Code=\"abc\" /></System></root>");
            SysSetting partial = SysSettingOperate.GetSysSettingConfig();
            Assert.Equal(3, partial.ObjSystemInfo.ClearCycle);
            // HDID comes after the bad node, so the CPU code keeps its empty default.
            Assert.Equal("", partial.ObjSystemInfo.StrCPUCode);
        }

        [Fact]
        public void Account_limit_time_round_trips_through_the_week_names()
        {
            // The file holds one user Item, for the child.
            Write("SysSetting.xml", "<root><User><Item Right=\"0\" Check=\"child\" limite=\"\" /></User></root>");
            SysSettingOperate.UpdataAccountLimitTime(new List<LimitTimeObject>
            {
                new LimitTimeObject { curAccount = "child", weekID = "星期一", weekTime = new List<int> { 8, 9 } },
                new LimitTimeObject { curAccount = "child", weekID = "Sunday", weekTime = new List<int> { 1 } },
                new LimitTimeObject { curAccount = "child", weekID = "星期日", weekTime = new List<int> { 20 } },
            });

            List<LimitTimeObject> read = SysSettingOperate.GetAccountLimitTime();
            // The English day name does not come back; only the Chinese week names do.
            Assert.Equal(new[] { "星期一", "星期日" }, read.Select(l => l.weekID));
            Assert.Equal(new[] { 8, 9 }, read[0].weekTime);
            Assert.Equal(new[] { 20 }, read[1].weekTime);
            Assert.All(read, l => Assert.Equal("child", l.curAccount));
            User user = SysSettingOperate.GetSysSettingConfig().ObjUser[0];
            // Right counts minutes for every hour listed, the English-named day included: (2 + 1 +
            // 1) × 60 = 240.
            Assert.Equal(4 * 60, user.IRight);

            // Another account takes over the first user Item.
            SysSettingOperate.UpdataAccountLimitTime(new List<LimitTimeObject> { new LimitTimeObject { curAccount = "other", weekID = "星期二", weekTime = new List<int> { 7 } } });
            LimitTimeObject other = Assert.Single(SysSettingOperate.GetAccountLimitTime());
            Assert.Equal("other|星期二|7", other.curAccount + "|" + other.weekID + "|" + string.Join(",", other.weekTime));
        }

        [Fact]
        public void Linked_numbers_upsert_by_type_and_remove_by_type()
        {
            Assert.True(AccountLinkedOperate.UpdataLinkedNumberConfig(new List<AccountLinked> { new AccountLinked { objType = LinkedType.phone, strNumber = "13800000000" }, new AccountLinked { objType = LinkedType.QQ, strNumber = "12345" } }));
            // Updating by type replaces the phone number and leaves the QQ entry as it was.
            Assert.True(AccountLinkedOperate.UpdataLinkedNumberConfig(new List<AccountLinked> { new AccountLinked { objType = LinkedType.phone, strNumber = "13900000000" } }));

            List<AccountLinked> linked = AccountLinkedOperate.GetLinkedNumberList();
            Assert.Equal(new[] { "phone:13900000000", "QQ:12345" }, linked.Select(l => l.objType + ":" + l.strNumber));

            // Removal matches on the type alone; the number is not needed.
            AccountLinkedOperate.RemoveLinkedNumberConfig(new AccountLinked { objType = LinkedType.phone });
            Assert.Equal(LinkedType.QQ, Assert.Single(AccountLinkedOperate.GetLinkedNumberList()).objType);
        }

        [Fact]
        public void Accounts_are_read_with_type_and_name()
        {
            // Nothing is listed before the file is written.
            Assert.Empty(AccountOperate.GetAccountInfoList());
            Write("AccountConfig.xml", "<root><item type=\"0\" name=\"AB\" /><item type=\"1\" name=\"CD\" /></root>");
            Assert.Equal(new[] { "0=AB", "1=CD" }, AccountOperate.GetAccountInfoList().Select(a => a.StrType + "=" + a.StrName));
        }

        [Fact]
        public void Auto_screen_settings_round_trip_and_only_0_means_off()
        {
            // The shipped file has capture off and a video auto time of 5.
            AutoScreenSetting setting = AutoScreenSettingOperate.GetAutoScreenSettingConfig();
            Assert.False(setting.ObjCapture.BlnEnable);
            Assert.Equal(5, setting.ObjVedio.IAutoTime);

            setting.ObjCapture.BlnEnable = true;
            setting.ObjCapture.IAutoTime = 3;
            setting.ObjVedio.IClearTime = 2;
            AutoScreenSettingOperate.UpdataAutoScreenSettingConfig(setting);
            AutoScreenSetting read = AutoScreenSettingOperate.GetAutoScreenSettingConfig();
            Assert.True(read.ObjCapture.BlnEnable);
            Assert.Equal(3, read.ObjCapture.IAutoTime);
            Assert.Equal(2, read.ObjVedio.IClearTime);
            // The video flag was never set, so it stays off after the round trip.
            Assert.False(read.ObjVedio.BlnEnable);

            // Any enable value other than "0" counts as on. The type is spelled "captur" as the
            // reader expects.
            Write("AutoScreenSetting.xml", "<root><item type=\"captur\" enable=\"2\" clear=\"1\" autotime=\"1\" /></root>");
            Assert.True(AutoScreenSettingOperate.GetAutoScreenSettingConfig().ObjCapture.BlnEnable);
            File.Delete(ConfigFile("AutoScreenSetting.xml"));
            // Without the file, the auto time is 0, not the shipped 5.
            Assert.Equal(0, AutoScreenSettingOperate.GetAutoScreenSettingConfig().ObjCapture.IAutoTime);
        }

        [Fact]
        public void Game_limits_insert_delete_and_enable_all_with_the_inverted_flag()
        {
            GameLimitOperate.InsertGameLimitItem(new ListObject { Name = "a.exe", FilePath = @"C:\a.exe", IsEnabledItem = true });
            GameLimitOperate.InsertGameLimitItem(new List<ListObject>
            {
                new ListObject { Name = "b.exe", FilePath = @"C:\b.exe" },
                new ListObject { Name = "c.exe", FilePath = @"C:\c.exe" },
                new ListObject { Name = "d.exe", FilePath = @"C:\d.exe" },
            });
            // The enabled item is stored as IsEnabled="0"; the flag in the file is inverted.
            Assert.Equal("0", Read("GameLimitData.xml").Elements("item").First().Attribute("IsEnabled").Value);
            Assert.Equal(new[] { true, false, false, false }, GameLimitOperate.GetGameLimitList().Select(g => g.IsEnabledItem));

            GameLimitOperate.DelGameLimitItem(new ListObject { Name = "b.exe", FilePath = @"C:\b.exe" });
            // A delete must match both name and path, so c.exe with another path stays.
            GameLimitOperate.DelGameLimitItem(new ListObject { Name = "c.exe", FilePath = @"C:\other.exe" });
            GameLimitOperate.DelGameLimitItem(new List<ListObject> { new ListObject { Name = "a.exe", FilePath = @"C:\a.exe" }, new ListObject { Name = "d.exe", FilePath = @"C:\d.exe" } });
            Assert.Equal("c.exe", Assert.Single(GameLimitOperate.GetGameLimitList()).Name);

            // True enables every item and false disables every item.
            GameLimitOperate.UpdateGameLimitItem(true);
            Assert.True(GameLimitOperate.GetGameLimitList().Single().IsEnabledItem);
            GameLimitOperate.UpdateGameLimitItem(false);
            Assert.False(GameLimitOperate.GetGameLimitList().Single().IsEnabledItem);
        }

        [Fact]
        public void Eye_care_round_trips_directly_and_through_the_new_system_setting_wrapper()
        {
            KeepEyeMinute shipped = KeepEyeSettingOperate.GetKeepEyeMinuteConfig();
            // The shipped values are a use time of 43 and disabled.
            Assert.Equal(43, shipped.IUseTime);
            Assert.False(shipped.BlnEnable);

            KeepEyeSettingOperate.UpdataKeeyEyeMinuteConfig(new KeepEyeMinute { IUseTime = 60, IRestTime = 15, BlnEnable = true });
            // The wrapper reads the same eye-care data the direct call saved, and writes back to
            // it.
            NewSystemConfig wrapped = NewSystemSettingOperate.GetNewSystemSettingConfig();
            Assert.Equal(60, wrapped.ObjKeepEyeMinute.IUseTime);
            Assert.True(wrapped.ObjKeepEyeMinute.BlnEnable);

            wrapped.ObjKeepEyeMinute.IRestTime = 5;
            NewSystemSettingOperate.UpdataNewSystemSettingConfig(wrapped);
            Assert.Equal(5, KeepEyeSettingOperate.GetKeepEyeMinuteConfig().IRestTime);
        }

        [Theory]
        [InlineData(SexFilterOperate.sexType.url, "URLFilter.xml")]
        [InlineData(SexFilterOperate.sexType.keyword, "KeywordFilter.xml")]
        public void Sex_filter_lists_add_without_duplicates_delete_and_enable(SexFilterOperate.sexType type, string file)
        {
            SexFilterOperate.UpdataSexFilterConfig_Add("www.bad.example", type);
            // Adding the same entry twice keeps one item, and insertion order is kept.
            SexFilterOperate.UpdataSexFilterConfig_Add("www.bad.example", type);
            SexFilterOperate.UpdataSexFilterConfig_Add("badword", type);
            Assert.Equal(2, Read(file).Elements("item").Count());
            Assert.Equal(new[] { "www.bad.example", "badword" }, SexFilterOperate.GetSexFilterListByType(type));

            SexFilterOperate.UpdataSexFilterConfig_Delete("www.bad.example", type);
            Assert.Equal(new[] { "badword" }, SexFilterOperate.GetSexFilterListByType(type));

            // The shipped filter files start disabled.
            Assert.False(SexFilterOperate.GetSexFilterIsEnable(type));
            SexFilterOperate.SetSexFilterIsEnable(type, true);
            Assert.True(SexFilterOperate.GetSexFilterIsEnable(type));
        }

        [Fact]
        public void Sex_filter_reads_each_entry_once_and_nothing_without_its_file()
        {
            // Duplicate and empty entries are skipped on read.
            Write("URLFilter.xml", "<root enable=\"1\"><item content=\"a\" /><item content=\"a\" /><item content=\"\" /></root>");
            Assert.Equal(new[] { "a" }, SexFilterOperate.GetSexFilterListByType(SexFilterOperate.sexType.url));
            Assert.DoesNotContain("a", SexFilterOperate.GetSexFilterListByType(SexFilterOperate.sexType.keyword));

            File.Delete(ConfigFile("KeywordFilter.xml"));
            // A missing filter file gives an empty list and reads as disabled.
            Assert.Empty(SexFilterOperate.GetSexFilterListByType(SexFilterOperate.sexType.keyword));
            Assert.False(SexFilterOperate.GetSexFilterIsEnable(SexFilterOperate.sexType.keyword));
        }

        [Fact]
        public void User_time_windows_round_trip_for_every_day_and_read_none_without_the_file()
        {
            Dictionary<int, UserTimeObject> windows = UserTimeOperate.GetUserTimeConfigInfo();
            // Eight windows, keyed -1 to 6.
            Assert.Equal(new[] { -1, 0, 1, 2, 3, 4, 5, 6 }, windows.Keys.OrderBy(k => k));

            foreach (UserTimeObject window in windows.Values)
            {
                // The start depends on the index so that windows mixed up on save would show, e.g.
                // index 3 starts at 483.
                window.IStartTime = 480 + window.Index;
                window.IEndTime = 1200;
                window.BlnEnable = true;
            }
            UserTimeOperate.UpdataUserTimeConfig(windows);
            Dictionary<int, UserTimeObject> read = UserTimeOperate.GetUserTimeConfigInfo();
            Assert.All(read.Values, w => Assert.Equal(480 + w.Index, w.IStartTime));
            Assert.All(read.Values, w => Assert.True(w.BlnEnable));

            File.Delete(ConfigFile("UserTime.xml"));
            Assert.Empty(UserTimeOperate.GetUserTimeConfigInfo());
        }
    }
}
