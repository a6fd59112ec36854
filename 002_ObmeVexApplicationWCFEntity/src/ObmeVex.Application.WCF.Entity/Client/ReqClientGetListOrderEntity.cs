/*
 * Carries an order list query: two customer ids, a search string, order state as text, paging and
 * a creation-date range sent as strings.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientGetListOrderEntity : WcfBaseEntity
    {
        [DataMember]
        public string CustomerBId { get; set; }
        [DataMember]
        public string CustomerCId { get; set; }

        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public string OrderState { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
        [DataMember]
        public string CreateDateStart { get; set; }
        [DataMember]
        public string CreateDateEnd { get; set; }
        /// <summary>
        /// Layer and SysMark have no DataMember, so a client cannot set them, and both are 0 after
        /// deserialization.
        /// </summary>
        public int Layer { get; set; }
        public int SysMark { get; set; }
    }

}
