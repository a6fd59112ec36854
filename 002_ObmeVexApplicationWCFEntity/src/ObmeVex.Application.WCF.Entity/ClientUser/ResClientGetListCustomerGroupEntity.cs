/*
 * 日 期：2016-01-09
 * 描 述：ResClientGetListCustomerGroupEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row for a customer group: its id, a system group id, name, system flag, delete mark,
    /// string creation date and layer.
    /// </summary>
    public class ResClientGetListCustomerGroupEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListCustomerGroupEntity GetEntity()
        {
            // Returns a new instance per call with ints at 0 and strings null.
            return new ResClientGetListCustomerGroupEntity();
        }

        #endregion

        #region  属性变量

        public string GroupId { get; set; }
        public string SysGroupId { get; set; }
        public string GroupName { get; set; }
        public int IsSys { get; set; }
        public int DeleteMark { get; set; }
        public string CreateDate { get; set; }
        public int Layer { get; set; }
        #endregion
    }
}
