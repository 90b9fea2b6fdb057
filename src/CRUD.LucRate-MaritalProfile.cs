/*
 * Reads LucRate rows and creates, updates and deletes employee marital profile rows. It does this
 * by building SQL text fragments and passing them to the helpers imported statically from Utils.
 * The LucRate readers check or gate their inputs, build a WHERE or filter string, and map the
 * resulting reader through DTO.LucRate. Each marital profile writer starts with
 * BusinessLogic.ValidateBeforePost for its CrudAction. Update and delete then await
 * VerifyForUpdate before any SQL is built, so its checks run first. Every fragment is built with a
 * leading separator, which is trimmed with Substring just before the helper call.
 */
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
        /// Each argument is either the literal text "null" in any letter case, which becomes an IS
        /// NULL test, or a value that must parse: entryId and lucName as int, effectiveDate as
        /// DateTime in the current culture. A null argument throws NullReferenceException at
        /// ToLower. For example, entryId "7" and lucName "NULL" produce "EntryID = 7 AND LucName IS
        /// NULL" in the condition.
        /// </summary>
        public static async Task<List<LucRate>> GetLucRate(string entryId, string lucName, string effectiveDate)
        {
            if (entryId.ToLower() != "null" && !int.TryParse(entryId, out var result))
            {
                throw new Exception("EntryID tidak valid");
            }

            if (lucName.ToLower() != "null" && !int.TryParse(lucName, out result))
            {
                throw new Exception("LucName tidak valid");
            }

            if (effectiveDate.ToLower() != "null" && !DateTime.TryParse(effectiveDate, out var result2))
            {
                throw new Exception("EffectiveDate tidak valid");
            }

            // The parsed values are discarded, and the original strings are concatenated. The date
            // goes through SingleQuotesExceptNull, while the two integer values are inserted bare.
            SqlDataReader sqlDataReader = await V("WHERE EntryID" + (entryId.ToLower() == "null" ? " IS NULL" : " = " + entryId) + " AND LucName" + (lucName.ToLower() == "null" ? " IS NULL" : " = " + lucName) + " AND EffectiveDate" + (effectiveDate.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(effectiveDate)));
            return DTO.LucRate(sqlDataReader);
        }

        public static async Task<List<LucRate>> GetLucRates(string filter, int pageIndex, int pageSize)
        {
            // The filter and paging values are handed to LucRate.ALL unchanged, and its text is
            // the whole query.
            SqlDataReader sqlDataReader = await V(LucRate.ALL(filter, pageIndex, pageSize));
            return DTO.LucRate(sqlDataReader);
        }

        public static async Task<List<LucRate>> GetLucRatesByField(string filter, string fieldName, int value, int pageIndex, int pageSize)
        {
            // IsColumnName gates the column name before it is concatenated; a rejected name throws
            // ArgumentException before any query is built.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The integer is formatted with the invariant culture, so its text does not depend on
            // the server locale.
            SqlDataReader sqlDataReader = await V(LucRate.ALL(filter, pageIndex, pageSize) + " AND " + fieldName + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.LucRate(sqlDataReader);
        }

        public static async Task<List<LucRate>> GetLucRatesWhere(string filter, int pageIndex, int pageSize, string condition)
        {
            // The condition is appended directly after the ALL text, so it must pass
            // IsFilterCondition first; otherwise an exception is thrown and nothing is queried.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await V(LucRate.ALL(filter, pageIndex, pageSize) + condition);
            return DTO.LucRate(sqlDataReader);
        }

        /// <summary>
        /// Four accumulators are filled side by side. sQLFields is the column list with a trailing
        /// ", ". parameters is the value list with a leading ", ". str is an "i.Column = value"
        /// assignment list. text is a match condition, built only from EmployeeFK, MaritalStatusFK
        /// and EffectiveDate. Column order in sQLFields must match value order in parameters.
        /// </summary>
        public static async Task<List<MaritalProfile>> CreateMaritalProfile(MaritalProfile profile)
        {
            await BusinessLogic.ValidateBeforePost(profile, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string sQLFields = "";
            string text = "";
            string str = "";
            string parameters = "";
            string str2 = "";
            // The second argument true is passed for the numeric columns; text and date values are
            // passed without it.
            str2 = valNull(profile.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            text = text + " AND i.EmployeeFK = " + str2;
            parameters = parameters + ", " + str2;
            sQLFields += "EmployeeFK, ";
            str = str + ", i.EmployeeFK = " + str2;
            str2 = valNull(profile.MaritalStatusFK.ToString(CultureInfo.InvariantCulture), true);
            text = text + " AND i.MaritalStatusFK = " + str2;
            parameters = parameters + ", " + str2;
            sQLFields += "MaritalStatusFK, ";
            str = str + ", i.MaritalStatusFK = " + str2;
            str2 = valNull(ToDateString(profile.EffectiveDate));
            text = text + " AND i.EffectiveDate = " + str2;
            parameters = parameters + ", " + str2;
            sQLFields += "EffectiveDate, ";
            str = str + ", i.EffectiveDate = " + str2;
            str2 = valNull(profile.Notes);
            parameters += ", " + str2;
            sQLFields += "Notes, ";
            str = str + ", i.Notes = " + str2;
            str2 = valNull(profile.CreatedBy.ToString(), true);
            parameters = parameters + ", " + str2;
            sQLFields += "CreatedBy, ";
            str = str + ", i.CreatedBy = " + str2;
            str2 = valNull(ToDateString(profile.CreatedOn));
            parameters = parameters + ", " + str2;
            sQLFields += "CreatedOn, ";
            str = str + ", i.CreatedOn = " + str2;
            // UpdatedBy and UpdatedOn are always sent as null, and IsDeleted as 0, whatever the
            // profile object holds.
            str2 = "null";
            parameters = parameters + ", " + str2;
            sQLFields += "UpdatedBy, ";
            str = str + ", i.UpdatedBy = " + str2;
            str2 = "null";
            parameters = parameters + ", " + str2;
            sQLFields += "UpdatedOn, ";
            str = str + ", i.UpdatedOn = " + str2;
            str2 = "0";
            parameters = parameters + ", " + str2;
            sQLFields += "IsDeleted, ";
            str = str + ", i.IsDeleted = " + str2;
            // sQLFields loses its trailing two characters and parameters loses its leading ", ".
            // text loses its leading " AND " (five characters) and then every "i." prefix, so it
            // reads like "EmployeeFK = 12 AND MaritalStatusFK = 3 AND EffectiveDate = …". The
            // assignment list keeps its prefixes.
            SqlDataReader sqlDataReader = await I("tbEmployeeMaritalProfile", sQLFields.Substring(0, sQLFields.Length - 2), parameters.Substring(2), str.Substring(2), text.Substring(5).Replace("i.", ""));
            return DTO.MaritalProfile(sqlDataReader);
        }

        /// <summary>
        /// Each column's new value and the value from the record returned by VerifyForUpdate are
        /// formatted the same way. Only columns whose two strings differ are added to the
        /// assignment list. EntryID is used only in the match condition.
        /// </summary>
        public static async Task<List<MaritalProfile>> UpdateMaritalProfile(MaritalProfile profile)
        {
            await BusinessLogic.ValidateBeforePost(profile, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string text = "";
            string str2 = "";
            string str = "";
            string str3 = "";
            MaritalProfile myProfileBefore = await VerifyForUpdate(profile);
            str2 = valNull(profile.EntryID.ToString(CultureInfo.InvariantCulture), true);
            text = text + " AND i.EntryID = " + str2;
            str2 = valNull(profile.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            str3 = valNull(myProfileBefore.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (str2 != str3)
            {
                str = str + ", i.EmployeeFK = " + str2;
            }

            str2 = valNull(profile.MaritalStatusFK.ToString(CultureInfo.InvariantCulture), true);
            str3 = valNull(myProfileBefore.MaritalStatusFK.ToString(CultureInfo.InvariantCulture), true);
            if (str2 != str3)
            {
                str = str + ", i.MaritalStatusFK = " + str2;
            }

            str2 = valNull(ToDateString(profile.EffectiveDate));
            str3 = valNull(ToDateString(myProfileBefore.EffectiveDate));
            if (str2 != str3)
            {
                str = str + ", i.EffectiveDate = " + str2;
            }

            str2 = valNull(profile.Notes);
            str3 = valNull(myProfileBefore.Notes);
            if (str2 != str3)
            {
                str = str + ", i.Notes = " + str2;
            }

            str2 = valNull(profile.UpdatedBy.ToString(), true);
            str3 = valNull(myProfileBefore.UpdatedBy.ToString(), true);
            if (str2 != str3)
            {
                str = str + ", i.UpdatedBy = " + str2;
            }

            str2 = valNull(ToDateString(profile.UpdatedOn));
            str3 = valNull(ToDateString(myProfileBefore.UpdatedOn));
            if (str2 != str3)
            {
                str = str + ", i.UpdatedOn = " + str2;
            }

            str2 = valNull(profile.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            str3 = valNull(myProfileBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (str2 != str3)
            {
                str = str + ", i.IsDeleted = " + str2;
            }

            // When no column differs, null is returned and no write happens, so callers must treat
            // null as "nothing changed".
            if (str == "")
            {
                return null;
            }

            // The assignment list loses its leading ", ". The EntryID condition is trimmed of "
            // AND " and of its "i." prefix.
            SqlDataReader sqlDataReader = await K("tbEmployeeMaritalProfile", str.Substring(2), text.Substring(5).Replace("i.", ""));
            return DTO.MaritalProfile(sqlDataReader);
        }

        /// <summary>
        /// The record from VerifyForUpdate is not kept; it is awaited so that any exception it
        /// throws stops the delete.
        /// </summary>
        public static async Task<int> DeleteMaritalProfile(MaritalProfile profile)
        {
            await BusinessLogic.ValidateBeforePost(profile, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string text = "";
            string entryID = "";
            await VerifyForUpdate(profile);
            entryID = profile.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty ID string becomes "null", so the condition would read "EntryID = null".
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = "null";
            }

            text = text + " AND i.EntryID = " + entryID;
            return await M("tbEmployeeMaritalProfile", text.Substring(5).Replace("i.", ""));
        }
    }
}
