/*
 * 日 期：2016-01-05
 * 描 述：ResRpActiveCountEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：活跃度统计
    /// </summary>
    public class ResRpActiveCountEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpActiveCountEntity GetEntity()
        {
            // Returns a new empty instance on each call; nothing is cached or shared.
            return new ResRpActiveCountEntity();
        }

        #endregion

        #region  属性变量

        public int AllNum { get; set; }
        public int ActiveNum { get; set; }
        /// <summary>
        /// Decimal, unlike the two int counts, so it can hold a fractional value.
        /// </summary>
        public decimal ActiveDegree { get; set; }

       
        #endregion
    }
}
