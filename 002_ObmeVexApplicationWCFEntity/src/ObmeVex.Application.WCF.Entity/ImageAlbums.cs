namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// A thumbnail and original image pair, with no sort order.
    /// </summary>
    public class ImageAlbums {
        /// <summary>
        /// 缩略图
        /// </summary>
        public string ThumbPath { get; set; }
        /// <summary>
        /// 原始图
        /// </summary>
        public string OriginalPath { get; set; }
    }

    /// <summary>
    /// Lower-camel variant that adds sortCode, which is 0 when not set.
    /// </summary>
    public class imageAlbums {
        /// <summary>
        /// 缩略图
        /// </summary>
        public string thumbPath { get; set; }
        /// <summary>
        /// 原始图
        /// </summary>
        public string originalPath { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
