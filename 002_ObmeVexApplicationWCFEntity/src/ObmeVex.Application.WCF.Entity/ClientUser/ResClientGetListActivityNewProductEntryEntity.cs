/*
 * Describes one entry of a new-product activity: product, factory and channel ids, goods number,
 * text, sort order, click count, marks, dates and an image album list. It links to its header
 * through NewProductId, the same member name the header types carry. GetEntity returns a fresh
 * instance on each call.
 */
using System.Collections.Generic;

/*
 * 日 期：2016-01-12
 * 描 述：ResClientGetListActivityNewProductEntryEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class ResClientGetListActivityNewProductEntryEntity
    {

        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListActivityNewProductEntryEntity GetEntity()
        {
            return new ResClientGetListActivityNewProductEntryEntity();
        }

        #endregion

        #region  属性变量

        public string Avatar { get; set; }
        public string NewProductEntryId { get; set; }
        public string NewProductId { get; set; }
        public string ProductId { get; set; }
        public string FactoryId { get; set; }
        public string ChannelId { get; set; }
        public string GoodsNo { get; set; }
        public string Title { get; set; }
        public string ImgUrl { get; set; }
        public string ZhaiYao { get; set; }
        public string Content { get; set; }
        public int SortCode { get; set; }
        public int ClickCount { get; set; }
        public int DeleteMark { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }

        /// <summary>
        /// Null until assigned, since GetEntity sets no members.
        /// </summary>
        public List<ImageAlbums> ImageAlbums { get; set; }
        public string CodeNo { get; set; }
        #endregion

    }
}
