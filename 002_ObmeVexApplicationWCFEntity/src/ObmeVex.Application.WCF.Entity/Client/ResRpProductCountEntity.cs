/*
 * 日 期：2016-01-05
 * 描 述：ResRpProductCountEntity类
 */

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// 描 述：产品搜索统计
    /// </summary>
    public class ResRpProductCountEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResRpProductCountEntity GetEntity()
        {
            // Builds a new empty row on each call.
            return new ResRpProductCountEntity();
        }

        #endregion

        #region  属性变量

        /// <summary>
        /// A row carries the product's ids, title, goods number and image together with its
        /// channel, so product and channel identity travel in one row.
        /// </summary>
        public string ProductId { get; set; }
        public string ChannelName { get; set; }
        public string ChannelId { get; set; }
        public string Title { get; set; }
        public string GoodsNo { get; set; }
        public string ImgUrl { get; set; }
        /// <summary>
        /// Num is the only numeric member and holds the row's count.
        /// </summary>
        public int Num { get; set; }

     
        #endregion
    }
}
