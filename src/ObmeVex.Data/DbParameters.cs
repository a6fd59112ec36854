/*
 * Builds MariaDB command parameters with MySqlConnector. It can make a single parameter, add
 * numbered placeholders to a caller's list, join a list of placeholders for an in clause, or
 * convert any DbParameter. Repository calls ToMySql on every parameter it binds to a command.
 */
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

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
        /// 把值作为文本参数（null 记为空串）加入列表，返回参数名 @p序号
        /// </summary>
        public static string Add(List<DbParameter> parameter, object value)
        {
            // The name comes from the list's current length, so with two parameters already in the
            // list the new one is @p2; placeholders stay unique only while they are all added
            // through this list.
            string name = "@p" + parameter.Count;
            parameter.Add(CreateDbParameter(name, value == null ? "" : value.ToString()));
            return name;
        }
        /// <summary>
        /// 把各值作为参数加入列表，返回 in (...) 用的参数名列表；空列表得 ''
        /// </summary>
        public static string AddIn(List<DbParameter> parameter, IEnumerable<string> values)
        {
            List<string> names = (values ?? new string[0]).Select(value => Add(parameter, value)).ToList();
            // A null or empty sequence adds nothing and returns a quoted empty string; ["a","b"]
            // added to an empty list returns "@p0,@p1".
            return names.Count == 0 ? "''" : string.Join(",", names);
        }
        /// <summary>
        /// 把任何 DbParameter（含 SqlParameter）转为 MariaDB 参数；存储过程的参数名去掉 @
        /// </summary>
        public static MySqlParameter ToMySql(DbParameter parameter, bool forProc = false)
        {
            // Stored procedure parameters lose their leading @, so "@id" is bound as "id"; text
            // commands keep the name unchanged.
            string name = forProc ? parameter.ParameterName.TrimStart('@') : parameter.ParameterName;
            return new MySqlParameter(name, parameter.Value ?? DBNull.Value);
        }
    }
}
