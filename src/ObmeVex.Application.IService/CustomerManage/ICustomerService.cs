/*
 * Contract for customers. It covers lists and pages by JSON or client request, lookups by key or
 * code, a name check, and state, check-mark and registration-link updates. SaveForm also takes
 * brands and optional login data. CreateUser, CreateBrands, CreateRate and GetListGroup build the
 * related contact, brand, rate and group records for one customer.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CommonManage;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.SystemManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 客户
    /// </summary>
    public interface ICustomerService
    {
        IEnumerable<CustomerEntity> GetList();
        IEnumerable<CustomerEntity> GetList(ReqClientEditCustomerEntity data);
        IEnumerable<CustomerEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<CustomerEntity> GetStorePageList(Pagination pagination, string queryJson);
        /// <summary>
        /// This overload takes a typed client request instead of a JSON string.
        /// </summary>
        IEnumerable<CustomerEntity> GetPageList(Pagination pagination,ReqClientGetListCustomerEntity data);
        CustomerEntity GetEntity(string keyValue);
        CustomerEntity GetEntityByEnCode(string EnCode);
        CustomerEntity GetTopEntity(string keyValue);
        IEnumerable<CustomerEntity> GetTopCustomerList();
        IEnumerable<CustomerEntity> GetManageList(string classList);
        /// <summary>
        /// The key is passed alongside the name, so the check can be tied to a particular record.
        /// </summary>
        bool ExistFullName(string fullName, string keyValue);
        void RemoveForm(string keyValue);
        /// <summary>
        /// checkmark is an int, not a bool.
        /// </summary>
        void OpenCheckMark(string keyValue,int checkmark);
        /// <summary>
        /// brands arrives as one string, unlike CreateBrands, which takes entity lists. UserName
        /// and UserPassword default to null, so callers may omit them.
        /// </summary>
        void SaveForm(string keyValue, CustomerEntity entity,string brands,string UserName=null,string UserPassword=null);
        /// <summary>
        /// Returns the contact it builds. groupId and the optional credentials come from the
        /// caller.
        /// </summary>
        CustomerContactEntity CreateUser(CustomerEntity entity,string groupId,string UserName=null,string UserPassword=null);
        List<CustomerBrandsEntity> CreateBrands(List<CustomerBrandsEntity> entitys, string customerId);
        List<CustomerGroupEntity> GetListGroup(CustomerEntity entity);
        CustomerRateEntity CreateRate(string customerId);
        void UpdateState(string keyValue, int State);
        void UpdateRegUrl(string keyValue);
        IEnumerable<CustomerEntity> GetSonOfCustomer(ReqClientReportEntity data);
    }
}
