/*
 * Creates, edits, deletes and reads rows of [dbo].[VisitorAttachmentType]. The static import of
 * Utils lets valNull, ToDateString, I, K, M, V and GetDTAsync be called without a prefix. Create
 * builds parallel column, value, assignment and match lists. Edit and Delete first run
 * ValidateBeforePost, then VerifyRecord. That reloads the row by EntryID, checks SysRowVersion,
 * and for cross-user changes consults dbo.Config, the Segment_ADD procedure and
 * dbo.CanAccessRecord. Edit sends only changed columns and returns null when nothing differs.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VisitorAttachmentType>> Create(VisitorAttachmentType r)
        {
            // Validation runs before any SQL is built, with CrudAction.Create.
            await BusinessLogic.ValidateBeforePost(r, CrudAction.Create);

            // SQLF holds column names, SQLC values, SQLS column=value pairs and Entry the match
            // condition, each with a leading separator trimmed at the end.
            string SQLF = "", Entry = "", S1 = "", SQLC = "", SQLS = "";

            S1 = valNull(r.VisitorAttachmentTypeName);
            // Only VisitorAttachmentTypeName goes into the match condition.
            Entry += " and VisitorAttachmentTypeName=" + S1; SQLF += ", VisitorAttachmentTypeName"; SQLC += ", " + S1 + ""; SQLS += ", VisitorAttachmentTypeName=" + S1 + "";

            S1 = valNull(r.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            SQLF += ", IsRequired"; SQLC += ", " + S1 + ""; SQLS += ", IsRequired=" + S1 + "";

            S1 = valNull(r.CreatedBy.ToString(), true);
            SQLF += ", CreatedBy"; SQLC += ", " + S1 + ""; SQLS += ", CreatedBy=" + S1 + "";

            S1 = valNull(ToDateString(r.CreatedOn));
            SQLF += ", CreatedOn"; SQLC += ", " + S1 + ""; SQLS += ", CreatedOn=" + S1 + "";

            // UpdatedBy, UpdatedOn and IsDeleted are fixed on create (null, null, 0), whatever the
            // posted record holds.
            S1 = "null";
            SQLF += ", UpdatedBy"; SQLC += ", " + S1 + ""; SQLS += ", UpdatedBy=" + S1 + "";

            S1 = "null";
            SQLF += ", UpdatedOn"; SQLC += ", " + S1 + ""; SQLS += ", UpdatedOn=" + S1 + "";

            S1 = "0";
            SQLF += ", IsDeleted"; SQLC += ", " + S1 + ""; SQLS += ", IsDeleted=" + S1 + "";

            SqlDataReader DR;
            // Lists lose their leading ", " and the condition its leading " and ". Every ", " is
            // then removed from the condition, including any inside the name value. For example, "
            // and VisitorAttachmentTypeName=X" becomes "VisitorAttachmentTypeName=X".
            DR = await I("[dbo].[VisitorAttachmentType]", SQLF.Substring(2), SQLC.Substring(2), SQLS.Substring(2), Entry.Substring(5).Replace(", ", ""));
            return DTO.VisitorAttachmentType(DR);
        }
        public static async Task<List<VisitorAttachmentType>> Edit(VisitorAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, CrudAction.Edit);

            string SQLF = "", Entry = "", S1 = "", S2 = "";

            // Throws "RecordNotFound" or "Security" before any comparison; otherwise OldRecord is
            // the stored baseline.
            VisitorAttachmentType OldRecord = await VerifyRecord(r);
            // The condition is " and EntryID=<id>", trimmed later to "EntryID=<id>".
            S1 = valNull(r.EntryID.ToString(CultureInfo.InvariantCulture), true); Entry += " and EntryID=" + S1 + "";

            S1 = valNull(r.VisitorAttachmentTypeName); S2 = valNull(OldRecord.VisitorAttachmentTypeName);
            // S1 is the posted value and S2 the stored one; only a difference adds ", Col=posted".
            if (S1 != S2) { SQLF += ", VisitorAttachmentTypeName=" + S1 + ""; }

            S1 = valNull(r.IsRequired.ToString(CultureInfo.InvariantCulture), true); S2 = valNull(OldRecord.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (S1 != S2) { SQLF += ", IsRequired=" + S1 + ""; }

            S1 = valNull(r.UpdatedBy.ToString(), true); S2 = valNull(OldRecord.UpdatedBy.ToString(), true);
            if (S1 != S2) { SQLF += ", UpdatedBy=" + S1 + ""; }

            S1 = valNull(ToDateString(r.UpdatedOn)); S2 = valNull(ToDateString(OldRecord.UpdatedOn));
            if (S1 != S2) { SQLF += ", UpdatedOn=" + S1 + ""; }

            S1 = valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true); S2 = valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (S1 != S2) { SQLF += ", IsDeleted=" + S1 + ""; }

            // With no changed column, nothing is sent and the caller gets null.
            if (SQLF == "")
                return null;

            // SQLF loses its leading ", " and the condition its leading " and " before both go to
            // K.
            SqlDataReader DR = await K("[dbo].[VisitorAttachmentType]", SQLF.Substring(2), Entry.Substring(5).Replace(", ", ""));
            return DTO.VisitorAttachmentType(DR);
        }
        public static async Task<int> Delete(VisitorAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, CrudAction.Delete);

            string S1 = "", Entry = ""; int result;
            // Called so its exceptions stop a stale or unauthorised delete.
            VisitorAttachmentType OldRecord = await VerifyRecord(r);
            // Builds " and EntryID=<id>", with "null" only if the key text is empty.
            S1 = r.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(S1)) S1 = "null"; Entry += " and EntryID=" + S1 + "";

            // M receives the table name and "EntryID=<id>"; its int result is returned unchanged.
            result = await M("[dbo].[VisitorAttachmentType]", Entry.Substring(5).Replace(", ", ""));
            return result;
        }
        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(string FW)
        {
            // Filters over 150 characters are rejected unless the value is "null". A null FW fails
            // at ToLower before the empty check below.
            if (FW.ToLower() != "null" && FW.Length > 150) throw new Exception("Invalid filter");
            // An empty or "null" filter becomes "1=1", returning every row. Otherwise FW is used
            // as the whole WHERE clause.
            SqlDataReader DR = await V("Select * From [dbo].[VisitorAttachmentType] Where " + (string.IsNullOrEmpty(FW) || FW.ToLower() == "null" ? "1=1" : FW));
            return DTO.VisitorAttachmentType(DR);
        }

        private static async Task<VisitorAttachmentType> VerifyRecord(VisitorAttachmentType r)
        {
            // Uses the EntryID lookup below, which reads the table directly.
            List<VisitorAttachmentType> Records = await VisitorAttachmentType(r.EntryID);

            if (Records == null || Records.Count != 1) throw new Exception("RecordNotFound");
            VisitorAttachmentType Record = Records[0];

            // A version mismatch means the row changed after the client read it.
            if (Record.SysRowVersion != r.SysRowVersion) throw new Exception("Security");

            if (r.UpdatedBy.HasValue && Record.CreatedBy.HasValue && Record.CreatedBy.Value != r.UpdatedBy.Value)
            {
                //Enforce RLS
                List<Config> config = await DTO.Config("SELECT * FROM dbo.Config WHERE IsActive=1 AND IsDeleted=0 AND [value]='rls' AND CreatedBy=" + r.UpdatedBy.Value.ToString() + "");
                // An active, non-deleted dbo.Config row with value 'rls' created by the updater
                // lets the change through at once.
                if (config != null && config.Count > 0)
                    return Record;

                // Calls [dbo].[Segment_ADD] with the session user id, the quoted session id (each
                // "null" if absent), 'dbo.Visitor', the creator id and two 1 values.
                List<UserData> u = await DTO.UserData("EXEC [dbo].[Segment_ADD] @User_Entry_ID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @Entity='dbo.Visitor', @ParentEntry_ID=" + Record.CreatedBy.Value.ToString() + ", @PreOperation_ID=" + "1" + ", @OPeration_ID=" + "1");
                // Only an active, non-deleted first row leads to the CanAccessRecord check.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    DataTable d = await GetDTAsync("SELECT dbo.CanAccessRecord(" + r.UpdatedBy.Value.ToString() + ", " + Record.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A "0" result or an empty table refuses the change with "Security".
                    if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                        throw new Exception("Security");
                    d = null;
                }
                config = null;
                u = null;
            }
            // Returned so Edit can diff against the stored values.
            return Record;
        }
        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType()
        {
            // Default first page of the type list.
            SqlDataReader DR = await V(ErpWeb.Services.Models.VisitorAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VisitorAttachmentType(DR);
        }
        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(int EntryID)
        {
            // Key lookup used by VerifyRecord; the id is formatted invariantly.
            SqlDataReader DR = await V("Select * From [dbo].[VisitorAttachmentType] Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VisitorAttachmentType(DR);
        }
        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(string FW, int PageNumber, int PageSize)
        {
            // FW, PageNumber and PageSize are passed to ALL unchanged.
            SqlDataReader DR = await V(ErpWeb.Services.Models.VisitorAttachmentType.ALL(FW, PageNumber, PageSize));
            return DTO.VisitorAttachmentType(DR);
        }
    }
}
