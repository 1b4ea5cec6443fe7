using System;

namespace DSClient_Database.Comm
{
    /// <summary>
    /// 上网拦截记录：拦截时间、内容，以及拦截的是网址还是关键词
    /// </summary>
    public class DBObject_SexInfo
    {
        public DateTime ObjDateTime { get; set; }
        public string StrContent { get; set; }
        /// <summary>
        /// True when the stored IsURL is nonzero, meaning a blocked URL rather than a keyword.
        /// </summary>
        public bool BlnIsURL { get; set; }
    }
}
