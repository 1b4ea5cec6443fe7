namespace ConfigSetting.Comm
{
    /// <summary>
    /// 游戏限制对象
    /// </summary>
    public class ListObject
    {
        private string name;
        private string filePath;
        private bool isEnabledItem;


        /// <summary>
        /// Name and FilePath together identify an entry for deletion.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// True is stored in the file as "0".
        /// </summary>
        public bool IsEnabledItem
        {
            set { isEnabledItem = value; }
            get { return isEnabledItem; }
        }
        
        


    }
}
