namespace DSClient_Database.Comm
{
    /// <summary>
    /// 一天的上网时长（分钟）
    /// </summary>
    public class DBObject_AccountInfo
    {
        /// <summary>
        /// Summed OnlineTime of one day; which day is not carried.
        /// </summary>
        public int IOnlineTime { get; set; }
    }
}
