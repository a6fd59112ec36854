using System;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 工厂及其与品牌的合作
    /// </summary>
    public class BrandAndFactory
    {
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 工厂名称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 合作主键
        /// </summary>
        public string BrandFactoryContactId { get; set; }
        /// <summary>
        /// 品牌主键
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 工厂编号
        /// </summary>
        public string EnCode { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        public string CustIndustryId { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public string CustLevelId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string CustTypeId { get; set; }
        /// <summary>
        /// 程度
        /// </summary>
        public string CustDegreeId { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 跟进人员
        /// </summary>
        public string TraceUserName { get; set; }
        /// <summary>
        /// 排序码（未合作为 99）
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// 合作日期
        /// </summary>
        public DateTime? CreateDate { get; set; }
    }
}
