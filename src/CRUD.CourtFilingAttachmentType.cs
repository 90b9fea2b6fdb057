/*
 * Creates, edits, deletes and reads CourtFilingAttachmentType rows. Each write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete then call Get,
 * which reloads the row by EntryID and enforces a single match, an equal SysRowVersion and
 * permission rules when the updater differs from the creator. The SQL fragments are built by
 * concatenation and passed, with the table name, to the Utils helpers I, K and M. The readers come
 * back through DTO.CourtFilingAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs before any SQL text is built, so a rejected object never reaches the
        /// database.
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> Create(CourtFilingAttachmentType oCourtFilingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(oCourtFilingAttachmentType, Utils.CrudAction.Create);

            var strCode = "";
            var strCondition = "";
            var strFields = "";
            var strParameters = "";
            string val = "";

            // Only the name goes into the condition, so CourtFilingAttachmentTypeName is the sole
            // match column passed to Utils.I. Column names in the field list are bracketed; those
            // in the condition and SET text are not.
            val = valNull(oCourtFilingAttachmentType.CourtFilingAttachmentTypeName);
            strCondition = strCondition + "  AND CourtFilingAttachmentTypeName=" + val;
            strFields = strFields + ", [CourtFilingAttachmentTypeName]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", CourtFilingAttachmentTypeName=" + val;

            val = valNull(oCourtFilingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strFields = strFields + ", [IsRequired]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", IsRequired=" + val;

            val = valNull(oCourtFilingAttachmentType.CreatedBy.ToString(), true);
            strFields = strFields + ", [CreatedBy]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", CreatedBy=" + val;

            val = valNull(Utils.ToDateString(oCourtFilingAttachmentType.CreatedOn));
            strFields = strFields + ", [CreatedOn]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", CreatedOn=" + val;

            // New rows always start with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the caller set.
            val = "null";
            strFields = strFields + ", [UpdatedBy]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", UpdatedBy=" + val;

            val = "null";
            strFields = strFields + ", [UpdatedOn]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", UpdatedOn=" + val;

            val = "0";
            strFields = strFields + ", [IsDeleted]";
            strParameters = strParameters + ", " + val;
            strCode = strCode + ", IsDeleted=" + val;

            // strCondition starts with two spaces, AND and a space, which is six characters.
            // Substring(5) therefore leaves one leading space, for example "
            // CourtFilingAttachmentTypeName=…". The Replace then removes every '[' from the
            // condition.
            var data = await Utils.I("CourtFilingAttachmentType", strFields.Substring(2), strParameters.Substring(2), strCode.Substring(2), strCondition.Substring(5).Replace("[", ""));

            return DTO.CourtFilingAttachmentType(data);
        }
        #region Update

        /// <summary>
        ///     Edit CourtFilingAttachmentType
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> Edit(CourtFilingAttachmentType oCourtFilingAttachmentType)
        {
            // Edit validates, reloads the row through Get, and then builds a SET list of changed
            // columns only. The name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared;
            // the Created columns are never written.
            await BusinessLogic.ValidateBeforePost(oCourtFilingAttachmentType, Utils.CrudAction.Edit);

            // Get throws on a missing row, a version mismatch or refused rights. Its result is the
            // stored baseline that each new value is compared against.
            var oCourtFilingAttachmentTypeCurrent = await Get(oCourtFilingAttachmentType);

            string val = "";
            var strCondition = "";
            var strCode = "";

            val = valNull(oCourtFilingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strCondition = strCondition + "  AND EntryID=" + val;

            val = valNull(oCourtFilingAttachmentType.CourtFilingAttachmentTypeName);
            if (val != valNull(oCourtFilingAttachmentTypeCurrent.CourtFilingAttachmentTypeName)) strCode = strCode + ", CourtFilingAttachmentTypeName=" + val;

            val = valNull(oCourtFilingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            string valCurrent = valNull(oCourtFilingAttachmentTypeCurrent.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != valCurrent) strCode = strCode + ", IsRequired=" + val;

            val = valNull(oCourtFilingAttachmentType.UpdatedBy.ToString(), true);
            valCurrent = valNull(oCourtFilingAttachmentTypeCurrent.UpdatedBy.ToString(), true);
            if (val != valCurrent) strCode = strCode + ", UpdatedBy=" + val;

            val = valNull(Utils.ToDateString(oCourtFilingAttachmentType.UpdatedOn));
            valCurrent = valNull(Utils.ToDateString(oCourtFilingAttachmentTypeCurrent.UpdatedOn));
            if (val != valCurrent) strCode = strCode + ", UpdatedOn=" + val;

            val = valNull(oCourtFilingAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valCurrent = valNull(oCourtFilingAttachmentTypeCurrent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valCurrent) strCode = strCode + ", IsDeleted=" + val;


            // When nothing differs, the method returns null without calling Utils.K, so callers
            // must handle a null list.
            if (strCode == "") return null;

            // Substring(2) strips the leading ", " from the first changed pair; the condition is
            // trimmed the same way as in Create.
            var dr = await Utils.K("CourtFilingAttachmentType", strCode.Substring(2), strCondition.Substring(5).Replace("[", ""));

            return DTO.CourtFilingAttachmentType(dr);
        }

        #endregion

        #region Delete

        /// <summary>
        ///     Delete CourtFilingAttachmentType
        /// </summary>
        public static async Task<int> Delete(CourtFilingAttachmentType oCourtFilingAttachmentType)
        {
            // Delete runs validation and the Get checks before building its condition. A stale or
            // protected row therefore throws instead of being removed.
            await BusinessLogic.ValidateBeforePost(oCourtFilingAttachmentType, Utils.CrudAction.Delete);

            var oCourtFilingAttachmentTypeCurrent = await Get(oCourtFilingAttachmentType);

            var strCondition = "";
            // An int's invariant string is never empty, so the condition is always "EntryID="
            // followed by a number.
            var Val = oCourtFilingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val)) Val = "null";
            strCondition = strCondition + "  AND EntryID=" + Val;

            return await Utils.M("CourtFilingAttachmentType", strCondition.Substring(5).Replace("[", ""));
        }

        #endregion

        #region Get

        /// <summary>
        ///     Gets CourtFilingAttachmentType
        /// </summary>
        public static async Task<CourtFilingAttachmentType> Get(CourtFilingAttachmentType oCourtFilingAttachmentType)
        {
            // Reuses the single-row select by EntryID; both an empty result and duplicates count
            // as "No row found".
            var oCourtFilingAttachmentType_filter = await CourtFilingAttachmentType(oCourtFilingAttachmentType.EntryID);

            if (oCourtFilingAttachmentType_filter == null || oCourtFilingAttachmentType_filter.Count != 1) throw new Exception("No row found");

            var oCourtFilingAttachmentType_Current = oCourtFilingAttachmentType_filter[0];

            // The caller's SysRowVersion must equal the stored one. Otherwise another save
            // happened after the caller read the row.
            if (oCourtFilingAttachmentType_Current.SysRowVersion != oCourtFilingAttachmentType.SysRowVersion) throw new Exception("version does not match");

            // Rights are checked only when both UpdatedBy and the stored CreatedBy have values and
            // they differ. A user editing their own row skips every check below.
            if (oCourtFilingAttachmentType.UpdatedBy != null && oCourtFilingAttachmentType_Current.CreatedBy != null && oCourtFilingAttachmentType_Current.CreatedBy != oCourtFilingAttachmentType.UpdatedBy)
            {
                var config = await DTO.Config("Select * from sysConfigUser WHERE UserEntryID = " + oCourtFilingAttachmentType.UpdatedBy.Value.ToString() + " AND ConfigID = 'CanUpdateOthersRecords' AND ConfigValue = 'false' ");


                // The first gate is a sysConfigUser row for the updater with ConfigID
                // CanUpdateOthersRecords and ConfigValue 'false'; any such row refuses the edit
                // outright.
                if (config != null && config.Count > 0) throw new Exception("You cannot update this data");

                //checking may user have access of others data access
                List<UserData> user = await DTO.UserData(" SELECT top 1 * FROM sysUser where EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND tenant_code = '" + oCourtFilingAttachmentType_Current.CreatedBy.Value.ToString() + "' AND IsActive = " + 1.ToString() + " AND IsDeleted <> " + 1.ToString());
                // The security-set check runs only when the user query returns an active,
                // undeleted row; otherwise the stored row is returned without it.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(" SELECT top 1 [Value]  FROM [securityUserSecuritySet] where [UserEntryID] IN (" + oCourtFilingAttachmentType.UpdatedBy.Value.ToString() + ", " + oCourtFilingAttachmentType_Current.CreatedBy.Value.ToString() + ")", false);
                    // The first Value found for either user decides. No row, or a Value whose text
                    // is "0", refuses the edit.
                    if ((dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")) throw new Exception("You cannot update this data");
                }
            }

            return oCourtFilingAttachmentType_Current;
        }

        #endregion

        #region Select

        /// <summary>
        /// Default listing: an empty first argument and the Utils default page settings go to
        /// CourtFilingAttachmentType.ALL.
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypeALL()
        {
            var dr = await V(ErpWeb.Services.Models.CourtFilingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourtFilingAttachmentType(dr);
        }

        /// <summary>
        /// Single-row select by EntryID, used by Get.
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentType(int EntryID)
        {
            var dr = await V("SELECT * FROM  [CourtFilingAttachmentType] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourtFilingAttachmentType(dr);
        }

        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypeName(string CourtFilingAttachmentTypeName)
        {
            // The text "null", in any letter case, means "look for rows whose name is NULL" and
            // skips the 150-character limit. A null argument throws at ToLower.
            if (CourtFilingAttachmentTypeName.ToLower() != "null")
            {
                if (CourtFilingAttachmentTypeName.Length > 150) throw new Exception("Too long parameter passed to the web service");
            }

            // For example, "NULL" produces "… WHERE CourtFilingAttachmentTypeName IS NULL", while
            // any other value is compared with "=" after SingleQuotesExceptNull.
            var dr = await V("SELECT * FROM  [CourtFilingAttachmentType] WHERE CourtFilingAttachmentTypeName" + (CourtFilingAttachmentTypeName.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(CourtFilingAttachmentTypeName)));
            return DTO.CourtFilingAttachmentType(dr);
        }

        /// <summary>
        /// Paged listing with caller-chosen search text, page number and page size, all passed to
        /// ALL unchanged.
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypeALL(string SearchText, int PageNumber, int RowsPerPage)
        {
            var dr = await V(ErpWeb.Services.Models.CourtFilingAttachmentType.ALL(SearchText, PageNumber, RowsPerPage));
            return DTO.CourtFilingAttachmentType(dr);
        }

        #endregion
    }
}
