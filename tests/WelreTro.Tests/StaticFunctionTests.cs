using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ConfigSetting;
using Xunit;
using Program = WelreTro.StaticFunction;

namespace WelreTro.Tests
{
    /// <summary>
    /// The program's own StaticFunction: activation with the server, passwords and game limits.
    /// </summary>
    public class StaticFunctionTests : TempFolder
    {
        /// <summary>
        /// Points Config\ServerConfig.xml at this machine's port, encrypted as the program keeps it.
        /// </summary>
        void WriteServerConfig(string port)
        {
            // This is the library's StaticFunction; the program's class of the same name is
            // aliased as Program.
            Write("ServerConfig.xml", "<root><item flat=\"1\" host=\"" + StaticFunction.MD5Encrypt_New("127.0.0.1") + "\" port=\"" + StaticFunction.MD5Encrypt_New(port) + "\" /></root>");
        }

        [Fact]
        public async Task Activation_keeps_the_code_then_saves_the_pc_code_and_order_number_the_server_answers()
        {
            // Port 0 lets the system pick a free port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            WriteServerConfig(port);
            // A one-line protocol: the server answers each request line with one reply line.
            Task<string[]> server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                    string request = reader.ReadLine();
                    writer.Write("CODE|123456\n");
                    string activation = reader.ReadLine();
                    writer.Write("ORDER|0011AABBCCDD|42\n");
                    return new[] { request, activation };
                }
            });
            // Events may be raised on another thread, so they are queued and taken with a 5-second
            // timeout.
            BlockingCollection<string> events = new BlockingCollection<string>();
            Program.NotifyMobileRegsterCode onCode = code => events.Add("code " + code);
            Program.NotifyServerOrderAction onOrder = () => events.Add("order");
            // These are static events, and the finally block removes the handlers so other tests
            // do not see them.
            Program.event_NotifyMobileRegsterCode += onCode;
            Program.event_NotifyServerOrderAction += onOrder;
            try
            {
                Assert.True(Program.ConnectToServer());
                Comm.ConstObject.objConnect.Protocol_PCRequestPhoneCheckCode("13800000000", "0011AABBCCDD");
                string seen;
                Assert.True(events.TryTake(out seen, 5000));
                Assert.Equal("code 123456", seen);
                Assert.Equal("123456", Comm.ConstObject.PhoneNumValData);

                Program.ActionClient("13800000000");
                Assert.True(events.TryTake(out seen, 5000));
                Assert.Equal("order", seen);
                // The code request sends the phone first, while the activation sends the PC code
                // first.
                Assert.Equal(new[] { "CODE|13800000000|0011AABBCCDD", "ACTIVATE|0011AABBCCDD|13800000000" }, await server);
                ConfigSetting.Comm.SysSetting setting = SysSettingOperate.GetSysSettingConfig();
                Assert.Equal("0011AABBCCDD", setting.ObjSystemInfo.StrCPUCode);
                Assert.Equal("42", setting.ObjSystemInfo.StrOrderNum);
                // Activation saves the PC code and order number but does not set the Init flag.
                Assert.False(setting.ObjSystemInfo.BlnIsInit);
            }
            finally
            {
                Program.event_NotifyMobileRegsterCode -= onCode;
                Program.event_NotifyServerOrderAction -= onOrder;
                listener.Stop();
            }
        }

        [Fact]
        public void Without_a_server_connecting_fails_and_an_activation_sends_nothing()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            // Stopping the listener leaves the port with nothing listening, so connecting is
            // refused.
            listener.Stop();
            WriteServerConfig(port);
            Assert.False(Program.ConnectToServer());
            Assert.False(Comm.ConstObject.isConn);
            // Without a connection this must return without throwing.
            Program.ActionClient("13800000000");
        }

        [Fact]
        public void Passwords_are_saved_encrypted_one_item_per_type_and_a_missing_file_reports_false()
        {
            Assert.True(Program.UpdataAccountInfo(new Entity.Account { StrType = "0", StrName = "parent1" }));
            Assert.True(Program.UpdataAccountInfo(new Entity.Account { StrType = "1", StrName = "child1" }));
            // A second type-0 account replaces the first: one item per type. Names are stored
            // encrypted.
            Assert.True(Program.UpdataAccountInfo(new Entity.Account { StrType = "0", StrName = "parent2" }));
            Assert.Equal(new[] { "0=parent2", "1=child1" }, AccountOperate.GetAccountInfoList().Select(a => a.StrType + "=" + StaticFunction.MD5Decrypt(a.StrName)));

            File.Delete(ConfigFile("AccountConfig.xml"));
            // A missing account file reports false.
            Assert.False(Program.UpdataAccountInfo(new Entity.Account { StrType = "0", StrName = "parent3" }));
        }

        [Fact]
        public void Game_limits_of_the_program_are_kept_through_the_library()
        {
            Program.InsertGameLimitItem(new Entity.ListObject { Name = "a.exe", FilePath = @"C:\a.exe", IsEnabledItem = true });
            Program.InsertGameLimitItem(new Entity.ListObject { Name = "b.exe", FilePath = @"C:\b.exe", IsEnabledItem = true });
            // False disables every remaining game item.
            Program.UpdateGameLimitItem(false);
            Program.DelGameLimitItem(new Entity.ListObject { Name = "a.exe", FilePath = @"C:\a.exe" });

            Entity.ListObject game = Assert.Single(Program.GetGameLimitList());
            Assert.Equal(@"b.exe|C:\b.exe|False", game.Name + "|" + game.FilePath + "|" + game.IsEnabledItem);
        }
    }
}
