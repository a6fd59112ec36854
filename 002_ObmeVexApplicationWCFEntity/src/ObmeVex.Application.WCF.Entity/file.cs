namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 文件实体
    /// </summary>
    public class @file {
        /// <summary>
        ///文件路径
        /// </summary>
        public string filePath { get; set; }
        /// <summary>
        /// 返回url
        /// </summary>
        public string backUrl { get; set; }
    }
}
