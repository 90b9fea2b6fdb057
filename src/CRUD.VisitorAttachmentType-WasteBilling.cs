/*
 * Reads visitor attachment types and waste billing rows, and adds, updates and deletes waste
 * billing records. Readers build SQL text, run it through Utils.V and map the reader with
 * DTO.VisitorAttachmentType or DTO.WasteBilling. UPDATE and DELETE first call VerifyWasteBilling.
 * It loads the stored row from the vwWasteBilling view and throws on a missing row, a row-version
 * mismatch or a refused cross-user change. UPDATE sends only changed columns to Utils.K, ADD sends
 * full column, value and condition lists to Utils.I, and DELETE sends the key condition to
 * Utils.M, each naming [Finance].[WasteBilling].
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(string EntryIDs, string WebGUID, int AttachmentTypeID, int filterBy, int ActiveStatus)
        {
            // A null WebGUID becomes an empty string, and each single quote is doubled, the SQL
            // escape for a quote inside a literal; a'b is sent as 'a''b'.
            return DTO.VisitorAttachmentType(await Utils.V(Models.VisitorAttachmentType.ALL(EntryIDs, filterBy, ActiveStatus) + " AND WebGUID='" + (WebGUID ?? "").Replace("'", "''") + "' AND AttachmentTypeID=" + AttachmentTypeID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(string EntryIDs, int filterBy, int ActiveStatus, string Filter)
        {
            // Filter is appended verbatim, so it must pass IsFilterCondition or the call throws.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.VisitorAttachmentType(await Utils.V(Models.VisitorAttachmentType.ALL(EntryIDs, filterBy, ActiveStatus) + Filter));
        }

        public static async Task<List<WasteBilling>> WasteBilling()
        {
            return DTO.WasteBilling(await Utils.V(Models.WasteBilling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<WasteBilling>> WasteBilling(int EntryID)
        {
            // Single-row lookup by key; VerifyWasteBilling relies on it for the stored copy.
            return DTO.WasteBilling(await Utils.V("SELECT * FROM [Finance].[vwWasteBilling] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WasteBilling>> WasteBilling(string KeyField, string Keyword)
        {
            // The Utils.SetQry output is added as an extra AND condition on the default page.
            return DTO.WasteBilling(await Utils.V(Models.WasteBilling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " AND " + Utils.SetQry("WasteBilling", "WasteBilling", KeyField, Keyword)));
        }

        async public static Task<List<WasteBilling>> UPDATE(WasteBilling U)
        {
            string q = "";
            string w = "";
            string v = "";
            string o = "";
            // Old is the stored row; the method stops here if VerifyWasteBilling throws.
            var Old = await VerifyWasteBilling(U);
            v = Utils.valNull(U.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // w holds the key condition, for example " AND EntryID=9", while q collects ",
            // Column=value" pairs for changed columns.
            w += " AND EntryID=" + v;
            v = Utils.valNull(U.WasteChargeFK.ToString(CultureInfo.InvariantCulture), true);
            o = Utils.valNull(Old.WasteChargeFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when its posted Utils.valNull text differs from the stored
            // one, so unchanged columns stay out of the update.
            if (v != o) q += ", WasteChargeFK=" + v;
            v = Utils.valNull(U.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            o = Utils.valNull(Old.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (v != o) q += ", AmountDue=" + v;
            v = Utils.valNull(Utils.ToDateString(U.DueDate));
            o = Utils.valNull(Utils.ToDateString(Old.DueDate));
            if (v != o) q += ", DueDate=" + v;
            v = Utils.valNull(U.WebGUID);
            o = Utils.valNull(Old.WebGUID);
            if (v != o) q += ", WebGUID=" + v;
            v = Utils.valNull(U.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            o = Utils.valNull(Old.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            if (v != o) q += ", IsFullyPaid=" + v;
            v = Utils.valNull(U.UpdatedBy.ToString(), true);
            o = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (v != o) q += ", UpdatedBy=" + v;
            v = Utils.valNull(Utils.ToDateString(U.UpdatedOn));
            o = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (v != o) q += ", UpdatedOn=" + v;
            v = Utils.valNull(U.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            o = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != o) q += ", IsDeleted=" + v;

            // When nothing changed, the method returns null without calling the database.
            if (q == "") return null;
            // Substring(2) and Substring(5) strip the leading ", " and " AND ". "=NULL" becomes "
            // IS NULL" because in SQL an equality with NULL matches no row.
            return DTO.WasteBilling(await Utils.K("[Finance].[WasteBilling]", q.Substring(2), w.Substring(5).Replace("=NULL", " IS NULL")));
        }

        /// <summary>
        /// Builds four lists in step: fld names the columns, vals holds the values in the same
        /// order, q holds Column=value pairs, and w holds the WasteChargeFK and DueDate match
        /// condition.
        /// </summary>
        async public static Task<List<WasteBilling>> ADD(WasteBilling U)
        {
            string fld = "";
            string w = "";
            string v = "";
            string vals = "";
            string q = "";
            v = Utils.valNull(U.WasteChargeFK.ToString(CultureInfo.InvariantCulture), true);
            w += " AND WasteChargeFK=" + v;
            vals += ", " + v;
            fld += ", WasteChargeFK";
            q += ", WasteChargeFK=" + v;
            v = Utils.valNull(U.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            vals += ", " + v;
            fld += ", AmountDue";
            q += ", AmountDue=" + v;
            v = Utils.valNull(Utils.ToDateString(U.DueDate));
            w += " AND DueDate=" + v;
            vals += ", " + v;
            fld += ", DueDate";
            q += ", DueDate=" + v;
            v = Utils.valNull(U.WebGUID);
            vals += ", " + v;
            fld += ", WebGUID";
            q += ", WebGUID=" + v;
            v = Utils.valNull(U.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            vals += ", " + v;
            fld += ", IsFullyPaid";
            q += ", IsFullyPaid=" + v;
            v = Utils.valNull(U.CreatedBy.ToString(), true);
            vals += ", " + v;
            fld += ", CreatedBy";
            q += ", CreatedBy=" + v;
            v = Utils.valNull(Utils.ToDateString(U.CreatedOn));
            vals += ", " + v;
            fld += ", CreatedOn";
            q += ", CreatedOn=" + v;
            // A new row always starts with UpdatedBy and UpdatedOn NULL and IsDeleted 0,
            // regardless of the posted values.
            v = "NULL";
            vals += ", " + v;
            fld += ", UpdatedBy";
            q += ", UpdatedBy=" + v;
            v = "NULL";
            vals += ", " + v;
            fld += ", UpdatedOn";
            q += ", UpdatedOn=" + v;
            v = "0";
            vals += ", " + v;
            fld += ", IsDeleted";
            q += ", IsDeleted=" + v;
            // For WasteChargeFK 4 the condition passed starts "WasteChargeFK=4 AND DueDate=",
            // followed by the due-date text.
            return DTO.WasteBilling(await Utils.I("[Finance].[WasteBilling]", fld.Substring(2), vals.Substring(2), q.Substring(2), w.Substring(5).Replace("=NULL", " IS NULL")));
        }

        async public static Task<int> DELETE(WasteBilling U)
        {
            string q = "";
            string v = "";
            // Awaited for its exceptions only; the stored row is not used afterwards.
            await VerifyWasteBilling(U);
            v = U.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v)) v = "NULL";
            q += " AND EntryID=" + v;
            // For EntryID 9 the condition passed to Utils.M is "EntryID=9".
            return await Utils.M("[Finance].[WasteBilling]", q.Substring(5).Replace("=NULL", " IS NULL"));
        }

        /// <summary>
        /// Returns the stored row when the posted change may go ahead. The checks run in order:
        /// exactly one stored row, matching SysRowVersion, then cross-user rights.
        /// </summary>
        private static async Task<WasteBilling> VerifyWasteBilling(WasteBilling U)
        {
            var List = await WasteBilling(U.EntryID);
            if (List == null || List.Count != 1) throw new Exception("The record could not be found.");
            var Current = List[0];
            if (Current.SysRowVersion != U.SysRowVersion) throw new Exception("The record was changed by another user. Please reload it and try again.");
            // Rights are checked only when the posted UpdatedBy and the stored CreatedBy are both
            // set and differ.
            if (U.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != U.UpdatedBy.Value)
            {
                List<UserData> ud = await DTO.UserData("SELECT * FROM [People].[vwUserData] WHERE (EntryID=0" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " OR '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' IN (SELECT WebGUID FROM Admin.UserLogins WHERE UserEntryID=UserAccount_EntryID AND IsLoggedIn=1)) AND EntryID=" + Current.CreatedBy.Value.ToString() + "AND IsActive=" + 1.ToString() + "AND IsDeleted=" + 0.ToString());
                // fnCanUpdate is consulted only for an active, non-deleted user row; an empty or
                // inactive result allows the change.
                if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted == false)
                {
                    var dt = await Utils.GetDTAsync("SELECT [Admin].[fnCanUpdate](" + U.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ", 'WasteBilling', 'Details')", false, "", "");
                    // A null table, no rows, or a first cell of "0" refuse the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You don't have the Permission to change other users' records.<br/>Requesting Permission to Administrators...");
                    dt = null;
                }
                ud = null;
            }
            return Current;
        }
    }
}
