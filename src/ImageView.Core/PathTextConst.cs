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

        public const string AppReginsSubKey01 = "shell";
        public const string AppReginsSubKey02 = "open";
        public const string AppReginsSubKey03 = "command";

        /// <summary>
        /// 应用简称
        /// </summary>
        public const string AppReginsShortName = "ShortName";

        /// <summary>
        /// 打开方式
        /// </summary>
        public const string AppReginsOpenValue = "OpenValue";
    }
}
