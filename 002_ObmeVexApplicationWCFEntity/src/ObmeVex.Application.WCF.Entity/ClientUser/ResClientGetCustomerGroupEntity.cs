/*
 * Describes one customer group as returned to a client: its ids, name, system and delete flags,
 * authorization list, layer, and creation and modification audit fields, with dates kept as
 * strings.
 */
using System.Collections.Generic;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class ResClientGetCustomerGroupEntity
    {
        /// <summary>
        /// Returns a new instance with Authorize left null.
        /// </summary>
        public static ResClientGetCustomerGroupEntity GetEntity()
        {
            return new ResClientGetCustomerGroupEntity();
        }
        public string GroupId { get; set; }
        public string SysGroupId { get; set; }
        public string GroupName { get; set; }
        public int IsSys { get; set; }
        public int DeleteMark { get; set; }
        public List<Authorize> Authorize { get; set; }
        public string CreateDate { get; set; }
        public string CreateUserId { get; set; }
        public string CreateUserName { get; set; }
        public string ModifyDate { get; set; }
        public string ModifyUserId { get; set; }
        public string ModifyUserName { get; set; }
        public int Layer { get; set; }
    }
}
