/*
 * Carries a brand's factory settings as one object for SaveBrandFactoryBase. Each factory holds
 * its channel, gold-type, diamond and style-number entities.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 品牌的工厂设置（保存用）
    /// </summary>
    public class ListBrandFactoryBase
    {
        /// <summary>
        /// 品牌合作的工厂
        /// </summary>
        public List<BrandFactoryBase> BrandFactoryBases { get; set; }
    }
    /// <summary>
    /// 品牌合作的一个工厂及其渠道、成色、钻石范围、款号
    /// </summary>
    public class BrandFactoryBase
    {
        public string FactoryId { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// Nullable, so an unset sort code can be told apart from 0.
        /// </summary>
        public int? SortCode { get; set; }
        public List<BrandFactoryProductChannelEntity> FactoryProductChannel { get; set; }
        public List<BrandFactoryProductGoldTypeItemEntity> FactoryProductGoldTypeItem { get; set; }
        /// <summary>
        /// Each factory has a single diamond entity, while the other child settings are lists.
        /// </summary>
        public BrandFactoryProductDiamondEntity FactoryProductDiamondEntity { get; set; }
        public List<BrandFactoryProductIdEntity> FactoryProductIdList { get; set; }
    }
}
