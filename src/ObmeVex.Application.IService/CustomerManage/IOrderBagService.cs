/*
 * Contract for order bags through their flow. Save with purchase ids builds a bag from chosen
 * purchase rows. Per-factory counts support assignment and retrieval. Save with ReqRetrieveEntity
 * assigns bags to a retriever, and Update marks them retrieved.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单针单
    /// </summary>
    public interface IOrderBagService
    {
        IEnumerable<OrderBagEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<OrderBagEntity> GetList(string queryJson);
        OrderBagEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, OrderBagEntity entity);
        /// <summary>
        /// 按订单、工厂取未删除的针单
        /// </summary>
        IEnumerable<OrderBagEntity> GetListByCondition(List<string> OrderId, List<string> FactoryId);
        /// <summary>
        /// 按主键取（空列表取全部）
        /// </summary>
        IEnumerable<OrderBagEntity> GetListByIds(List<string> OrderBagIds);
        /// <summary>
        /// 由选中的排产生成针单
        /// </summary>
        void Save(OrderBagEntity orderBagEntity, List<string> purchaseIdList);
        /// <summary>
        /// 待分单的针单
        /// </summary>
        IEnumerable<OrderBagEntity> GetCountAssign(WcfBaseEntity data);
        /// <summary>
        /// 按工厂统计针单数与金重
        /// </summary>
        IEnumerable<ResGetCountRetrieveEntity> GetCountRetrieve(WcfBaseEntity data, int SysMark, int PurchaseState = 1);
        /// <summary>
        /// 分单给领料人
        /// </summary>
        void Save(ReqRetrieveEntity data);
        /// <summary>
        /// 针单已领料
        /// </summary>
        void Update(ReqRetrieveEntity data);
    }
}
