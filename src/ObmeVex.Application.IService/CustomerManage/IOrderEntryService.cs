/*
 * Contract for order lines. It covers lookup by key, lists by one order, many orders, an
 * assignment request or a purchase request, and grouped views over several orders. It also has a
 * per-customer daily enterprise-price total and a single-line Save.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单明细
    /// </summary>
    public interface IOrderEntryService
    {
        /// <summary>
        /// 裸钻渠道的订单明细
        /// </summary>
        IEnumerable<FlyOrderEntryEntity> GetPageList(Pagination pagination, ReqClientGetListOrderEntity data);
        OrderEntryEntity GetEntity(string keyValue);
        IEnumerable<OrderEntryEntity> GetList(string orderId);
        /// <summary>
        /// This overload takes many order ids, where the one above takes one.
        /// </summary>
        IEnumerable<OrderEntryEntity> GetList(List<string> OrderIds);
        /// <summary>
        /// The two GetListGroupBy overloads return different shapes: CartEntityExt here, and
        /// PurchaseGoodsData when a purchase request is added.
        /// </summary>
        IEnumerable<CartEntityExt> GetListGroupBy(List<string> OrderIds);
        /// <summary>
        /// 保存一条明细；删除时释放现货
        /// </summary>
        void Save(string keyValue, OrderEntryEntity entity);
        /// <summary>
        /// A 客户今日明细的企业价合计
        /// </summary>
        IEnumerable<OrderEntryEntity> GetToDaySumEnterprisePrice(string CustomerAId);
        /// <summary>
        /// This GetList takes an assignment request instead of order ids.
        /// </summary>
        IEnumerable<OrderEntryEntity> GetList(ReqAssignChooseEntity data);
        IEnumerable<PurchaseGoodsData> GetListGroupBy(List<string> OrderIds, ReqGetPurchaseEntity data);
        IEnumerable<FlyOrderEntryEntity> GetOrderEntryAndPurchase(ReqGetPurchaseEntity data);
        IEnumerable<OrderEntryEntity> GetOrderEntryOfPurchase(ReqClientOrderEntity data);
    }
}
