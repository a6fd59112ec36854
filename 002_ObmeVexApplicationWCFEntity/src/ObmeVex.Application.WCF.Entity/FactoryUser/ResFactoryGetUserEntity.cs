/*
 * Holds one factory user's profile: login name, password, contact details, gender, sysMark and the
 * creation date as a string.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    public class ResFactoryGetUserEntity
    {
        /// <summary>
        /// Returns an empty instance in which gender and sysMark start at 0 and every string is
        /// null.
        /// </summary>
        public static ResFactoryGetUserEntity GetEntity()
        {
            return new ResFactoryGetUserEntity { };
        }
        public string userName { get; set; }
        public string userPassword { get; set; }
        public string contact { get; set; }
        public int gender { get; set; }
        public string mobile { get; set; }
        public string tel { get; set; }
        public string qq { get; set; }
        public string email { get; set; }
        public int sysMark { get; set; }
        public string createDate { get; set; }
        public string avatar { get; set; }
    }
}
