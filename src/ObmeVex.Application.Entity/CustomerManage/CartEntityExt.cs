using System;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单的成色、渠道组合
    /// </summary>
    public class CartEntityExt
    {
        /// <summary>
        /// 订单主键
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 成色主键
        /// </summary>
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// 成色名称
        /// </summary>
        public string GoldTypeItemName { get; set; }
        /// <summary>
        /// 渠道主键
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }
    }
}
