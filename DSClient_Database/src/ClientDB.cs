using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using DSClient_Database.Comm;

namespace DSClient_Database
{
    /// <summary>
    /// The client's SQLite database beside the program. Other programs of the product write its
    /// tables; this program creates them when missing and reads them. Dates compare by day, both
    /// ends included.
    /// </summary>
    public class ClientDB
    {
        public const string strDatabaseFile = "ClientData.db";

        /// <summary>
        /// Until DatabaseOperateInitData runs, this bare file name resolves against the current
        /// working directory.
        /// </summary>
        static string strDatabasePath = strDatabaseFile;

        /// <summary>
        /// 设置数据库文件路径（程序目录下）
        /// </summary>
        static public void DatabaseOperateInitData()
        {
            // ConstObject.strApplicationStartPath must be set before this call, since the path is
            // built from it once here and never recomputed.
            strDatabasePath = Path.Combine(ConfigSetting.ConstObject.strApplicationStartPath, strDatabaseFile);
        }

        /// <summary>
        /// 数据库文件或表不存在时创建
        /// </summary>
        static public void CreateDatabaseFile()
        {
            // Opening creates an empty file when none exists. IF NOT EXISTS leaves existing tables
            // and their rows untouched on later runs.
            using (SqliteConnection objConn = Open())
            {
                Execute(objConn, @"CREATE TABLE IF NOT EXISTS AccountInfo (Id INTEGER PRIMARY KEY AUTOINCREMENT, RecordDate TEXT NOT NULL, OnlineTime INTEGER NOT NULL);
CREATE TABLE IF NOT EXISTS SexInfo (Id INTEGER PRIMARY KEY AUTOINCREMENT, RecordTime TEXT NOT NULL, Content TEXT NOT NULL, IsURL INTEGER NOT NULL);
CREATE TABLE IF NOT EXISTS ServerOrder (Id INTEGER PRIMARY KEY AUTOINCREMENT, OrderType INTEGER NOT NULL, OrderTime TEXT NOT NULL);");
            }
        }

        /// <summary>
        /// 获取时间段内每天的上网时长
        /// </summary>
        static public List<DBObject_AccountInfo> GetAccountInfoListByTime(DateTime objStart, DateTime objEnd)
        {
            List<DBObject_AccountInfo> lstData = new List<DBObject_AccountInfo>();
            // Only days that have rows produce a sum, and the day itself is not returned. With
            // records on the first and third days of a three-day range, the list has two entries.
            using (SqliteConnection objConn = Open())
            using (SqliteDataReader objReader = Query(objConn, "SELECT SUM(OnlineTime) FROM AccountInfo WHERE date(RecordDate) BETWEEN @start AND @end GROUP BY date(RecordDate) ORDER BY date(RecordDate)", objStart, objEnd))
            {
                while (objReader.Read())
                {
                    lstData.Add(new DBObject_AccountInfo() { IOnlineTime = objReader.GetInt32(0) });
                }
            }
            return lstData;
        }

        /// <summary>
        /// 获取拦截记录：false 为拦截的网址，true 为拦截的关键词
        /// </summary>
        static public List<DBObject_SexInfo> GetSexInfoRecordTypeData(bool blnIsKeyword)
        {
            using (SqliteConnection objConn = Open())
            {
                SqliteCommand objCmd = objConn.CreateCommand();
                objCmd.CommandText = "SELECT RecordTime, Content, IsURL FROM SexInfo WHERE IsURL = @isUrl ORDER BY RecordTime";
                // true selects IsURL = 0 (keywords) and false selects IsURL = 1 (URLs). Other
                // stored values match neither.
                objCmd.Parameters.AddWithValue("@isUrl", blnIsKeyword ? 0 : 1);
                // ReadSexInfo reads every row before returning, so the list is complete before the
                // using block closes the connection.
                return ReadSexInfo(objCmd.ExecuteReader());
            }
        }

        /// <summary>
        /// 获取时间段内的拦截记录
        /// </summary>
        static public List<DBObject_SexInfo> GetSexInfoRecordByDateTime(DateTime objStart, DateTime objEnd)
        {
            using (SqliteConnection objConn = Open())
            {
                return ReadSexInfo(Query(objConn, "SELECT RecordTime, Content, IsURL FROM SexInfo WHERE date(RecordTime) BETWEEN @start AND @end ORDER BY RecordTime", objStart, objEnd));
            }
        }

        /// <summary>
        /// 获取某类服务器指令的次数
        /// </summary>
        static public int GetServerOrderCountByType(int iType)
        {
            using (SqliteConnection objConn = Open())
            {
                SqliteCommand objCmd = objConn.CreateCommand();
                objCmd.CommandText = "SELECT COUNT(*) FROM ServerOrder WHERE OrderType = @type";
                objCmd.Parameters.AddWithValue("@type", iType);
                return Convert.ToInt32(objCmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// 获取时间段内某类服务器指令的次数
        /// </summary>
        static public int GetServerOrderCountByDate(int iType, DateTime objStart, DateTime objEnd)
        {
            // The order type goes to @type through Query's optional argument.
            using (SqliteConnection objConn = Open())
            using (SqliteDataReader objReader = Query(objConn, "SELECT COUNT(*) FROM ServerOrder WHERE OrderType = @type AND date(OrderTime) BETWEEN @start AND @end", objStart, objEnd, iType))
            {
                // COUNT(*) always yields exactly one row, so the result of Read is not checked.
                objReader.Read();
                return objReader.GetInt32(0);
            }
        }

        static SqliteConnection Open()
        {
            // The builder turns the path into a well-formed connection string.
            SqliteConnection objConn = new SqliteConnection(new SqliteConnectionStringBuilder() { DataSource = strDatabasePath }.ToString());
            objConn.Open();
            return objConn;
        }

        static void Execute(SqliteConnection objConn, string strSql)
        {
            SqliteCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            objCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a query whose @start and @end are the days of the two dates, and @type the order
        /// type where one is given.
        /// </summary>
        static SqliteDataReader Query(SqliteConnection objConn, string strSql, DateTime objStart, DateTime objEnd, int iType = 0)
        {
            SqliteCommand objCmd = objConn.CreateCommand();
            objCmd.CommandText = strSql;
            // Only the day is passed, so the end date covers all of its last day whatever its time
            // of day. Stored values that date() cannot parse give NULL and never match.
            objCmd.Parameters.AddWithValue("@start", objStart.ToString("yyyy-MM-dd"));
            objCmd.Parameters.AddWithValue("@end", objEnd.ToString("yyyy-MM-dd"));
            objCmd.Parameters.AddWithValue("@type", iType);
            return objCmd.ExecuteReader();
        }

        static List<DBObject_SexInfo> ReadSexInfo(SqliteDataReader objReader)
        {
            List<DBObject_SexInfo> lstData = new List<DBObject_SexInfo>();
            using (objReader)
            {
                while (objReader.Read())
                {
                    // Any nonzero IsURL counts as a URL record.
                    lstData.Add(new DBObject_SexInfo()
                    {
                        ObjDateTime = objReader.GetDateTime(0),
                        StrContent = objReader.GetString(1),
                        BlnIsURL = objReader.GetInt64(2) != 0
                    });
                }
            }
            return lstData;
        }
    }
}
