namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 系统信息
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// 当前功能模块主键（编码规则按模块取号）
        /// </summary>
        public static string CurrentModuleId { get; set; }
    }
}
