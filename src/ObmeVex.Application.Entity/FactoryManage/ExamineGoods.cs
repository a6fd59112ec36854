using System;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 待审核商品行
    /// </summary>
    public class ExamineGoods
    {
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 品类主键
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// 成色主键
        /// </summary>
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// 商品主键
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
        /// <summary>
        /// 精品标记
        /// </summary>
        public int? FineMark { get; set; }
        /// <summary>
        /// 新品标记
        /// </summary>
        public int? NewMark { get; set; }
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
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 款号
        /// </summary>
        public string GoodsNo { get; set; }
        /// <summary>
        /// 下架天数
        /// </summary>
        public int? DownDay { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// 上传人
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 上传日期
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string[] Tags { get; set; }
    }
}
