/*
 * Holds one row of the factory user list: id, login name, contact, mobile, sysMark, deleteMark,
 * creation date and avatar, with no password field.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    public class ResFactoryGetUserListEntity
    {
        public static ResFactoryGetUserListEntity GetEntity()
        {
            return new ResFactoryGetUserListEntity { };
        }
        public string userContactId { get; set; }
        public string userName { get; set; }
        public string contact { get; set; }
        public string mobile { get; set; }
        public int sysMark { get; set; }
        public int deleteMark { get; set; }
        public string createDate { get; set; }
        public string avatar { get; set; }
    }
}
