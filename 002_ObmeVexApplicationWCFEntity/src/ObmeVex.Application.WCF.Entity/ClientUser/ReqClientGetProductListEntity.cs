using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Only [DataMember] members are serialized, so stringCustomerIds never travels with the
    /// request and must be filled on the receiving side. The list filters arrive null when the
    /// client omits them, so check them before use. The four marks read 0 when omitted.
    /// GoldWeightStart and GoldWeightEnd are non-nullable decimals, so an omitted bound reads as 0
    /// and cannot be told apart from a real zero weight.
    /// </summary>
    [DataContract]
    public class ReqClientGetProductListEntity:WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 产品主键
        /// </summary>
        [DataMember]
        public string ProductId { get; set; }
        /// <summary>
        /// 渠道主键
        /// </summary>
        [DataMember]
        public string ChannelId { get; set; }
        /// <summary>
        /// 厂商主键
        /// </summary>
        [DataMember]
        public List<string> FactoryId { get; set; }
        /// <summary>
        /// 产品类别父级主键
        /// </summary>
        [DataMember]
        public List<string> CategoryId { get; set; }
        /// <summary>
        /// 产品类别子级主键
        /// </summary>
        [DataMember]
        public List<string> CategoryItemId { get; set; }
        /// <summary>
        /// 分类主键
        /// </summary>
        [DataMember]
        public List<string> ClassificationId { get; set; }
        /// <summary>
        /// 金托主键
        /// </summary>
        [DataMember]
        public List<string> GoldTypeItemId { get; set; }
        /// <summary>
        /// 产品标记
        /// </summary>
        [DataMember]
        public List<ClientTag> Tag { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        [DataMember]
        public pagination pagination { get; set; }

        //以下为新增2014-05-24------------------------
        /// <summary>
        /// 晒厂标记
        /// </summary>
        [DataMember]
        public int ShareMark { set; get; }
        /// <summary>
        /// 新品推出标记
        /// </summary>
        [DataMember]
        public int NewMark { set; get; }
        /// <summary>
        /// 精工标记
        /// </summary>
        [DataMember]
        public int FineMark { set; get; }
        /// <summary>
        /// 特价标记
        /// </summary>
        [DataMember]
        public int SpecialMark { set; get; }
        //--------------新增——site检索字段---
        /// <summary>
        /// 货号(Size)
        /// </summary>
        [DataMember]
        public string Size { set; get; }
        /// <summary>
        /// 金料重量(开始)
        /// </summary>
        [DataMember]
        public decimal GoldWeightStart { set; get; }
        /// <summary>
        /// 金料重量(结束)
        /// </summary>
        [DataMember]
        public decimal GoldWeightEnd { set; get; }
        /// <summary>
        /// 镶嵌系列
        /// </summary>
        [DataMember]
        public StockInlay StockInlay { get; set; }
        /// <summary>
        /// 戒托系列
        /// </summary>
        [DataMember]
        public StockRing StockRing { get; set; }

        //以下辅助参数非DataContract
        /// <summary>
        /// 客户主键(数组)
        /// </summary>
        public string[] stringCustomerIds { set; get; }
    }
}
