namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 渠道
    /// </summary>
    public class EnumChannel {
        /// <summary>
        /// 黄金
        /// </summary>
        public static readonly string GoldId = "53ebef4e-1038-407b-88e8-09d230e2dd52";
        /// <summary>
        /// 饰品
        /// </summary>
        public static readonly string BookId = "8045c89a-c242-4fad-b077-5e65ce78e94b";
        /// <summary>
        /// 镶嵌
        /// </summary>
        public static readonly string InlayId = "f0ca235d-5539-4e31-b256-2a2e0cf4bf7f";
        /// <summary>
        /// 金重
        /// </summary>
        public static readonly string Inlay2Id = "0e77c6ca-4a31-404f-b5ad-18882a2f15d0";
        /// <summary>
        /// 珍珠
        /// </summary>
        public static readonly string StoneId = "9ee97263-e7a0-4190-ac7c-c42df4ab4c54";
        /// <summary>
        /// 婚戒
        /// </summary>
        public static readonly string RingId = "752011f1-b6ff-43c6-9a80-380b95d95546";

       
}
    /// <summary>
    /// 形状
    /// </summary>
    public class EnumShape {
        /// <summary>
        /// 圆形
        /// </summary>
        public static readonly string DiamondYX = "圆形";
        /// <summary>
        /// 公主方
        /// </summary>
        public static readonly string DiamondGZF = "公主方";
        /// <summary>
        /// 祖母绿
        /// </summary>
        public static readonly string DiamondZML = "祖母绿";
        /// <summary>
        /// 橄榄
        /// </summary>
        public static readonly string DiamondGL = "橄榄";
        /// <summary>
        /// 椭圆
        /// </summary>
        public static readonly string DiamondTY = "椭圆";
        /// <summary>
        /// 雷帝恩
        /// </summary>
        public static readonly string DiamondLDE = "雷帝恩";
        /// <summary>
        /// 梨形
        /// </summary>
        public static readonly string DiamondLX = "梨形";
        /// <summary>
        /// 心形
        /// </summary>
        public static readonly string DiamondXX = "心形";
        /// <summary>
        /// 三角形
        /// </summary>
        public static readonly string DiamondSJX = "三角形";
        /// <summary>
        /// 垫形
        /// </summary>
        public static readonly string DiamondDX = "垫形";

    }
}
