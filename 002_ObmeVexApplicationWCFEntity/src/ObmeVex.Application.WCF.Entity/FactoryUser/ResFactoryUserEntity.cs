/*
 * Holds a factory user's details. It repeats the ResFactoryGetUserEntity fields except createDate
 * and adds userContactId, factoryId and factoryFullName; the two types share no base class, so
 * changes must be made in both.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    /// <summary>
    /// 供应商端获取用户信息
    /// </summary>
    public class ResFactoryUserEntity
    {
        /// <summary>
        /// Returns a new instance with gender and sysMark at 0 and every string null.
        /// </summary>
        public static ResFactoryUserEntity GetEntity()
        {
            return new ResFactoryUserEntity { };
        }
        public string userContactId { get; set; }
        public string factoryId { get; set; }
        public string factoryFullName { get; set; }
        public string userName { get; set; }
        public string userPassword { get; set; }
        public string contact { get; set; }
        public int gender { get; set; }
        public string mobile { get; set; }
        public string tel { get; set; }
        public string qq { get; set; }
        public string email { get; set; }
        public int sysMark { get; set; }
        public string avatar { get; set; }
    }
}
