/*
 * 日 期：2016-01-12
 * 描 述：ResClientGetListActivityNewProductEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row for a new-product activity header with customer, titles, image, open date, marks
    /// and string dates.
    /// </summary>
    public class ResClientGetListActivityNewProductEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListActivityNewProductEntity GetEntity()
        {
            // Returns a new instance per call with every string null and both marks 0.
            return new ResClientGetListActivityNewProductEntity();
        }

        #endregion

        #region  属性变量

        public string NewProductId { get; set; }
        public string CustomerId { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string ImgUrl { get; set; }
        public string OpenDate { get; set; }
        /// <summary>
        /// Plain ints with no range checks here.
        /// </summary>
        public int EnabledMark { get; set; }
        public int DeleteMark { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        #endregion
    }
}
