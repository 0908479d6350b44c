namespace JalteTro.ImageView
{
    /// <summary>
    /// 注册表路径及名称常量
    /// </summary>
    class PathTextConst
    {
        /// <summary>
        /// 应用名称(ProgID)
        /// </summary>
        public const string AppName = "JalteTro.ImageView";

        /// <summary>
        /// 打开方式列表
        /// </summary>
        public const string AppRegistryOpenWith = @"\OpenWithProgids";

        /// <summary>
        /// Subkey names that form the shell\open\command chain under a ProgID in the Windows
        /// file-association registry layout.
        /// </summary>
        public const string AppRegistryShellKey = "shell";
        public const string AppRegistryOpenKey = "open";
        public const string AppRegistryCommandKey = "command";

        /// <summary>
        /// 应用简称
        /// </summary>
        public const string AppRegistryShortName = "ShortName";

        /// <summary>
        /// 打开方式
        /// </summary>
        public const string AppRegistryOpenValue = "OpenValue";
    }
}
