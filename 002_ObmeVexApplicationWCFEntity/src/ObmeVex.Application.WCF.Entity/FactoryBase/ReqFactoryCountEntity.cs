/*
 * Carries a date range for a count request, with DateStart and DateEnd passed as plain strings.
 */
using System.Runtime.Serialization;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryCountEntity : WcfBaseEntity
    {
        [DataMember]
        public string DateStart { get; set; }
        [DataMember]
        public string DateEnd { get; set; }
    }
}
