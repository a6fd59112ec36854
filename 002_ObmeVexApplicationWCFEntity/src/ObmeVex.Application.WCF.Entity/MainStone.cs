namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// 主石
    /// </summary>
    public class MainStone
    {
        /// <summary>
        /// Each call returns a new instance with null strings and SortCode 0.
        /// </summary>
        public static MainStone GetEntity()
        {
            return new MainStone();
        }
        /// <summary>
        /// 主石id
        /// </summary>
        public string MainStoneId { set; get; }
        /// <summary>
        /// 主石名称
        /// </summary>
        public string MainStoneName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { set; get; }
    }

    /// <summary>
    /// 主石类型
    /// </summary>
    public class mainStone {
        /// <summary>
        /// Each call returns a new instance. This is the camelCase shape of MainStone.
        /// </summary>
        public static mainStone GetEntity() {
            return new mainStone();
        }
        /// <summary>
        /// 主石类型号
        /// </summary>
        public string mainStoneId { get; set; }
        /// <summary>
        /// 主石类型名
        /// </summary>
        public string mainStoneName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
