/*
 * Reads, updates and deletes rows of the BillMeterReadings table by building SQL text, handing it
 * to the MyCode.Utils helpers and returning the rows mapped by DTO.BillMeterReadings. Lookups work
 * by EntryID, by meter and reading date, or as paged queries built on BillMeterReadings.ALL with
 * optional ordering or an extra column test. Edits and deletes run in a fixed order:
 * BusinessLogic.ValidateBeforePost first, then GetExistingBillMeterReadings reloads the stored
 * row, checks its SysRowVersion and, when the editor is not the creator, checks supervisor rights.
 * An update writes only the columns whose formatted values differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillMeterReadings>> StartQuery()
        {
            // Default first page: no filter, page 1, 25 rows.
            var sql = ErpWeb.Services.Models.BillMeterReadings.ALL("",1,25);
            
            SqlDataReader sdr = await MyCode.Utils.V(sql);

            return DTO.BillMeterReadings(sdr);
        }

        public static async Task<List<BillMeterReadings>> BillMeterReadings(int BillMeterReadingsID)
        {
            // The integer is formatted with the invariant culture, so the SQL text does not depend
            // on the server's regional settings.
            SqlDataReader sdr = await MyCode.Utils.V($"SELECT * FROM BillMeterReadings WHERE {nameof(ErpWeb.Services.Models.BillMeterReadings.EntryID)}={BillMeterReadingsID.ToString(CultureInfo.InvariantCulture)}");
            
            return DTO.BillMeterReadings(sdr);
        }

        public static async Task<List<BillMeterReadings>> BillMeterReadings(string BillMeterFK, string ReadingDate)
        {
            // The key must parse as an int unless it equals "1525". A null argument throws a
            // NullReferenceException at ToLower before this check can give its own message.
            if (BillMeterFK.ToLower() != "1525" && !int.TryParse(BillMeterFK, out _))
                throw new Exception("Invalid Bill Meter.");

            // The date is parsed with the current culture only to validate it. The original
            // string, not the parsed value, is what goes into the SQL.
            if (ReadingDate.ToLower() != "1525" && !DateTime.TryParse(ReadingDate, out _))
                throw new Exception("Invalid Reading Date.");

            // The key goes in unquoted, so the int check above is what limits it to numeric text.
            // The date "1525" is inserted unchanged, and other dates go through valNull first.
            SqlDataReader sdr = await MyCode.Utils.V($"SELECT * FROM BillMeterReadings WHERE {nameof(ErpWeb.Services.Models.BillMeterReadings.BillMeterFK)}=" + BillMeterFK + $" AND {nameof(ErpWeb.Services.Models.BillMeterReadings.ReadingDate)}=" + (ReadingDate.ToLower() == "1525" ? ReadingDate : MyCode.Utils.valNull(ReadingDate)));

            return DTO.BillMeterReadings(sdr);
        }

        /// <param name="PageNo"> Page No, should be greater than or equal to 1.</param>
        /// <param name="RowsPerPage"> No of Rows to show per page, should be greater than or equal to 1 and less than total rows in query.</param>
        public static async Task<List<BillMeterReadings>> BillMeterReadings(string Where, int PageNo, int RowsPerPage)
        {
            // Where is passed to ALL unchanged.
            SqlDataReader sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BillMeterReadings.ALL(Where, PageNo, RowsPerPage));
            
            return DTO.BillMeterReadings(sdr);
        }

        /// <param name="PageNo"> Page No, should be greater than or equal to 1.</param>
        /// <param name="RowsPerPage"> No of Rows to show per page, should be greater than or equal to 1 and less than total rows in query.</param>
        public static async Task<List<BillMeterReadings>> BillMeterReadings(string Where, int PageNo, int RowsPerPage, string OrderByColumn)
        {
            // OrderByColumn must pass IsFilterCondition because it is appended directly after the
            // paged query text.
            if (!IsFilterCondition(OrderByColumn)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BillMeterReadings.ALL(Where, PageNo, RowsPerPage) + OrderByColumn);

            return DTO.BillMeterReadings(sdr);
        }

        /// <param name="PageNo"> Page No, should be greater than or equal to 1.</param>
        /// <param name="RowsPerPage"> No of Rows to show per page, should be greater than or equal to 1 and less than total rows in query.</param>
        public static async Task<List<BillMeterReadings>> BillMeterReadings(string Where, string ColumnName, int Value, int PageNo, int RowsPerPage)
        {
            // ColumnName must pass IsColumnName before it is put into the SQL. The int Value is
            // formatted with the invariant culture, and the appended text starts with " AND ", so
            // it extends whatever ALL returns.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BillMeterReadings.ALL(Where, PageNo, RowsPerPage) + " AND " + ColumnName + "=" + Value.ToString(CultureInfo.InvariantCulture));

            return DTO.BillMeterReadings(sdr);
        }

        /// <summary>
        /// Reloads the stored row for an edit or delete and returns it. It throws if the row is
        /// missing, was changed since the caller read it, or fails the supervisor check.
        /// </summary>
        private static async Task<BillMeterReadings> GetExistingBillMeterReadings(BillMeterReadings BillMeterReadings)
        {
            var Existingdata = await CRUD.BillMeterReadings(BillMeterReadings.EntryID);

            // Zero rows and more than one row are both rejected, so exactly one stored row stands
            // behind the edit.
            if (Existingdata == null || Existingdata.Count != 1)
                throw new Exception("Readings could not be modified.");

            var ModifiedData = Existingdata[0];

            // If the caller's SysRowVersion differs from the stored one, the row was changed after
            // the caller read it, and the edit stops.
            if (ModifiedData.SysRowVersion != BillMeterReadings.SysRowVersion)
                throw new Exception("Readings could not be modified because it have updated by another user.");

            // The check runs only when both ids are present and differ. For example, UpdatedBy 7
            // and CreatedBy 3 enter the check, but 7 and 7, or a null on either side, skip it.
            if (BillMeterReadings.UpdatedBy.HasValue && ModifiedData.CreatedBy.HasValue && ModifiedData.CreatedBy.Value != BillMeterReadings.UpdatedBy.Value)
            {
                // An updater with a Config row coded 'Supervisor' passes without further checks.
                var config = await DTO.Config("EntryID=" + BillMeterReadings.UpdatedBy.Value.ToString() + " AND Code='Supervisor'");
                if(config == null || config.Count == 0)
                {
                    // Otherwise the creator's user record is looked up with the session's user and
                    // session ids and a fixed HierarchyID and BookofBillingID of 1.
                    var users = await DTO.UserData("CreatedBy=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " AND EntryID=" + ModifiedData.CreatedBy.Value.ToString() + " AND Code='Supervisor' AND HierarchyID=" + 1.ToString() + " AND BookofBillingID=" + 1.ToString());

                    // The view check runs only for an active, non-deleted creator. If no such user
                    // is found, the stored row is returned without that check.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Takes the billing month and year from the BillingHeader row whose status
                        // is 'Active', then looks for a ViewSupervisorUsers row that links the
                        // updater to the creator as supervisor for that period.
                        var dt = await MyCode.Utils.GetDTAsync(@"DECLARE @BillingMonth as varchar(300), @BillingYear as int
            Select @BillingMonth=BillingMonth, @BillingYear=BillingYear from BillingHeader where BillingStatus='Active'

            select VSU.Supervisor from ViewSupervisorUsers VSU
            Where VSU.UserEntryID=" + BillMeterReadings.UpdatedBy.Value.ToString() + @" and VSU.EntryID=" + ModifiedData.CreatedBy.Value.ToString() + @" AND VSU.Supervisor = CONVERT(BIT, 1)
            and VSU.BillingMonth=@BillingMonth and VSU.BillingYear=@BillingYear");
                        // A SQL bit value of 1 becomes "True" through Boolean.ToString, so any
                        // other value, or no row, rejects the post.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True")
                        {
                            throw new Exception("No data available to Post.");  
                        }
                    }
                }
            }

            // The returned row gives PostBillMeterReadings its old values for comparison.
            return ModifiedData;
        }

        public static async Task<List<BillMeterReadings>> PostBillMeterReadings(BillMeterReadings BillMeterReadings)
        {
            await BusinessLogic.ValidateBeforePost(BillMeterReadings, MyCode.Utils.CrudAction.Edit);

            var sbColumn = "";
            var sbWhere = "";
            var NewValue = "";
            var OldValue = "";

            var Existingdata = await GetExistingBillMeterReadings(BillMeterReadings);

            // EntryID only forms the WHERE clause and is never part of the SET list.
            NewValue = MyCode.Utils.valNull(BillMeterReadings.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sbWhere += $" AND {nameof(BillMeterReadings.EntryID)}=" + NewValue;

            NewValue = MyCode.Utils.valNull(BillMeterReadings.BillMeterFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = MyCode.Utils.valNull(Existingdata.BillMeterFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared by its formatted text. For example, MeterReading 100 against
            // a stored 120 appends ", MeterReading=" plus the new value, while equal values add
            // nothing.
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.BillMeterFK)}=" + NewValue;

            // Dates are compared as ToDateString output passed through valNull without the second
            // argument that the number fields use.
            NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillMeterReadings.ReadingDate));
            OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Existingdata.ReadingDate));
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.ReadingDate)}=" + NewValue;

            NewValue = MyCode.Utils.valNull(BillMeterReadings.MeterReading.ToString(CultureInfo.InvariantCulture), true);
            OldValue = MyCode.Utils.valNull(Existingdata.MeterReading.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.MeterReading)}=" + NewValue;

            NewValue = MyCode.Utils.valNull(BillMeterReadings.ReadingBy.ToString(), true);
            OldValue = MyCode.Utils.valNull(Existingdata.ReadingBy.ToString(), true);
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.ReadingBy)}=" + NewValue;

            NewValue = MyCode.Utils.valNull(BillMeterReadings.UpdatedBy.ToString(), true);
            OldValue = MyCode.Utils.valNull(Existingdata.UpdatedBy.ToString(), true);
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.UpdatedBy)}=" + NewValue;

            NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillMeterReadings.UpdatedOn));
            OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Existingdata.UpdatedOn));
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.UpdatedOn)}=" + NewValue;

            NewValue = MyCode.Utils.valNull(BillMeterReadings.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = MyCode.Utils.valNull(Existingdata.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                sbColumn += $", {nameof(BillMeterReadings.IsDeleted)}=" + NewValue;

            // When no column changed, the method returns null rather than an empty list, so
            // callers must allow for null.
            if (sbColumn == "")
                return null;

            // Substring(2) strips the leading ", " and Substring(5) strips the leading " AND ".
            // For example, " AND EntryID=5" becomes "EntryID=5". Any "=NULL" in the WHERE text is
            // rewritten to " IS NULL".
            SqlDataReader sdr = await MyCode.Utils.K("BillMeterReadings", sbColumn.Substring(2), sbWhere.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.BillMeterReadings(sdr);
        }

        public static async Task<int> DeleteBillMeterReadings(BillMeterReadings BillMeterReadings)
        {
            // Validation for delete runs before the stored row is reloaded, matching the order
            // used for edits.
            await BusinessLogic.ValidateBeforePost(BillMeterReadings, MyCode.Utils.CrudAction.Delete);

            var sql = "";

            // The returned row is not used. The call is made only for its concurrency and
            // supervisor checks, which throw to stop the delete.
            await GetExistingBillMeterReadings(BillMeterReadings);

            string MeterIdentification = BillMeterReadings.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(MeterIdentification))
                MeterIdentification = "1525";
            sql += $" AND {nameof(BillMeterReadings.EntryID)}=" + MeterIdentification;

            // Substring(5) removes the leading " AND " so that the WHERE text starts with the
            // EntryID condition.
            return await MyCode.Utils.M("BillMeterReadings", sql.Substring(5).Replace("=NULL", " IS NULL"));
        }
    }
}
