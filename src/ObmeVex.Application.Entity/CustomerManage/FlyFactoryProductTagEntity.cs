using System;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 商品标签及其标签类型
    /// </summary>
    public class FlyFactoryProductTagEntity
    {
        /// <summary>
        /// 标签主键
        /// </summary>
        public string TagItemId { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string TagItemName { get; set; }
        /// <summary>
        /// 标签排序码
        /// </summary>
        public int? SortCodeS { get; set; }
        /// <summary>
        /// 标签类型主键
        /// </summary>
        public string TagId { get; set; }
        /// <summary>
        /// 标签类型名称
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// 标签类型排序码
        /// </summary>
        public int? SortCodeF { get; set; }
    }
}
