namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// One goods line of an order. Prices and fees are decimal, but EnterprisePrice and AgentPrice
    /// are int, so they hold no fractional part. Quantity and RealQuantity are separate counts, and
    /// nothing here keeps them equal.
    /// </summary>
    public class GoodsData
    {
        /// <summary>
        /// Has the same name as OrderGoods.OrderEntryId. Neither type enforces that the two values
        /// agree.
        /// </summary>
        public string OrderEntryId { get; set; }

        /// <summary>
        /// 商品货号
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// 商品货号（编码）
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// 商品主图
        /// </summary>
        public string ImgUrl { get; set; }

        /// <summary>
        /// 条形码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// 货号
        /// </summary>
        public string MarkNum { get; set; }

        /// <summary>
        /// 图
        /// </summary>
        public string MarkImgUrl { get; set; }

        /// <summary>
        /// 原始图片
        /// </summary>
        public string MarkOriginalImgUrl { get; set; }

        /// <summary>
        /// 订单参数
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// 销售价
        /// </summary>
        public decimal SupplyPrice { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// 实际数量
        /// </summary>
        public int RealQuantity { get; set; }

        /// <summary>
        /// 采购状态，0=等待采购，1=已采购
        /// </summary>
        public int PurchaseState { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 水印位置坐标标记
        /// </summary>
        public string MarkCoordinate { get; set; }

        /// <summary>
        /// 企业采购价
        /// </summary>
        public int EnterprisePrice { get; set; }

        /// <summary>
        /// 代理商采购价
        /// </summary>
        public int AgentPrice { get; set; }

        /// <summary>
        /// 工费
        /// </summary>
        public decimal Fee { get; set; }

        /// <summary>
        /// 附加工费
        /// </summary>
        public decimal AddFee { get; set; }

        /// <summary>
        /// 是否出卡
        /// </summary>
        public int ProduceMark { get; set; }

        /// <summary>
        /// 出卡时间
        /// </summary>
        public string ProduceDate { get; set; }

        /// <summary>
        /// 采购id
        /// </summary>
        public string OrderPurchaseId { get; set; }
    }
}
