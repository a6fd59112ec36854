namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// 厂商仓库的出货
    /// </summary>
    public class GroupMainStone
    {
        /// <summary>
        /// Returns an empty instance. Nums starts at 0 and MainStoneName at null.
        /// </summary>
        public static GroupMainStone GetEntity()
        {
            return new GroupMainStone();
        }

        /// <summary>
        /// 出货类型
        /// </summary>
        public string MainStoneName { get; set; }

        /// <summary>
        /// 出货量
        /// </summary>
        public int Nums { get; set; }
    }
}
