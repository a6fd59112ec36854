/*
 * 日 期：2016-01-05
 * 描 述：ResRpInterTotalCountEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：接口总调用次数统计
    /// </summary>
    public class ResRpInterTotalCountEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpInterTotalCountEntity GetEntity()
        {
            // The instance is returned unfilled, with InterName null and AccessNum at 0.
            return new ResRpInterTotalCountEntity();
        }

        #endregion

        #region  属性变量

        public string InterName { get; set; }
        public int AccessNum { get; set; }

     
        #endregion
    }
}
