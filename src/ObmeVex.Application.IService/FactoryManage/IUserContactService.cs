/*
 * Declares the operations on factory login user contacts. It covers paged and unpaged queries by
 * query string or by a sample entity, a quick lookup by an array of ids that returns
 * NewUserContact items, login, a login-name check, state updates, and saving and removing single
 * records.
 */
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂登录用户
    /// </summary>
    public interface IUserContactService
    {
        IEnumerable<UserContactEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// This overload filters by the fields of a sample entity instead of a query string;
        /// GetList below takes the same kind of sample without paging.
        /// </summary>
        IEnumerable<UserContactEntity> GetPageList(Pagination pagination, UserContactEntity entity);
        IEnumerable<UserContactEntity> GetList(UserContactEntity entity);
        IEnumerable<NewUserContact> GetListFast(string[] ids);
        UserContactEntity GetEntity(string keyValue);
        /// <summary>
        /// 登录：成功时密码换成明文的 MD5，失败为 null
        /// </summary>
        UserContactEntity UserLogin(UserContactEntity entity);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, UserContactEntity entity);
        void UpdateState(string keyValue, int State);
        /// <summary>
        /// 登录名已被其他用户使用时为 true
        /// </summary>
        bool UserCheck(UserContactEntity entity);
    }
}
