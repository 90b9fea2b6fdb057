/*
 * Provides the data-access operations for probate equipment distribution rows: reading by id, by
 * the two foreign keys or by page, and updating or deleting a row. Every query is sent as command
 * text through the Utils helpers, and each result is mapped into a list by
 * DTO.ProbateAssetsEquipmentDistribution. Update and delete first run
 * BusinessLogic.ValidateBeforePost and then ProbateAssetsEquipmentDistributionValidateBeforePost.
 * That second check reloads the stored row, rejects a stale SysRowVersion and checks the editing
 * user's permission, then returns the stored row for later comparison.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        /// <summary>
        /// Returns null without calling the database when no compared field differs from the stored
        /// row; otherwise returns the rows mapped from the update procedure's result.
        /// </summary>
        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionUpdate(ProbateAssetsEquipmentDistribution PostedData)
        {
            await BusinessLogic.ValidateBeforePost(PostedData, Utils.CrudAction.Edit);
            string strFieldAndValue = "";
            string strUpdate = "";
            string strFromDB = "";
            string strPosted = "";
            // The returned row is the database copy that each posted field is compared against
            // below; this call also throws if the row is gone or its version has changed.
            var dto = await ProbateAssetsEquipmentDistributionValidateBeforePost(PostedData);
            // EntryID goes into the key argument unconditionally, while the fields below are
            // compared and may be skipped.
            strPosted = Utils.valNull(PostedData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strUpdate = strUpdate + ", " + strPosted;
            strPosted = Utils.valNull(PostedData.ProbateAssetsEquipmentFK.ToString(CultureInfo.InvariantCulture), true);
            strFromDB = Utils.valNull(dto.ProbateAssetsEquipmentFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the value is appended, and only when its formatted text differs from the stored
            // one, so unchanged fields add nothing to the argument list.
            if (strPosted != strFromDB) strFieldAndValue = strFieldAndValue + ", " + strPosted;
            strPosted = Utils.valNull(PostedData.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            strFromDB = Utils.valNull(dto.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            if (strPosted != strFromDB) strFieldAndValue = strFieldAndValue + ", " + strPosted;
            strPosted = Utils.valNull(PostedData.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            strFromDB = Utils.valNull(dto.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (strPosted != strFromDB) strFieldAndValue = strFieldAndValue + ", " + strPosted;
            strPosted = Utils.valNull(PostedData.UpdatedBy.ToString(), true);
            strFromDB = Utils.valNull(dto.UpdatedBy.ToString(), true);
            if (strPosted != strFromDB) strFieldAndValue = strFieldAndValue + ", " + strPosted;
            // UpdatedOn is compared by its date-string form, so two values that format to the same
            // text count as unchanged.
            strPosted = Utils.valNull(Utils.ToDateString(PostedData.UpdatedOn));
            strFromDB = Utils.valNull(Utils.ToDateString(dto.UpdatedOn));
            if (strPosted != strFromDB) strFieldAndValue = strFieldAndValue + ", " + strPosted;
            strPosted = Utils.valNull(PostedData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strFromDB = Utils.valNull(dto.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strPosted != strFromDB) strFieldAndValue = strFieldAndValue + ", " + strPosted;
            if (strFieldAndValue == "") return null;//The data in the form is the same as in the database: no need for an update
            // Substring(2) strips the leading ", " that every append adds. For example, if only
            // AmountDue changed, strFieldAndValue is ", " plus the formatted amount, and the
            // procedure receives just that formatted amount.
            var dt = await Utils.K("ProbateAssetsEquipmentDistribution_CRUD_UPDATE", strFieldAndValue.Substring(2), strUpdate.Substring(2).Replace("''", "'"));
            var data = DTO.ProbateAssetsEquipmentDistribution(dt);
            return data;
        }

        /// <summary>
        /// The row must still exist and match the posted SysRowVersion, because the validation call
        /// throws otherwise; the integer returned by Utils.M is passed through as the result.
        /// </summary>
        public static async Task<int> ProbateAssetsEquipmentDistributionDelete(ProbateAssetsEquipmentDistribution PostedData)
        {
            await BusinessLogic.ValidateBeforePost(PostedData, Utils.CrudAction.Delete);
            string strFieldAndValue = "";
            string strDelete = "";
            var dto = await ProbateAssetsEquipmentDistributionValidateBeforePost(PostedData);
            strDelete = PostedData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strDelete)) strDelete = "null";
            strFieldAndValue = strFieldAndValue + ", " + strDelete;
            // The only argument is the EntryID, and it is sent to the same procedure name that
            // Update uses.
            var result = await Utils.M("ProbateAssetsEquipmentDistribution_CRUD_UPDATE", strFieldAndValue.Substring(2).Replace("''", "'"));
            return result;
        }

        /// <summary>
        /// Returns the row as currently stored so that callers can compare it against the posted
        /// data.
        /// </summary>
        public static async Task<ProbateAssetsEquipmentDistribution> ProbateAssetsEquipmentDistributionValidateBeforePost(ProbateAssetsEquipmentDistribution PostedData)
        {
            var data = await ProbateAssetsEquipmentDistribution(PostedData.EntryID);
            // Zero rows or several rows for one EntryID are both treated as a missing record.
            if (data == null || data.Count != 1) throw new Exception("Data is not in the database");
            var dtof = data[0];
            // This is an optimistic concurrency check: if another save has changed the stored row
            // since the client loaded it, its version no longer matches and the save is refused.
            if (dtof.SysRowVersion != PostedData.SysRowVersion) throw new Exception("This row was updated by another user. Please refresh the page and try again");
            // The permission check only runs when both user ids are present and the editor is not
            // the row's creator.
            if (PostedData.UpdatedBy.HasValue && dtof.CreatedBy.HasValue && dtof.CreatedBy.Value != PostedData.UpdatedBy.Value)
            {
                //Check if the user that generates the change has permission
                var Cfg = await DTO.Config("" + PostedData.UpdatedBy.Value.ToString() + "");
                // A non-empty config result for the editing user lets the edit through without the
                // checks below.
                if (Cfg == null || Cfg.Count == 0)
                {
                    var User = await DTO.UserData("UserDataWS_WST_CRUD_SELECT_ENTRYID " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'," + dtof.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                    // If the creator cannot be found, is inactive or is deleted, the method skips
                    // the login check and does not throw.
                    if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                    {
                        var User1 = await Utils.GetDTAsync("SELECT Utils.If_Loggedon_Logged_In(" + PostedData.UpdatedBy.Value.ToString() + ",'" + dtof.CreatedBy.Value.ToString() + "',0)", false, "", "");
                        // The edit is refused if the SQL function returns no rows or its first
                        // cell is "N".
                        if (User1 == null || User1.Rows.Count == 0 || User1.Rows[0][0].ToString() == "N")
                            throw new Exception("The CreatedBy and UpdatedBy are different. Verify with another user before saving or have your permission updated");
                    }
                }
            }

            return dtof;
        }

        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionALL()
        {
            // This uses an empty search condition and the default page number and size from Utils.
            var reader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipmentDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var data = DTO.ProbateAssetsEquipmentDistribution(reader);
            return data;
        }

        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistribution(int EntryID)
        {
            // The id is formatted with the invariant culture so the command text does not depend
            // on the server's locale.
            var reader = await Utils.V("ProbateAssetsEquipmentDistributionWS_WST_CRUD_SELECT_ENTRYID " + EntryID.ToString(CultureInfo.InvariantCulture));
            var data = DTO.ProbateAssetsEquipmentDistribution(reader);
            return data;
        }

        /// <summary>
        /// Each argument is placed directly into the command text, so it must be the literal "null"
        /// (in any letter case) or text that int.TryParse accepts.
        /// </summary>
        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionBYStateAndFKAndFK(string ProbateAssetsEquipmentFK, string ProbateRelativesFK)
        {
            int intID;
            if (ProbateAssetsEquipmentFK.ToLower() != "null" && !int.TryParse(ProbateAssetsEquipmentFK, out intID))
            {
                throw new Exception("ProbateAssetsEquipmentFK: Task<List<ProbateAssetsEquipmentDistribution>> BYStateAndFKAndFK(... parameter must be null or a valid integer");
            }
            if (ProbateRelativesFK.ToLower() != "null" && !int.TryParse(ProbateRelativesFK, out intID))
            {
                throw new Exception("ProbateRelativesFK: Task<List<ProbateAssetsEquipmentDistribution>> BYStateAndFKAndFK(... parameter must be null or a valid integer");
            }
            var reader = await Utils.V("ProbateAssetsEquipmentDistribution_WST_BYStateAndFKAndFK " + ProbateAssetsEquipmentFK + "," + ProbateRelativesFK);
            var data = DTO.ProbateAssetsEquipmentDistribution(reader);
            return data;
        }

        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionPAGING(string strSearchCondition, int intPageLimit, int intNumRow)
        {
            // The arguments are passed to ALL in the order search condition, page limit, row
            // count.
            var reader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipmentDistribution.ALL(strSearchCondition, intPageLimit, intNumRow));
            var data = DTO.ProbateAssetsEquipmentDistribution(reader);
            return data;
        }

        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionPAGINGForeignKey(string strSearchCondition, string strForeignKey, int intForeignKeyValue, int intPageLimit, int intNumRow)
        {
            // Only letters, digits and underscores are allowed in the column name, because it is
            // concatenated into the query; an empty or null name skips this check.
            if (!string.IsNullOrEmpty(strForeignKey) && !Regex.IsMatch(strForeignKey, "^[A-Za-z0-9_]+$"))
            {
                throw new Exception("strForeignKey must be a valid column name");
            }
            // The foreign-key filter is appended after the text produced by ALL as " and
            // column=value". For example, a column named Col with the value 7 adds " and Col=7".
            var reader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipmentDistribution.ALL(strSearchCondition, intPageLimit, intNumRow) + " and " + strForeignKey + "=" + intForeignKeyValue.ToString(CultureInfo.InvariantCulture));
            var data = DTO.ProbateAssetsEquipmentDistribution(reader);
            return data;
        }

        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionPAGING(string strSearchCondition, int intPageLimit, int intNumRow, string strWhereBy)
        {
            // The filter text is appended to the query verbatim, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(strWhereBy)) throw new System.Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipmentDistribution.ALL(strSearchCondition, intPageLimit, intNumRow) + strWhereBy);
            var data = DTO.ProbateAssetsEquipmentDistribution(reader);
            return data;
        }
    }
}
