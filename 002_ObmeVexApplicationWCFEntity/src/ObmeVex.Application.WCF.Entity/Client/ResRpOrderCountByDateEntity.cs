/*
 * 日 期：2016-01-04
 * 描 述：ResRpOrderCountByDateEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：时间订单统计
    /// </summary>
    public class ResRpOrderCountByDateEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpOrderCountByDateEntity GetEntity()
        {
            // The instance is returned unfilled, with CustomerName null and OrderNum at 0.
            return new ResRpOrderCountByDateEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerName { get; set; }
        public int OrderNum { get; set; }

        #endregion
    }
}
