/*
 * 日 期：2016-01-04
 * 描 述：ResRpRegisterCountEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：注册统计
    /// </summary>
    public class ResRpRegisterCountEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpRegisterCountEntity GetEntity()
        {
            // Returns a new instance each call; both counts start at 0.
            return new ResRpRegisterCountEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerName { get; set; }
        /// <summary>
        /// Two separate sums per customer name, one for all registrations and one for checked ones.
        /// Nothing here requires the second to be at most the first.
        /// </summary>
        public int SumRegisterNum { get; set; }
        public int SumRegisterCheckNum { get; set; }
        #endregion
    }
}
