namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 客户合作工厂，带客户名称与所取渠道
    /// </summary>
    public class FactoryContactChannel : FactoryContactEntity
    {
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 渠道名称（逗号分隔）
        /// </summary>
        public string ChannelNames { get; set; }
    }
}
