/*
 * 日 期：2016-01-05
 * 描 述：ResRpOrderCountByGoldTypeItemEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：金行情订单统计
    /// </summary>
    public class ResRpOrderCountByGoldTypeItemEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpOrderCountByGoldTypeItemEntity GetEntity()
        {
            // Returns a fresh instance each call; GoldTypeItemName starts null and OrderNum at 0.
            return new ResRpOrderCountByGoldTypeItemEntity();
        }

        #endregion

        #region  属性变量

        /// <summary>
        /// Rows are told apart by this name alone, since no id is carried.
        /// </summary>
        public string GoldTypeItemName { get; set; }
        public int OrderNum { get; set; }

    
        #endregion
    }
}
