namespace ObmeVex.Application.WCF.Entity {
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
}
