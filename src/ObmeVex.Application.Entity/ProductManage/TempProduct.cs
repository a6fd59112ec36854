using System;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 客户端商品基础集合的行
    /// </summary>
    public class TempProduct
    {
        /// <summary>
        /// 商品主键
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 渠道主键
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// 品类主键
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// 成色主键
        /// </summary>
        public string GoldTypeItemId { get; set; }
    }
}
