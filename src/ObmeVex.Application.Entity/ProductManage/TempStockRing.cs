using System;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 戒指现货的筛选值
    /// </summary>
    public class TempStockRing
    {
        /// <summary>
        /// 成色
        /// </summary>
        public string GoldTypeName { get; set; }
        /// <summary>
        /// 品类
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 手寸
        /// </summary>
        public string Size { get; set; }
        /// <summary>
        /// 主石大小
        /// </summary>
        public string MainStoneSize { get; set; }
    }
}
