using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Every image and text field is a string and starts as null.
    /// </summary>
    public class ResClientGetBrandEntity
    {
        /// <summary>
        /// Returns a new instance with every field null, Channel included, so the list must be
        /// created before entries are added.
        /// </summary>
        public static ResClientGetBrandEntity GetEntity()
        {
            return new ResClientGetBrandEntity();
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// Logo
        /// </summary>
        public string LogoImg { get; set; }
        /// <summary>
        /// 创意设计理念文字介绍宽
        /// </summary>
        public string IntroduceContentWide { get; set; }
        /// <summary>
        /// 创意设计理念文字介绍窄
        /// </summary>
        public string IntroduceContentNarrow { get; set; }
        /// <summary>
        /// 模块A图片
        /// </summary>
        public string ModuleAImg { get; set; }
        /// <summary>
        /// 模块B图片
        /// </summary>
        public string ModuleBImg { get; set; }
        /// <summary>
        /// 模块C图片
        /// </summary>
        public string ModuleCImg { get; set; }
        /// <summary>
        /// 模块D图片
        /// </summary>
        public string ModuleDImg { get; set; }
        /// <summary>
        /// 模块E图片
        /// </summary>
        public string ModuleEImg { get; set; }

        public string IntroduceContentWideUrl { get; set; }

        public string IntroduceContentNarrowUrl { get; set; }

        /// <summary>
        /// 品牌系列图片
        /// </summary>
        public List<BrandChannel> Channel { set; get; }
    }
    /// <summary>
    /// The three image URLs are independent strings. SortCode is an int and defaults to 0.
    /// </summary>
    public class BrandChannel
    {
        /// <summary>
        /// 渠道主键
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string ImgUrliPhone { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string ImgUrliPad { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string ImgUrlWeb { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int SortCode { get; set; }
    }
}
