/*
 * Creates, edits, deletes and looks up BilledMeterClass rows through static members of the partial
 * CRUD class. Each write first calls BusinessLogic.ValidateBeforePost with its CrudAction. Edit
 * and Delete then call the private ValidateBeforePost, which reloads the row by EntryID, compares
 * SysRowVersion and checks whether the updater may change another user's row. SQL is assembled as
 * text fragments and handed to MyCode.Utils.I, K or M, and row results are converted by
 * DTO.BilledMeterClass. The search members page through BilledMeterClass.ALL or filter by EntryID
 * or by name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

    #region CRUD

        /// <summary>
        /// Builds four parallel strings: column names, values, "col=value" pairs and a where
        /// condition. Every fragment starts with ", " or " AND " so the first separator can be cut
        /// off at the end.
        /// </summary>
        public static async Task<List<BilledMeterClass>> Create(BilledMeterClass BilledMeterClass)
        {
            await BusinessLogic.ValidateBeforePost(BilledMeterClass, MyCode.Utils.CrudAction.Create);

            string SqlFieldsNames = "";
            string SqlFieldsValues = "";
            string TemporaryStr = "";
            string SqlWhereCondition = "";
            string SqlUpdateValues = "";

            // The class name is the only field in the where condition, so it alone is the match
            // condition passed to MyCode.Utils.I.
            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.BilledMeterClassName);
            SqlWhereCondition = SqlWhereCondition + " AND [BilledMeterClassName]=" + TemporaryStr;
            SqlFieldsNames = SqlFieldsNames + ", [BilledMeterClassName]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [BilledMeterClassName]=" + TemporaryStr;

            // A null rate becomes an empty string before valNull, the same way the other nullable
            // numbers are handled.
            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.MeterClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SqlFieldsNames = SqlFieldsNames + ", [MeterClassRate]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [MeterClassRate]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.CreatedBy.ToString(), true);
            SqlFieldsNames = SqlFieldsNames + ", [CreatedBy]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [CreatedBy]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.valNull(MyCode.Utils.ToDateString(BilledMeterClass.CreatedOn));
            SqlFieldsNames = SqlFieldsNames + ", [CreatedOn]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [CreatedOn]=" + TemporaryStr;

            // A new row starts with ErpNull for UpdatedBy and UpdatedOn and with IsDeleted 0,
            // whatever the incoming object holds.
            TemporaryStr = MyCode.Utils.ErpNull;
            SqlFieldsNames = SqlFieldsNames + ", [UpdatedBy]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [UpdatedBy]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.ErpNull;
            SqlFieldsNames = SqlFieldsNames + ", [UpdatedOn]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [UpdatedOn]=" + TemporaryStr;

            TemporaryStr = "0";
            SqlFieldsNames = SqlFieldsNames + ", [IsDeleted]";
            SqlFieldsValues = SqlFieldsValues + ", " + TemporaryStr;
            SqlUpdateValues = SqlUpdateValues + ", [IsDeleted]=" + TemporaryStr;

            // Substring(2) removes the leading ", " and Substring(5) removes the leading " AND ".
            // The result is then stripped of double spaces, so " AND [BilledMeterClassName]='X'"
            // becomes "[BilledMeterClassName]='X'".
            var result = await MyCode.Utils.I("BilledMeterClass", SqlFieldsNames.Substring(2), SqlFieldsValues.Substring(2), SqlUpdateValues.Substring(2), SqlWhereCondition.Substring(5).Replace("  ", " "));
            return DTO.BilledMeterClass(result);

        }

        /// <summary>
        /// Writes only the columns whose valNull text differs from the stored row. If only the rate
        /// changes from 5 to 6, the SET text is "[MeterClassRate]=6". The method returns null when
        /// nothing differs, so callers must handle a null list.
        /// </summary>
        public static async Task<List<BilledMeterClass>> Edit(BilledMeterClass BilledMeterClass)
        {
            await BusinessLogic.ValidateBeforePost(BilledMeterClass, MyCode.Utils.CrudAction.Edit);

            string SqlFieldsValues = "";
            string SqlWhereCondition = "";
            string TemporaryStr = "";
            string TemporaryStr2 = "";

            // The private check returns the current row, which is the source of every comparison
            // below. It also throws on a stale SysRowVersion before any SET text is built.
            var currentRow = await ValidateBeforePost(BilledMeterClass);
            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.EntryID.ToString(new CultureInfo("en-us", false)), true);
            SqlWhereCondition = SqlWhereCondition + " AND [EntryID]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.BilledMeterClassName);
            TemporaryStr2 = MyCode.Utils.valNull(currentRow.BilledMeterClassName); 
            if (TemporaryStr != TemporaryStr2) SqlFieldsValues = SqlFieldsValues + ", [BilledMeterClassName]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.MeterClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            TemporaryStr2 = MyCode.Utils.valNull(currentRow.MeterClassRate.ToString(), true);
            if (TemporaryStr != TemporaryStr2) SqlFieldsValues = SqlFieldsValues + ", [MeterClassRate]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.UpdatedBy.ToString(), true);
            TemporaryStr2 = MyCode.Utils.valNull(currentRow.UpdatedBy.ToString(), true);
            if (TemporaryStr != TemporaryStr2) SqlFieldsValues = SqlFieldsValues + ", [UpdatedBy]=" + TemporaryStr;

            TemporaryStr = MyCode.Utils.valNull(MyCode.Utils.ToDateString(BilledMeterClass.UpdatedOn));
            TemporaryStr2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentRow.UpdatedOn));
            if (TemporaryStr != TemporaryStr2) SqlFieldsValues = SqlFieldsValues + ", [UpdatedOn]=" + TemporaryStr;

            // IsDeleted takes part in the comparison, so Edit can set or clear the deleted flag as
            // well as the data fields.
            TemporaryStr = MyCode.Utils.valNull(BilledMeterClass.IsDeleted.ToString(new CultureInfo("en-us", false)), true);
            TemporaryStr2 = MyCode.Utils.valNull(currentRow.IsDeleted.ToString(new CultureInfo("en-us", false)), true);
            if (TemporaryStr != TemporaryStr2) SqlFieldsValues = SqlFieldsValues + ", [IsDeleted]=" + TemporaryStr;

            // An empty SET list means no column changed. Nothing is sent to the database.
            if (SqlFieldsValues == "")
                return null;

            var result = await MyCode.Utils.K("BilledMeterClass", SqlFieldsValues.Substring(2), SqlWhereCondition.Substring(5).Replace("  ", " "));
            return DTO.BilledMeterClass(result);
        }

        /// <summary>
        /// Both validations run before the where text is built. The return value is the integer
        /// produced by MyCode.Utils.M for the EntryID condition.
        /// </summary>
        public static async Task<int> Delete(BilledMeterClass BilledMeterClass)
        {
            await BusinessLogic.ValidateBeforePost(BilledMeterClass, MyCode.Utils.CrudAction.Delete);

            string SqlWhereCondition = "";
            string tempString = "";

            await ValidateBeforePost(BilledMeterClass);
            tempString = BilledMeterClass.EntryID.ToString(new CultureInfo("en-us", false));
            if (string.IsNullOrEmpty(tempString)) tempString = MyCode.Utils.ErpNull;
            SqlWhereCondition = SqlWhereCondition + " AND [EntryID]=" + tempString;

            return await MyCode.Utils.M("BilledMeterClass", SqlWhereCondition.Substring(5).Replace("  ", " "));
        }

        #region SupportedMethod
        /// <summary>
        /// Throws unless exactly one row has this EntryID and its SysRowVersion matches p's. When
        /// the updater and the creator differ, a Config hit for the updater returns the row at
        /// once; otherwise the session user lookup decides whether the shared-role check runs. The
        /// method returns the stored row for the callers to use.
        /// </summary>
        private static async Task<BilledMeterClass> ValidateBeforePost(BilledMeterClass p)
        {
            List<BilledMeterClass> a = await CRUD.BilledMeterClass(p.EntryID);
            if (a == null || a.Count != 1)
                throw new Exception("this row is not exists in the table or number of row(s) is/are greater than 1");
            BilledMeterClass row = a[0];
            if (!(row.SysRowVersion == p.SysRowVersion))
                throw new Exception("Another Transaction change this table during your transaction, try to open new page");
            if (p.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // Any Config row whose Value1 equals the updater's id ends the check with the row
                // returned.
                List<Config> config = await DTO.Config("SELECT TOP 1 IsContext FROM Config WHERE Value1='" + p.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0)
                    return row;

                List<UserData> UserData2 = await DTO.UserData("SELECT UserData.* FROM ([User] " + " INNER JOIN UserData ON [User].EntryID=UserData.EntryID) " + " INNER JOIN Config ON UserData.Role=Config.Value1 " + " WHERE [User].UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Utils.ErpNull) + "' AND [User].[SessionID]='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Utils.ErpNull) + "' AND [User].IsDeleted=0 " + " AND [User].IsActive=1 AND User.IsOnLine=1 " + " AND [User].IsToChangesPassword=0 " + " AND Config.Value1='" + row.CreatedBy.Value.ToString() + "' AND Config.IsContext=" + 1.ToString() + " AND UserData.IsDeleted=0 AND Config.IsDeleted=0 AND UserData.IsActive=" + 1.ToString());
                // If the session user lookup finds no active, undeleted match, the role check is
                // skipped and the row is still returned.
                if (UserData2 != null && UserData2.Count > 0 && UserData2[0].IsActive && !UserData2[0].IsDeleted)
                {
                    // A Role comes back only when both ids hold it, because HAVING COUNT(DISTINCT
                    // EntryID)=2 needs both. For example, updater 5 and creator 9 both in role A
                    // return "A", while different roles return no rows and cause the throw. A role
                    // read as "0" also throws.
                    DataTable DT = await MyCode.Utils.GetDTAsync("SELECT TOP 1 Role FROM UserData WHERE IsDeleted=0 AND EntryID IN (" + p.UpdatedBy.Value.ToString() + ", " + row.CreatedBy.Value.ToString() + ") GROUP BY Role HAVING COUNT(DISTINCT EntryID)=2", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("User not authorized to Change/Delete this data row, contact admin to see if you have new permissions");
                    DT = null;
                }
            }

            return row;
        }

        #endregion SupportedMethod

        #region SqlWhere

        /// <summary>
        /// The en-us culture keeps the id as plain digits in the query text.
        /// </summary>
        public static async Task<List<BilledMeterClass>> BilledMeterClass(int EntryID)
        {
            var result = await MyCode.Utils.V("SELECT * FROM [BilledMeterClass] WHERE [EntryID]=" + EntryID.ToString(new CultureInfo("en-us", false)));
            return DTO.BilledMeterClass(result);
        }

        #endregion SqlWhere

        #endregion CRUD

        #region Search

        /// <summary>
        /// Unfiltered listing that uses the default page number and page size.
        /// </summary>
        public static async Task<List<BilledMeterClass>> BilledMeterClass()
        {
            var result = await MyCode.Utils.V(ErpWeb.Services.Models.BilledMeterClass.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.BilledMeterClass(result);
        }

        public static async Task<List<BilledMeterClass>> BilledMeterClass(string filterMethod, int page, int pageSize)
        {
            var result = await MyCode.Utils.V(ErpWeb.Services.Models.BilledMeterClass.ALL(filterMethod, page, pageSize));
            return DTO.BilledMeterClass(result);
        }

        /// <summary>
        /// The 150-character limit is skipped when the name equals ErpNull after lowercasing. Then
        /// "null" in any case asks for IS NULL, and any other name is compared through
        /// SingleQuotesExceptNull. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<BilledMeterClass>> BilledMeterClassByBilledMeterClassName(string BilledMeterClassName)
        {
            if (BilledMeterClassName.ToLower() != MyCode.Utils.ErpNull && BilledMeterClassName.Length > 150)
                throw new Exception("[BilledMeterClassName] most have a maximum of 150 characters");
            var result = await MyCode.Utils.V("SELECT * FROM [BilledMeterClass] WHERE [BilledMeterClassName]" + (BilledMeterClassName.ToLower() == "null" ? " IS NULL" : "=" + MyCode.Utils.SingleQuotesExceptNull(BilledMeterClassName)));
            return DTO.BilledMeterClass(result);
        }

    #endregion Search

    }
}
