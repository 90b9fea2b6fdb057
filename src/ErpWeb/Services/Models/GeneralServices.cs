using System.Threading.Tasks;
using System.Web;
using Dapper;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Data and session helpers called by the BusinessLogic hooks: the SQL runs over Utils.NewConnection()
    /// with the properties of the param object as its parameters.
    /// </summary>
    public static class GeneralServices
    {
        /// <summary>Runs sql and returns the first column of its first row (null when there is none).</summary>
        public static async Task<dynamic> GetValueFromDBAsync(string sql, object param = null)
        {
            using (var cn = Utils.NewConnection())
                return await cn.ExecuteScalarAsync(sql, param);
        }

        /// <summary>Runs sql and returns the first column of its first row as T.</summary>
        public static async Task<T> GetValueFromDBAsync<T>(string sql, object param = null)
        {
            using (var cn = Utils.NewConnection())
                return await cn.ExecuteScalarAsync<T>(sql, param);
        }

        /// <summary>Runs sql and returns its first row as T (default when there is none).</summary>
        public static async Task<T> GetObjectAsync<T>(string sql, object param = null)
        {
            using (var cn = Utils.NewConnection())
                return await cn.QueryFirstOrDefaultAsync<T>(sql, param);
        }

        /// <summary>Runs a non-query and returns the number of rows it touched.</summary>
        public static async Task<int> ExecSqlCommandAsync(string sql, object param = null)
        {
            using (var cn = Utils.NewConnection())
                return await cn.ExecuteAsync(sql, param);
        }

        /// <summary>Keeps value in the current session under key.</summary>
        public static Task SetSessionVariable<T>(string key, T value)
        {
            HttpContext.Current.Session[key] = value;
            return Task.CompletedTask;
        }
    }
}
