/*
 * Reads, updates and deletes ShipmentAttachment rows. The read overloads build SELECT text, either
 * directly or through ShipmentAttachment.ALL, pass it to Utils.V and map the reader with
 * DTO.ShipmentAttachment. UPDATE and DELETE first run BusinessLogic.ValidateBeforePost. They then
 * call GetValidatedOriginal, which reloads the row by EntryID, rejects a stale SysRowVersion and
 * checks rights when the editor is not the creator. UPDATE compares each field with the stored
 * copy and sends only the changed columns to Utils.K with the key. DELETE sends only the key to
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Get a list of ShipmentAttachment
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment()
        {
            // Uses an empty filter with the default page number and size.
            SqlDataReader RDR = await Utils.V(ErpWeb.Services.Models.ShipmentAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ShipmentAttachment(RDR);
        }

        // Get a specific ShipmentAttachment
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(int EntryID)
        {
            // GetValidatedOriginal depends on this query returning exactly one row for a given
            // EntryID.
            SqlDataReader RDR = await Utils.V("SELECT * FROM ShipmentAttachment (NOLOCK) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentAttachment(RDR);
        }

        // Get a specific ShipmentAttachment given its EntryID or Notes (it can be multiple lines)
        // call it as: CRUD.ShipmentAttachment("45", "");    or     CRUD.ShipmentAttachment("0", "=Telex Number");  
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(string EntryID, string Notes)
        {
            int i;

            // EntryID must be the word null, in any case, or an integer. A value such as "4a"
            // throws before any SQL is built.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out i)) throw new Exception("Not valid EntryID");
            // Notes longer than 250 characters are rejected unless they are the word null.
            if (Notes.ToLower() != "null" && Notes.Length > 250) throw new Exception("Notes exceed max length");

            // The two tests are joined with OR, so ("45", "x") returns rows whose EntryID is 45 as
            // well as rows whose Notes equal x. An EntryID of "null" becomes "IS NULL".
            SqlDataReader RDR = await Utils.V("SELECT * FROM ShipmentAttachment (NOLOCK) WHERE EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID) + " OR Notes = " + Utils.SingleQuotesExceptNull(Notes));
            return DTO.ShipmentAttachment(RDR);
        }

        // Get a specific ShipmentAttachment
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(string pWhereSQL, int pRowIndex, int pMaxrows)
        {
            SqlDataReader RDR = await Utils.V(ErpWeb.Services.Models.ShipmentAttachment.ALL(pWhereSQL, pRowIndex,pMaxrows));
            return DTO.ShipmentAttachment(RDR);
        }

        // Get a specific ShipmentAttachment
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(string pWhereSQL, int pRowIndex, int pMaxrows, string pBookmark )
        {
            // The bookmark is appended directly after IsFilterCondition accepts it, so it must
            // supply its own leading space and keyword.
            if (!IsFilterCondition(pBookmark)) throw new Exception("Invalid filter");
            SqlDataReader RDR = await Utils.V(ErpWeb.Services.Models.ShipmentAttachment.ALL(pWhereSQL, pRowIndex, pMaxrows ) + pBookmark );
            return DTO.ShipmentAttachment(RDR);
        }

        // Get the ShipmentAttachment rows after a given EntryID
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(string pWhereSQL, string pBookmark, int pLastEntryID, int pRowIndex, int pMaxrows)
        {
            // The bookmark sits between spaces, and " AND EntryID > n" follows it. With
            // pLastEntryID 40, only rows from EntryID 41 upward qualify, within the paging that
            // ALL applies.
            SqlDataReader RDR = await Utils.V(ErpWeb.Services.Models.ShipmentAttachment.ALL(pWhereSQL, pRowIndex, pMaxrows) + " " + pBookmark + " AND EntryID > " + pLastEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentAttachment(RDR);
        }

        // UPDATE -   Update a determinate ShipmentAttachment
        public static async Task<List<ShipmentAttachment>> UPDATE(ShipmentAttachment pShipmentAttachment)
        {
            // Check if is valid to perform this action
            await BusinessLogic.ValidateBeforePost(pShipmentAttachment, MyCode.Utils.CrudAction.Edit);

            // track if there is a change:
            string strUpd = "";
            // strUpd collects only the changed "column=value" pairs. strDB holds the key
            // condition.
            string strDB = "";
            string fieldNew = "";
            string fieldOriginal = "";
            // This throws when the row is missing or stale, or when the user may not change it. In
            // that case no update text is built.
            ShipmentAttachment ShipmentAttachmentOriginal = await GetValidatedOriginal(pShipmentAttachment);

            // EntryID goes only into strDB as the key and is never part of the SET list.
            fieldNew = Utils.valNull(pShipmentAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strDB = strDB + ", EntryID=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is formatted the same way on both sides. A change therefore means any
            // difference in the formatted text, including null versus a value.
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", ShipmentFK=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.Filename); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.Filename);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", Filename=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.FileSize.ToString(), true); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.FileSize.ToString(), true);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", FileSize=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.MimeType); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.MimeType);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", MimeType=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.Notes); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.Notes);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", Notes=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.AttachmentType.ToString(), true); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.AttachmentType.ToString(), true);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", AttachmentType=" + fieldNew;
            // UpdatedBy and UpdatedOn are written only when they differ from the stored values.
            // CreatedBy, CreatedOn and SysRowVersion are not compared or sent here.
            fieldNew = Utils.valNull(pShipmentAttachment.UpdatedBy.ToString(), true); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.UpdatedBy.ToString(), true);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", UpdatedBy=" + fieldNew;
            fieldNew = Utils.valNull(Utils.ToDateString(pShipmentAttachment.UpdatedOn)); fieldOriginal = Utils.valNull(Utils.ToDateString(ShipmentAttachmentOriginal.UpdatedOn));
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", UpdatedOn=" + fieldNew;
            fieldNew = Utils.valNull(pShipmentAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true); fieldOriginal = Utils.valNull(ShipmentAttachmentOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldNew != fieldOriginal) strUpd = strUpd + ", IsDeleted=" + fieldNew;

            // When nothing changed, the method returns null rather than an empty list, and no
            // update is sent.
            if (strUpd == "") return null;

            // Substring(2) removes the leading ", ". For example ", Notes=<v>, FileSize=<w>"
            // becomes "Notes=<v>, FileSize=<w>", and strDB becomes "EntryID=<key>".
            return DTO.ShipmentAttachment(await Utils.K("ShipmentAttachment", strUpd.Substring(2), strDB.Substring(2).Replace(", EntryID=", "")));
        }

        // Delete the ShipmentAttachment
        public static async Task<int> DELETE(ShipmentAttachment pShipmentAttachment)
        {
            // Check if is valid to perform this action
            await BusinessLogic.ValidateBeforePost(pShipmentAttachment, MyCode.Utils.CrudAction.Delete);

            string strDel = "";
            string PrimaryKey = "";
            // Called for its checks: it throws if the row is missing, changed since it was read,
            // or not changeable by this user, so nothing is deleted in those cases.
            ShipmentAttachment ShipmentAttachmentOriginal = await GetValidatedOriginal(pShipmentAttachment);

            // The key is formatted with the invariant culture. For example 45 becomes "45", so the
            // text passed on is "EntryID=45".
            PrimaryKey = pShipmentAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PrimaryKey)) { PrimaryKey = "null"; }
            strDel = strDel + ", EntryID=" + PrimaryKey;
            return await Utils.M("ShipmentAttachment", strDel.Substring(2).Replace(", EntryID=", ""));
        }

        // Load the stored ShipmentAttachment and check that it may still be changed
        private static async Task<ShipmentAttachment> GetValidatedOriginal(ShipmentAttachment pShipmentAttachment)
        {
            // Reuses the int read overload, which selects by EntryID with NOLOCK.
            List<ShipmentAttachment> list = await CRUD.ShipmentAttachment(pShipmentAttachment.EntryID);
            // A missing row and a duplicated EntryID both end in the same "Record not found"
            // error.
            if (list == null || list.Count != 1) throw new Exception("Record not found");

            ShipmentAttachment original = list[0];
            // A version that differs from the stored one means someone saved the row after the
            // caller read it.
            if (original.SysRowVersion != pShipmentAttachment.SysRowVersion) throw new Exception("Record was changed by another user");

            // Changing a record created by another user
            if (pShipmentAttachment.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != pShipmentAttachment.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editor lets the change through without the
                // user and hierarchy checks.
                List<Config> config = await DTO.Config("WHERE UserFK = " + pShipmentAttachment.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (config != null && config.Count > 0) return original;

                // Runs UserData_Read with the session user, the quoted session id and the
                // creator's id, asking for the row at index 1 with at most one row.
                List<UserData> users = await DTO.UserData("EXEC UserData_Read @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @pEntryID = " + original.CreatedBy.Value.ToString()
                    + ", @pRowIndex = " + 1.ToString()
                    + ", @pMaxRows = " + 1.ToString());

                // The hierarchy check runs only when an active, non-deleted record comes back.
                // Otherwise the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Counts non-deleted UserHierarchy rows where the editor is the creator's
                    // manager. A count of "0" rejects, while 1 or more passes.
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserHierarchy (NOLOCK) WHERE ManagerFK = " + pShipmentAttachment.UpdatedBy.Value.ToString()
                        + " AND UserFK = " + original.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Not allowed to change a record created by another user");
                }
            }

            return original;
        }

    }
}
