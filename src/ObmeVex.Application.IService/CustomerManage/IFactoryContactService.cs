/*
 * Contract for a customer's cooperating factories. It covers paged queries by factory-product
 * request, quote request or JSON, and a channel view. It also has lookups by customer alone or by
 * customer and factory, an existence check, quote saves, and a Save that takes the contact plus
 * child rows grouped by OperationType.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;
using System.Data;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 客户合作工厂
    /// </summary>
    public interface IFactoryContactService
    {
        IEnumerable<FactoryContactEntity> GetPageList(Pagination pagination, ReqClientGetListFactoryProductEntity data);
        /// <summary>
        /// OpenCustomers is an extra string filter on top of the request.
        /// </summary>
        IEnumerable<FactoryContactEntity> GetPageListFactory(Pagination pagination, ReqClientGetListFactoryProductEntity data,string OpenCustomers);
        IEnumerable<FactoryContactEntity> GetPageList(Pagination pagination, ReqFactoryCustomerQuoteEntity data);
        IEnumerable<FactoryContactEntity> GetList(string CustomerId);
        IEnumerable<FactoryContactEntity> GetList(string CustomerId, string FactoryId);
        FactoryContactEntity GetEntity(string keyValue);
        /// <summary>
        /// Takes a whole entity rather than a key and answers with a bool.
        /// </summary>
        bool CheckExsit(FactoryContactEntity entity);
        IEnumerable<FactoryContactEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<FactoryContactChannel> GetFactoryContactPageList(Pagination pagination, string queryJson);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, FactoryContactEntity entity);
        void BatchSaveQuote(FactoryContactEntity entity);
        void SaveQuote(ReqFactoryCustomerQuoteDiscountEntity data);
        /// <summary>
        /// Each dictionary maps an OperationType, such as Add or Delete, to its rows. One call can
        /// therefore carry adds, edits and deletes for channels, gold types and diamonds together.
        /// </summary>
        void Save(string keyValue, FactoryContactEntity entity, Dictionary<OperationType, List<FactoryProductChannelEntity>> dicChannelList, Dictionary<OperationType, List<FactoryProductGoldTypeItemEntity>> dicGoldTypeItemList, Dictionary<OperationType, List<FactoryProductDiamondEntity>> dicDiamondList);
        void Remove(string keyValue);
        /// <summary>
        /// Both ids default to empty strings, so the call may pass none, one or both of them.
        /// </summary>
        void DifferenceUpdate(string CustomerId = "", string FactoryId = "");
        IEnumerable<FactoryContactEntity> GetListByCustomerId(string CustomerId);
    }
}
