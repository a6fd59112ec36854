/*
 * Holds a full client user record: login name and password, contact details, customer and group
 * ids and names, two authorization lists, int marks and a decimal amount. GetEntity returns a
 * fresh instance whose lists are null, so code that fills Authorize or NewAuthorizes must create
 * them first. OnlineMark is a string while the other marks are ints, so it cannot be compared
 * numerically with them.
 */
using System.Collections.Generic;

/*
 * 日 期：2015-12-15
 * 描 述：ResClientUserEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class ResClientUserEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientUserEntity GetEntity()
        {
            return new ResClientUserEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerContactId { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string Contact { get; set; }
        public int Gender { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string QQ { get; set; }
        public string Email { get; set; }
        public string CustomerId { get; set; }
        public string Fax { get; set; }
        public string Wechat { get; set; }
        public string Avatar { get; set; }
        public string SmsMobile { get; set; }
        public string CreateDate { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public List<Authorize> Authorize { get; set; }
        public int IsSys { get; set; }
        public string OnlineMark { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public int Layer { get; set; }
        public int TimeOpenMark { get; set; }
        public int GoldTagMark { get; set; }
        public int CertificateMark { get; set; }
        public int LetteringMark { get; set; }
        public int AuthorizationMark { get; set; }
        /// <summary>
        /// Decimal, so it starts at 0 and keeps exact values.
        /// </summary>
        public decimal AuthorizationAmount { get; set; }

        
        public List<NewAuthorizes> NewAuthorizes { get; set; }
        #endregion
    }
}
