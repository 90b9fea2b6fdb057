/*
 * Builds query text from WsCalrariaBulkTransferTrans.ALL plus a caller suffix, awaits Utils.V on
 * it, and returns DTO's list from the reader.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsCalrariaBulkTransferTrans

        public static async Task<List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(string _W, int _PageIndex, int _PageSize, string _Suffix)
        {
            // The suffix is appended verbatim, so unless IsFilterCondition accepts it, an
            // exception stops any query being built.
            if (!IsFilterCondition(_Suffix)) throw new Exception("Invalid filter");
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.ALL(_W, _PageIndex, _PageSize) + _Suffix);
            return DTO.WsCalrariaBulkTransferTrans(_dr);
        }

        #endregion
    }
}
