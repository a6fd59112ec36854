namespace ObmeVex.Data.Repository
{
    /// <summary>
    /// 仓储工厂
    /// </summary>
    public class RepositoryFactory
    {
        /// <summary>
        /// 取仓储，默认连接 BaseDb
        /// </summary>
        public IRepository BaseRepository(string connString = "BaseDb")
        {
            return new Repository(connString);
        }
    }
    /// <summary>
    /// 单一实体的仓储工厂（服务的基类）
    /// </summary>
    public class RepositoryFactory<T> where T : class, new()
    {
        /// <summary>
        /// 取仓储，默认连接 BaseDb
        /// </summary>
        public IRepository<T> BaseRepository(string connString = "BaseDb")
        {
            return new Repository<T>(connString);
        }
    }
}
