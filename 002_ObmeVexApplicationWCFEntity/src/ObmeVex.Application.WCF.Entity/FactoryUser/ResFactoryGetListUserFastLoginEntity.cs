/*
 * Holds one row of the factory fast-login user list, pairing a factory id and name with a user's
 * contact id, contact, login name, password and Secretkey.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    public class ResFactoryGetListUserFastLoginEntity                           //返回供应商快速登录用户列表的结果
    {
        /// <summary>
        /// Returns a new instance with every string member null.
        /// </summary>
        public static ResFactoryGetListUserFastLoginEntity GetEntity()
        {
            return new ResFactoryGetListUserFastLoginEntity { };
        }
        public string FactoryId { get; set; }
        public string FactoryName { get; set; }
        public string UserContactId { get; set; }
        public string UserContact { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string Secretkey { get; set; }
    }
}
