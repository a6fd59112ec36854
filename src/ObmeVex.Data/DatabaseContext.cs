/*
 * Provides the Entity Framework Core context over MariaDB. The constructor resolves the connection
 * string from Config by name, OnConfiguring connects through the MySQL provider with tracking off,
 * and OnModelCreating maps each concrete [Table] class found by reflection.
 */
using Microsoft.EntityFrameworkCore;
using ObmeVex.Util;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

namespace ObmeVex.Data
{
    /// <summary>
    /// 数据访问上下文：本程序集内标了 [Table] 的实体即为表
    /// </summary>
    public class DatabaseContext : DbContext
    {
        /// <summary>
        /// Giving the server version up front means the provider does not need a live connection to
        /// detect it.
        /// </summary>
        private static readonly ServerVersion serverVersion = ServerVersion.Parse("10.11.0-mariadb");
        private readonly string connString;

        /// <param name="connName">连接配置名：BaseDb 或 LogDb</param>
        public DatabaseContext(string connName)
        {
            connString = Config.GetValue(connName);
        }
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Queries return untracked entities by default, so changes made to loaded objects are
            // saved only if they are attached or updated explicitly.
            optionsBuilder.UseMySql(connString, serverVersion, o => o.DisableBackslashEscaping())
                .UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // inherit is false, so a class counts only when [Table] is declared on the class
            // itself, not on a base class.
            foreach (Type type in typeof(DatabaseContext).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && t.IsDefined(typeof(TableAttribute), false)))
            {
                modelBuilder.Entity(type);
            }
        }
    }
}
