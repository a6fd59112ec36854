/*
 * Contract for orders, the hub of the order flow. It covers admin and client paging, dashboard
 * counts and report series, and lookup with previous and next navigation. It also covers saves
 * that touch carts and stock, and state changes with their record. Finally it has the assign,
 * purchase and retrieve queries behind bag and purchase work.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单
    /// </summary>
    public interface IOrderService
    {
        /// <summary>
        /// 后台订单分页列表
        /// </summary>
        IEnumerable<OrderEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// A、B、C 客户及其用户的订单分页列表
        /// </summary>
        IEnumerable<OrderEntity> GetPageList(Pagination pagination, ReqClientGetListOrderEntity data);
        /// <summary>
        /// Takes the same request type as the client page query but has no Pagination, so it
        /// returns every match.
        /// </summary>
        IEnumerable<OrderEntity> GetList(ReqClientGetListOrderEntity data);
        /// <summary>
        /// 每日新增、取消订单数
        /// </summary>
        IEnumerable<ResClientCountEntity> GetCountOrder(ReqClientCountEntity data, int layer);
        IEnumerable<ResClientCountOrderGoldTypeItemEntity> GetCountOrderGoldTypeItem(ReqClientCountEntity data);
        IEnumerable<ResClientCountNumsEntity> GetCountOrderNums(WcfBaseEntity data, int layer);
        /// <summary>
        /// The weight count has its own request type, and layer is again separate.
        /// </summary>
        IEnumerable<ResClientCountWeightOrderEntity> GetCountWeightOrder(ReqClientCountWeightOrderEntity data, int layer);
        OrderEntity GetEntity(string keyValue);
        /// <summary>
        /// 上一单（type 1）或下一单（type 2）
        /// </summary>
        OrderEntity GetPrevOrNextEntity(string keyValue, int type);
        void RemoveForm(string keyValue);
        /// <summary>
        /// 保存订单及明细；新单删购物车并锁库存
        /// </summary>
        void SaveForm(string keyValue, OrderEntity orderEntity, List<OrderEntryEntity> orderEntryList, string[] OrderCartIds);
        /// <summary>
        /// This Save takes only the order header, with no lines or cart ids, unlike SaveForm.
        /// </summary>
        void Save(string keyValue, OrderEntity entity);
        /// <summary>
        /// 改订单状态并记录；取消释放库存，完成标记已售
        /// </summary>
        void SaveState(ReqClientOrderEntity data, OrderEntity orderEntity, string orderState, string detailOrderState, string userName);
        IEnumerable<OrderEntity> GetCountAssign(WcfBaseEntity data);
        /// <summary>
        /// The Condition queries take a base request, while the List queries below take
        /// ReqGetListAssignChooseEntity.
        /// </summary>
        IEnumerable<Factorys> GetConditionAssignChooseFactory(WcfBaseEntity data);
        IEnumerable<Channel> GetConditionAssignChooseChannel(WcfBaseEntity data);
        IEnumerable<OrderEntity> GetListAssignChoose(ReqGetListAssignChooseEntity data);
        IEnumerable<Factorys> GetListAssignChooseFactory(ReqGetListAssignChooseEntity data);
        /// <summary>
        /// This returns Channels, a different type from the Channel returned above.
        /// </summary>
        IEnumerable<Channels> GetListAssignChooseChannel(ReqGetListAssignChooseEntity data);
        /// <summary>
        /// GetListGoldTypeItem, GetListPurchase and the two retrieve queries all require SysMark.
        /// </summary>
        IEnumerable<OrderBagGoods> GetListGoldTypeItem(ReqGetListAssignChooseEntity data, int SysMark);
        IEnumerable<OrderEntity> GetListPurchase(ReqGetPurchaseEntity data, int SysMark);
        IEnumerable<OrderEntity> GetListRetrieveChoose(ReqGetListAssignChooseEntity data, int SysMark);
        IEnumerable<OrderEntity> GetListRetrieve(ReqGetPurchaseEntity data, int SysMark);
        /// <summary>
        /// The three report queries share ReqClientReportEntity and group by date, by channel and
        /// by gold-type item.
        /// </summary>
        IEnumerable<ResRpOrderCountByDateEntity> GetRpOrderCountByDate(ReqClientReportEntity data);
        IEnumerable<ResRpOrderCountByChannelEntity> GetRpOrderCountByChannel(ReqClientReportEntity data);
        IEnumerable<ResRpOrderCountByGoldTypeItemEntity> GetRpOrderCountByGoldTypeItem(ReqClientReportEntity data);
    }
}
