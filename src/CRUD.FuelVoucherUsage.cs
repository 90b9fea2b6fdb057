/*
 * Creates, updates and deletes fuel voucher usage records, and reads them by EntryID or as a
 * default first page. Create validates, then builds column, value, assignment and key lists in
 * step and passes them to I, keyed on outlet, allocation and usage date. Update and delete both
 * call GetOriginalFuelVoucherUsage first. It reloads the row and enforces the row version and
 * ownership rules, so a stale or foreign record throws before K or M is reached. Update sends only
 * changed columns and returns null when there are none.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region DML
        /// <summary>
        /// Insert the record, or update the record matching its key fields, and return the resulting data
        /// </summary>
        private async static Task<List<FuelVoucherUsage>> CreateFuelVoucherUsage(FuelVoucherUsage FuelVoucherUsage)
        {
            string sql = "";
            string fld = "";
            string where = "";
            string update = "";
            string insert = "";

            // Validation runs before any SQL text is built, so a rejected usage produces no
            // statement.
            await BusinessLogic.ValidateBeforePost(FuelVoucherUsage, MyCode.Utils.CrudAction.Create);
            /*  1. FuelSupplierOutlet */
            fld = valNull(FuelVoucherUsage.FuelSupplierOutlet.ToString(CultureInfo.InvariantCulture), true);
            where += NL + "AND [FuelSupplierOutlet]=" + fld;
            // sql collects the values, insert the column names, update the assignments and where
            // the match conditions. FuelSupplierOutlet, FuelVoucherAllocationFK and UsageDate are
            // the only fields added to where.
            sql += ", " + fld;
            insert += ", [FuelSupplierOutlet]";
            update += "," + NL + "  [FuelSupplierOutlet]=" + fld;
            /*  2. FuelVoucherAllocationFK */
            fld = valNull(FuelVoucherUsage.FuelVoucherAllocationFK.ToString(CultureInfo.InvariantCulture), true);
            where += NL + "AND [FuelVoucherAllocationFK]=" + fld;
            sql += ", " + fld;
            insert += ", [FuelVoucherAllocationFK]";
            update += "," + NL + "  [FuelVoucherAllocationFK]=" + fld;
            /*  3. UsageDate */
            fld = valNull(FuelVoucherUsage.UsageDate.ToDateString());
            where += NL + "AND [UsageDate]=" + fld;
            sql += ", " + fld;
            insert += ", [UsageDate]";
            update += "," + NL + "  [UsageDate]=" + fld;
            /*  4. AmountConsumed */
            fld = valNull(FuelVoucherUsage.AmountConsumed.ToString(CultureInfo.InvariantCulture), true);
            // AmountConsumed and the fields after it are values only, so a usage with a different
            // amount on the same outlet, allocation and date produces the same conditions.
            sql += ", " + fld;
            insert += ", [AmountConsumed]";
            update += "," + NL + "  [AmountConsumed]=" + fld;
            /*  5. EncryptedCardPIN */
            fld = valNull(FuelVoucherUsage.EncryptedCardPIN);
            sql += ", " + fld;
            insert += ", [EncryptedCardPIN]";
            update += "," + NL + "  [EncryptedCardPIN]=" + fld;
            /*  6. CreatedBy */
            fld = valNull(FuelVoucherUsage.CreatedBy.ToString(), true);
            sql += ", " + fld;
            insert += ", [CreatedBy]";
            update += "," + NL + "  [CreatedBy]=" + fld;
            /*  7. CreatedOn */
            fld = valNull(FuelVoucherUsage.CreatedOn.ToDateString());
            sql += ", " + fld;
            insert += ", [CreatedOn]";
            update += "," + NL + "  [CreatedOn]=" + fld;
            /*  8. UpdatedBy */
            fld = "NULL";
            // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
            // whatever the object holds.
            sql += ", " + fld;
            insert += ", [UpdatedBy]";
            update += "," + NL + "  [UpdatedBy]=" + fld;
            /*  9. UpdatedOn */
            fld = "NULL";
            sql += ", " + fld;
            insert += ", [UpdatedOn]";
            update += "," + NL + "  [UpdatedOn]=" + fld;
            /*  10. IsDeleted */
            fld = "0";
            sql += ", " + fld;
            insert += ", [IsDeleted]";
            update += "," + NL + "  [IsDeleted]=" + fld;

            // Perform DML
            var reader = await I(
                "FuelVoucherUsage",
                insert.Substring(2),
                sql.Substring(2),
                update.Substring(1),
                where.Substring(5).Replace(NL, ""));
            // Before the lists are passed, their leading separators are cut off and NL is removed
            // from the condition text. The reader that comes back is mapped by
            // DTO.FuelVoucherUsage.
            return DTO.FuelVoucherUsage(reader);
        }

        /// <summary>
        /// Update the changed fields of the record and return the resulting data
        /// </summary>
        private async static Task<List<FuelVoucherUsage>> UpdateFuelVoucherUsage(FuelVoucherUsage FuelVoucherUsage)
        {
            string sql = "";
            string fld = "";
            string fldo = "";
            string update = "";

            // Edit validation runs before the stored copy is loaded, and the stored copy is loaded
            // before any comparison.
            await BusinessLogic.ValidateBeforePost(FuelVoucherUsage, MyCode.Utils.CrudAction.Edit);
            FuelVoucherUsage FuelVoucherUsageO = await CRUD.GetOriginalFuelVoucherUsage(FuelVoucherUsage);
            /*  `EntryID`   */
            fld = valNull(FuelVoucherUsage.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the condition, so the key itself is never updated.
            sql += "" + NL + "AND [EntryID]=" + fld;
            /*  `FuelSupplierOutlet`   */
            fld = valNull(FuelVoucherUsage.FuelSupplierOutlet.ToString(CultureInfo.InvariantCulture), true);
            fldo = valNull(FuelVoucherUsageO.FuelSupplierOutlet.ToString(CultureInfo.InvariantCulture), true);
            // A column joins the update only when its formatted new value differs from the
            // formatted stored one; unchanged columns are not sent.
            if (fld != fldo) update += "," + NL + "  [FuelSupplierOutlet]=" + fld;
            /*  `FuelVoucherAllocationFK`   */
            fld = valNull(FuelVoucherUsage.FuelVoucherAllocationFK.ToString(CultureInfo.InvariantCulture), true);
            fldo = valNull(FuelVoucherUsageO.FuelVoucherAllocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (fld != fldo) update += "," + NL + "  [FuelVoucherAllocationFK]=" + fld;
            /*  `UsageDate`   */
            fld = valNull(FuelVoucherUsage.UsageDate.ToDateString());
            fldo = valNull(FuelVoucherUsageO.UsageDate.ToDateString());
            if (fld != fldo) update += "," + NL + "  [UsageDate]=" + fld;
            /*  `AmountConsumed`   */
            fld = valNull(FuelVoucherUsage.AmountConsumed.ToString(CultureInfo.InvariantCulture), true);
            fldo = valNull(FuelVoucherUsageO.AmountConsumed.ToString(CultureInfo.InvariantCulture), true);
            if (fld != fldo) update += "," + NL + "  [AmountConsumed]=" + fld;
            /*  `EncryptedCardPIN`   */
            fld = valNull(FuelVoucherUsage.EncryptedCardPIN);
            fldo = valNull(FuelVoucherUsageO.EncryptedCardPIN);
            if (fld != fldo) update += "," + NL + "  [EncryptedCardPIN]=" + fld;
            /*  `UpdatedBy`   */
            fld = valNull(FuelVoucherUsage.UpdatedBy.ToString(), true);
            fldo = valNull(FuelVoucherUsageO.UpdatedBy.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so an update keeps the original creator
            // and creation date.
            if (fld != fldo) update += "," + NL + "  [UpdatedBy]=" + fld;
            /*  `UpdatedOn`   */
            fld = valNull(FuelVoucherUsage.UpdatedOn.ToDateString());
            fldo = valNull(FuelVoucherUsageO.UpdatedOn.ToDateString());
            if (fld != fldo) update += "," + NL + "  [UpdatedOn]=" + fld;
            /*  `IsDeleted`   */
            fld = valNull(FuelVoucherUsage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fldo = valNull(FuelVoucherUsageO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            // If none of the comparisons added an assignment, the next line returns null and
            // nothing is written.
            if (fld != fldo) update += "," + NL + "  [IsDeleted]=" + fld;
            // Perform DML
            if (update == "") return null;
            // update.Substring(1) drops only the leading comma. The condition loses its leading
            // separator and NL, so for EntryID 5 it names only [EntryID]=5.
            var reader = await K(
                "FuelVoucherUsage",
                update.Substring(1),
                sql.Substring(5).Replace(NL, ""));
            return DTO.FuelVoucherUsage(reader);
        }

        /// <summary>
        /// Perform DELETE operation 
        /// </summary>
        /// <param name="FuelVoucherUsage">Primary key is needed to perform DELETE Operation</param>
        /// <returns>integer</returns>

        private async static Task<int> DeleteFuelVoucherUsage(FuelVoucherUsage FuelVoucherUsage)
        {
            string sql = "";
            string fld = "";

            // The delete needs both business validation and GetOriginalFuelVoucherUsage to pass;
            // the stored copy is loaded here for its checks.
            await BusinessLogic.ValidateBeforePost(FuelVoucherUsage, MyCode.Utils.CrudAction.Delete);
            FuelVoucherUsage FuelVoucherUsageO = await CRUD.GetOriginalFuelVoucherUsage(FuelVoucherUsage);
            /*  `EntryID`   */
            fld = FuelVoucherUsage.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fld)) fld = "NULL";
            // The condition holds only the key, so the delete targets a single EntryID.
            sql += "" + NL + "AND [EntryID]=" + fld;
            // Perform DELETE
            return await M(
                "FuelVoucherUsage",
                sql.Substring(5).Replace(NL, ""));
        }
        #endregion DML

        #region Other Methods
        /// <summary>
        /// Get the stored record and check that it may be changed
        /// </summary>
        /// <param name="FuelVoucherUsage">Record with primary key and row version</param>
        /// <returns>Stored record</returns>
        private async static Task<FuelVoucherUsage> GetOriginalFuelVoucherUsage(FuelVoucherUsage FuelVoucherUsage)
        {
            // An empty list, or more than one row, is reported as not found.
            List<FuelVoucherUsage> list = await CRUD.FuelVoucherUsage(FuelVoucherUsage.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found.");
            FuelVoucherUsage original = list[0];
            // A different SysRowVersion means the caller's copy is out of date, and the change is
            // refused.
            if (original.SysRowVersion != FuelVoucherUsage.SysRowVersion) throw new Exception("Record has been changed by another user.");
            // Further checks apply only to a change by someone other than the creator; a missing
            // UpdatedBy or CreatedBy skips them.
            if (FuelVoucherUsage.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != FuelVoucherUsage.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("[UserEntryID]=" + FuelVoucherUsage.UpdatedBy.Value.ToString() + " AND [IsAdmin]=1");
                // A Config row marking the editing user with IsAdmin = 1 allows the change at
                // once.
                if (config != null && config.Count > 0) return original;
                List<UserData> users = await DTO.UserData("@UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID=" + GetSessionValue(Sessions.SessionID, "NULL")
                    + ", @EntryID=" + original.CreatedBy.Value.ToString()
                    + ", @PageNo=1, @PageSize=1");
                // The creator lookup asks for a single row. If the creator is missing, inactive or
                // deleted, the change is allowed without the dbo.CanEditUserRecords test.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditUserRecords(" + FuelVoucherUsage.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a "0" from dbo.CanEditUserRecords, refuses the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change records created by another user.");
                    }
                }
            }
            return original;
        }

        /// <summary>
        /// Get the record with the given primary key
        /// </summary>
        /// <param name="EntryID"></param>  Primary Key
        /// <returns>List of data</returns>
        private async static Task<List<FuelVoucherUsage>> FuelVoucherUsage(int EntryID)
        {
            // Reads the table by key, with the id written as invariant digits.
            var reader = await V("SELECT * FROM [FuelVoucherUsage] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FuelVoucherUsage(reader);
        }

        /// <summary>
        /// Get the first page of records
        /// </summary>
        /// <returns>List of data</returns>
        private async static Task<List<FuelVoucherUsage>> FuelVoucherUsage()
        {
            // Passes the empty first argument and the default page number and size to ALL, as the
            // other default-page readers do.
            var reader = await V(ErpWeb.Services.Models.FuelVoucherUsage.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FuelVoucherUsage(reader);
        }

        #endregion
    }
}
