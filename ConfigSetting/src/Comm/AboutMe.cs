namespace ConfigSetting.Comm
{
    /// <summary>
    /// About-box texts; a field stays null when its element is absent.
    /// </summary>
    public class AboutMe
    {
        public string strCompanyName_zh { get; set; }
        public string strCompanyName_en { get; set; }
        public string strProductName { get; set; }
        public string strProductVersion { get; set; }
        public string strCompanyURL { get; set; }
    }
}
