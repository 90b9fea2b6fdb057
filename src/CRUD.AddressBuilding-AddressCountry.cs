/*
 * Reads and writes AddressCountry rows, plus one paged AddressBuilding query. Reads send SQL text
 * to Utils.V and map the reader through DTO. Create builds parallel column, value and assignment
 * lists for Utils.I. Edit diffs the object against the stored row and sends only changed columns
 * to Utils.K. Delete sends an EntryID condition to Utils.M. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and delete then go through VerifyAddressCountry, which
 * rejects missing rows, stale row versions and disallowed cross-user changes before any SQL is
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Defaults are an empty keyword, page 1 and 25 rows. S3 is appended verbatim after the
        /// query that AddressBuilding.ALL generates, so it must be valid SQL that can follow that
        /// text.
        /// </summary>
        public static async Task<List<AddressBuilding>> ADDRESSBUILDING(string S0 = "", int S1 = 1, int S2 = 25, string S3 = "")
        {
            SqlDataReader dr;

            var sql1 = Models.AddressBuilding.ALL(S0, S1, S2) + S3;
            dr = await Utils.V(sql1);
            var x = DTO.AddressBuilding(dr);
            return x;
        }

        /// <summary>
        /// Usually yields zero or one row. Invariant culture keeps the number's text independent of
        /// the current culture, so the SQL does not change with locale.
        /// </summary>
        public static async Task<List<AddressCountry>> AddressCountry(int entryid)
        {
            SqlDataReader dr;
            var sql1 = "SELECT * FROM [AddressCountry] WHERE EntryID = " + entryid.ToString(System.Globalization.CultureInfo.InvariantCulture);
            dr = await Utils.V(sql1);
            var x = DTO.AddressCountry(dr);
            return x;
        }

        /// <summary>
        /// Create overload. Every column appends to fldnames, fldvalues and fldupdates with a
        /// leading ", ", so each list carries one extra separator that is cut off before the call.
        /// </summary>
        public static async Task<List<AddressCountry>> AddressCountry(AddressCountry objAddressCountry)
        {
            await BusinessLogic.ValidateBeforePost(objAddressCountry, Utils.CrudAction.Create);

            string fldnames = "";
            string fldvalues = "";
            string condition = "";
            string fldupdates = "";

            //-- Data Value Validation..and Adding Separator
            string x1 = "";

            // CountryName is the only column added to condition, so Utils.I receives a filter on
            // that column alone.
            x1 = Utils.valNull(objAddressCountry.CountryName);
            condition = condition + " AND [CountryName] = " + x1;
            fldnames = fldnames + ", [CountryName]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [CountryName] = " + x1;

            x1 = Utils.valNull(objAddressCountry.OfficialLanguage);
            fldnames = fldnames + ", [OfficialLanguage]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [OfficialLanguage] = " + x1;

            // Non-text columns pass true as the second valNull argument; text columns such as
            // CountryName and OfficialLanguage omit it.
            x1 = Utils.valNull(objAddressCountry.CurrencyFK.ToString(), true);
            fldnames = fldnames + ", [CurrencyFK]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [CurrencyFK] = " + x1;

            x1 = Utils.valNull(objAddressCountry.TimezoneFromGMT.ToString(), true);
            fldnames = fldnames + ", [TimezoneFromGMT]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [TimezoneFromGMT] = " + x1;

            x1 = Utils.valNull(objAddressCountry.PhoneCountryCode.ToString(), true);
            fldnames = fldnames + ", [PhoneCountryCode]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [PhoneCountryCode] = " + x1;

            x1 = Utils.valNull(objAddressCountry.CreatedBy.ToString(), true);
            fldnames = fldnames + ", [CreatedBy]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [CreatedBy] = " + x1;

            x1 = Utils.valNull(Utils.ToDateString(objAddressCountry.CreatedOn));
            fldnames = fldnames + ", [CreatedOn]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [CreatedOn] = " + x1;

            // UpdatedBy and UpdatedOn are always written as NULL, and IsDeleted as 0, whatever the
            // object holds.
            x1 = "NULL";
            fldnames = fldnames + ", [UpdatedBy]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [UpdatedBy] = " + x1;

            x1 = "NULL";
            fldnames = fldnames + ", [UpdatedOn]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [UpdatedOn] = " + x1;

            x1 = "0";
            fldnames = fldnames + ", [IsDeleted]";
            fldvalues = fldvalues + ", " + x1;
            fldupdates = fldupdates + ", [IsDeleted] = " + x1;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". The
            // Replace turns "= NULL" into "IS NULL" because an SQL equality with NULL never
            // matches. For example, " AND [CountryName] = NULL" becomes "[CountryName] IS NULL".
            System.Data.SqlClient.SqlDataReader dr = await Utils.I("AddressCountry"
                , fldnames.Substring(2)
                , fldvalues.Substring(2)
                , fldupdates.Substring(2)
                , condition.Substring(5).Replace("= NULL", "IS NULL")
                );
            var x = DTO.AddressCountry(dr);
            return x;
        }

        public static async Task<List<AddressCountry>> AddressCountry(AddressCountry objAddressCountry, AddressCountry objOldAddressCountry)
        {
            // Edit overload. Only columns whose rendered SQL text differs from the stored row end
            // up in the SET list.
            await BusinessLogic.ValidateBeforePost(objAddressCountry, Utils.CrudAction.Edit);

            string fldnames = "";
            string condition = "";

            //-- Data Value Validation..and Adding Separator
            string x1 = "";
            string x2 = "";

            // Throws if the row is missing, its version has changed, or the user may not edit it.
            // Otherwise it returns the stored row that the diff below compares against.
            AddressCountry objCurrentAddressCountry = await VerifyAddressCountry(objAddressCountry);

            // The update condition is keyed on EntryID only.
            x1 = Utils.valNull(objAddressCountry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition = condition + " AND [EntryID] = " + x1;

            x1 = Utils.valNull(objAddressCountry.CountryName);
            x2 = Utils.valNull(objCurrentAddressCountry.CountryName);
            // Values are compared after valNull renders them, so two values that render to the
            // same SQL text count as unchanged.
            if (x1 != x2)
            {
                fldnames = fldnames + ", [CountryName] = " + x1;
            }
            x1 = Utils.valNull(objAddressCountry.OfficialLanguage);
            x2 = Utils.valNull(objCurrentAddressCountry.OfficialLanguage);
            if (x1 != x2)
            {
                fldnames = fldnames + ", [OfficialLanguage] = " + x1;
            }
            x1 = Utils.valNull(objAddressCountry.CurrencyFK.ToString(), true);
            x2 = Utils.valNull(objCurrentAddressCountry.CurrencyFK.ToString(), true);
            if (x1 != x2)
            {
                fldnames = fldnames + ", [CurrencyFK] = " + x1;
            }
            x1 = Utils.valNull(objAddressCountry.TimezoneFromGMT.ToString(), true);
            x2 = Utils.valNull(objCurrentAddressCountry.TimezoneFromGMT.ToString(), true);
            if (x1 != x2)
            {
                fldnames = fldnames + ", [TimezoneFromGMT] = " + x1;
            }
            x1 = Utils.valNull(objAddressCountry.PhoneCountryCode.ToString(), true);
            x2 = Utils.valNull(objCurrentAddressCountry.PhoneCountryCode.ToString(), true);
            if (x1 != x2)
            {
                fldnames = fldnames + ", [PhoneCountryCode] = " + x1;
            }


            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            x1 = Utils.valNull(objAddressCountry.UpdatedBy.ToString(), true);
            x2 = Utils.valNull(objCurrentAddressCountry.UpdatedBy.ToString(), true);
            if (x1 != x2)
            {
                fldnames = fldnames + ", [UpdatedBy] = " + x1;
            }
            x1 = Utils.valNull(Utils.ToDateString(objAddressCountry.UpdatedOn));
            x2 = Utils.valNull(Utils.ToDateString(objCurrentAddressCountry.UpdatedOn));
            if (x1 != x2)
            {
                fldnames = fldnames + ", [UpdatedOn] = " + x1;
            }
            x1 = Utils.valNull(objAddressCountry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            x2 = Utils.valNull(objCurrentAddressCountry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (x1 != x2)
            {
                fldnames = fldnames + ", [IsDeleted] = " + x1;
            }

            // When nothing changed, the method returns null rather than an empty list, and no SQL
            // is sent. Callers must handle null.
            if (fldnames == "")
                return null;

            // fldnames here holds "col = value" pairs, ready to use as a SET list.
            System.Data.SqlClient.SqlDataReader dr = await Utils.K("AddressCountry"
                , fldnames.Substring(2)
                , condition.Substring(5).Replace("= NULL", "IS NULL")
                );
            var x = DTO.AddressCountry(dr);
            return x;
        }

        /// <summary>
        /// Delete overload. It returns the integer result of Utils.M.
        /// </summary>
        public static async Task<int> AddressCountry(AddressCountry objAddressCountry, bool delFlag)
        {
            await BusinessLogic.ValidateBeforePost(objAddressCountry, Utils.CrudAction.Delete);

            string fldnames = "";
            string EntryID = "";

            // Awaited for its exceptions: a missing record, a stale version or a disallowed
            // cross-user delete stops the call before Utils.M runs.
            AddressCountry objCurrentAddressCountry = await VerifyAddressCountry(objAddressCountry);

            //-- Data Value Validation..and Adding Separator
            EntryID = objAddressCountry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "NULL";
            fldnames = fldnames + " AND [EntryID] = " + EntryID;

            int x = await Utils.M("AddressCountry",
                fldnames.Substring(5).Replace("= NULL", "IS NULL")
                );
            return x;
        }

        /// <summary>
        /// Loads the stored record by EntryID and enforces the edit rules shared by edit and
        /// delete.
        /// </summary>
        private static async Task<AddressCountry> VerifyAddressCountry(AddressCountry objAddressCountry)
        {
            List<AddressCountry> records = await AddressCountry(objAddressCountry.EntryID);
            // Exactly one row is required. Both zero rows and duplicate rows throw.
            if (records == null || records.Count != 1)
                throw new Exception("Record not found.");

            AddressCountry objCurrent = records[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, or the
            // change is refused.
            if (objCurrent.SysRowVersion != objAddressCountry.SysRowVersion)
                throw new Exception("Record has been changed by another user. Please reload and try again.");

            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A user editing their own record, or a record with either id missing,
            // skips straight to the return.
            if (objAddressCountry.UpdatedBy.HasValue && objCurrent.CreatedBy.HasValue && objCurrent.CreatedBy.Value != objAddressCountry.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updating user allows the change at once.
                List<Config> config = await DTO.Config(" WHERE [UserFK] = " + objAddressCountry.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
                if (config != null && config.Count > 0)
                    return objCurrent;

                // Looks up the record's creator through UserData_Select with page 1 and page size
                // 1. Session values fall back to NULL when absent.
                List<UserData> users = await DTO.UserData("EXEC [UserData_Select] @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID = " + objCurrent.CreatedBy.Value.ToString()
                    + ", @PageNo = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());
                // fnCanEditRecordOf is consulted only when the creator is active and not deleted.
                // If the creator is inactive, deleted or not found, the change is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[fnCanEditRecordOf](" + objAddressCountry.UpdatedBy.Value.ToString() + ", " + objCurrent.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing result row or a result of "0" denies the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records created by another user.");
                }
            }

            return objCurrent;
        }

        /// <summary>
        /// Returns the default page with no keyword.
        /// </summary>
        public static async Task<List<AddressCountry>> AddressCountry()
        {
            var sql = ErpWeb.Services.Models.AddressCountry.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);

            System.Data.SqlClient.SqlDataReader dr = await Utils.V(sql);

            var x = DTO.AddressCountry(dr);
            return x;
        }
    }
}
