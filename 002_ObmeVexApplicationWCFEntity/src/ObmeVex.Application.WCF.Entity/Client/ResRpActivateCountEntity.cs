/*
 * 日 期：2016-01-05
 * 描 述：ResRpActivateCountEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：激活统计
    /// </summary>
    public class ResRpActivateCountEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpActivateCountEntity GetEntity()
        {
            // This only calls the default constructor, so the ints start at 0 and nothing is
            // filled.
            return new ResRpActivateCountEntity();
        }

        #endregion

        #region  属性变量

        public int Device { get; set; }
        public int ActivateNum { get; set; }

     
        #endregion
    }
}
