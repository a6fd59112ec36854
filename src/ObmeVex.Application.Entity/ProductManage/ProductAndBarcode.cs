using System;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 款号及其现货数
    /// </summary>
    public class ProductAndBarcode
    {
        /// <summary>
        /// 款号
        /// </summary>
        public string GoodsNo { get; set; }
        /// <summary>
        /// 商品主键
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 现货数
        /// </summary>
        public int? Total { get; set; }
    }
}
