/*
 * 日 期：2015-12-18
 * 描 述：ResClientGetListUserEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row for one contact in a user list. It joins contact fields with the group id and
    /// name and with marks for check, delete and system status.
    /// </summary>
    public class ResClientGetListUserEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListUserEntity GetEntity()
        {
            // Returns a new instance per call; the three int marks start at 0.
            return new ResClientGetListUserEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerContactId { get; set; }
        public string UserName { get; set; }
        public string Avatar { get; set; }
        public string Contact { get; set; }
        public string Mobile { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public int CheckMark { get; set; }
        public int DeleteMark { get; set; }
        public string CreateDate { get; set; }
        public int IsSys { get; set; }
        #endregion
    }
}
