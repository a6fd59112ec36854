namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// 厂商仓库的出货
    /// </summary>
    public class GroupGoldType
    {
        /// <summary>
        /// Returns an empty instance with Nums 0 and a null GoldTypeName.
        /// </summary>
        public static GroupGoldType GetEntity()
        {
            return new GroupGoldType();
        }

        /// <summary>
        /// 出货类型
        /// </summary>
        public string GoldTypeName { get; set; }

        /// <summary>
        /// 出货量
        /// </summary>
        public int Nums { get; set; }
    }
}
