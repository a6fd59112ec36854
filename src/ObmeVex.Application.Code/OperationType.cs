/*
 * Keys for the per-operation lists that the services' batch Save methods take.
 */
namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 批量保存时的操作类型
    /// </summary>
    public enum OperationType
    {
        Add,
        Edit,
        Delete,
        Insert,
        Update,
        UpDate,
        StockAdd,
        StockModify,
        StockDelete
    }
}
