/*
 * Product subtype that adds album objects and audit fields.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 产品
    /// </summary>
    public class getproduct : product {
        public static getproduct GetEntity() {
            return new getproduct();
        }
        /// <summary>
        /// Object lists here, where addproduct takes string lists under the same two names.
        /// </summary>
        public List<imageAlbums> imageAlbums { get; set; }
        public List<tagAlbums> tagAlbums { get; set; }
        /// <summary>
        /// Audit dates are strings, not DateTime.
        /// </summary>
        public string createDate { get; set; }
        public string createUserId { get; set; }
        public string createUserName { get; set; }
        public string modifyDate { get; set; }
        public string modifyUserId { get; set; }
        public string modifyUserName { get; set; }
    }
}
