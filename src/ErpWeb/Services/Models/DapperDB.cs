using System;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// An open connection to the DefaultConnection database for Dapper queries (_Data), with the transaction
    /// they join (_DbTran: none unless one is begun). Disposing closes the connection.
    /// </summary>
    public class DapperDB : IDisposable
    {
        public IDbConnection _Data { get; private set; }
        public IDbTransaction _DbTran { get; set; }

        public DapperDB()
        {
            SqlConnection connection = Utils.NewConnection();
            connection.Open();
            _Data = connection;
        }

        public void Dispose()
        {
            if (_DbTran != null)
            {
                _DbTran.Dispose();
                _DbTran = null;
            }
            if (_Data != null)
            {
                _Data.Dispose();
                _Data = null;
            }
        }
    }
}
