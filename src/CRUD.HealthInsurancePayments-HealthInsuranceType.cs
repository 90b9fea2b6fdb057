/*
 * Reads health insurance payment records and writes health insurance type records. Each read
 * overload builds SQL text (a stored-procedure call, a filtered SELECT or the paged ALL query),
 * awaits Utils.V and maps the reader with DTO.HealthInsurancePayments. CheckRecord re-reads a
 * payment by EntryID, compares row versions and, when another user created the record, checks
 * permissions; any failure throws before a caller writes. Create and Update for
 * HealthInsuranceType build column, value, SET and condition strings side by side and pass them to
 * Utils.I and Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SQL

        /// <summary>
        /// Re-reads the stored payment by EntryID and returns it only when exactly one row comes
        /// back and its SysRowVersion equals the caller's copy; otherwise it throws. When the
        /// updater differs from the creator, a further permission check runs and can also throw.
        /// </summary>
        private static async Task<HealthInsurancePayments> CheckRecord(HealthInsurancePayments oOB)
        {
            HealthInsurancePayments sOB;
            List<HealthInsurancePayments> oOBList;
            
            oOBList = await CRUD.HealthInsurancePayments(oOB.EntryID);
            // Zero rows, several rows and a null list are all treated as failure.
            if (oOBList == null || oOBList.Count != 1)
                throw new Exception(MyStrings.CouldNotBeDeleted);
            sOB = oOBList[0];
            if (sOB.SysRowVersion != oOB.SysRowVersion)
                throw new Exception(MyStrings.RecordModifiedByAnotherUser);

            // The cross-user check runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ; if either is null the stored record is returned without it.
            if (oOB.UpdatedBy != null && sOB.CreatedBy != null
            && sOB.CreatedBy.Value != oOB.UpdatedBy.Value)
            {
                List<UserData> UserDataList;
                // The argument is one pipe-separated string of session user id, session id,
                // creator id and two fixed 1 values, for example "12|abc|7|1|1" for session user
                // 12 and creator 7.
                UserDataList = await DTO.UserData("" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "|" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "|" + sOB.CreatedBy.Value.ToString() + "|" + 1.ToString() + "|" + 1.ToString());
                // The special-mode query runs only when the first returned user is active and not
                // deleted; an empty or null list skips it.
                if (UserDataList != null
                && UserDataList.Count > 0
                && UserDataList[0].IsActive
                && !UserDataList[0].IsDeleted)
                {
                    System.Data.DataTable UserInSpecialMode;
                    UserInSpecialMode = await MyCode.Utils.GetDTAsync("EXEC e_00000_0.CheckSpecialModeaster_0 " + oOB.UpdatedBy.Value.ToString() + ", " + sOB.CreatedBy.Value.ToString() + ", NULL");
                    // The change is refused when the query gives no table, no rows, or a first
                    // cell that renders as "False"; any other value lets it through.
                    if (UserInSpecialMode == null
                    || UserInSpecialMode.Rows.Count == 0
                    || UserInSpecialMode.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception(MyStrings.YouCannotModifyStockForOtherUsers);
                    }
                    UserInSpecialMode = null;
                }
                UserDataList = null;
            }

            return sOB;
        }
        /// <summary>
        /// Returns the first page of all payments, using an empty filter with the default page
        /// number and size.
        /// </summary>
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments()
        {
            SqlDataReader Temp;
            Temp = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePayments.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.HealthInsurancePayments(Temp);
        }
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(Int32 EntryID)
        {
            SqlDataReader Temp;
            // EntryID is formatted with the invariant culture so the number text has no
            // culture-specific signs.
            Temp = await ErpWeb.Services.MyCode.Utils.V("EXEC HealthInsurancePayments_ " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.HealthInsurancePayments(Temp);
        }
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(string oFilter, string oOrderBy)
        {
            // The filter and the ordering text must both pass IsFilterCondition before they go
            // into the statement; either failure throws before any query runs.
            if (!IsFilterCondition(oFilter)) throw new Exception("Invalid filter");
            if (!IsFilterCondition(oOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader Temp;
            Temp = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM HealthInsurancePayments WHERE " + oFilter + " ORDER BY " + oOrderBy);
            return DTO.HealthInsurancePayments(Temp);
        }
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(string oFilter, Int32 oPageIndex, Int32 oRowsOfPage)
        {
            SqlDataReader Temp;
            Temp = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePayments.ALL(oFilter, oPageIndex, oRowsOfPage));
            return DTO.HealthInsurancePayments(Temp);
        }
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(string oFilter, string oFieldName, Int32 oFieldValue, Int32 oPageIndex, Int32 oRowsOfPage)
        {
            SqlDataReader Temp;
            // The field name is wrapped in square brackets and compared with the value as an
            // invariant-culture integer, appended after the paged query text; for example,
            // "PlanID" and 4 add " AND [PlanID] = 4".
            Temp = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePayments.ALL(oFilter, oPageIndex, oRowsOfPage) + " AND [" + oFieldName + "] = " + oFieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.HealthInsurancePayments(Temp);
        }
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(string oFilter, Int32 oPageIndex, Int32 oRowsOfPage, string oOrderBy)
        {
            // Only the ordering text is checked here; oFilter goes to ALL unchanged.
            if (!IsFilterCondition(oOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader Temp;
            // The checked text is appended right after the paged query with no separator added, so
            // it has to carry its own leading space or keyword.
            Temp = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePayments.ALL(oFilter, oPageIndex, oRowsOfPage) + oOrderBy);
            return DTO.HealthInsurancePayments(Temp);
        }
        /// <summary>
        /// Calls ValidateBeforePost with CrudAction.Create, then builds a column list, a value
        /// list, a SET list and a match condition that holds only InsuranceTypeName. UpdatedBy and
        /// UpdatedOn are fixed at NULL and IsDeleted at 0, whatever the object holds.
        /// </summary>
        public static async Task<List<HealthInsuranceType>> Create(HealthInsuranceType oOB)
        {
            string Columns;
            string Filter;
            string Value;
            string Values;
            string Sets;
            SqlDataReader Temp;

            await BusinessLogic.ValidateBeforePost(oOB, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            Columns = "";
            Filter = "";
            Value = "";
            Values = "";
            Sets = "";

            Value = ErpWeb.Services.MyCode.Utils.valNull(oOB.InsuranceTypeName);
            Filter = Filter + " AND [InsuranceTypeName] = " + Value;
            Values = Values + ", " + Value;
            Columns += ", [InsuranceTypeName]";
            Sets = Sets + ", [InsuranceTypeName] = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(oOB.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", [CreatedBy]";
            Sets = Sets + ", [CreatedBy] = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oOB.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", [CreatedOn]";
            Sets = Sets + ", [CreatedOn] = " + Value;

            Value = "NULL";
            Values = Values + ", " + Value;
            Columns += ", [UpdatedBy]";
            Sets = Sets + ", [UpdatedBy] = " + Value;

            Value = "NULL";
            Values = Values + ", " + Value;
            Columns += ", [UpdatedOn]";
            Sets = Sets + ", [UpdatedOn] = " + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Columns += ", [IsDeleted]";
            Sets = Sets + ", [IsDeleted] = " + Value;

            // Each list starts with ", " and the condition with " AND ", so Substring(2) and
            // Substring(5) remove the leading separator; for example, " AND [InsuranceTypeName] =
            // v" becomes "[InsuranceTypeName] = v". The Replace then turns any "= NULL" comparison
            // into "IS NULL".
            Temp = await ErpWeb.Services.MyCode.Utils.I("HealthInsuranceType", Columns.Substring(2), Values.Substring(2), Sets.Substring(2), Filter.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.HealthInsuranceType(Temp);
        }
        /// <summary>
        /// Calls ValidateBeforePost with CrudAction.Edit and loads the stored copy through
        /// UpdateHealthInsuranceType. It then adds to the SET list only the columns whose rendered
        /// new value differs from the stored one; the condition holds only EntryID.
        /// </summary>
        public static async Task<List<HealthInsuranceType>> Update(HealthInsuranceType oOB)
        {
            string Sets;
            string Filter;
            string NewValue;
            string OldValue;
            HealthInsuranceType sOB;
            SqlDataReader Temp;

            await BusinessLogic.ValidateBeforePost(oOB, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            Sets = "";
            Filter = "";
            NewValue = "";
            OldValue = "";

            // The stored copy must be loaded before the comparisons below, because every old value
            // comes from sOB.
            sOB = await CRUD.UpdateHealthInsuranceType(oOB);

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(oOB.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Filter = Filter + " AND [EntryID] = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(oOB.InsuranceTypeName);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(sOB.InsuranceTypeName);
            if (NewValue != OldValue) Sets = Sets + ", [InsuranceTypeName] = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(oOB.UpdatedBy.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(sOB.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Sets = Sets + ", [UpdatedBy] = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oOB.UpdatedOn));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(sOB.UpdatedOn));
            if (NewValue != OldValue) Sets = Sets + ", [UpdatedOn] = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(oOB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(sOB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Sets = Sets + ", [IsDeleted] = " + NewValue;

            // When no column changed, null is returned and no statement is sent, so callers get a
            // null list instead of records.
            if (Sets == "")
                return null;

            Temp = await ErpWeb.Services.MyCode.Utils.K("HealthInsuranceType", Sets.Substring(2), Filter.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.HealthInsuranceType(Temp);
        }
        #endregion
    }
}
