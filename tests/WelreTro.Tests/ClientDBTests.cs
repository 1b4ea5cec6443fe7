using System;
using System.IO;
using System.Linq;
using DSClient_Database;
using Microsoft.Data.Sqlite;
using Xunit;

namespace WelreTro.Tests
{
    public class ClientDBTests : TempFolder
    {
        static readonly DateTime Day = new DateTime(2026, 3, 10);

        /// <summary>
        /// xUnit runs this before every test, so each test starts from a freshly created database
        /// file.
        /// </summary>
        public ClientDBTests()
        {
            ClientDB.DatabaseOperateInitData();
            ClientDB.CreateDatabaseFile();
        }

        /// <summary>
        /// Writes a row as the product's other programs do, values as parameters.
        /// </summary>
        void Insert(string sql, params object[] values)
        {
            using (var conn = new SqliteConnection("Data Source=" + Path.Combine(Root, ClientDB.strDatabaseFile)))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Times are stored as "yyyy-MM-dd HH:mm:ss" text, which is what lets the range queries
        /// below compare by day.
        /// </summary>
        void OnlineTime(DateTime at, int minutes) => Insert("INSERT INTO AccountInfo (RecordDate, OnlineTime) VALUES (@p0, @p1)", at.ToString("yyyy-MM-dd HH:mm:ss"), minutes);
        /// <summary>
        /// IsURL is stored as 1 or 0, not as a boolean.
        /// </summary>
        void SexInfo(DateTime at, string content, bool isUrl) => Insert("INSERT INTO SexInfo (RecordTime, Content, IsURL) VALUES (@p0, @p1, @p2)", at.ToString("yyyy-MM-dd HH:mm:ss"), content, isUrl ? 1 : 0);
        void Order(int type, DateTime at) => Insert("INSERT INTO ServerOrder (OrderType, OrderTime) VALUES (@p0, @p1)", type, at.ToString("yyyy-MM-dd HH:mm:ss"));

        [Fact]
        public void CreateDatabaseFile_makes_the_file_beside_the_program_and_keeps_rows_when_run_again()
        {
            Assert.True(File.Exists(Path.Combine(Root, ClientDB.strDatabaseFile)));
            // Calling CreateDatabaseFile a second time must not drop this row.
            Order(2, Day);
            ClientDB.CreateDatabaseFile();
            Assert.Equal(1, ClientDB.GetServerOrderCountByType(2));
        }

        [Fact]
        public void Online_time_is_summed_per_day_with_both_end_days_included()
        {
            OnlineTime(Day.AddHours(8), 30);
            OnlineTime(Day.AddHours(20), 15);
            OnlineTime(Day.AddDays(1).AddHours(23).AddMinutes(59), 20);
            OnlineTime(Day.AddDays(2), 50);
            OnlineTime(Day.AddDays(-1), 70);

            // The time of day of both bounds is ignored, and both end days count whole: 08:00 and
            // 20:00 on Day give 30 + 15 = 45, and 23:59 on the next day gives 20. The day after
            // the range and the day before it are left out.
            var rows = ClientDB.GetAccountInfoListByTime(Day.AddHours(12), Day.AddDays(1));

            Assert.Equal(new[] { 45, 20 }, rows.Select(r => r.IOnlineTime));
            Assert.Empty(ClientDB.GetAccountInfoListByTime(Day.AddDays(5), Day.AddDays(6)));
        }

        [Fact]
        public void Interception_records_by_type_split_urls_from_keywords()
        {
            SexInfo(Day.AddHours(9), "www.bad.example", true);
            SexInfo(Day.AddHours(10), "badword", false);
            SexInfo(Day.AddHours(11), "www.worse.example", true);

            // False selects the URL rows and true the keyword rows.
            var urls = ClientDB.GetSexInfoRecordTypeData(false);
            var keywords = ClientDB.GetSexInfoRecordTypeData(true);

            Assert.Equal(new[] { "www.bad.example", "www.worse.example" }, urls.Select(r => r.StrContent));
            Assert.All(urls, r => Assert.True(r.BlnIsURL));
            Assert.Equal(Day.AddHours(9), urls[0].ObjDateTime);
            Assert.Equal("badword", Assert.Single(keywords).StrContent);
            Assert.False(keywords[0].BlnIsURL);
        }

        [Fact]
        public void Interception_records_by_range_compare_by_day()
        {
            SexInfo(Day.AddDays(-1).AddHours(23), "before", true);
            SexInfo(Day, "first", true);
            SexInfo(Day.AddDays(1).AddHours(23).AddMinutes(30), "last", false);
            SexInfo(Day.AddDays(2), "after", false);

            // "first" at 00:00 lies before the 15:00 lower bound and is still included. "last" at
            // 23:30 lies after the 00:00 upper bound and is still included.
            var rows = ClientDB.GetSexInfoRecordByDateTime(Day.AddHours(15), Day.AddDays(1));

            Assert.Equal(new[] { "first", "last" }, rows.Select(r => r.StrContent));
        }

        [Fact]
        public void Server_orders_are_counted_by_type()
        {
            Order(6, Day);
            Order(6, Day.AddDays(3));
            Order(5, Day);

            Assert.Equal(2, ClientDB.GetServerOrderCountByType(6));
            Assert.Equal(1, ClientDB.GetServerOrderCountByType(5));
            // A type with no rows counts 0 rather than failing.
            Assert.Equal(0, ClientDB.GetServerOrderCountByType(2));
        }

        [Fact]
        public void Server_orders_are_counted_by_type_within_the_days_of_the_range()
        {
            Order(2, Day.AddHours(1));
            Order(2, Day.AddDays(1).AddHours(22));
            Order(2, Day.AddDays(2));
            Order(5, Day);

            // Counts 01:00 on Day and 22:00 on the next day. The row two days later and the type-5
            // row are left out.
            Assert.Equal(2, ClientDB.GetServerOrderCountByDate(2, Day.AddHours(12), Day.AddDays(1)));
            Assert.Equal(0, ClientDB.GetServerOrderCountByDate(6, Day, Day.AddDays(2)));
        }
    }
}
