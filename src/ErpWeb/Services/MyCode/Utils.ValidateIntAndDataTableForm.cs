using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The id as SQL text (CRUD.BankReconcilingItems.cs builds its by-id condition with it).</summary>
        public static string ValidateInt(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// GetDTAsync as CRUD.WsRmtValidateLinkAccountReqOut.cs calls it, with loggedUser named; it hands on to GetDTAsync(sql). Typed bool? so
        /// that the calls GetDTAsync(sql, true/false) keep binding to GetDTAsync(sql, isStoredProcedure).
        /// </summary>
        public static Task<DataTable> GetDTAsync(string sql, bool? loggedUser)
        {
            return GetDTAsync(sql);
        }
    }
}
