/*
 * Adds read paths for PropertyValuationCode and insert and update paths for RegistrationType to
 * the CRUD class. Reads build SELECT text, run it through Utils.V and map the reader with
 * DTO.PropertyValuationCode. CheckRowBeforeUpdate reloads a PropertyValuationCode by EntryID and
 * applies the existence, SysRowVersion and creator/updater checks. RegistrationTypeInsert builds
 * parallel column, value, assignment and match lists and passes them to Utils.I.
 * RegistrationTypeUpdate compares against the row returned by Edit, sends only changed fields to
 * Utils.K and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Select first page
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            var rows = DTO.PropertyValuationCode(await MyCode.Utils.V(Models.PropertyValuationCode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return rows;
        }

        // select by id
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(int EntryID)
        {
            // The invariant culture keeps the id text in the SQL independent of the server's
            // culture settings.
            var rows = DTO.PropertyValuationCode(await MyCode.Utils.V(string.Concat("SELECT * FROM PropertyValuationCode WHERE EntryID = ", EntryID.ToString(CultureInfo.InvariantCulture))));
            return rows;
        }

        // select with filter
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(string Filter)
        {
            // Filter may be at most 250 characters; the text "null", in any letter case, is exempt
            // from the length check.
            if (Filter.ToLower() != "null" && Filter.Length > 250)
            {
                throw new Exception("Maximum length exceeded.");
            }
            // SingleQuotesExceptNull wraps the filter for LIKE, and no wildcards are added here,
            // so a caller who wants partial matches must include them.
            var rows = DTO.PropertyValuationCode(await MyCode.Utils.V(string.Concat("SELECT * FROM PropertyValuationCode WHERE Code LIKE ", MyCode.Utils.SingleQuotesExceptNull(Filter))));
            return rows;
        }

        // select with filter and paging by Offset, Count
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(string Filter, int Offset, int Count)
        {
            // Offset and Count are passed straight to ALL as its paging arguments.
            var rows = DTO.PropertyValuationCode(await MyCode.Utils.V(Models.PropertyValuationCode.ALL(Filter, Offset, Count)));
            return rows;
        }

        // READ filterleme yerine ID ile özel sorgulama(ORDER BY)
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(string filter, int Offset, int Count, string ORDER_ERPUserFK_Desc)
        {
            // The ordering text is appended raw after ALL, so it must pass IsFilterCondition or an
            // exception is thrown before any query runs.
            if (!IsFilterCondition(ORDER_ERPUserFK_Desc)) throw new Exception("Invalid filter");
            var rows = DTO.PropertyValuationCode(await MyCode.Utils.V(Models.PropertyValuationCode.ALL(filter, Offset, Count) + ORDER_ERPUserFK_Desc));
            return rows;
        }

        // READ filterleme ve sorgulama yerine ID ile özel sorgulama(GROUP BY)
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(string filter, string GROUP_BY_ERPUserFK_Desc, int ERPUserFK, int Offset, int Count)
        {
            // The extra text is joined after a space and followed by an AND on Config.ERPUserFK,
            // so it must end where another AND condition can follow.
            var rows = DTO.PropertyValuationCode(await MyCode.Utils.V(Models.PropertyValuationCode.ALL(filter, Offset, Count) + " " + GROUP_BY_ERPUserFK_Desc + " AND Config.ERPUserFK = " + ERPUserFK.ToString(CultureInfo.InvariantCulture)));
            return rows;
        }

        #region Common Trx
        /// <summary>
        /// Returns the stored row that an edit targets, after checking that the row still exists,
        /// is unchanged and may be edited by the updater.
        /// </summary>
        private static async Task<PropertyValuationCode> CheckRowBeforeUpdate(PropertyValuationCode CurrentRow)
        {
            PropertyValuationCode RowExist;
            var ListRowExist = await PropertyValuationCode(CurrentRow.EntryID);
            // Exactly one matching row is required; none or several throw "This row does not
            // exist."
            if (ListRowExist != null && ListRowExist.Count == 1) RowExist = ListRowExist[0];
            else throw new Exception("This row does not exist.");

            // A differing SysRowVersion means the row changed after the caller read it, so the
            // edit is refused.
            if (RowExist.SysRowVersion != CurrentRow.SysRowVersion) // if someone whom else changed the data, alert the user 
            {
                throw new Exception("This row was updated by someone else.");
            }
            else
            {
                // The access checks apply only when both ids are known and the updater is not the
                // creator.
                if (CurrentRow.UpdatedBy.HasValue && RowExist.CreatedBy.HasValue &&
                    RowExist.CreatedBy.Value != CurrentRow.UpdatedBy.Value
                    )
                {
                    var userSelect = await DTO.Config("SELECT * FROM ERPUser WHERE UserEntryID = " + CurrentRow.UpdatedBy.Value.ToString() + " ");

                    // A non-empty ERPUser result for the updater skips the remaining checks; an
                    // empty result leads to the creator lookup.
                    if (userSelect == null || userSelect.Count == 0)
                    {
                        // Missing session values fall back to the text "null". The session id is
                        // quoted, while the creator id and the two trailing 1 arguments are not.
                        var UpdaterUser = await DTO.UserData("EXEC UserData_Select " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + RowExist.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                        if (UpdaterUser != null && UpdaterUser.Count > 0 && UpdaterUser[0].IsActive && !UpdaterUser[0].IsDeleted)
                        {
                            var DT = await Utils.GetDTAsync("SELECT FirstName + ' ' + LastName FROM ERPUser WHERE UserEntryID = " + CurrentRow.UpdatedBy.Value.ToString() + " AND EntryID = " + RowExist.CreatedBy.Value.ToString() + " ", false, "", "");

                            // The edit is blocked when the name lookup returns nothing or its
                            // first cell equals the literal "(AdminSHA256Constant)".
                            if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "(AdminSHA256Constant)")
                            {
                                throw new Exception("This user has no access on the row's owner.");
                            }
                            else
                            {
                                DT = null;
                            }
                        }
                        userSelect = null;
                        UpdaterUser = null;
                    }
                }
            }
            return RowExist;
        }
        #endregion

        // Insert
        public static async Task<List<RegistrationType>> RegistrationTypeInsert(RegistrationType CurrentRow)
        {
            // Columns and Values form the insert lists, Updates the assignment list and Where the
            // match condition; all of them are passed to Utils.I.
            string Columns = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            Value = MyCode.Utils.valNull(CurrentRow.RegistrationTypeName);
            // Only RegistrationTypeName goes into Where, so it alone forms the match condition
            // given to Utils.I.
            Where = Where + " AND RegistrationTypeName = " + Value;
            Values = Values + ", " + Value;
            Columns += ", RegistrationTypeName";
            Updates = Updates + ", RegistrationTypeName = " + Value;

            Value = MyCode.Utils.valNull(CurrentRow.RevenueFK.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", RevenueFK";
            Updates = Updates + ", RevenueFK = " + Value;

            Value = MyCode.Utils.valNull(CurrentRow.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(CurrentRow.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + Value;

            // On insert, UpdatedBy and UpdatedOn are fixed to null and IsDeleted to 0, whatever
            // CurrentRow holds.
            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Columns += ", IsDeleted";
            Updates = Updates + ", IsDeleted = " + Value;

            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND ". For example, " AND RegistrationTypeName = null" becomes
            // "RegistrationTypeName IS NULL" after the replacement, so a null name can still match
            // in SQL.
            var reader = await MyCode.Utils.I("RegistrationType", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Where.Substring(5).Replace("= null", "IS NULL"));
            return DTO.RegistrationType(reader);
        }

        // Update
        public static async Task<List<RegistrationType>> RegistrationTypeUpdate(RegistrationType CurrentRow)
        {
            string Updates = "";
            string Where = "";
            string Value = "";
            string OldValue = "";

            // Edit(CurrentRow) supplies RowExist, which holds the stored values each field below
            // is compared against.
            var RowExist = await Edit(CurrentRow);

            Value = MyCode.Utils.valNull(CurrentRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID forms the Where condition and is never part of Updates.
            Where = Where + " AND EntryID = " + Value;

            Value = MyCode.Utils.valNull(CurrentRow.RegistrationTypeName);
            OldValue = MyCode.Utils.valNull(RowExist.RegistrationTypeName);
            // Each field is written only when its valNull text differs from the stored one;
            // CreatedBy and CreatedOn are never compared or updated here.
            if (Value != OldValue) Updates = Updates + ", RegistrationTypeName = " + Value;

            Value = MyCode.Utils.valNull(CurrentRow.RevenueFK.ToString(), true);
            OldValue = MyCode.Utils.valNull(RowExist.RevenueFK.ToString(), true);
            if (Value != OldValue) Updates = Updates + ", RevenueFK = " + Value;

            Value = MyCode.Utils.valNull(CurrentRow.UpdatedBy.ToString(), true);
            OldValue = MyCode.Utils.valNull(RowExist.UpdatedBy.ToString(), true);
            if (Value != OldValue) Updates = Updates + ", UpdatedBy = " + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(CurrentRow.UpdatedOn));
            OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(RowExist.UpdatedOn));
            if (Value != OldValue) Updates = Updates + ", UpdatedOn = " + Value;

            Value = MyCode.Utils.valNull(CurrentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = MyCode.Utils.valNull(RowExist.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue) Updates = Updates + ", IsDeleted = " + Value;

            // When nothing differs, the method returns null rather than an empty list and sends no
            // update.
            if (Updates == "")
            {
                return null;
            }

            // Applies the same trimming as the insert, two characters off Updates and five off
            // Where, with "= null" turned into "IS NULL".
            var reader = await MyCode.Utils.K("RegistrationType", Updates.Substring(2), Where.Substring(5).Replace("= null", "IS NULL"));
            return DTO.RegistrationType(reader);
        }
    }
}
