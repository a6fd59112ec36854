/*
 * Contract for order purchase rows. It covers JSON paging and listing, lookup by one or many ids,
 * per-factory counts of chosen rows, and batch create and update. It also covers moving part of a
 * row to another factory and listing rows not yet in a bag, whose ids IOrderBagService.Save takes.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单排产
    /// </summary>
    public interface IOrderPurchaseService
    {
        IEnumerable<OrderPurchaseEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<OrderPurchaseEntity> GetList(string queryJson);
        OrderPurchaseEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, OrderPurchaseEntity entity);
        /// <summary>
        /// 已选取排产按工厂统计
        /// </summary>
        IEnumerable<ResGetCountChooseEntity> GetCountChoose(WcfBaseEntity data, int SysMark);
        /// <summary>
        /// 为订单明细生成排产
        /// </summary>
        void Save(List<OrderPurchaseEntity> orderPurchaseList);
        /// <summary>
        /// Takes a whole list, as Save does, so many rows change in one call.
        /// </summary>
        void BatchUpdate(List<OrderPurchaseEntity> orderPurchaseList);
        /// <summary>
        /// 把排产的一部分移到另一工厂
        /// </summary>
        void MovePurchase(OrderPurchaseEntity orderPurchaseEntity, OrderPurchaseEntity orderPurchaseEntityNewAdd);
        IEnumerable<OrderPurchaseEntity> GetListByPurchaseId(List<string> PurchaseIds);
        /// <summary>
        /// 未生成针单的排产
        /// </summary>
        IEnumerable<OrderPurchaseEntity> GetListByCondition(List<string> OrderId, string FactoryId);
    }
}
