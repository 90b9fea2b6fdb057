/*
 * Deletes and reads IdentificationType rows and inserts IncomeSource rows, taking nearly every SQL
 * fragment and message from strings produced by S() on integer literals. Delete runs
 * ValidateBeforePost, then Update, which reloads the stored row and applies the row-version and
 * ownership checks without writing. Only after both does Delete call Utils.M. The readers either
 * use IdentificationType.ALL or build SQL from S() fragments and pass it to Utils.V, mapping
 * results with DTO.IdentificationType. Create assembles parallel column and value strings for
 * Utils.I.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using static ErpWeb.Services.MyCode.Utils;
    public partial class CRUD
    {
        public static async Task<int> Delete(IdentificationType IdentificationType)
        {
            await BusinessLogic.ValidateBeforePost(IdentificationType, CrudAction.Delete);

            string sValues = "";
            // Update throws on a missing row, a version mismatch or refused access, which stops
            // the delete before Utils.M runs.
            IdentificationType portfolioPlan = await Update(IdentificationType);
            string sID = IdentificationType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sID))
                sID = 1525.S();
            sValues = sValues + 1492638.S() + sID;
            // The condition is the 1492638.S() prefix followed by the id. Substring(5) removes its
            // first five characters, so that prefix must be at least five long. Replace swaps each
            // 1492606.S() for 1492621.S().
            int id = await ErpWeb.Services.MyCode.Utils.M(2687810.S(), (sValues.Substring(5)).Replace(1492606.S(), 1492621.S()));
            return id;
        }
        /// <summary>
        /// Writes nothing. It returns the stored row after checking that exactly one exists, that
        /// SysRowVersion matches, and that an updater other than the creator is allowed.
        /// </summary>
        public static async Task<IdentificationType> Update(IdentificationType IdentificationType)
        {
            List<IdentificationType> IdentificationTypes = await CRUD.IdentificationType(IdentificationType.EntryID);
            if (IdentificationTypes == null || IdentificationTypes.Count != 1)
                throw new Exception(1492669.S());
            IdentificationType UpdatedIdentificationType = IdentificationTypes[0];
            if (UpdatedIdentificationType.SysRowVersion != IdentificationType.SysRowVersion)
                throw new Exception(1492740.S());
            if (IdentificationType.UpdatedBy.HasValue && UpdatedIdentificationType.CreatedBy.HasValue && UpdatedIdentificationType.CreatedBy.Value != IdentificationType.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(14533.S() + IdentificationType.UpdatedBy.Value.ToString() + 14705.S());
                // A non-empty Config result for the updater returns the row at once. The user-data
                // and GetDTAsync queries run only when that result is null or empty.
                if (configs != null && configs.Count > 0)
                    return UpdatedIdentificationType;

                List<UserData> users = await DTO.UserData(393123.S() + GetSessionValue(Sessions.UserEntryID, 1525.S()) + 16392.S() + GetSessionValue(Sessions.SessionID, 1525.S()) + 393186.S() + UpdatedIdentificationType.CreatedBy.Value.ToString() + 16452.S() + 1.ToString() + 16477.S() + 1.ToString());
                // The GetDTAsync test runs only for an active, non-deleted user; otherwise the row
                // is returned without refusal.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable result = await GetDTAsync(1492892.S() + IdentificationType.UpdatedBy.Value.ToString() + 2226.S() + UpdatedIdentificationType.CreatedBy.Value.ToString() + 1492969.S(), false);
                    // No table, no rows or a first cell equal to 1534.S() refuses the update.
                    if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == 1534.S())
                    {
                        throw new Exception(1492988.S());
                    }
                    result = null;
                }
                configs = null;
                users = null;

            }

            return UpdatedIdentificationType;
        }
        public static async Task<List<IdentificationType>> IdentificationType()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IdentificationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.IdentificationType(reader);
        }
        public static async Task<List<IdentificationType>> IdentificationType(int IdentificationTypeID)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(2687859.S() + IdentificationTypeID.ToString(CultureInfo.InvariantCulture));
            return DTO.IdentificationType(reader);
        }
        public static async Task<List<IdentificationType>> IdentificationType(string WhereClause, string OrderBy, string AlphaFilter)
        {
            // Each argument is lowercased and compared with 1525.S(). Any other value is limited:
            // WhereClause to 150 characters, and OrderBy and AlphaFilter to text that int.TryParse
            // accepts.
            if (WhereClause.ToLower() != 1525.S() && WhereClause.Length > 150)
            {
                throw new Exception(2687936.S());
            }
            int Num;
            if (OrderBy.ToLower() != 1525.S() && !int.TryParse(OrderBy, out Num))
            {
                throw new Exception(2688076.S());
            }
            if (AlphaFilter.ToLower() != 1525.S() && !int.TryParse(AlphaFilter, out Num))
            {
                throw new Exception(2688175.S());
            }
            // WhereClause is quoted through SingleQuotesExceptNull. OrderBy and AlphaFilter are
            // inserted as received, after passing the checks above.
            string sqlQuery = 2688262.S() + SingleQuotesExceptNull(WhereClause) + 2688416.S() + OrderBy + 2688497.S() + AlphaFilter + 1508159.S();
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sqlQuery);
            return DTO.IdentificationType(reader);
        }
        public static async Task<List<IdentificationType>> IdentificationType(string WhereClause, int Page, int Rows)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IdentificationType.ALL(WhereClause, Page, Rows));
            return DTO.IdentificationType(reader);
        }
        public static async Task<List<IdentificationType>> IdentificationType(string WhereClause, string FieldName, int FieldValue, int Page, int Rows)
        {
            // FieldName and the invariant-culture FieldValue are placed between two S() fragments
            // after ALL's text.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IdentificationType.ALL(WhereClause, Page, Rows) + 1493668.S() + FieldName + 1493675.S() + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.IdentificationType(reader);
        }
        public static async Task<List<IdentificationType>> IdentificationType(string WhereClause, int Page, int Rows, string Suffix)
        {
            // Suffix is appended verbatim, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(Suffix)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IdentificationType.ALL(WhereClause, Page, Rows) + Suffix);
            return DTO.IdentificationType(reader);
        }

        /// <summary>
        /// Validates first, then builds strings in step. sFields holds column fragments,
        /// sContextKey each value after a 2226.S() separator, sContextKeys fragment-plus-value
        /// pairs, and sValues only IncomeSourceName.
        /// </summary>
        public static async Task<List<IncomeSource>> Create(IncomeSource IncomeSource)
        {
            await BusinessLogic.ValidateBeforePost(IncomeSource, CrudAction.Create);

            string sFields = "", sValues = "", sContextKeys = "";
            string sField = "", sContextKey = "";

            sField = valNull(IncomeSource.IncomeSourceName);
            sValues = sValues + 2688574.S() + sField;
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 2688623.S();
            sContextKeys = sContextKeys + 2688660.S() + sField;

            sField = valNull(IncomeSource.CreatedBy.ToString(), true);
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 1492285.S();
            sContextKeys = sContextKeys + 1492308.S() + sField;

            sField = valNull(ToDateString(IncomeSource.CreatedOn));
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 1492337.S();
            sContextKeys = sContextKeys + 1492360.S() + sField;

            // Three fields in a row take fixed strings (1525.S(), 1525.S(), 1534.S()) rather than
            // values from IncomeSource.
            sField = 1525.S();
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 1492389.S();
            sContextKeys = sContextKeys + 1492412.S() + sField;

            sField = 1525.S();
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 1492441.S();
            sContextKeys = sContextKeys + 1492464.S() + sField;

            sField = 1534.S();
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 1492493.S();
            sContextKeys = sContextKeys + 1492516.S() + sField;

            sField = valNull(IncomeSource.CalcSql);
            sContextKey = sContextKey + 2226.S() + sField;
            sFields += 2688703.S();
            sContextKeys = sContextKeys + 2688722.S() + sField;

            // Substring(2) trims the first two characters of sFields, sContextKey and
            // sContextKeys, and Substring(5) the first five of sValues. Each trim cuts into the
            // first fragment appended to that string. sValues also gets the same Replace as
            // Delete.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(2688747.S(), (sFields.Substring(2)), (sContextKey.Substring(2)), (sContextKeys.Substring(2)), (sValues.Substring(5)).Replace(1492606.S(), 1492621.S()));
            return DTO.IncomeSource(reader);
        }
    }
}
