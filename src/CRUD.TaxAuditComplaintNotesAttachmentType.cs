/*
 * Edits, deletes, reads and lists TaxAuditComplaintNotesAttachmentType records. Edit and Delete
 * both run business validation and then Read, which loads the stored row by EntryID and compares
 * SysRowVersion. When the updater is not the creator, Read also checks a Config entry, the
 * creator's user data and a subordinate lookup before it returns the stored row. Edit passes only
 * the changed assignments and the EntryID match to Utils.K, and Delete passes the EntryID to
 * dbo.TaxAuditComplaintNotesAttachmentType_HISTORY with 'UPDATE'. The other overloads build select
 * text by EntryID, by name or by paged query and map the reader through DTO.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field differs, so callers must read null as nothing
        /// changed; otherwise returns what DTO maps from the Utils.K reader.
        /// </summary>
        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> Edit(TaxAuditComplaintNotesAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string HistoryCols = "";
            string HistoryVals = "";
            string P = ""; string S = "";

            // Read throws on a missing row, a version mismatch or a failed access check, so no
            // change list is built in those cases.
            TaxAuditComplaintNotesAttachmentType Econ = await Read(C);
            TaxAuditComplaintNotesAttachmentType Ecom = Econ;
            Econ = null;
            // EntryID only goes into the match values and is never compared, because Read found
            // the stored row under the same EntryID.
            P = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            HistoryVals = HistoryVals + ",EntryID=" + P;

            P = Utils.valNull(C.TaxAuditComplaintNotesAttachmentTypeName);
            S = Utils.valNull(Ecom.TaxAuditComplaintNotesAttachmentTypeName);
            // Both sides go through the same valNull formatting, so a field counts as changed only
            // when the formatted text differs; e.g. stored name "A" and new name "B" add
            // ",TaxAuditComplaintNotesAttachmentTypeName=" plus the formatted "B".
            if (P != S) HistoryCols = HistoryCols + ",TaxAuditComplaintNotesAttachmentTypeName=" + P;
            P = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            S = Utils.valNull(Ecom.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (P != S) HistoryCols = HistoryCols + ",IsRequired=" + P;
            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields, so a change to
            // any one of them is enough to produce an update.
            P = Utils.valNull(C.UpdatedBy.ToString(), true);
            S = Utils.valNull(Ecom.UpdatedBy.ToString(), true);
            if (P != S) HistoryCols = HistoryCols + ",UpdatedBy=" + P;
            P = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            S = Utils.valNull(Utils.ToDateString(Ecom.UpdatedOn));
            if (P != S) HistoryCols = HistoryCols + ",UpdatedOn=" + P;
            P = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            S = Utils.valNull(Ecom.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (P != S) HistoryCols = HistoryCols + ",IsDeleted=" + P;

            List<TaxAuditComplaintNotesAttachmentType> Ds;

            // With no differences Utils.K is never called and the method returns null.
            if (HistoryCols == "")
            {
                Ds = null;
            }
            else
            {
                // Substring(1) strips the leading comma from each list, and a quoted 'null' in the
                // match values becomes bare null.
                SqlDataReader DR = await Utils.K("TaxAuditComplaintNotesAttachmentType", HistoryCols.Substring(1), HistoryVals.Substring(1).Replace("'null'", "null"));
                Ds = DTO.TaxAuditComplaintNotesAttachmentType(DR);
            }
            return Ds;
        }

        /// <summary>
        /// Does not issue a DELETE itself. It executes the _HISTORY procedure with 'UPDATE' and the
        /// EntryID and returns the value from Utils.GetExecAsync.
        /// </summary>
        public static async Task<int> Delete(TaxAuditComplaintNotesAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string HistoryVals = ""; string P = "";
            // Read is awaited for its checks: a missing row, a stale SysRowVersion or a failed
            // access check throws before the procedure runs.
            TaxAuditComplaintNotesAttachmentType E = await Read(C);
            P = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(P)) { P = "null"; }
            HistoryVals = HistoryVals + "," + P;
            int n = await Utils.GetExecAsync("dbo.TaxAuditComplaintNotesAttachmentType_HISTORY " +
                "'UPDATE', " + HistoryVals.Substring(1).Replace("'null'", "null"));
            return n;
        }

        /// <summary>
        /// Shared guard for Edit and Delete that returns the stored row only when exactly one row
        /// has C.EntryID, its SysRowVersion equals C's and the access checks pass.
        /// </summary>
        public static async Task<TaxAuditComplaintNotesAttachmentType> Read(TaxAuditComplaintNotesAttachmentType C)
        {
            List<TaxAuditComplaintNotesAttachmentType> Ds = await TaxAuditComplaintNotesAttachmentType(C.EntryID);
            // not found
            if (Ds == null || Ds.Count != 1) throw new Exception("Row was deleted by another user");
            TaxAuditComplaintNotesAttachmentType Econ = Ds[0];
            // row version check
            if (!(Econ.SysRowVersion == C.SysRowVersion)) throw new Exception("Row was updated by another user");
            // get user type 
            if (C.UpdatedBy.HasValue && Econ.CreatedBy.HasValue && Econ.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> Cf = await DTO.Config("Config where EntityTypeID=31 and EntityID=" + C.UpdatedBy.Value.ToString() + " and ConfigName='UserTypeID'");
                // A UserTypeID Config row for the updater skips the remaining checks; the user and
                // subordinate lookups run only when none comes back.
                if (Cf == null || Cf.Count == 0)
                {
                    List<UserData> Uc = await DTO.UserData("UserData where " + " CreatedBy = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + " and UserID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "'"
                        + " and UserEntryID = " + Econ.CreatedBy.Value.ToString()
                        + " and UserTypeID >= " + 1.ToString()
                        + " and ClientID = " + 1.ToString());
                    // The subordinate lookup runs only when the creator's user data is found
                    // active and not deleted; otherwise the stored row is returned.
                    if (Uc != null && Uc.Count > 0 && Uc[0].IsActive && !Uc[0].IsDeleted)
                    {
                        // where supervisor has created to access
                        System.Data.DataTable Dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("[GetSubOrdinates]( " + C.UpdatedBy.Value.ToString() + ", "
                            + Econ.CreatedBy.Value.ToString() + ", null ) where SubOrdinateID is not null", false, "", "");
                        // GetSubOrdinates is called with the updater and the creator; no table, no
                        // rows or an empty first cell rejects the change.
                        if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("Row was updated by another user(Row Access Security)");
                        }
                        Dt = null;
                    }
                }
            }
            return Econ;
        }

        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType()
        
        {
            // Uses an empty where clause with the default page number and page size from Utils.
            System.Data.SqlClient.SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditComplaintNotesAttachmentType(DR);
        }

        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType(int C)
        
        {
            // Returns a list rather than one row so that Read can insist on exactly one match.
            System.Data.SqlClient.SqlDataReader DR = await Utils.V("select * from TaxAuditComplaintNotesAttachmentType where EntryID=" +
            C.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditComplaintNotesAttachmentType(DR);
        }

        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType(string C)
        
        { 
        // Names longer than 150 characters are rejected before querying, and the text "null" in
        // any case searches for rows with no name.
        if (C.ToLower() != "null" && C.Length > 150) { throw new Exception("TaxAuditComplaintNotesAttachmentType is accepted only upto 150"); }
        SqlDataReader DR = await Utils.V("select * from TaxAuditComplaintNotesAttachmentType where TaxAuditComplaintNotesAttachmentTypeName" + (C.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(C)));
        return DTO.TaxAuditComplaintNotesAttachmentType(DR);
        }

        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType(string F, int I, int R)
        
        {
            System.Data.SqlClient.SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachmentType.ALL(F, I, R));
            return DTO.TaxAuditComplaintNotesAttachmentType(DR); 
        }

        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType(string F, int I, int R, string W)
        
        { 
            // W is appended right after the generated text, so it must pass IsFilterCondition or
            // the call throws "Invalid filter".
            if (!IsFilterCondition(W)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachmentType.ALL(F, I, R) + W); 
            return DTO.TaxAuditComplaintNotesAttachmentType(DR);
        }

        public static async Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentType(string F, string W, int U, int I, int R)
        
        {
            if (!IsFilterCondition(W)) throw new Exception("Invalid filter");
            // e.g. W "IsRequired=1" and U 4 append " where IsRequired=1 and
            // TaxAuditComplaintNotesAttachmentTypeID=4" to the ALL text.
            System.Data.SqlClient.SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachmentType.ALL(F, I, R) + " where " + W + " and TaxAuditComplaintNotesAttachmentTypeID=" + U.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditComplaintNotesAttachmentType(DR);
        }

    }
}
