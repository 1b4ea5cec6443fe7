namespace WelreTro.Entity
{
    /// <summary>
    /// 禁运功能类型
    /// </summary>
    public enum ForbidType
    {
        /// <summary>
        /// URL网站
        /// </summary>
        URL,
        /// <summary>
        /// 文件或文件夹
        /// </summary>
        FolderOrDocument,
        /// <summary>
        /// 软件下载
        /// </summary>
        Install,
        /// <summary>
        /// 程序启动
        /// </summary>
        Start
    }
}
