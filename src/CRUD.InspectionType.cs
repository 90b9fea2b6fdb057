/*
 * Reads, updates and deletes inspection types. Reads build SELECT text, run it through Utils.V and
 * map the rows with DTO.InspectionType. Post and Delete first call
 * BusinessLogic.ValidateBeforePost. They then reload the stored row through
 * GetSavedInspectionType, which requires exactly one match and an equal SysRowVersion and may
 * check ownership. Post writes only the columns that differ through Utils.K, and Delete goes
 * through Utils.M, both keyed by EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InspectionType>> InspectionType()
        {
            // Uses an empty filter with the default page number and page size.
            return DTO.InspectionType(await Utils.V(ErpWeb.Services.Models.InspectionType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<InspectionType>> InspectionType(Int32 EntryID)
        {
            return DTO.InspectionType(await Utils.V("SELECT * FROM dbo.InspectionType WHERE 1=1 AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<InspectionType>> InspectionType(string EncryptedID)
        {
            // An id longer than 150 characters is rejected unless it is the text "null", in any
            // case.
            if (EncryptedID.ToLower() != "null" && EncryptedID.Length > 150) throw new Exception(" Invalid ID length (encrypted id) field cannot be longer then 150 characters");
            // The quoted id is appended after the IsDeleted=0 condition, so deleted rows are never
            // returned.
            return DTO.InspectionType(await Utils.V("SELECT * FROM InspectionType WHERE IsDeleted=0 " + Utils.SingleQuotesExceptNull(EncryptedID)));
        }
        public static async Task<List<InspectionType>> InspectionType(string EncryptedID, Int32 SelectDistinct, Int32 RowNumber)
        {
            return DTO.InspectionType(await Utils.V(ErpWeb.Services.Models.InspectionType.ALL(EncryptedID, SelectDistinct, RowNumber)));
        }
        public static async Task<List<InspectionType>> InspectionType(string EncryptedID, string Column, Int32 Value, Int32 SelectDistinct, Int32 RowNumber)
        {
            // Column and Value are appended directly after the SQL from ALL, with no separator
            // added.
            return DTO.InspectionType(await Utils.V(ErpWeb.Services.Models.InspectionType.ALL(EncryptedID, SelectDistinct, RowNumber) + "" + Column + "" + Value.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<InspectionType>> InspectionType(string EncryptedID, Int32 SelectDistinct, Int32 RowNumber, string QueryString)
        {
            // The caller's filter must pass IsFilterCondition before it is appended unchanged.
            if (!IsFilterCondition(QueryString)) throw new Exception("Invalid filter");
            return DTO.InspectionType(await Utils.V(ErpWeb.Services.Models.InspectionType.ALL(EncryptedID, SelectDistinct, RowNumber) + QueryString));
        }
        /// <summary>
        /// Requires exactly one stored row with the same SysRowVersion, or it throws. If both
        /// UpdatedBy and CreatedBy are set and differ, a non-empty config result allows the change
        /// at once. Otherwise, for an active, non-deleted creator, a missing database result
        /// throws.
        /// </summary>
        private static async Task<InspectionType> GetSavedInspectionType(InspectionType insType)
        {
            List<InspectionType> savedList = await InspectionType(insType.EntryID);
            if (savedList == null || savedList.Count != 1) throw new Exception("");
            InspectionType savedIns = savedList[0];
            if (savedIns.SysRowVersion != insType.SysRowVersion) throw new Exception("");

            if (insType.UpdatedBy.HasValue && savedIns.CreatedBy.HasValue && savedIns.CreatedBy.Value != insType.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + insType.UpdatedBy.Value.ToString() + "");
                if (configs != null && configs.Count > 0) { return savedIns; }

                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + savedIns.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + insType.UpdatedBy.Value.ToString() + "" + savedIns.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return savedIns;
        }
        public static async Task<List<InspectionType>> Post(InspectionType insType)
        {
            await BusinessLogic.ValidateBeforePost(insType, Utils.CrudAction.Edit);
            string PostClause = ""; string PostValue = ""; string EntryID = "";

            // Runs the existence, version and ownership checks. The stored copy is the baseline
            // for spotting changed columns.
            InspectionType savedIns = await GetSavedInspectionType(insType);

            EntryID = Utils.valNull(insType.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // For EntryID 5 this key text becomes "EntryID =5" once the leading separator is
            // trimmed.
            PostValue += ", EntryID =" + EntryID;

            // Each column is compared by its formatted literal and added only when it differs.
            // CreatedBy and CreatedOn are never written here.
            if (Utils.valNull(insType.InspectionTypeName) != Utils.valNull(savedIns.InspectionTypeName)) { PostClause += ", InspectionTypeName = " + Utils.valNull(insType.InspectionTypeName); }
            if (Utils.valNull(insType.UpdatedBy.ToString(), true) != Utils.valNull(savedIns.UpdatedBy.ToString(), true)) { PostClause += ", UpdatedBy = " + Utils.valNull(insType.UpdatedBy.ToString(), true); }
            if (Utils.valNull(Utils.ToDateString(insType.UpdatedOn)) != Utils.valNull(Utils.ToDateString(savedIns.UpdatedOn))) { PostClause += ", UpdatedOn = " + Utils.valNull(Utils.ToDateString(insType.UpdatedOn)); }
            if (Utils.valNull(insType.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(savedIns.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) { PostClause += ", IsDeleted = " + Utils.valNull(insType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); }

            // When nothing changed, the method returns null without touching the database, so
            // callers must accept null.
            if (PostClause == "") { return null; }
            return DTO.InspectionType(await Utils.K("InspectionType", PostClause.Substring(2), PostValue.Substring(2).Replace(", ", " WHERE ")));
        }
        public static async Task<int> Delete(InspectionType insType)
        {
            await BusinessLogic.ValidateBeforePost(insType, Utils.CrudAction.Delete);

            string PostValue = ""; string EntryID = "";

            // Called only for its checks. A stale version or a missing row throws before the
            // delete.
            InspectionType savedIns = await GetSavedInspectionType(insType);

            EntryID = insType.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(EntryID)) { EntryID = "null"; }

            PostValue += ", EntryID =" + EntryID;
            // Deletes by EntryID and returns the int from Utils.M.
            return await Utils.M("InspectionType", PostValue.Substring(2).Replace(", ", " WHERE "));
        }
    }
}
