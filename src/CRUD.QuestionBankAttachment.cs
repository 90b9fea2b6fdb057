/*
 * Data access for question bank attachments. It reads a default page, a single row, or a row
 * matched by id and filename together with its record rights and its creator and modifier user
 * data, and it also creates, updates and deletes. Writes run BusinessLogic.ValidateBeforePost
 * first. Update and delete then call ValidateOldAsync, which reloads the stored row through the
 * single-row lookup and rejects a mismatched SysRowVersion. When the editor is not the creator,
 * ValidateOldAsync requires further permission checks. SQL is built as text and passed to V, I, K
 * and M, and readers are mapped with DTO.QuestionBankAttachment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.IO;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    //Data Abstraction Layer.
    public partial class CRUD
    {
        public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QuestionBankAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.QuestionBankAttachment(reader);
        }

        /// <summary>
        /// ValidateOldAsync depends on this returning exactly one row for an existing id.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment(int qID)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM QuestionBankAttachment WHERE EntryID = " + qID.ToString(CultureInfo.InvariantCulture));
            return DTO.QuestionBankAttachment(reader);
        }

        /// <summary>
        /// Both arguments accept the text null in any letter case, which becomes an IS NULL test.
        /// Otherwise ID must parse as an integer and CID must be at most 250 characters, or it
        /// throws before querying. A CID passes through SingleQuotesExceptNull before being placed
        /// after Filename =.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment(string ID, string CID)
        {
            if (ID.ToLower() != "null" && !int.TryParse(ID, out int iID))
                throw new Exception("ID must be an integer.");

            if (CID.ToLower() != "null" && CID.Length > 250)
                throw new Exception("CID exceeds the maximum length.");

            // The inner joins drop attachments with no RecordRights row or no matching creator in
            // UserData. The modifier join is outer, so rows never updated still appear.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM QuestionBankAttachment p INNER JOIN RecordRights r ON p.EntryID = r.EntryID INNER JOIN UserData uCreated ON p.CreatedBy = uCreated.EntryID LEFT OUTER JOIN UserData uModified ON p.UpdatedBy = uModified.EntryID WHERE p.EntryID" + (ID.ToLower() == "null" ? " IS NULL" : " = " + ID) + " AND Filename" + (CID.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CID)));
            return DTO.QuestionBankAttachment(reader);
        }

        /// <summary>
        /// Builds four strings: strNewVals as AND-joined conditions on QuestionBankFK and Filename
        /// only, C2 as the column list, vz as the matching value list, and C1 as column = value
        /// pairs. Every string begins with a separator that is stripped before the call.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> CreateAsync(QuestionBankAttachment O)
        {
            await BusinessLogic.ValidateBeforePost(O, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            SqlDataReader reader;
            string C1 = "", C2 = "", v = "", vz = "", strNewVals = "";

            v = O.QuestionBankFK.ToString(CultureInfo.InvariantCulture); v = ErpWeb.Services.MyCode.Utils.valNull(v, true); strNewVals = strNewVals + " AND QuestionBankFK = " + v; C2 = C2 + ", QuestionBankFK"; vz = vz + ", " + v; C1 = C1 + ", QuestionBankFK = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.Filename); strNewVals = strNewVals + " AND Filename = " + v; C2 = C2 + ", Filename"; vz = vz + ", " + v; C1 = C1 + ", Filename = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.FileSize.ToString(),true); C2 = C2 + ", FileSize"; vz = vz + ", " + v; C1 = C1 + ", FileSize = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.MimeType); C2 = C2 + ", MimeType"; vz = vz + ", " + v; C1 = C1 + ", MimeType = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.Notes); C2 = C2 + ", Notes"; vz = vz + ", " + v; C1 = C1 + ", Notes = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.AttachmentType.ToString(), true); C2 = C2 + ", AttachmentType"; vz = vz + ", " + v; C1 = C1 + ", AttachmentType = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.CreatedBy.ToString(), true); C2 = C2 + ", CreatedBy"; vz = vz + ", " + v; C1 = C1 + ", CreatedBy = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(O.CreatedOn)); C2 = C2 + ", CreatedOn"; vz = vz + ", " + v; C1 = C1 + ", CreatedOn = " + v;
            // Audit columns ignore the input: a new row always gets null UpdatedBy and UpdatedOn
            // and IsDeleted 0.
            v = "null"; C2 = C2 + ", UpdatedBy"; vz = vz + ", " + v; C1 = C1 + ", UpdatedBy = " + v;
            v = "null"; C2 = C2 + ", UpdatedOn"; vz = vz + ", " + v; C1 = C1 + ", UpdatedOn = " + v;
            v = "0"; C2 = C2 + ", IsDeleted"; vz = vz + ", " + v; C1 = C1 + ", IsDeleted = " + v;

            // " AND QuestionBankFK = 3 AND Filename = x" becomes "QuestionBankFK = 3 AND Filename
            // = x" after Substring(5). Any quoted 'null' text is then turned into a bare null.
            reader = await ErpWeb.Services.MyCode.Utils.I("QuestionBankAttachment", C2.Substring(2), vz.Substring(2), C1.Substring(2), strNewVals.Substring(5).Replace("'null'", "null"));
            return DTO.QuestionBankAttachment(reader);
        }

        /// <summary>
        /// Writes only the columns whose formatted new value differs from the stored one, and
        /// returns null when none do. ValidateOldAsync throws first on a missing row, a stale
        /// SysRowVersion or a refused ownership check.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> UpdateAsync(QuestionBankAttachment O)
        {
            await BusinessLogic.ValidateBeforePost(O, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            SqlDataReader reader;
            string C1 = "", v = "", strNewVals = "";
            QuestionBankAttachment oldO = await ValidateOldAsync(O);

            // EntryID only selects the row. CreatedBy and CreatedOn are never compared, so this
            // method cannot change them.
            v = O.EntryID.ToString(CultureInfo.InvariantCulture); v = ErpWeb.Services.MyCode.Utils.valNull(v, true); strNewVals = strNewVals + " AND EntryID = " + v;
            v = O.QuestionBankFK.ToString(CultureInfo.InvariantCulture); v = ErpWeb.Services.MyCode.Utils.valNull(v, true); var v1 = oldO.QuestionBankFK.ToString(CultureInfo.InvariantCulture); v1 = ErpWeb.Services.MyCode.Utils.valNull(v1, true); if (v != v1) C1 = C1 + ", QuestionBankFK = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.Filename); var v2 = ErpWeb.Services.MyCode.Utils.valNull(oldO.Filename); if (v != v2) C1 = C1 + ", Filename = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.FileSize.ToString(),true); var v3 = ErpWeb.Services.MyCode.Utils.valNull(oldO.FileSize.ToString(),true); if (v != v3) C1 = C1 + ", FileSize = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.MimeType); var v4 = ErpWeb.Services.MyCode.Utils.valNull(oldO.MimeType); if (v != v4) C1 = C1 + ", MimeType = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.Notes); var v5 = ErpWeb.Services.MyCode.Utils.valNull(oldO.Notes); if (v != v5) C1 = C1 + ", Notes = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.AttachmentType.ToString(),true); var v6 = ErpWeb.Services.MyCode.Utils.valNull(oldO.AttachmentType.ToString(),true); if (v != v6) C1 = C1 + ", AttachmentType = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(O.UpdatedBy.ToString(),true); var v7 = ErpWeb.Services.MyCode.Utils.valNull(oldO.UpdatedBy.ToString(),true); if (v != v7) C1 = C1 + ", UpdatedBy = " + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(O.UpdatedOn)); var v8 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldO.UpdatedOn)); if (v != v8) C1 = C1 + ", UpdatedOn = " + v;
            v = O.IsDeleted.ToString(CultureInfo.InvariantCulture); v = ErpWeb.Services.MyCode.Utils.valNull(v, true); var v9 = oldO.IsDeleted.ToString(CultureInfo.InvariantCulture); v9 = ErpWeb.Services.MyCode.Utils.valNull(v9, true); if (v != v9) C1 = C1 + ", IsDeleted = " + v;


            if (C1 == "") return null;
            reader = await ErpWeb.Services.MyCode.Utils.K("QuestionBankAttachment", C1.Substring(2), strNewVals.Substring(5).Replace("'null'", "null"));
            return DTO.QuestionBankAttachment(reader);
        }

        /// <summary>
        /// Deletes by EntryID after validation. oldO is unused; ValidateOldAsync is called for the
        /// exceptions it raises.
        /// </summary>
        public static async Task<int> DeleteAsync(QuestionBankAttachment O)
        {
            int res;
            await BusinessLogic.ValidateBeforePost(O, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var C = "";
            QuestionBankAttachment oldO = await ValidateOldAsync(O);
            var strEntryID = O.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "null";
            // " AND EntryID = 7" becomes "EntryID = 7" after Substring(5).
            C = C + " AND EntryID = " + strEntryID;

            res = await ErpWeb.Services.MyCode.Utils.M("QuestionBankAttachment", C.Substring(5).Replace("'null'", "null"));
            return res;
        }

        /// <summary>
        /// Returns the stored row, held in qbNew, if the caller may change it; otherwise throws.
        /// Update and delete compare against or act on this stored copy.
        /// </summary>
        private static async Task<QuestionBankAttachment> ValidateOldAsync(QuestionBankAttachment O)
        {
            var CollOld = await QuestionBankAttachment(O.EntryID);
            if (CollOld == null || CollOld.Count != 1)
                throw new Exception("Server error, please refresh the page.");
            var qbNew = CollOld[0];
            if (qbNew.SysRowVersion != O.SysRowVersion)
                throw new Exception("The record was already modified by another user."); //concurrency check
            // Ownership checks apply only when UpdatedBy has a value, CreatedBy is set and the two
            // differ.
            if (O.UpdatedBy.HasValue && qbNew.CreatedBy != null && qbNew.CreatedBy.Value != O.UpdatedBy.Value)
            {
                List<Config> cfg = await DTO.Config("~/LogFiles/" + O.UpdatedBy.Value.ToString() + ".txt");
                if (cfg == null || cfg.Count == 0) //if the ini file of the user does not exist, then the user cannot update other users' records.
                {

                    // The condition combines the session user id, the session id and the creator's
                    // id. Only the first returned row is read; if it is missing, inactive or
                    // deleted, the record is returned without the rights check.
                    List<UserData> uaOldUpdatedBy = await DTO.UserData("EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserFK = " + qbNew.CreatedBy.Value.ToString() + " AND IsActive=" + (1).ToString() + " AND IsDeleted=" + (0).ToString());
                    if (uaOldUpdatedBy != null && uaOldUpdatedBy.Count > 0 && uaOldUpdatedBy[0].IsActive && !uaOldUpdatedBy[0].IsDeleted)//if the user is logged in as the user, then let him update this record. This is useful to the admin and support team.
                    {
                        //If there is an explicit positive right over this record, then allow.
                        DataTable x = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                                "select read_update_delete from recordrights where UserFk in (" + O.UpdatedBy.Value.ToString() + ", " + qbNew.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Rights rows for either the editor or the creator count. Only the first
                        // row is read, and a value of 0 or no rows at all refuses access.
                        if (x == null
                            || x.Rows.Count == 0 || x.Rows[0][0].ToString() == "0")
                            throw new Exception("Invalid Access");
                    }
                }
            }

            return qbNew;
        }

    }
}
