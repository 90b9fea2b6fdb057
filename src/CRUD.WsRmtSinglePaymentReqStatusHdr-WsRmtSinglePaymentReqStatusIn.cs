using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ALL 
        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(int id)
        {
            SqlDataReader oReader = await Utils.V("select * from WsRmtSinglePaymentReqStatusHdr WITH (NOLOCK) where isnull(IsDeleted,0) = 0 and EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtSinglePaymentReqStatusHdr(oReader);
        }

        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(string max, string search)
        {
            int nmax = 0; if (max.ToLower() != "null" && !int.TryParse(max, out nmax)) throw new Exception("Please enter a value for parameter max (max rows)"); if (search.ToLower() != "null" && search.Length > 500) throw new Exception("search (max search length 500)");
            SqlDataReader oReader = await Utils.V("select " + (max.ToLower() != "null" ? "top " + nmax.ToString(CultureInfo.InvariantCulture) + " " : "") + "* from WsRmtSinglePaymentReqStatusHdr WITH (NOLOCK) where isnull(IsDeleted,0) = 0 AND search" + (search.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(search)));
            return DTO.WsRmtSinglePaymentReqStatusHdr(oReader);
        }

        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(string vwMode, int pageSize, int page)
        {
            SqlDataReader oReader = await Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusHdr.ALL(vwMode, page, pageSize));
            return DTO.WsRmtSinglePaymentReqStatusHdr(oReader);
        }

        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(string vwMode, string fieldName, int fieldValue, int pageSize, int page)
        {
            SqlDataReader oReader = await Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusHdr.ALL(vwMode, page, pageSize) + " and " + QuoteColumnName(fieldName) + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtSinglePaymentReqStatusHdr(oReader);
        }

        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new Exception("Please enter a value for parameter fieldName");
            return "[" + name.Replace("]", "]]") + "]";
        }
        #endif

        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(string vwMode, int pageSize, int page, string search)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            SqlDataReader oReader = await Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusHdr.ALL(vwMode, page, pageSize) + search);
            return DTO.WsRmtSinglePaymentReqStatusHdr(oReader);
        }

        #endregion ALL 
        #region Add 
        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusIn>> Add(WsRmtSinglePaymentReqStatusIn value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Create);
            string q1 = "", q2 = "", q3 = "", q4 = "";

            string currVal = null;
            currVal = ErpWeb.Services.MyCode.Utils.valNull(value.WsRmtSinglePaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            q4 += " and [WsRmtSinglePaymentReqStatusHdrFK] = " + currVal;
            q2 += ", " + currVal;
            q1 += ", [WsRmtSinglePaymentReqStatusHdrFK]";
            q3 += ", [WsRmtSinglePaymentReqStatusHdrFK] = " + currVal;

            currVal = ErpWeb.Services.MyCode.Utils.valNull(value.transRef);
            q4 += " and [transRef] = " + currVal;
            q2 += ", " + currVal;
            q1 += ", [transRef]";
            q3 += ", [transRef] = " + currVal;

            currVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(value.DatePosted));
            q2 += ", " + currVal;
            q1 += ", [DatePosted]";
            q3 += ", [DatePosted] = " + currVal;

            currVal = ErpWeb.Services.MyCode.Utils.valNull(value.CreatedBy.ToString(), true);
            q2 += ", " + currVal;
            q1 += ", [CreatedBy]";
            q3 += ", [CreatedBy] = " + currVal;

            currVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(value.CreatedOn));
            q2 += ", " + currVal;
            q1 += ", [CreatedOn]";
            q3 += ", [CreatedOn] = " + currVal;

            currVal = "null";
            q2 += ", " + currVal;
            q1 += ", [UpdatedBy]";
            q3 += ", [UpdatedBy] = " + currVal;

            currVal = "null";
            q2 += ", " + currVal;
            q1 += ", [UpdatedOn]";
            q3 += ", [UpdatedOn] = " + currVal;

            currVal = "0";
            q2 += ", " + currVal;
            q1 += ", [IsDeleted]";
            q3 += ", [IsDeleted] = " + currVal;

            currVal = ErpWeb.Services.MyCode.Utils.valNull(value.TransactionId);
            q2 += ", " + currVal;
            q1 += ", [TransactionId]";
            q3 += ", [TransactionId] = " + currVal;

            SqlDataReader oReader = await Utils.I(nameof(WsRmtSinglePaymentReqStatusIn), q1.Substring(2), q2.Substring(2), q3.Substring(2), q4.Substring(5).Replace("''", "NULL"));
            return DTO.WsRmtSinglePaymentReqStatusIn(oReader);
        }
        #endregion Add 
        #region Edit 
        public static async System.Threading.Tasks.Task<List<WsRmtSinglePaymentReqStatusIn>> Edit(WsRmtSinglePaymentReqStatusIn value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Edit);
            string q = "", q2 = "", q3 = "";

            var dbrec = await CRUD.Validate_WsRmtSinglePaymentReqStatusIn_Update(value); WsRmtSinglePaymentReqStatusIn dbrecIn = dbrec; dbrec = null;
            string currVal = null;
            currVal = value.EntryID.ToString(CultureInfo.InvariantCulture); q3 += " and [EntryID] = " + ErpWeb.Services.MyCode.Utils.valNull(currVal, true);

            currVal = value.WsRmtSinglePaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture); q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal, true); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(dbrecIn.WsRmtSinglePaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true)) q += ", [WsRmtSinglePaymentReqStatusHdrFK] = " + q2;
            currVal = value.transRef; q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(dbrecIn.transRef)) q += ", [transRef] = " + q2;
            currVal = ErpWeb.Services.MyCode.Utils.ToDateString(value.DatePosted); q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbrecIn.DatePosted))) q += ", [DatePosted] = " + q2;
            currVal = value.UpdatedBy.ToString(); q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal, true); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(dbrecIn.UpdatedBy.ToString(), true)) q += ", [UpdatedBy] = " + q2;
            currVal = ErpWeb.Services.MyCode.Utils.ToDateString(value.UpdatedOn); q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbrecIn.UpdatedOn))) q += ", [UpdatedOn] = " + q2;
            currVal = value.IsDeleted.ToString(CultureInfo.InvariantCulture); q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal, true); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(dbrecIn.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) q += ", [IsDeleted] = " + q2;
            currVal = value.TransactionId; q2 = ErpWeb.Services.MyCode.Utils.valNull(currVal); if (q2 != ErpWeb.Services.MyCode.Utils.valNull(dbrecIn.TransactionId)) q += ", [TransactionId] = " + q2;

            if (q == "") return null;
            SqlDataReader oReader = await Utils.K(nameof(WsRmtSinglePaymentReqStatusIn), q.Substring(2), q3.Substring(5).Replace("''", "NULL"));
            return DTO.WsRmtSinglePaymentReqStatusIn(oReader);
        }
        #endregion Edit 
        #region Delete 
        public static async System.Threading.Tasks.Task<int> Delete(WsRmtSinglePaymentReqStatusIn value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Delete);
            string q3 = "";

            var dbrec = await CRUD.Validate_WsRmtSinglePaymentReqStatusIn_Update(value); WsRmtSinglePaymentReqStatusIn dbrecIn = dbrec; dbrec = null;
            string currVal = value.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(currVal)) currVal = "null"; q3 += " and [EntryID] = " + currVal;

            return await Utils.M(nameof(WsRmtSinglePaymentReqStatusIn), q3.Substring(5).Replace("''", "NULL"));
        }
        #endregion Delete 
    }
}
