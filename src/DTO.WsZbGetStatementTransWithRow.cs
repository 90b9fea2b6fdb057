using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // The form CRUD.WsZbGetStatement.cs calls with the reader and a row (null there): hands on to the reader form.
        public static List<WsZbGetStatementTrans> WsZbGetStatementTrans(SqlDataReader rdr, WsZbGetStatementTrans model)
        {
            return WsZbGetStatementTrans(rdr);
        }
    }
}
