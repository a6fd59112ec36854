/*
 * 日 期：2016-01-05
 * 描 述：ResRpInterDayCountEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：接口每天调用次数统计
    /// </summary>
    public class ResRpInterDayCountEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpInterDayCountEntity GetEntity()
        {
            // Each call builds a fresh instance with null strings and a zero count.
            return new ResRpInterDayCountEntity();
        }

        #endregion

        #region  属性变量

        /// <summary>
        /// Kept as a string, so the date's format and sort order follow whatever text the producer
        /// writes.
        /// </summary>
        public string AccessDate { get; set; }
        public string InterName { get; set; }
        public int AccessNum { get; set; }

     
        #endregion
    }
}
