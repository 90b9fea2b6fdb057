/*
 * Reads, creates, edits and deletes driving licence attachment records, with BM as the alias for
 * the DrivingLicenseAttachment model. Create, Edit and Delete first await
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call GetPreviousRecord, which loads the
 * live row, checks its row version and, when a different user makes the change, runs config, user
 * and supplier-group checks. Each write builds SQL text from separator-prefixed fragments, trims
 * the prefix, and hands the table name and fragments to I, K or M, with results turned into lists
 * through DTO.DrivingLicenseAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using BM = ErpWeb.Services.Models.DrivingLicenseAttachment;
using ELinq = System.Linq.Expressions;
using ECrud = ErpWeb.Services.MyCode.Utils.CrudAction;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the unfiltered first page at the default page size.
        /// </summary>
        public static async Task<List<BM>> DrivingLicenseAttachment() => DTO.DrivingLicenseAttachment(await MyCode.Utils.V(BM.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        /// <summary>
        /// Only rows with IsDeleted = 0 are found. A soft-deleted attachment therefore makes
        /// GetPreviousRecord throw "Record not found" and cannot be edited or deleted again through
        /// this code.
        /// </summary>
        public static async Task<List<BM>> DrivingLicenseAttachment(int p_ID) => DTO.DrivingLicenseAttachment(await MyCode.Utils.V("SELECT * FROM DrivingLicenseAttachment WITH (NOLOCK) WHERE IsDeleted = 0 AND EntryID = " + p_ID.ToString(CultureInfo.InvariantCulture)));

        public static async Task<List<BM>> Create(BM p_BM)
        {
            await BusinessLogic.ValidateBeforePost(p_BM, ECrud.Create);
            
            // sqlFields, sqlValues and sqlUpdate receive every column in the same order, so they
            // stay aligned. whereClause receives only DrivingLicenseFK, which is the sole column
            // of the match condition passed to I.
            string sqlFields = "", whereClause = "", strTemp = "", sqlValues = "", sqlUpdate = "";
            strTemp = MyCode.Utils.valNull(p_BM.DrivingLicenseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereClause += " AND DrivingLicenseFK = " + strTemp;
            sqlValues += ", " + strTemp;
            sqlFields += ", DrivingLicenseFK";
            sqlUpdate += ", DrivingLicenseFK = " + strTemp;
            strTemp = MyCode.Utils.valNull(p_BM.Filename);
            sqlValues += ", " + strTemp;
            sqlFields += ", Filename";
            sqlUpdate += ", Filename = " + strTemp;
            strTemp = MyCode.Utils.valNull(p_BM.FileSize.ToString(), true);
            sqlValues += ", " + strTemp;
            sqlFields += ", FileSize";
            sqlUpdate += ", FileSize = " + strTemp;
            strTemp = MyCode.Utils.valNull(p_BM.MimeType);
            sqlValues += ", " + strTemp;
            sqlFields += ", MimeType";
            sqlUpdate += ", MimeType = " + strTemp;
            strTemp = MyCode.Utils.valNull(p_BM.Notes);
            sqlValues += ", " + strTemp;
            sqlFields += ", Notes";
            sqlUpdate += ", Notes = " + strTemp;
            strTemp = MyCode.Utils.valNull(p_BM.AttachmentType.ToString(), true);
            sqlValues += ", " + strTemp;
            sqlFields += ", AttachmentType";
            sqlUpdate += ", AttachmentType = " + strTemp;
            strTemp = MyCode.Utils.valNull(p_BM.CreatedBy.ToString(), true);
            sqlValues += ", " + strTemp;
            sqlFields += ", CreatedBy";
            sqlUpdate += ", CreatedBy = " + strTemp;
            strTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p_BM.CreatedOn));
            sqlValues += ", " + strTemp;
            sqlFields += ", CreatedOn";
            sqlUpdate += ", CreatedOn = " + strTemp;
            // New rows always get UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, regardless
            // of what the caller set on p_BM.
            strTemp = "NULL";
            sqlValues += ", " + strTemp;
            sqlFields += ", UpdatedBy";
            sqlUpdate += ", UpdatedBy = " + strTemp;
            strTemp = "NULL";
            sqlValues += ", " + strTemp;
            sqlFields += ", UpdatedOn";
            sqlUpdate += ", UpdatedOn = " + strTemp;
            strTemp = "0";
            sqlValues += ", " + strTemp;
            sqlFields += ", IsDeleted";
            sqlUpdate += ", IsDeleted = " + strTemp;
            // Substring(2) strips the leading ", " from each list and Substring(5) strips the
            // leading " AND ", so " AND DrivingLicenseFK = x" becomes "DrivingLicenseFK = x".
            return DTO.DrivingLicenseAttachment(await MyCode.Utils.I("DrivingLicenseAttachment", sqlFields.Substring(2), sqlValues.Substring(2), sqlUpdate.Substring(2), whereClause.Substring(5).Replace("<and />","")));
        }

        public static async Task<List<BM>> Edit(BM p_BM)
        {
            await BusinessLogic.ValidateBeforePost(p_BM, ECrud.Edit);
            string sqlUpdate = "", sqlWhere = "", strCurrent = "", strPrevious = "";
            // Fetching the previous record first runs the row-version and ownership checks. Every
            // field is then compared as valNull text, and only the differing ones enter sqlUpdate.
            BM bmPrevious = await GetPreviousRecord(p_BM);
            strCurrent = MyCode.Utils.valNull(p_BM.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID is used only as the key and is never part of the update list.
            sqlWhere += " AND EntryID = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.DrivingLicenseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strPrevious = MyCode.Utils.valNull(bmPrevious.DrivingLicenseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strCurrent != strPrevious) sqlUpdate += ", DrivingLicenseFK = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.Filename);
            strPrevious = MyCode.Utils.valNull(bmPrevious.Filename);
            if (strCurrent != strPrevious) sqlUpdate += ", Filename = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.FileSize.ToString(), true);
            strPrevious = MyCode.Utils.valNull(bmPrevious.FileSize.ToString(), true);
            if (strCurrent != strPrevious) sqlUpdate += ", FileSize = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.MimeType);
            strPrevious = MyCode.Utils.valNull(bmPrevious.MimeType);
            if (strCurrent != strPrevious) sqlUpdate += ", MimeType = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.Notes);
            strPrevious = MyCode.Utils.valNull(bmPrevious.Notes);
            if (strCurrent != strPrevious) sqlUpdate += ", Notes = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.AttachmentType.ToString(), true);
            strPrevious = MyCode.Utils.valNull(bmPrevious.AttachmentType.ToString(), true);
            if (strCurrent != strPrevious) sqlUpdate += ", AttachmentType = " + strCurrent;
            // CreatedBy and CreatedOn are not compared, so edits to them are dropped.
            strCurrent = MyCode.Utils.valNull(p_BM.UpdatedBy.ToString(), true);
            strPrevious = MyCode.Utils.valNull(bmPrevious.UpdatedBy.ToString(), true);
            if (strCurrent != strPrevious) sqlUpdate += ", UpdatedBy = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p_BM.UpdatedOn));
            strPrevious = MyCode.Utils.valNull(MyCode.Utils.ToDateString(bmPrevious.UpdatedOn));
            if (strCurrent != strPrevious) sqlUpdate += ", UpdatedOn = " + strCurrent;
            strCurrent = MyCode.Utils.valNull(p_BM.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strPrevious = MyCode.Utils.valNull(bmPrevious.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strCurrent != strPrevious) sqlUpdate += ", IsDeleted = " + strCurrent;

            // Returning null rather than an empty list signals that nothing changed and that no
            // statement was sent.
            if (sqlUpdate == "") return null;

            return DTO.DrivingLicenseAttachment(await MyCode.Utils.K("DrivingLicenseAttachment", sqlUpdate.Substring(2), sqlWhere.Substring(5).Replace("<and />","")));
        }

        public static async Task<int> Delete(BM p_BM)
        {
            await BusinessLogic.ValidateBeforePost(p_BM, ECrud.Delete);
            string sqlWhere = "", strEntryID = "";
            // Called for its checks only: a missing or soft-deleted row, a stale SysRowVersion or
            // a refused supplier check throws before M runs.
            await GetPreviousRecord(p_BM);
            strEntryID = p_BM.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "NULL";

            sqlWhere += " AND EntryID = " + strEntryID;

            // The condition passed to M is the single clause "EntryID = ...", and its count is
            // returned unchanged.
            return await MyCode.Utils.M("DrivingLicenseAttachment", sqlWhere.Substring(5).Replace("<and />", ""));
        }

        /// <summary>
        /// Returns the live row after requiring exactly one match and an equal SysRowVersion. The
        /// ownership checks run only when UpdatedBy and CreatedBy are both set and differ.
        /// </summary>
        private static async Task<BM> GetPreviousRecord(BM p_BM)
        {
            List<BM> bmCurrent = await DrivingLicenseAttachment(p_BM.EntryID);
            if (bmCurrent == null || bmCurrent.Count != 1) throw new Exception("Record not found");
            BM bmPrevious = bmCurrent[0];
            if (bmPrevious.SysRowVersion != p_BM.SysRowVersion) throw new Exception("RowVersion does not match");
            if (p_BM.UpdatedBy.HasValue && bmPrevious.CreatedBy.HasValue && bmPrevious.CreatedBy.Value != p_BM.UpdatedBy.Value)
            {
                // Any Config row returned for the updater's id lets the edit pass without further
                // checks.
                List<Config> configList = await DTO.Config("/JsonFilter/SysRowVersion=gt=0;EntryID=" + p_BM.UpdatedBy.Value.ToString() + "/JsonOrder//JsonPageSize=1/JsonPageNo=1");
                if (configList != null && configList.Count > 0) return bmPrevious;
                // The creator is fetched as a single row, with page size 1 and page 1, under the
                // session user and session id.
                List<UserData> userList = await DTO.UserData("/UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "/SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "/JsonFilter/EntryID=eq=" + bmPrevious.CreatedBy.Value.ToString() + "/JsonOrder//JsonPageSize=" + 1.ToString() + "/JsonPageNo=" + 1.ToString());
                // A creator who is missing, inactive or deleted skips the supplier check.
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    // Both user ids are matched as SupplierEntryID values, and only the first
                    // returned row's IsPOValidateGroup decides the outcome.
                    DataTable dtResult = await MyCode.Utils.GetDTAsync("SELECT IsPOValidateGroup FROM Supplier WITH (NOLOCK) WHERE IsDeleted = 0 AND SupplierEntryID IN (" + p_BM.UpdatedBy.Value.ToString() + ", " + bmPrevious.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Either no matching supplier row or a first value of "0" rejects the edit.
                    if (dtResult == null || dtResult.Rows.Count == 0 || dtResult.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("User does not belong to Supplier Hierarchy group. It must be either Supplier itself or an Outlet.");
                    }
                    dtResult = null;
                }
            }
            return bmPrevious;
        }
    }
}
