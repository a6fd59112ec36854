using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// Goods of one gold type and channel, with the lines themselves in GoodsData. That list stays
    /// null until it is assigned, so readers must test it before iterating.
    /// </summary>
    public class OrderGoods
    {
        /// <summary>
        /// 金料类型id
        /// </summary>
        public string GoldTypeItemId { get; set; }

        /// <summary>
        /// 金料类型名
        /// </summary>
        public string GoldTypeItemName { get; set; }

        /// <summary>
        /// 渠道Id
        /// </summary>
        public string ChannelId { get; set; }

        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }

        public decimal GoldWeight { get; set; }

        public decimal GoldWeightB { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public List<GoodsData> GoodsData { get; set; }


        public string OrderEntryId { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// A plain int flag. It is 0 unless set, so an unset value reads the same as 0.
        /// </summary>
        public int DeleteMark { get; set; }
    }
}
