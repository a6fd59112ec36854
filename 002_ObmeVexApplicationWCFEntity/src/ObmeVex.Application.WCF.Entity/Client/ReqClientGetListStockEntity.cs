/*
 * Carries a stock query by factory and goods number, with a nested subtotals filter. StockType,
 * customerRateList and stringCustomerIds have no DataMember, so they are never deserialized and
 * hold only what server code assigns.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientGetListStockEntity : WcfBaseEntity
    {
        [DataMember]
        public string FactoryId { get; set; }

        [DataMember]
        public string GoodsNo { get; set; }
        [DataMember]
        public int IsFirst { get; set; }
        //1：主石库存；   2：边石库存 3：空托
        public int StockType { get; set; }
        [DataMember]
        public ReqClientSubtotalsSearch SubtotalsSearch { get; set; }
        public IEnumerable<ObmeVex.Application.Entity.CustomerManage.CustomerRateEntity> customerRateList { get; set; }
        //检查价格,传入无价格带，将不检查价格
        public string[] stringCustomerIds { get; set; }
    }
}
