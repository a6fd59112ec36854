using MySqlConnector;
using System;
using System.Data.Common;

namespace ObmeVex.Data
{
    /// <summary>
    /// 数据库参数
    /// </summary>
    public static class DbParameters
    {
        /// <summary>
        /// 建一个 MariaDB 参数，null 记为 DBNull
        /// </summary>
        public static DbParameter CreateDbParameter(string paramName, object value)
        {
            return new MySqlParameter(paramName, value ?? DBNull.Value);
        }
        /// <summary>
        /// 把任何 DbParameter（含 SqlParameter）转为 MariaDB 参数；存储过程的参数名去掉 @
        /// </summary>
        public static MySqlParameter ToMySql(DbParameter parameter, bool forProc = false)
        {
            string name = forProc ? parameter.ParameterName.TrimStart('@') : parameter.ParameterName;
            return new MySqlParameter(name, parameter.Value ?? DBNull.Value);
        }
    }
}
