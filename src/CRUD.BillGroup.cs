/*
 * Updates, lists, searches and deletes BillGroup rows, building SQL-style text from model fields,
 * passing it to Utils helpers and mapping readers through DTO.BillGroup. UpdateBillGroup and
 * DeleteBillGroup keep a fixed order: BusinessLogic.ValidateBeforePost, then GetVerifiedBillGroup,
 * then the write. GetVerifiedBillGroup reloads the row through BillGroup(int) and applies the
 * row-version and approval checks. The update compares each column against the reloaded row and
 * sends a comma-joined set clause of the changed ones, with the key in a separate where clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns null when no column changed; otherwise it returns the rows mapped from the
        /// reader after the update call. CreatedBy and CreatedOn are not compared, so they are
        /// never changed here.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BillGroup>> UpdateBillGroup(ErpWeb.Services.Models.BillGroup record)
        {
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string setClause = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            // current is the stored row; if GetVerifiedBillGroup throws, nothing below runs.
            ErpWeb.Services.Models.BillGroup current = await ErpWeb.Services.Models.CRUD.GetVerifiedBillGroup(record);

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The where clause starts with ' and ', and Substring(5) later removes exactly those
            // five characters, leaving EntryID= followed by the key.
            whereClause += " and EntryID=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.BillGroupName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.BillGroupName);
            // Each entry is prefixed with ', ', which Substring(2) strips from the first one.
            // Example: if only DueDays and Email changed, setClause is ', DueDays=<v1>,
            // Email=<v2>' and is sent as 'DueDays=<v1>, Email=<v2>'.
            if (newValue != oldValue) setClause += ", BillGroupName=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.DueDays.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.DueDays.ToString(), true);
            if (newValue != oldValue) setClause += ", DueDays=" + newValue;

            // A null rate becomes an empty string before valNull instead of throwing, and
            // invariant formatting keeps a period as the decimal separator, so 2.5 stays 2.5 and
            // not 2,5.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.EarlyPaymentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.EarlyPaymentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause += ", EarlyPaymentDiscountRate=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.LatePaymentInterestRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.LatePaymentInterestRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause += ", LatePaymentInterestRate=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.EarlyPaymentDaysForDiscount.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.EarlyPaymentDaysForDiscount.ToString(), true);
            if (newValue != oldValue) setClause += ", EarlyPaymentDaysForDiscount=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.LatePaymentDaysForInterest.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.LatePaymentDaysForInterest.ToString(), true);
            if (newValue != oldValue) setClause += ", LatePaymentDaysForInterest=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.Notes1);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.Notes1);
            if (newValue != oldValue) setClause += ", Notes1=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.Notes2);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.Notes2);
            if (newValue != oldValue) setClause += ", Notes2=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.Notes3);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.Notes3);
            if (newValue != oldValue) setClause += ", Notes3=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.Notes4);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.Notes4);
            if (newValue != oldValue) setClause += ", Notes4=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause += ", UpdatedBy=" + newValue;

            // Update timestamps are compared as ToDateString output, so values that format alike
            // count as unchanged.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) setClause += ", UpdatedOn=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", IsDeleted=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.Email);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.Email);
            if (newValue != oldValue) setClause += ", Email=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.DepartmentFK.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.DepartmentFK.ToString(), true);
            if (newValue != oldValue) setClause += ", DepartmentFK=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.BelongsTo.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.BelongsTo.ToString(), true);
            if (newValue != oldValue) setClause += ", BelongsTo=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.ParentFK.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.ParentFK.ToString(), true);
            if (newValue != oldValue) setClause += ", ParentFK=" + newValue;

            // No differing column means no write and a null return, which callers must handle
            // separately from an empty list.
            if (setClause == "")
            {
                return null;
            }

            // Before the call, the where clause also goes through a replacement of MyDel.Eq by
            // MyDel.LIKE.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K("spC_BillGroup", setClause.Substring(2), whereClause.Substring(5).Replace(MyDel.Eq, MyDel.LIKE));
            return ErpWeb.Services.Models.DTO.BillGroup(reader);
        }

        /// <summary>
        /// Lists BillGroup rows by giving ALL an empty filter and the default page number and size
        /// from Utils.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BillGroup>> GetBillGroups()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return ErpWeb.Services.Models.DTO.BillGroup(reader);
        }
        /// <summary>
        /// Loads by key with the id in invariant format; GetVerifiedBillGroup relies on exactly one
        /// row coming back for an existing key.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BillGroup>> BillGroup( int entryId)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("select * from BillGroup where EntryID=" + entryId.ToString(CultureInfo.InvariantCulture));
            return ErpWeb.Services.Models.DTO.BillGroup(reader);
        }

        /// <summary>
        /// Checks both inputs before building the search text. searchText longer than 50 characters
        /// is rejected, and so is a non-empty entryId that int.TryParse refuses, each with its own
        /// message. An empty entryId passes and adds nothing, while a null searchText or entryId
        /// throws at ToLower. Example: 'abc' with '12' passes; entryId '1a' is rejected.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BillGroup>> SearchBillGroups(string searchText, string entryId)
        {
            int parsedEntryId;
            if (searchText.ToLower() != "" && searchText.Length > 50)
            {
                throw (new Exception(ErpWeb.Services.Models.BillGroup.ExceptionSearchText()));
            }
            else
                if (entryId.ToLower() != "" && !(int.TryParse(entryId, out parsedEntryId)))
            {
                throw (new Exception(ErpWeb.Services.MyCode.MyEnums.MyExceptions.OutputInteger_ExceptionText));


            }

            // The search text goes through SingleQuotesExceptNull and sits between the First and
            // Last pieces of BillGroup, followed by the raw entryId and NumberEnd.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillGroup.First() + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(searchText) + ErpWeb.Services.Models.BillGroup.Last() + entryId + ErpWeb.Services.Models.BillGroup.NumberEnd());
            return ErpWeb.Services.Models.DTO.BillGroup(reader);
        }

        /// <summary>
        /// Hands the caller's filter, page number and page size to ALL unchanged.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BillGroup>> GetBillGroups(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillGroup.ALL(filter, pageNumber, pageSize));
            return ErpWeb.Services.Models.DTO.BillGroup(reader);
        }
        /// <summary>
        /// Filters by one integer column. column is reduced to letters, digits, underscores and
        /// periods, so a null column becomes empty and 'Due Days;' becomes 'DueDays'. The result
        /// goes after the ALL text, with WhereInner before the column and EqualTo before the
        /// invariant-formatted value.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BillGroup>> GetBillGroups(string filter, string column, int value, int pageNumber, int pageSize)
        {
            column = System.Text.RegularExpressions.Regex.Replace(column ?? "", "[^A-Za-z0-9_.]", "");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillGroup.ALL(filter, pageNumber, pageSize) + ErpWeb.Services.Models.BillGroup.WhereInner() + column + ErpWeb.Services.Models.BillGroup.EqualTo() + value.ToString(CultureInfo.InvariantCulture));
            return ErpWeb.Services.Models.DTO.BillGroup(reader);
        }

        /// <summary>
        /// Validates for delete, then awaits GetVerifiedBillGroup so that a missing, stale or
        /// unapproved record throws before the delete. The where clause is built and trimmed as in
        /// UpdateBillGroup, and the integer from M is returned as is.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteBillGroup(ErpWeb.Services.Models.BillGroup record)
        {
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string whereClause = "";
            string entryId = "";
            int result;
            await ErpWeb.Services.Models.CRUD.GetVerifiedBillGroup(record);

            entryId = record.EntryID.ToString(CultureInfo.InvariantCulture);
            whereClause += " and EntryID=" + entryId;
            result = await MyCode.Utils.M("spC_BillGroup", whereClause.Substring(5).Replace(MyDel.Eq, MyDel.LIKE));
            return result;
        }

        /// <summary>
        /// Reloads the stored BillGroup and applies the checks shared by update and delete. On
        /// success it returns the stored row, not the caller's copy. The approval branch runs only
        /// when UpdatedBy and CreatedBy both have values and differ.
        /// </summary>
        public static async System.Threading.Tasks.Task<ErpWeb.Services.Models.BillGroup> GetVerifiedBillGroup(ErpWeb.Services.Models.BillGroup record)
        {
            List<ErpWeb.Services.Models.BillGroup> records = await ErpWeb.Services.Models.CRUD.BillGroup(record.EntryID);

            // Zero rows or several rows for the key both count as an invalid search.
            if (records == null || records.Count != 1)
                throw (new Exception("InvalidSearch"));

            ErpWeb.Services.Models.BillGroup current = records[0];

            // A SysRowVersion mismatch means the row changed after the caller read it, so the
            // write is refused.
            if (!(current.SysRowVersion == record.SysRowVersion))
                throw (new Exception("Record_Can_Not_DeletedOrUpdated"));



            if ((record.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != record.UpdatedBy.Value))
            {
                // Any Config row for the updating user that is flagged
                // IsCheckerBasedApprovalOnBillGroup and has TransactionTarihi between FloorDate
                // and CeilingDate of GetDate() lets the change through at once.
                List<ErpWeb.Services.Models.Config> configs = await ErpWeb.Services.Models.DTO.Config(" IsCheckerBasedApprovalOnBillGroup=1 and (TransactionTarihi >= Cast(FloorDate(GetDate()) as datetime) and TransactionTarihi <= Cast(CeilingDate(GetDate()) as datetime)) " + " and EntryID=" + record.UpdatedBy.Value.ToString() + " ");

                if (configs != null && configs.Count > 0)
                    return current;

                // Looks for users with IsBillGroupChecker and IsActive set to 1, whose
                // TransactionTarihi or StopTarihi falls within the current day. A user qualifies
                // either by matching the session's user and session id, which default to empty
                // strings here, or by being a vw_Supervisor entry for the record's creator.
                List<ErpWeb.Services.Models.UserData> users = await ErpWeb.Services.Models.DTO.UserData("select * from vw_UserData where ((TransactionTarihi >= Cast(FloorDate(GetDate()) as datetime) and TransactionTarihi <= Cast(CeilingDate(GetDate()) as datetime))"
                       + " or (StopTarihi >= Cast(FloorDate(GetDate()) as datetime) and StopTarihi <= Cast(CeilingDate(GetDate()) as datetime))) and (EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                       + " and SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                       + " or EntryID in (select EntryID from vw_Supervisor  where (TransactionTarihi >= Cast(FloorDate(GetDate()) as datetime) and TransactionTarihi <= Cast(CeilingDate(GetDate()) as datetime)) and UserFK = "
                       + current.CreatedBy.Value.ToString() + "))"
                       + " and IsBillGroupChecker = " + 1.ToString()
                       + " and IsActive = " + 1.ToString());
                // Only the first returned user is checked for IsActive and not IsDeleted; with no
                // users, or a first user that fails that test, the stored row is returned without
                // the final query.
                if (users != null && users.Count != 0 && (true && users[0].IsActive && !users[0].IsDeleted))
                {
                    // The query yields 'Exists' when a BillGroupOtomatikOnay row for this updater
                    // and creator pair, dated within today, joins to a BillGroup row dated within
                    // today; otherwise it yields an empty string.
                    System.Data.DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(" select case when exists ( select a.ID from BillGroup a"
                       + " left join BillGroupOtomatikOnay b"
                       + " on  (b.TransactionTarihi >= Cast(FloorDate(GetDate()) as datetime) and b.TransactionTarihi <= Cast(CeilingDate(GetDate()) as datetime))  and b.RequiredPersonnelID = " + record.UpdatedBy.Value.ToString()
                       + " and b.RequestingPersonnelID  = " + current.CreatedBy.Value.ToString()
                       + " where (a.TransactionTarihi >= Cast(FloorDate(GetDate()) as datetime) and a.TransactionTarihi <= Cast(CeilingDate(GetDate()) as datetime)) and b.ID is not null) then 'Exists' else '' end as A", false, "", "");
                    // The change is refused when the table is null, has no rows or reads 'Exists';
                    // only an empty-string result lets it pass.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "Exists")
                    {
                        throw (new Exception("Cannot_Be_Approved"));
                    }

                }
            }


            return current;
        }





    }
}
