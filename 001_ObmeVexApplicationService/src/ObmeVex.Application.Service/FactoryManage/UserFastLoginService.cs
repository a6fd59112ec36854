/*
 * Manages fast-login groups, where each row of Factory_UserFastLogin ties one contact
 * (UserContactId) to a group named by UserName, so the group name acts as the group's key.
 * GetGroupList builds one summary per group name and fills it with the contact and factory names
 * returned by GetContactListJson. GetList(WcfBaseEntity) starts from one contact and returns every
 * contact sharing a group with it. SaveForm and RemoveForm add, rename or delete a group's rows,
 * and ValidateUserName reports whether a group name is still free.
 */
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Text;
using ObmeVex.Data.Repository;
using ObmeVex.Application.IService.FactoryManage;
using ObmeVex.Application.Entity.FactoryManage;
using System.Linq;
using ObmeVex.Data;
using Newtonsoft.Json.Linq;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Application.WCF.Entity;
using System.Data.Common;
using ObmeVex.Application.WCF.Entity.FactoryUser;

namespace ObmeVex.Application.Service.FactoryManage
{
    /// <summary>
    /// 厂家快捷登录帐户表
    /// </summary>
    public class UserFastLoginService : RepositoryFactory<UserFastLoginEntity>, IUserFastLoginService
    {

        #region PC端
        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="pagination"></param>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public IEnumerable<UserFastLoginEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public IEnumerable<UserFastLoginEntity> GetList(string queryJson)
        {
            return this.BaseRepository().IQueryable().ToList();
        }

        /// <summary>
        /// 获取同组快捷登录帐户列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<ResFactoryGetListUserFastLoginEntity> GetList(WcfBaseEntity data)
        {
            // Returns every contact in any group the given contact belongs to, the contact itself
            // included, with its login fields and factory name. The inner join to
            // Factory_Manufacturers drops contacts whose factory row is missing.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" select mf.FactoryId,mf.FullName as FactoryName,uc.UserContactId,uc.Contact as UserContact,uc.UserName,uc.UserPassword,uc.Secretkey from Factory_UserContact uc ");
            strSql.Append(" inner join Factory_Manufacturers mf on uc.FactoryId=mf.FactoryId ");
            strSql.Append(" inner join Factory_UserFastLogin ufl on uc.UserContactId=ufl.UserContactId ");
            strSql.Append(" where ufl.UserName in ( ");
            // The subquery yields the group names of data.userId, and the outer filter keeps all
            // rows under those names.
            strSql.Append(" select UserName from Factory_UserFastLogin where UserContactId=@UserContactId ");
            strSql.Append(" ) ");
            parameter.Add(DbParameters.CreateDbParameter("@UserContactId", data.userId));
            return new RepositoryFactory<ResFactoryGetListUserFastLoginEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取一条记录
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public UserFastLoginEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }

        /// <summary>
        /// 获取快捷登录帐户分组
        /// </summary>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public List<GroupUserFastLoginEntity> GetGroupList(string queryJson)
        {
            List<GroupUserFastLoginEntity> modelList = new List<GroupUserFastLoginEntity>();
            List<UserFastLoginEntity> list = this.BaseRepository().IQueryable().ToList();
            // Groups are formed in memory from the whole table, one summary per distinct UserName.
            foreach (var item in list.GroupBy(p => p.UserName))
            {
                GroupUserFastLoginEntity groupmodel = new GroupUserFastLoginEntity();
                groupmodel.UserName = item.Key;
                // KeyValue is the group name itself, which is the keyValue SaveForm and RemoveForm
                // later receive.
                groupmodel.KeyValue = item.Key;
                // Every group from GroupBy holds at least one row, so FirstOrDefault returns a row
                // here and the creation fields come from that row.
                groupmodel.CreateDate = item.FirstOrDefault().CreateDate;
                groupmodel.CreateUserId = item.FirstOrDefault().CreateUserId;
                groupmodel.CreateUserName = item.FirstOrDefault().CreateUserName;
                // Runs one query per group, so the number of queries grows with the number of
                // groups.
                IEnumerable<NewUserContact> userContactList = GetContactListJson(item.Key);
                groupmodel.UserNames = string.Join(",", userContactList.Select(p => p.UserName));
                groupmodel.FactoryNames = string.Join(",", userContactList.Select(p => p.FullName));
                modelList.Add(groupmodel);
            }
            // The keyword is matched after all groups are built, against the group name and the
            // comma-joined contact and factory names. For example, keyword "Li" keeps a group
            // whose UserNames is "Wang,Li" even if its group name lacks it.
            JObject jsonKeyword = queryJson.ToJObject();
            if (!jsonKeyword["keyword"].IsEmpty())
            {
                string keyword = jsonKeyword["keyword"].ToString(); 
                modelList = modelList.Where(p => p.UserName.Contains(keyword) || p.UserNames.Contains(keyword) || p.FactoryNames.Contains(keyword)).ToList();
            }
            return modelList;
        }

        /// <summary>
        /// 获取联系人JSON
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<NewUserContact> GetContactListJson(string userName)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The left join keeps contacts whose factory row is missing; their FullName is then
            // null, which string.Join in GetGroupList turns into an empty entry.
            strSql.Append("SELECT b.Gender,b.Contact,b.UserContactId,b.UserName,c.FullName FROM Factory_UserFastLogin AS a INNER JOIN Factory_UserContact AS b ON b.UserContactId = a.UserContactId LEFT JOIN Factory_Manufacturers AS c ON c.FactoryId = b.FactoryId WHERE 1=1 ");
            strSql.Append(" AND a.UserName= @UserName");
            parameter.Add(DbParameters.CreateDbParameter("@UserName", userName));
            return new RepositoryFactory<NewUserContact>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public void RemoveForm(string keyValue)
        {
            // A group has no row of its own, so deleting it means deleting every link row that
            // carries its name.
            List<UserFastLoginEntity> list = this.BaseRepository().IQueryable(p => p.UserName == keyValue).ToList();
            this.BaseRepository().Delete(list);
        }

        /// <summary>
        /// 保存分组表单（新增、修改）
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="userIds">联系人主键</param>
        public void SaveForm(string keyValue, string userIds, string UserName)
        {
            // An empty userIds changes nothing; clearing a group goes through RemoveForm.
            if (!string.IsNullOrEmpty(userIds))
            {
                string[] idArr = userIds.Split(',');
                // The whole table is loaded once so both the add check and the existing-row pass
                // can run in memory.
                List<UserFastLoginEntity> list = this.BaseRepository().IQueryable().ToList();
                List<UserFastLoginEntity> addList = new List<UserFastLoginEntity>();
                List<UserFastLoginEntity> updateList = new List<UserFastLoginEntity>();
                List<UserFastLoginEntity> removeList = new List<UserFastLoginEntity>();
                IRepository db;
                // An empty keyValue means a new group: only links are added, nothing is renamed or
                // removed.
                if (string.IsNullOrEmpty(keyValue))
                {
                    foreach (var item in idArr)
                    {
                        UserFastLoginEntity model = new UserFastLoginEntity();
                        // The check runs against rows of every group, so a contact already linked
                        // under any name gets no second row.
                        if (list.FirstOrDefault(p => p.UserContactId == item) == null)
                        {
                            model.Create();
                            model.UserContactId = item;
                            model.UserName = UserName;
                            addList.Add(model);
                        }
                    }
                }
                else
                {
                    // For an edit, keyValue is the old group name and UserName the new one.
                    foreach (var item in idArr)
                    {
                        UserFastLoginEntity model = new UserFastLoginEntity();
                        if (list.FirstOrDefault(p => p.UserContactId == item) == null)
                        {
                            model.Create();
                            model.UserContactId = item;
                            model.UserName = UserName;
                            addList.Add(model);
                        }
                    }
                    //删除或更新已有数据
                    foreach (var item in list.Where(p=>p.UserName==keyValue))
                    {
                        // The row is reloaded by its key, and that reloaded entity, not the listed
                        // one, is what gets removed or updated.
                        var modelAdd = GetEntity(item.UserFastLoginId);
                        //已移除
                        if (!userIds.Contains(item.UserContactId))
                        {
                            removeList.Add(modelAdd);
                        }
                        else
                        {
                            modelAdd.Modify(item.UserFastLoginId);
                            modelAdd.UserName = UserName;
                            updateList.Add(modelAdd);
                        }
                    }
                }
                // All three changes go through one transaction, so a failure in any of them rolls
                // back the others.
                db = new RepositoryFactory().BaseRepository().BeginTrans();
                try
                {
                    db.Update(updateList);
                    db.Delete(removeList);
                    db.Insert(addList);
                    db.Commit();
                }
                catch (Exception)
                {
                    // The rollback undoes the partial writes, and the exception is rethrown to the
                    // caller.
                    db.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region 验证数据

        /// <summary>
        /// 验证用户名是否已经存在
        /// </summary>
        /// <param name="UserName">待验证的用户名</param>
        public bool ValidateUserName(string UserName)
        {
            // Returns false as soon as any row already uses the name, and true only when the name
            // is unused.
            if (this.BaseRepository().IQueryable(p => p.UserName == UserName).Count() > 0)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
