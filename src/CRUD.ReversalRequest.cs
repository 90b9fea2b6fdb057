using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        /***************************
        ReversalRequest
        ***************************/
        public static async Task<List<ReversalRequest>> ReversalRequest()
        {
            SqlDataReader data = await V((ErpWeb.Services.Models.ReversalRequest.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            return DTO.ReversalRequest(data);
        }

        public static async Task<List<ReversalRequest>> ReversalRequest(string Search)
        {
            bool IsNum = false;
            int num = 0;
            if (Search.ToLower() != "null")
            {
                IsNum = int.TryParse(Search, out num);
                if (!IsNum)
                    throw new Exception("Entry ID in search expression not an integer.");
            }
            SqlDataReader data = await V(("SELECT r.* FROM ReversalRequest r WHERE r.EntryID = " + Search));
            return DTO.ReversalRequest(data);
        }

        public static async Task<List<ReversalRequest>> ReversalRequest(string Search, int PageIndex, int PageSize)
        {
            SqlDataReader data = await V((ErpWeb.Services.Models.ReversalRequest.ALL(Search, PageIndex, PageSize)));
            return DTO.ReversalRequest(data);
        }

        public static async Task<List<ReversalRequest>> ReversalRequest(int EntryID)
        {
            SqlDataReader data = await V(("SELECT r.* FROM ReversalRequest r WHERE r.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            return DTO.ReversalRequest(data);
        }

        public static async Task<List<ReversalRequest>> ReversalRequest(string Search, string Field, int Value, int PageIndex, int PageSize)
        {
            if (!String.IsNullOrEmpty(Field) && !Regex.IsMatch(Field, @"^[\w\.\[\]]+$"))
                throw new ArgumentException("Invalid field name.", nameof(Field));
            SqlDataReader data = await V((ErpWeb.Services.Models.ReversalRequest.ALL(Search, PageIndex, PageSize) + " AND " + Field + " = " + Value.ToString(CultureInfo.InvariantCulture)));
            return DTO.ReversalRequest(data);
        }

        public static async Task<List<ReversalRequest>> ReversalRequest(string Search, int PageIndex,
            int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader data = await V((ErpWeb.Services.Models.ReversalRequest.ALL(Search, PageIndex, PageSize) + Filter));
            return DTO.ReversalRequest(data);
        }
        /***************************
        end ReversalRequest
        ***************************/

        private static async Task<ReversalRequest> GetOriginal(ReversalRequest p)
        {
            List<ReversalRequest> list = await ReversalRequest(p.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Record not found.");
            ReversalRequest original = list[0];
            if (original.SysRowVersion != p.SysRowVersion)
                throw new Exception("Record has been changed by another user.");
            if (p.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != p.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE c.UserID = " + p.UpdatedBy.Value.ToString() + " AND c.IsActive = 1");
                if (config != null && config.Count > 0) return original;
                List<UserData> users = await DTO.UserData("EXEC UserDataGet @RequestUserID=" + GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID='" + GetSessionValue(Sessions.SessionID, "null")
                    + "', @EntryID=" + original.CreatedBy.Value.ToString()
                    + ", @PageIndex=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditFor(" + p.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return original;
        }

        #if REPEAT // built in CRUD.PaymentChannel-ReversalRequest.cs
        public static async Task<List<ReversalRequest>> Update(ReversalRequest p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string fields = "";
            string values = "";
            string v0 = "", v1 = "";
            ReversalRequest currentData = await GetOriginal(p);
            ReversalRequest originalData = currentData; currentData = null;
            v0 = p.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true); values += ",'" + v0; v1 = p.RequestedBy.ToString().valNull(true); v0 = originalData.RequestedBy.ToString().valNull(true); if (v1 != v0) fields += ", RequestedBy=" + v1;
            v1 = p.RequestNotes.valNull(); v0 = originalData.RequestNotes.valNull(); if (v1 != v0) fields += ", RequestNotes=" + v1;
            v1 = p.UpdatedBy.ToString().valNull(true); v0 = originalData.UpdatedBy.ToString().valNull(true); if (v1 != v0) fields += ", UpdatedBy=" + v1;
            v1 = p.UpdatedOn.ToDateString().valNull(); v0 = originalData.UpdatedOn.ToDateString().valNull(); if (v1 != v0) fields += ", UpdatedOn=" + v1;
            v0 = p.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); v1 = originalData.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); if (v1 != v0) fields += ", IsDeleted=" + v0;
            v0 = p.BankTransactionFK.ToString(CultureInfo.InvariantCulture).valNull(true); v1 = originalData.BankTransactionFK.ToString(CultureInfo.InvariantCulture).valNull(true); if (v1 != v0) fields += ", BankTransactionFK=" + v0;
            if (fields == "") return null;
            List<ReversalRequest> data = DTO.ReversalRequest(await V(MyStoreProcedure.cUpdateReversalRequest
                , fields.Substring(2), values.Substring(2).Replace(",'", "','")));
            return data;
        }
        #endif

        public static async Task<int> Delete(ReversalRequest p)
        {
            int rtn;
            await BusinessLogic.ValidateBeforePost(p, CrudAction.Delete);
            string fields = "";
            string values = "";

            ReversalRequest currentData = await GetOriginal(p);
            ReversalRequest originalData = currentData; currentData = null;

            values = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(values)) values = "null";

            fields += ", EntryID=" + values;
            rtn = await M(MyStoreProcedure.cUpdateReversalRequest
                , fields.Substring(2).Replace(",'", "','"));

            return rtn;
        }


    }
}
