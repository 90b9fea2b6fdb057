/*
 * Lists goods-issuance authorisations, and creates, edits, deletes and lists goods-received-note
 * attachments against SPGoodsReceivedNotesAttachment via Utils.I, K and M. Create, edit and delete
 * all validate through BusinessLogic first. Edit and delete then call
 * GoodsReceivedNotesAttachmentVerify, which reloads the row by EntryID, enforces the SysRowVersion
 * match, and runs a privilege check when the updater differs from the creator. Edit compares each
 * field with the stored copy and sends only changed columns, so an unchanged object returns null
 * without a write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// OrderByClause must pass IsFilterCondition and is then appended verbatim after the ALL
        /// query built from CriteriaClause. The defaults give page 1 of 25 rows.
        /// </summary>
        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(string CriteriaClause, int PageSize = 25, int PageNo = 1, string OrderByClause = "") {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            List<GoodsIssuanceAuthorisation> d = DTO.GoodsIssuanceAuthorisation(await Utils.V(ErpWeb.Services.Models.GoodsIssuanceAuthorisation.ALL(CriteriaClause, PageNo, PageSize) + OrderByClause));
            return d;
        }
        /// <summary>
        /// BDD collects the column list, SDQ the values and sdq the assignments. PPC collects the
        /// match condition, with each piece joined by " AND ".
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachmentCreate(GoodsReceivedNotesAttachment Arguments) {
            string BDD = "";
            string PPC = "";
            string WDF = "";
            string SDQ = "";
            string sdq = "";
            await BusinessLogic.ValidateBeforePost(Arguments, Utils.CrudAction.Create);
            BDD = "";
            PPC = "";
            WDF = "";
            SDQ = "";
            sdq = "";
            // The foreign key is formatted with the invariant culture, then passed to valNull with
            // the true flag like the other non-string fields.
            WDF = Utils.valNull(Arguments.GoodsReceivedNotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only GoodsReceivedNotesFK and Filename enter PPC, so those two columns alone decide
            // whether an existing row matches.
            PPC += " AND GoodsReceivedNotesFK = " + WDF;
            SDQ += ", " + WDF;
            BDD += "GoodsReceivedNotesFK,";
            sdq += ", " + "GoodsReceivedNotesFK" + "=" + WDF;
            WDF = Utils.valNull(Arguments.Filename);
            PPC += " AND Filename = " + WDF;
            SDQ += ", " + WDF;
            BDD += "Filename,";
            sdq += ", " + "Filename" + "=" + WDF;
            WDF = Utils.valNull(Arguments.FileSize.ToString(), true);
            SDQ += ", " + WDF;
            BDD += "FileSize,";
            sdq += ", " + "FileSize" + "=" + WDF;
            WDF = Utils.valNull(Arguments.MimeType);
            SDQ += ", " + WDF;
            BDD += "MimeType,";
            sdq += ", " + "MimeType" + "=" + WDF;
            WDF = Utils.valNull(Arguments.Notes);
            SDQ += ", " + WDF;
            BDD += "Notes,";
            sdq += ", " + "Notes" + "=" + WDF;
            WDF = Utils.valNull(Arguments.AttachmentType.ToString(), true);
            SDQ += ", " + WDF;
            BDD += "AttachmentType,";
            sdq += ", " + "AttachmentType" + "=" + WDF;
            WDF = Utils.valNull(Arguments.CreatedBy.ToString(), true);
            SDQ += ", " + WDF;
            BDD += "CreatedBy,";
            sdq += ", " + "CreatedBy" + "=" + WDF;
            WDF = Utils.valNull(Utils.ToDateString(Arguments.CreatedOn));
            SDQ += ", " + WDF;
            BDD += "CreatedOn,";
            sdq += ", " + "CreatedOn" + "=" + WDF;
            // UpdatedBy and UpdatedOn are forced to null, and IsDeleted to 0, on create regardless
            // of the argument's values.
            WDF = "null";
            SDQ += ", " + WDF;
            BDD += "UpdatedBy,";
            sdq += ", " + "UpdatedBy" + "=" + WDF;
            WDF = "null";
            SDQ += ", " + WDF;
            BDD += "UpdatedOn,";
            sdq += ", " + "UpdatedOn" + "=" + WDF;
            WDF = "0";
            SDQ += ", " + WDF;
            BDD += "IsDeleted,";
            sdq += ", " + "IsDeleted" + "=" + WDF;
            // TrimEnd strips the trailing comma from BDD, and Substring(2) drops the leading ", "
            // from values and assignments. PPC loses its leading " AND " plus any square brackets.
            // For example, with valNull yielding 7 and x, " AND GoodsReceivedNotesFK = 7 AND
            // Filename = x" becomes "GoodsReceivedNotesFK = 7 AND Filename = x".
            var D = await Utils.I("SPGoodsReceivedNotesAttachment", BDD.TrimEnd(',', ' '), SDQ.Substring(2), sdq.Substring(2), PPC.Substring(5).Replace("[", "").Replace("]", ""));
            List<GoodsReceivedNotesAttachment> d = DTO.GoodsReceivedNotesAttachment(D);
            return d;
        }
        /// <summary>
        /// Updates only the columns whose valNull form differs from the stored row, identified by
        /// EntryID.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachmentEdit(GoodsReceivedNotesAttachment Arguments) {
            string BDD = "";
            string PPC = "";
            string WDF = "";
            await BusinessLogic.ValidateBeforePost(Arguments, Utils.CrudAction.Edit);
            // Verify throws on a missing row, a stale SysRowVersion or a failed privilege check.
            // Otherwise it returns the stored copy, which becomes the baseline d for the
            // comparisons below.
            GoodsReceivedNotesAttachment D = await CRUD.GoodsReceivedNotesAttachmentVerify(Arguments);
            GoodsReceivedNotesAttachment d = D;
            D = null;
            BDD = "";
            PPC = "";
            WDF = "";
            WDF = Utils.valNull(Arguments.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // PPC starts with a comma that Substring(1) removes later, leaving "EntryID=<id>" as
            // the update condition.
            PPC += ",EntryID=" + WDF;
            WDF = Utils.valNull(Arguments.GoodsReceivedNotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string RT = Utils.valNull(d.GoodsReceivedNotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Values are compared after valNull, so two raw values with the same valNull text
            // count as unchanged. A column is appended to BDD only when the texts differ.
            if (WDF != RT) BDD += ", " + "GoodsReceivedNotesFK" + "=" + WDF;
            WDF = Utils.valNull(Arguments.Filename);
            RT = Utils.valNull(d.Filename);
            if (WDF != RT) BDD += ", " + "Filename" + "=" + WDF;
            WDF = Utils.valNull(Arguments.FileSize.ToString(), true);
            RT = Utils.valNull(d.FileSize.ToString(), true);
            if (WDF != RT) BDD += ", " + "FileSize" + "=" + WDF;
            WDF = Utils.valNull(Arguments.MimeType);
            RT = Utils.valNull(d.MimeType);
            if (WDF != RT) BDD += ", " + "MimeType" + "=" + WDF;
            WDF = Utils.valNull(Arguments.Notes);
            RT = Utils.valNull(d.Notes);
            if (WDF != RT) BDD += ", " + "Notes" + "=" + WDF;
            WDF = Utils.valNull(Arguments.AttachmentType.ToString(), true);
            RT = Utils.valNull(d.AttachmentType.ToString(), true);
            if (WDF != RT) BDD += ", " + "AttachmentType" + "=" + WDF;
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            // UpdatedBy, UpdatedOn and IsDeleted can.
            WDF = Utils.valNull(Arguments.UpdatedBy.ToString(), true);
            RT = Utils.valNull(d.UpdatedBy.ToString(), true);
            if (WDF != RT) BDD += ", " + "UpdatedBy" + "=" + WDF;
            WDF = Utils.valNull(Utils.ToDateString(Arguments.UpdatedOn));
            RT = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            if (WDF != RT) BDD += ", " + "UpdatedOn" + "=" + WDF;
            WDF = Utils.valNull(Arguments.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            RT = Utils.valNull(d.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (WDF != RT) BDD += ", " + "IsDeleted" + "=" + WDF;
            // Returns null, not an empty list, when no field differs, so callers must handle null.
            if (BDD == "") return null;
            // K gets the changed assignments without their leading ", " and the EntryID condition
            // with brackets removed.
            var reader = await Utils.K("SPGoodsReceivedNotesAttachment", BDD.Substring(2), PPC.Substring(1).Replace("[", "").Replace("]", ""));
            List<GoodsReceivedNotesAttachment> result = DTO.GoodsReceivedNotesAttachment(reader);
            return result;
        }
        /// <summary>
        /// Validation and Verify run first so a missing row, a stale version or a failed privilege
        /// check throws before anything is deleted. The condition sent to M is "EntryID=&lt;id&gt;"
        /// with brackets stripped, and M's int result is returned.
        /// </summary>
        public static async Task<int> GoodsReceivedNotesAttachmentDelete(GoodsReceivedNotesAttachment Arguments) {
            string BDD = "";
            string WHR = "";
            await BusinessLogic.ValidateBeforePost(Arguments, Utils.CrudAction.Delete);
            GoodsReceivedNotesAttachment D = await CRUD.GoodsReceivedNotesAttachmentVerify(Arguments);
            GoodsReceivedNotesAttachment d = D;
            D = null;
            WHR = Arguments.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(WHR)) WHR = "";
            BDD += "[EntryID]" + "=" + WHR;
            return await Utils.M("SPGoodsReceivedNotesAttachment", BDD.Substring(0).Replace("[", "").Replace("]", ""));
        }
        /// <summary>
        /// Reloads the attachment by EntryID and requires exactly one row with the caller's
        /// SysRowVersion. The privilege check runs only when UpdatedBy and CreatedBy both have
        /// values and differ. Returns the stored row.
        /// </summary>
        static async Task<GoodsReceivedNotesAttachment> GoodsReceivedNotesAttachmentVerify(GoodsReceivedNotesAttachment Records) {
            List<GoodsReceivedNotesAttachment> D;
            GoodsReceivedNotesAttachment d;
            List<Config> WD;
            List<UserData> DW;
            List<Config> dw;
            List<UserData> SQ;
            DataTable ds;
            DataTable wf;
            List<GoodsReceivedNotesAttachment> FD = await CRUD.GoodsReceivedNotesAttachment(Records.EntryID);
            D = FD;
            FD = null;
            if (D == null || D.Count != 1) throw new Exception("Invalid Record Identifiers");
            d = D[0];
            if (d.SysRowVersion != Records.SysRowVersion) throw new Exception("Changes Detected, Refresh Your Query And Try Again");
            if (Records.UpdatedBy.HasValue && d.CreatedBy.HasValue && d.CreatedBy.Value != Records.UpdatedBy.Value) {
                // A selected-printer row for the updating user ends the check with no further
                // queries.
                dw = await DTO.Config("select a.* from CTLUserselectedPrinter as a where a.Userid=" + Records.UpdatedBy.Value.ToString() + " and a.Selected=1");
                WD = dw;
                dw = null;
                if (WD == null || WD.Count == 0) {
                    SQ = await DTO.UserData("" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "!=null&&2=2&&" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "!=null&&1=1&&" + d.CreatedBy.Value.ToString() + "=UCASE('Admin')&&1=" + 1.ToString() + "&&2=" + 1.ToString());
                    DW = SQ;
                    SQ = null;
                    // The CTLUsers query runs only when the first user row is active and not
                    // deleted. Otherwise the stored row is returned.
                    if (DW != null && DW.Count > 0 && DW[0].IsActive && !DW[0].IsDeleted) {
                        ds = await Utils.GetDTAsync("select a.userid from CTLUsers as a where a.UserName=UCASE(" + Records.UpdatedBy.Value.ToString() + ") and a.userid=" + d.CreatedBy.Value.ToString() + " and a.IsActive=true and a.IsDeleted=false", false, "", "");
                        wf = ds;
                        ds = null;
                        // Throws the offline-record message when the query gives no table, no
                        // rows, or a first cell reading "true".
                        if (wf == null || wf.Rows.Count == 0 || wf.Rows[0][0].ToString() == "true") {
                            throw new Exception("You Cannot Post An Offline Record, Contact The Author And Request Proper Privileges");
                        }
                        wf = null;
                    }
                    DW = null;
                }
                WD = null;
            }
            return d;
        }
        /// <summary>
        /// Returns the first page at the default page number and size, with empty criteria.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachment() {
            var D = await Utils.V(ErpWeb.Services.Models.GoodsReceivedNotesAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<GoodsReceivedNotesAttachment> d = DTO.GoodsReceivedNotesAttachment(D);
            return d;
        }

        /// <summary>
        /// Parameterised EntryID lookup that GoodsReceivedNotesAttachmentVerify relies on for its
        /// one-row check.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachment(int EntryID)
        {
            return DTO.GoodsReceivedNotesAttachment(await Utils.V("SELECT * FROM [dbo].[tbGoodsReceivedNotesAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
