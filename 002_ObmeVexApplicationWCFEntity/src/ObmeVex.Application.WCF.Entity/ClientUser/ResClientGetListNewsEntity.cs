/*
 * 日 期：2015-12-18
 * 描 述：ResClientGetListNewsEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row for a news list item: id, full headline and its color, release time as a string,
    /// brief headline and enabled mark.
    /// </summary>
    public class ResClientGetListNewsEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListNewsEntity GetEntity()
        {
            // Each call returns a new empty instance.
            return new ResClientGetListNewsEntity();
        }

        #endregion

        #region  属性变量

        public string NewsId { get; set; }
        public string FullHead { get; set; }
        public string FullHeadColor { get; set; }
        public string ReleaseTime { get; set; }
        public string BriefHead { get; set; }
        public int EnabledMark { get; set; }

        #endregion
    }
}
