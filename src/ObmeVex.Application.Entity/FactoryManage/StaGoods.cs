using System;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 商品上传统计行
    /// </summary>
    public class StaGoods
    {
        /// <summary>
        /// 工厂名称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 成色
        /// </summary>
        public string GoldTypeItemName { get; set; }
        /// <summary>
        /// 品类
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 上传账号
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string CreateDay { get; set; }
        /// <summary>
        /// 小时
        /// </summary>
        public int? CreateHour { get; set; }
        /// <summary>
        /// 上传数
        /// </summary>
        public int? ProductCount { get; set; }
        /// <summary>
        /// 在架数
        /// </summary>
        public int? ProductHasCount { get; set; }
    }
}
