/*
 * Declares the spot-goods stock service. Factories page stock rows, look them up by barcode, batch
 * update them, and save changes grouped by OperationType. Clients page FlyStockEntity rows through
 * GetPageList overloads chosen by request type, with a grouped KT list beside them.
 * GetGroupMainStone and GetGroupGoldType return untyped DataTable groupings for a sample entity,
 * and GetGroupSubtotalsA returns subtotal rows.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;
using System.Data;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 现货
    /// </summary>
    public interface IStockService
    {
        IEnumerable<StockEntity> GetPageList(Pagination pagination, ReqFactoryGetListStockEntity data);
        IEnumerable<FlyStockEntity> GetPageList(ReqClientGetListKTStockEntity data);
        IEnumerable<FlyStockEntity> GetPageList(ReqClientGetListStockEntity data);
        IEnumerable<FlyStockEntity> GetListKTGroupBy(ReqClientGetListKTStockEntity data);
        IEnumerable<StockEntity> GetList(string queryJson);
        /// <summary>
        /// Filters on factory, barcode and stock type together and can return several rows;
        /// GetEntityByBarcode returns a single row for a barcode within one factory.
        /// </summary>
        IEnumerable<StockEntity> GetList(string FactoryId, string Barcode, int StockType);
        StockEntity GetEntity(string keyValue);
        StockEntity GetEntityByBarcode(string Barcode, string factoryId);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, Dictionary<OperationType, List<StockEntity>> dicStockEntityList);
        void BatchUpdate(ReqFactoryEditListStockEntity data);
        DataTable GetGroupMainStone(StockEntity entity);
        DataTable GetGroupGoldType(StockEntity entity);
        IEnumerable<ReqClientSubtotalsSearch> GetGroupSubtotalsA(ReqClientGetStockSubtotals data);
    }
}
