/*
 * Asks for order parameters by ProductId; OrderParametersEntry links a product and an item option
 * to an order parameter id.
 */
using System.Runtime.Serialization;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetListOrderParametersEntryEntity : WcfBaseEntity
    {
        [DataMember]
        public string ProductId { get; set; }
    }

    public class OrderParametersEntry
    {
        public string ProductId { get; set; }
        public string ItemOption { get; set; }
        public string OrderParametersId { get; set; }
    }
}
