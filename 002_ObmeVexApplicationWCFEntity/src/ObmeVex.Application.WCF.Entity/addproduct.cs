/*
 * Product subtype whose image and tag albums are plain string lists, unlike getproduct, which uses
 * object lists.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 产品
    /// </summary>
    public class addproduct : product {
        public static addproduct GetEntity() {
            return new addproduct();
        }
       
        public List<string> imageAlbums { get; set; }
        public List<string> tagAlbums { get; set; }
    }
}
