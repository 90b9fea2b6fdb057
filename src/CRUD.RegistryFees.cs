/*
 * Reads, updates and deletes RegistryFees rows by building SQL text and passing it to the Utils
 * helpers, then mapping the returned reader with DTO.RegistryFees. Both writes first call
 * Validate_RegistryFees, which loads the stored row and throws if it is missing, if its
 * SysRowVersion differs, or if the updating user may not edit the creator's records, so no write
 * runs after a failed check. Update compares each submitted field with the stored one as text and
 * sends only the columns that differ. Delete removes by EntryId and returns the count from
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Q1 collects ", Col=value" pairs and Q2 collects " AND ..." conditions, and their leading
        /// separators are cut off with Substring(2) and Substring(5) before the call. For example,
        /// if only RegistryFee changed from 10 to 12 on entry 7, Q1 ends as "RegistryFee=12" and Q2
        /// as "EntryId= 7".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<RegistryFees>> Update_RegistryFees(RegistryFees T)
        {
            var Q1 = "";
            var Q2 = "";
            var V1 = "";
            var V2 = "";
            // C is the stored row. Values from T are compared against it, so the check must finish
            // before any SET text is built.
            var C = await Validate_RegistryFees(T);

            // EntryID only feeds the WHERE clause and is never added to the SET list.
            V1 = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Q2 = Q2 + " AND EntryId= " + V1;

            V1 = Utils.valNull(T.RegistrationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(C.RegistrationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) Q1 = Q1 + ", RegistrationTypeFK=" + V1;

            V1 = Utils.valNull(T.RegistryFee.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(C.RegistryFee.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) Q1 = Q1 + ", RegistryFee=" + V1;

            V1 = Utils.valNull(T.CurrencyFK.ToString(), true);
            V2 = Utils.valNull(C.CurrencyFK.ToString(), true);
            if (V1 != V2) Q1 = Q1 + ", CurrencyFK=" + V1;

            // Dates are compared as the strings Utils.ToDateString gives, so two values that
            // render the same are treated as unchanged and left out of the update.
            V1 = Utils.valNull(Utils.ToDateString(T.StartDate));
            V2 = Utils.valNull(Utils.ToDateString(C.StartDate));
            if (V1 != V2) Q1 = Q1 + ", StartDate=" + V1;

            V1 = Utils.valNull(Utils.ToDateString(T.EndDate));
            V2 = Utils.valNull(Utils.ToDateString(C.EndDate));
            if (V1 != V2) Q1 = Q1 + ", EndDate=" + V1;

            V1 = Utils.valNull(T.AccountNameFK.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(C.AccountNameFK.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) Q1 = Q1 + ", AccountNameFK=" + V1;

            V1 = Utils.valNull(T.UpdatedBy.ToString(), true);
            V2 = Utils.valNull(C.UpdatedBy.ToString(), true);
            if (V1 != V2) Q1 = Q1 + ", UpdatedBy=" + V1;

            V1 = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            V2 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            if (V1 != V2) Q1 = Q1 + ", UpdatedOn=" + V1;

            V1 = Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V2 = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) Q1 = Q1 + ", IsDeleted=" + V1;

            // When no field differs, no database call is made and callers get null rather than an
            // empty list.
            if (Q1 == "")
            {
                return null;
            }

            // The Replace only rewrites "= ''" as "=''" in the WHERE text before Utils.K runs the
            // update.
            return DTO.RegistryFees(await Utils.K("RegistryFees", Q1.Substring(2), Q2.Substring(5).Replace("= ''", "=''")));
        }

        public static async System.Threading.Tasks.Task<int> Delete_RegistryFees(RegistryFees T)
        {
            var Q1 = "";
            var Q2 = "";
            // Called only for its checks; the returned row is not needed because delete sends no
            // field values.
            await Validate_RegistryFees(T);

            Q2 = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Q2))
            {
                Q2 = "0";
            }

            Q1 = Q1 + " AND EntryId= " + Q2;

            return await Utils.M("RegistryFees", Q1.Substring(5).Replace("= ''", "=''"));
        }

        /// <summary>
        /// Requires exactly one stored row for T.EntryID and an exact SysRowVersion match. The
        /// cross-user check only runs when T.UpdatedBy and the stored CreatedBy are both set and
        /// differ; otherwise the stored row is returned at once.
        /// </summary>
        private static async System.Threading.Tasks.Task<RegistryFees> Validate_RegistryFees(RegistryFees T)
        {
            var li = await RegistryFees(T.EntryID);
            if (li == null || li.Count != 1) throw new Exception("Can't Find Registry Fees");

            var C = li[0];
            if (!(C.SysRowVersion == T.SysRowVersion)) throw new Exception("Registry Fees were changed by another user");

            if (T.UpdatedBy.HasValue && C.CreatedBy.HasValue && C.CreatedBy.Value != T.UpdatedBy.Value)
            {
                // Looks up the creator through UserData_Select, passing the session user and
                // session id with "0" as the fallback for each. The permission query below only
                // runs when the creator is found, active and not deleted; otherwise the edit goes
                // ahead.
                var users = await DTO.UserData("EXEC UserData_Select " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", 'EntryID = " + C.CreatedBy.Value.ToString() + "', " + 1.ToString() + ", " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordsOf gets the updater id and the creator id. A null table,
                    // no rows, or a first cell of "0" all count as a denial.
                    var dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + T.UpdatedBy.Value.ToString() + ", " + C.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You don't have permission to change this record");
                    }
                }
            }

            return C;
        }

        public static async System.Threading.Tasks.Task<List<RegistryFees>> RegistryFees()
        {
            // Returns only the first page, using the default page number and size.
            return DTO.RegistryFees(await Utils.V(Models.RegistryFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async System.Threading.Tasks.Task<List<RegistryFees>> RegistryFees(int EntryID)
        {
            // Can return zero, one or several rows; Validate_RegistryFees treats anything but one
            // as not found.
            return DTO.RegistryFees(await Utils.V(@"SELECT a.* FROM RegistryFees as a WHERE a.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<RegistryFees>> RegistryFees(string RegID, string Code)
        {
            // RegID and Code are placed into the text as given, so Code must already be a SQL
            // literal such as a quoted LIKE pattern. ISNULL lets rows with a null IsDeleted count
            // as not deleted.
            return DTO.RegistryFees(await Utils.V(@"SELECT a.* FROM RegistryFees as a WHERE ISNULL(a.IsDeleted, 0)=0 and a.IsActive=1 AND a.RegistrationTypeFK = " + RegID + @" and a.Code like " + Code));
        }

        public static async System.Threading.Tasks.Task<List<RegistryFees>> RegistryFees(string Filter, int Skip, int Take)
        {
            return DTO.RegistryFees(await Utils.V(Models.RegistryFees.ALL(Filter, Skip, Take)));
        }

        public static async System.Threading.Tasks.Task<List<RegistryFees>> RegistryFees(string Filter, string Column, int Value, int Skip, int Take)
        {
            // Column must pass IsColumnName first. The condition " AND Column = Value" is then
            // appended after the paged ALL query text.
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            return DTO.RegistryFees(await Utils.V(Models.RegistryFees.ALL(Filter, Skip, Take) + @" AND " + Column + @" = " + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<RegistryFees>> RegistryFees(string Filter, int Skip, int Take, string Condition)
        {
            // Condition is checked by IsFilterCondition and then appended to the ALL query text
            // unchanged.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.RegistryFees(await Utils.V(Models.RegistryFees.ALL(Filter, Skip, Take) + Condition));
        }
    }
}
