namespace ObmeVex.Util.FlowWork
{
    /// <summary>
    /// 流程工具的命名空间（商品服务引用此命名空间，尚无成员被调用）
    /// </summary>
    internal static class FlowWork
    {
    }
}
