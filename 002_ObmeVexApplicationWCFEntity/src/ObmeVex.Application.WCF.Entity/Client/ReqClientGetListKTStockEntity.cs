/*
 * Carries a stock query by factory, goods number, main stone weight, size and first-load flag.
 * StockType, customerRateList and stringCustomerIds lack DataMember, so they are not read from the
 * client and stay default until server code sets them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientGetListKTStockEntity : WcfBaseEntity
    {
        [DataMember]
        public string FactoryId { get; set; }
        //3:空托库存
        public int StockType { get; set; }
        [DataMember]
        public string GoodsNo { get; set; }
        [DataMember]
        public int MainStoneWeight { get; set; }
        [DataMember]
        public int Size { get; set; }
        [DataMember]
        public int IsFirst { get; set; }

        public IEnumerable<ObmeVex.Application.Entity.CustomerManage.CustomerRateEntity> customerRateList { get; set; }
        //检查价格,传入无价格带，将不检查价格
        public string[] stringCustomerIds { get; set; }
    }
}
