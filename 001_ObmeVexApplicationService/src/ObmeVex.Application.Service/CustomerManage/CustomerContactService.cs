/*
 * Looks up one customer contact by primary key through the base class's generic repository, and
 * writes nothing.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Data.Repository;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// 客户联系人（登录用户）服务类
    /// </summary>
    public class CustomerContactService : RepositoryFactory<CustomerContactEntity>
    {
        /// <summary>
        /// 根据主键获取实体，无则为 null
        /// </summary>
        public CustomerContactEntity GetEntity(string keyValue)
        {
            // keyValue goes to FindEntity unchecked, with no null or empty test here.
            return this.BaseRepository().FindEntity(keyValue);
        }
    }
}
