/*
 * Reads, updates and deletes CpRiderClosing records for the partial CRUD class. Update and Delete
 * first run BusinessLogic.ValidateBeforePost and then ReadForPost. ReadForPost loads the stored
 * row by EntryID, rejects a mismatched SysRowVersion and, when the editor differs from the
 * creator, checks edit rights. Update compares each tracked field with the stored row and passes
 * only the changed ones, with the EntryID condition, to MyCode.Utils.K. The read overloads build
 * SQL text, pass it to MyCode.Utils.V and turn the reader into a list through DTO.CpRiderClosing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without writing when no tracked field differs from the stored row.
        /// Otherwise it returns the list DTO.CpRiderClosing builds from K's reader. Validation and
        /// ReadForPost run before any comparison, so a missing row, a version mismatch or a refused
        /// edit throws first.
        /// </summary>
        public static async Task<List<CpRiderClosing>> Update(CpRiderClosing BusinessLogicModel)
        {
            string strColumn = "", strValue = "", strLog = "", strLogColumns = "";
            await BusinessLogic.ValidateBeforePost(BusinessLogicModel, MyCode.Utils.CrudAction.Edit);
            CpRiderClosing read = await ReadForPost(BusinessLogicModel);
            strColumn = MyCode.Utils.valNull(BusinessLogicModel.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // strLogColumns holds the key condition with a leading " and ", which the Substring(5)
            // below strips.
            strLogColumns += " and " + nameof(BusinessLogicModel.EntryID) + " = " + strColumn;
            strColumn = MyCode.Utils.valNull(BusinessLogicModel.RiderFK.ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull(read.RiderFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is added to strLog only when its formatted text differs from the stored
            // value. Each entry starts with ", ", so a changed RiderFK alone makes strLog ",
            // RiderFK = " followed by the formatted new value.
            if (strColumn != strValue)
                strLog = strLog + ", " + nameof(BusinessLogicModel.RiderFK) + " = " + strColumn;
            strColumn = MyCode.Utils.valNull(BusinessLogicModel.ClosingTime.ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull(read.ClosingTime.ToString(CultureInfo.InvariantCulture), true);
            if (strColumn != strValue)
                strLog = strLog + ", " + nameof(BusinessLogicModel.ClosingTime) + " = " + strColumn;
            strColumn = MyCode.Utils.valNull(BusinessLogicModel.DaysOfWeekFK.ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull(read.DaysOfWeekFK.ToString(CultureInfo.InvariantCulture), true);
            if (strColumn != strValue)
                strLog = strLog + ", " + nameof(BusinessLogicModel.DaysOfWeekFK) + " = " + strColumn;
            strColumn = MyCode.Utils.valNull(BusinessLogicModel.UpdatedBy.ToString(), true);
            strValue = MyCode.Utils.valNull(read.UpdatedBy.ToString(), true);
            if (strColumn != strValue)
                strLog = strLog + ", " + nameof(BusinessLogicModel.UpdatedBy) + " = " + strColumn;
            // UpdatedOn is compared through ToDateString, and valNull is called here without the
            // second argument, unlike the other fields.
            strColumn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(BusinessLogicModel.UpdatedOn));
            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(read.UpdatedOn));
            if (strColumn != strValue)
                strLog = strLog + ", " + nameof(BusinessLogicModel.UpdatedOn) + " = " + strColumn;
            strColumn = MyCode.Utils.valNull(BusinessLogicModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull(read.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strColumn != strValue)
                strLog = strLog + ", " + nameof(BusinessLogicModel.IsDeleted) + " = " + strColumn;
            if (strLog == "")
            {
                return null;
            }
            else
            {
                // Substring(2) drops the ", " before the first change, and Substring(5) drops the
                // leading " and " of the key list. Any remaining " and " separators get backticks
                // around them, so a single EntryID key stays as "EntryID = " plus its formatted
                // value.
                SqlDataReader dr = await MyCode.Utils.K("w_cpRiderClosing", strLog.Substring(2), strLogColumns.Substring(5).Replace(" and ", "` and `"));
                return DTO.CpRiderClosing(dr);
            }
        }

        /// <summary>
        /// Returns the row count that M reports. No fields are compared, but validation and
        /// ReadForPost still throw on a missing row, a version mismatch or refused rights.
        /// </summary>
        public static async Task<int> Delete(CpRiderClosing BusinessLogicModel)
        {
            string strSqlWhere = "", strcolumn = "";
            await BusinessLogic.ValidateBeforePost(BusinessLogicModel, MyCode.Utils.CrudAction.Delete);
            CpRiderClosing read = await ReadForPost(BusinessLogicModel);
            strcolumn = BusinessLogicModel.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strcolumn))
                strcolumn = "null";
            strSqlWhere += " and " + nameof(BusinessLogicModel.EntryID) + " = " + strcolumn;
            // Substring(5) removes the leading " and ", so EntryID 12 gives "EntryID = 12".
            int intRowsAffected = await MyCode.Utils.M("w_cpRiderClosing", strSqlWhere.Substring(5).Replace(" and ", "` and `"));
            return intRowsAffected;
        }

        /// <summary>
        /// Loads the stored row for the model's EntryID and enforces the preconditions shared by
        /// Update and Delete. Exactly one row must come back, and its SysRowVersion must equal the
        /// caller's, otherwise it throws.
        /// </summary>
        private static async Task<CpRiderClosing> ReadForPost(CpRiderClosing BusinessLogicModel)
        {
            List<CpRiderClosing> ret = await CpRiderClosing(BusinessLogicModel.EntryID);
            if (ret == null || ret.Count != 1)
                throw new Exception("Unable to read the record.");
            CpRiderClosing drWCpRiderClosing = ret[0];
            if (drWCpRiderClosing.SysRowVersion != BusinessLogicModel.SysRowVersion)
                throw new Exception("The record has been changed by another user.");
            // The rights check runs only when UpdatedBy and the stored CreatedBy both have values
            // and differ. In every other case the stored row is returned directly.
            if (BusinessLogicModel.UpdatedBy.HasValue && drWCpRiderClosing.CreatedBy.HasValue && drWCpRiderClosing.CreatedBy.Value != BusinessLogicModel.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("Where UserFK = " + BusinessLogicModel.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // Any non-deleted Config row for the editing user ends the checks and allows the
                // change.
                if (config != null && config.Count > 0)
                    return drWCpRiderClosing;
                // Looks up the record's creator through the UserData procedure, passing the
                // current session's user and session values and requesting page 1 with size 1.
                List<UserData> users = await DTO.UserData("exec UserData @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + drWCpRiderClosing.CreatedBy.Value.ToString() + ", @PageIndex = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // Only an active, non-deleted creator leads to the CanEditUserRecords check. If
                // the creator is not found, inactive or deleted, the row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("Select dbo.CanEditUserRecords(" + BusinessLogicModel.UpdatedBy.Value.ToString() + ", " + drWCpRiderClosing.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result or a first cell of "0" counts as refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return drWCpRiderClosing;
        }

        /// <summary>
         /// CpRiderClosing
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CpRiderClosing>> CpRiderClosing()
        {
            // Calls ALL with an empty filter and the default page number and page size.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CpRiderClosing.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CpRiderClosing(dr);
        }
        /// <summary>
        /// CpRiderClosing
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CpRiderClosing>> CpRiderClosing(int EntryID)
        {
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.CpriderClosing Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CpRiderClosing(dr);
        }

        public static async Task<List<CpRiderClosing>> CpRiderClosing(string RiderFK, string DaysOfWeekFK)
        {
            int intValue;
            // The text "null", in any letter case, selects an IS NULL condition. Any other text
            // must parse as an int, or the method throws before querying. For RiderFK "5" and
            // DaysOfWeekFK "NULL", the condition is "RiderFK = 5 and DaysOfWeekFK IS NULL".
            if (RiderFK.ToLower() != "null" && !int.TryParse(RiderFK, out intValue))
                throw new Exception("Invalid RiderFK.");
            if (DaysOfWeekFK.ToLower() != "null" && !int.TryParse(DaysOfWeekFK, out intValue))
                throw new Exception("Invalid DaysOfWeekFK.");
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.CpriderClosing Where RiderFK" + (RiderFK.ToLower() == "null" ? " IS NULL" : " = " + RiderFK) + " and DaysOfWeekFK" + (DaysOfWeekFK.ToLower() == "null" ? " IS NULL" : " = " + DaysOfWeekFK));
            return DTO.CpRiderClosing(dr);
        }

        public static async Task<List<CpRiderClosing>> CpRiderClosing(string xrmWhere, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CpRiderClosing.ALL(xrmWhere, pageIndex, pageSize));
            return DTO.CpRiderClosing(dr);
        }

        public static async Task<List<CpRiderClosing>> CpRiderClosing(string xrmWhere, string columnName, int columnValue, int pageIndex, int pageSize)
        {
            // columnName must pass IsColumnName before it is appended to ALL's output. For
            // example, RiderFK with columnValue 3 appends " and RiderFK = 3".
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CpRiderClosing.ALL(xrmWhere, pageIndex, pageSize) + " and " + columnName + " = " + columnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CpRiderClosing(dr);
        }

        public static async Task<List<CpRiderClosing>> CpRiderClosing(string xrmWhere, int pageIndex, int pageSize, string xrmSuffix)
        {
            // xrmSuffix is appended unchanged after ALL's output, and only once IsFilterCondition
            // accepts it. Otherwise the method throws.
            if (!IsFilterCondition(xrmSuffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CpRiderClosing.ALL(xrmWhere, pageIndex, pageSize) + xrmSuffix);
            return DTO.CpRiderClosing(dr);
        }
    }
}
