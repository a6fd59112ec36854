namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// Describes one configurable order parameter: how it is shown, typed and validated.
    /// DataLength, DataPlace, RequiredMark and SortCode are non-nullable ints, so each reads 0 when
    /// not supplied.
    /// </summary>
    public class ResGetListOrderParametersEntity {
        /// <summary>
        /// 订单参数id
        /// </summary>
        public string OrderParametersId { get; set; }


        /// <summary>
        /// Factory and channel ids, kept as plain strings with no format check here.
        /// </summary>
        public string FactoryId { get; set; }

        public string ChannelId { get; set; }

        /// <summary>
        /// 参数key
        /// </summary>
        public string ParametersKey { get; set; }

        /// <summary>
        /// 参数名
        /// </summary>
        public string ParametersName { get; set; }

        /// <summary>
        /// 控件类型
        /// </summary>
        public string ControlType { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLength { get; set; }

        /// <summary>
        /// 小数位
        /// </summary>
        public int DataPlace { get; set; }

        /// <summary>
        /// 选择项
        /// </summary>
        public string ItemOption { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 是否必填
        /// </summary>
        public int RequiredMark { get; set; }

        /// <summary>
        /// 验证提示信息
        /// </summary>
        public string ValidTipMsg { get; set; }

        /// <summary>
        /// 验证错误信息
        /// </summary>
        public string ValidErrorMsg { get; set; }

        /// <summary>
        /// 验证规则
        /// </summary>
        public string ValidPattern { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }

        /// <summary>
        /// 系列号
        /// </summary>
        public string CategoryIds { get; set; }
    }
}
