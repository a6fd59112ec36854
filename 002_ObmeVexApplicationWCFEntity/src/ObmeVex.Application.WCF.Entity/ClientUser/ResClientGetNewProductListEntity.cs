using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Price is an int, so a decimal price needs converting, and an explicit (int) cast truncates:
    /// 99.9m becomes 99. Weights and fees stay decimal. Unlike the full product list item, there
    /// are no ImageAlbums or OriginalImgUrl fields.
    /// </summary>
    public class ResClientGetNewProductListEntity
    {
        /// <summary>
        /// Returns a new instance with every number at 0 and every string null.
        /// </summary>
        public static ResClientGetNewProductListEntity GetEntity()
        {
            return new ResClientGetNewProductListEntity();
        }
        /// <summary>
        /// 厂商ID
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// 货号
        /// </summary>
        public string GoodsNo { get; set; }
        /// <summary>
        /// 简单描述
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreateDate { get; set; }
        /// <summary>
        /// 是否新品
        /// </summary>
        public int NewMark { get; set; }
        /// <summary>
        /// 是否精工
        /// </summary>
        public int FineMark { get; set; }
        /// <summary>
        /// 是否特性
        /// </summary>
        public int SpecialMark { set; get; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }//添加 20150311
        /// <summary>
        /// 库存数量
        /// </summary>
        public int StockQuantity { get; set; }//添加 20150311
        /// <summary>
        /// 销售价
        /// </summary>
        public int Price { get; set; }//添加 20150311
        /// <summary>
        /// 金重（克）
        /// </summary>
        public decimal GoldWeight { set; get; }//添加 20150311
        /// <summary>
        /// 金重（克数-0.01~0.04）
        /// </summary>
        public decimal GoldWeightB { set; get; }//添加 20150311
        /// <summary>
        /// 成本工费
        /// </summary>
        public decimal Fee { set; get; }//添加 20150311
        /// <summary>
        /// 加点工费
        /// </summary>
        public decimal AddFee { set; get; }//添加 20150311
        /// <summary>
        /// 工厂生产周期（天）
        /// </summary>
        public int ReserveDay { set; get; }//添加 20150311
    }
}
