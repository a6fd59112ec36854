using System;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 二次镶嵌现货的筛选值
    /// </summary>
    public class TempStockInlay2
    {
        /// <summary>
        /// 成色
        /// </summary>
        public string GoldTypeName { get; set; }
        /// <summary>
        /// 主石形状
        /// </summary>
        public string MainStoneShape { get; set; }
        /// <summary>
        /// 主石颜色
        /// </summary>
        public string MainStoneColor { get; set; }
        /// <summary>
        /// 主石净度
        /// </summary>
        public string MainStoneClea { get; set; }
        /// <summary>
        /// 主石切工
        /// </summary>
        public string MainStoneCut { get; set; }
    }
}
