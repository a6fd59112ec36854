/*
 * Declares the service for fast-login groups that put several user accounts under one group name.
 * It covers paged and plain queries, a group listing for a WCF caller, group summaries, a contact
 * lookup by user name, a check of the group name, and saving and removing groups.
 */
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.FactoryUser;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 快捷登录组
    /// </summary>
    public interface IUserFastLoginService
    {
        IEnumerable<UserFastLoginEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<UserFastLoginEntity> GetList(string queryJson);
        /// <summary>
        /// 与调用者同组的全部账号
        /// </summary>
        IEnumerable<ResFactoryGetListUserFastLoginEntity> GetList(WcfBaseEntity data);
        UserFastLoginEntity GetEntity(string keyValue);
        List<GroupUserFastLoginEntity> GetGroupList(string queryJson);
        IEnumerable<NewUserContact> GetContactListJson(string userName);
        void RemoveForm(string keyValue);
        /// <summary>
        /// Members arrive as one userIds string rather than a list, and the group name is passed
        /// apart from the key.
        /// </summary>
        void SaveForm(string keyValue, string userIds, string UserName);
        /// <summary>
        /// 组名未被使用时为 true
        /// </summary>
        bool ValidateUserName(string UserName);
    }
}
