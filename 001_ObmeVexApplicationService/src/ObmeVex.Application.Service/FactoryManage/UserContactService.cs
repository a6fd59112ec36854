/*
 * Manages factory user contact accounts: paged and filtered lookups, login checking, account
 * saving and status changes. Queries either build parameterised SQL text or compose LINQ
 * expressions before handing them to the repository. Passwords are stored encrypted by DESEncrypt
 * with a per-account Secretkey. The save path regenerates that key whenever a new password is
 * supplied, and the login path uses it to decrypt and compare. Removal and status changes here
 * only update flags on the row.
 */
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.IService.FactoryManage;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using ObmeVex.Util.WebControl;
using Newtonsoft.Json.Linq;

namespace ObmeVex.Application.Service.FactoryManage
{
    public class UserContactService : RepositoryFactory<UserContactEntity>, IUserContactService
    {
        #region 获取数据
        /// <summary>
        /// Each recognised key in queryJson appends one AND clause to the WHERE 1=1 base, so the
        /// filters combine. For example, {"factoryId":"F1","keyword":"li"} limits the result to
        /// factory F1 and matches %li% in user name, mobile, contact or the factory's full name.
        /// </summary>
        public IEnumerable<UserContactEntity> GetPageList(Pagination pagination, string queryJson)
        {
            var sb = new StringBuilder();
            var parameter = new List<DbParameter>();
            sb.Append("SELECT * FROM Factory_UserContact WHERE 1=1  ");
            var queryParam = queryJson.ToJObject();
            // Any non-empty fast value excludes contacts that already have an entry in
            // Factory_UserFastLogin.
            if (!queryParam["fast"].IsEmpty())
            {//快捷方式过滤
                sb.Append("AND UserContactId NOT IN (SELECT UserContactId FROM Factory_UserFastLogin)");
            }
            if (!queryParam["factoryId"].IsEmpty())
            {
                string factoryId = queryParam["factoryId"].ToString();
                sb.Append("AND FactoryId = @FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", factoryId));
            }
            if (!queryParam["keyword"].IsEmpty())
            {
                string keyword = queryParam["keyword"].ToString();
                sb.Append("AND( UserName LIKE @Keyword OR Mobile LIKE @Keyword OR Contact LIKE @Keyword OR FactoryId IN (SELECT FactoryId FROM Factory_Manufacturers WHERE FullName LIKE @Keyword ))");
                // The wildcards are added to the parameter value, not to the SQL text, so the
                // keyword itself stays a bound parameter.
                parameter.Add(DbParameters.CreateDbParameter("@Keyword", "%" + keyword + "%"));
            }
            IEnumerable<UserContactEntity> resultBase = this.BaseRepository().FindList(sb.ToString(), parameter.ToArray(), pagination);
            IList<UserContactEntity> list = new List<UserContactEntity>();
            // UserPassword is cleared on every returned row, so the paged results carry no stored
            // ciphertext.
            foreach (var item in resultBase)
            {
                UserContactEntity entity = item;
                entity.UserPassword = null;
                list.Add(entity);

            }
            return list;
        }

        public IEnumerable<UserContactEntity> GetPageList(Pagination pagination, UserContactEntity entity)
        {

            // A null entity returns all rows, paged. Otherwise FactoryId always filters, even when
            // it is null, and a set UserName is matched as a substring of either UserName or
            // Contact.
            var expression = LinqExtensions.True<UserContactEntity>();
            if (entity != null)
            {
                expression = expression.And(t => t.FactoryId == entity.FactoryId);
                if (!string.IsNullOrEmpty(entity.UserName))
                {
                    expression = expression.And(t => t.UserName.Contains(entity.UserName) || t.Contact.Contains(entity.UserName));
                }
            }
            return this.BaseRepository().FindList(expression, pagination);
        }

        public IEnumerable<UserContactEntity> GetList(UserContactEntity entity)
        {
            // Returns only rows that are not logically deleted and are enabled.
            return this.BaseRepository().IQueryable(t => t.DeleteMark == 0 && t.EnabledMark == 1).ToList();
        }

        public IEnumerable<NewUserContact> GetListFast(string[] ids)
        {
            var sb = new StringBuilder();
            var parameter = new List<DbParameter>();
            sb.Append("SELECT b.Gender,b.Contact,b.UserContactId,b.UserName,c.FullName FROM Factory_UserContact AS b LEFT JOIN Factory_Manufacturers AS c ON c.FactoryId = b.FactoryId WHERE 1=1 ");
            StringBuilder userIds = new StringBuilder();
            int index = 0;
            // Each id gets its own numbered parameter, so ids {"a","b"} produce "@Id0,@Id1,",
            // whose trailing comma is trimmed next.
            foreach (var item in ids)
            {
                string name = "@Id" + index++;
                userIds.Append(name);
                userIds.Append(",");
                parameter.Add(DbParameters.CreateDbParameter(name, item));
            }
            if (userIds.Length > 0)
            {
                userIds.Remove(userIds.Length - 1, 1);
            }

            // An empty id array yields IN (NULL), which matches no rows, so the result is empty
            // rather than a SQL syntax error.
            sb.Append(" AND b.UserContactId in (" + (userIds.Length > 0 ? userIds.ToString() : "NULL") + ")");
            // A NewUserContact repository is used because the SELECT returns joined columns,
            // including the manufacturer's FullName.
            return new RepositoryFactory<NewUserContact>().BaseRepository().FindList(sb.ToString(), parameter.ToArray());
        }

        public UserContactEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }

        /// <summary>
        /// 用户登录验证
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public UserContactEntity UserLogin(UserContactEntity entity)
        {
            UserContactEntity t = this.BaseRepository().IQueryable(p => p.UserName == entity.UserName).FirstOrDefault();
            if (t != null)
            {
                // Only the first row with a matching user name is checked. Its stored password is
                // decrypted with that row's Secretkey and compared with the plain password
                // supplied. On a match, the returned entity carries the lowercased result of
                // Md5Helper.MD5 instead of the ciphertext. A mismatch or an unknown name returns
                // null.
                var decryStr = DESEncrypt.Decrypt(t.UserPassword, t.Secretkey);
                if (decryStr == entity.UserPassword)
                {
                    t.UserPassword = Md5Helper.MD5(decryStr, 32).ToLower();
                }
                else
                {
                    t = null;
                }
            }
            return t;
        }
        #endregion

        #region 提交数据

        public void RemoveForm(string keyValue)
        {
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // The entity is loaded, flagged as deleted and disabled, and updated inside the
                // transaction rather than deleted.
                UserContactEntity uEntity = GetEntity(keyValue);
                uEntity.DeleteMark = 1;
                uEntity.EnabledMark = 0;
                uEntity.Modify(keyValue);
                //逻辑删除
                db.Update<UserContactEntity>(uEntity);
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }

        public void SaveForm(string keyValue, UserContactEntity entity)
        {
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {

                if (!string.IsNullOrEmpty(keyValue))
                {

                    entity.Modify(keyValue);
                    // A supplied password gets a fresh Secretkey and is encrypted with it; an
                    // empty one is set to null before the update.
                    if (!string.IsNullOrEmpty(entity.UserPassword))
                    {
                        entity.Secretkey = CommonHelper.CreateNo();
                        entity.UserPassword = DESEncrypt.Encrypt(entity.UserPassword, entity.Secretkey);
                    }
                    else
                    {
                        entity.UserPassword = null;
                    }
                    db.Update(entity);
                }
                else
                {
                    entity.Create();
                    // New accounts start with SortCode 99, enabled and not deleted, and each
                    // receives its own Secretkey for encryption.
                    entity.SortCode = 99;
                    entity.DeleteMark = 0;
                    entity.EnabledMark = 1;
                    entity.Secretkey = CommonHelper.CreateNo();
                    entity.UserPassword = DESEncrypt.Encrypt(entity.UserPassword, entity.Secretkey);
                    db.Insert(entity);
                }
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 修改用户状态
        /// </summary>
        /// <param name="keyValue">主键</param>
        /// <param name="State">状态1.0</param>
        public void UpdateState(string keyValue, int State)
        {
            UserContactEntity uEntity = GetEntity(keyValue);
            // ModifyDate is set directly rather than through Modify, and the update runs outside a
            // transaction.
            uEntity.ModifyDate = DateTime.Now;
            uEntity.EnabledMark = State;
            // EnabledMark takes State as given. Only State 1 clears DeleteMark and any other value
            // sets it, so State 0 gives EnabledMark 0 and DeleteMark 1.
            if (State == 1)
            {
                uEntity.DeleteMark = 0;
            }
            else
            {
                uEntity.DeleteMark = 1;
            }
            this.BaseRepository().Update(uEntity);
        }
        /// <summary>
        /// 验证账户是否已存在
        /// </summary>
        /// <param name="entity">账户</param>
        /// <returns></returns>
        public bool UserCheck(UserContactEntity entity)
        {
            // Returns true when some other account already uses the name. When UserContactId is
            // set, that row is excluded, so saving account A with its unchanged name returns false
            // unless another account holds the name.
            var expression = LinqExtensions.True<UserContactEntity>();
            expression = expression.And(t => t.UserName == entity.UserName);
            if (!string.IsNullOrEmpty(entity.UserContactId))
            {
                expression = expression.And(t => t.UserContactId != entity.UserContactId);
            }
            if (this.BaseRepository().IQueryable(expression).Count() <= 0)
            { return false; }
            return true;
        }

        #endregion
    }
}
