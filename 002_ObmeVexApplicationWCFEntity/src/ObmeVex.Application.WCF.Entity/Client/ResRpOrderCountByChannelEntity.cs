/*
 * 日 期：2016-01-04
 * 描 述：ResRpOrderCountByChannelEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：渠道订单统计
    /// </summary>
    public class ResRpOrderCountByChannelEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpOrderCountByChannelEntity GetEntity()
        {
            // Returns a new instance each call, with ChannelName null and OrderNum 0 until
            // assigned.
            return new ResRpOrderCountByChannelEntity();
        }

        #endregion

        #region  属性变量

        /// <summary>
        /// Pairs a channel name with its order count in one result row.
        /// </summary>
        public string ChannelName { get; set; }
        public int OrderNum { get; set; }

       
        #endregion
    }
}
