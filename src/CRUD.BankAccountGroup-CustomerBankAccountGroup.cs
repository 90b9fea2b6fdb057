/*
 * Lists BankAccountGroup rows and inserts, updates and deletes CustomerBankAccountGroup rows
 * within the CRUD partial class. The three CustomerBankAccountGroup write overloads are told apart
 * only by their parameters. One object inserts, an object with two ints updates, and an object
 * with one int deletes. Update and delete go through GetCustomerBankAccountGroupBefore, which
 * reads the stored row with a parameterized query, checks SysRowVersion and cross-user rights, and
 * throws before any write. Column and value lists are built by concatenation with Creator
 * separators, whose leading characters are cut off with Substring before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Method to list BankAccountGroup
        public static async Task<List<BankAccountGroup>> BankAccountGroup(string field, int index, int rows)
        {
            SqlDataReader dr = await Utils.V(Models.BankAccountGroup.ALL(field, index, rows));
            return DTO.BankAccountGroup(dr);
        }

        public static async Task<List<BankAccountGroup>> BankAccountGroup(string field, string sortName, int isError, int index, int rows)
        {
            // The sort name and the error flag are appended after the paged text, each behind its
            // own Creator separator.
            SqlDataReader dr = await Utils.V(Models.BankAccountGroup.ALL(field, index, rows) + Creator.BackSortName + sortName + Creator.BackIsError + isError.ToString(CultureInfo.InvariantCulture));
            return DTO.BankAccountGroup(dr);
        }

        public static async Task<List<BankAccountGroup>> BankAccountGroup(string field, int index, int rows, string filter)
        {
            // The filter is appended raw after the paged text, so it is validated by
            // IsFilterCondition first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.BankAccountGroup.ALL(field, index, rows) + filter);
            return DTO.BankAccountGroup(dr);
        }

        // Method to insert data in CustomerBankAccountGroup
        public static async Task<List<CustomerBankAccountGroup>> CustomerBankAccountGroup(CustomerBankAccountGroup o)
        {
            // Validation for a create runs before any text is built.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
           
            // Four texts grow in parallel. before holds column names, valueInsert the values,
            // beforeInsert the "column = value" pairs, and whereInsert a condition on the two key
            // columns.
            string before = (""), beforeInsert = (""), whereInsert = (""), valueInsert = (""), when;
            when = Utils.valNull(o.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the two foreign keys go into whereInsert. The audit and flag columns added
            // later appear only in the other three texts.
            whereInsert = (whereInsert) + (" and CustomerBankAccountFK = ") + (when);
            before = (before) + (Creator.BackColumn) + ("CustomerBankAccountFK");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("CustomerBankAccountFK = ") + (when);

            when = Utils.valNull(o.BankAccountGroupFK.ToString(CultureInfo.InvariantCulture), true);
            whereInsert = (whereInsert) + (" and BankAccountGroupFK = ") + (when);
            before = (before) + (Creator.BackColumn) + ("BankAccountGroupFK");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("BankAccountGroupFK = ") + (when);

            when = Utils.valNull(o.CreatedBy.ToString(), true);
            before = (before) + (Creator.BackColumn) + ("CreatedBy");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("CreatedBy = ") + (when);

            when = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            before = (before) + (Creator.BackColumn) + ("CreatedOn");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("CreatedOn = ") + (when);
            // The last three columns ignore the object: a new row gets UpdatedBy 0, UpdatedOn null
            // and IsDeleted 0.
            when = "0";
            before = (before) + (Creator.BackColumn) + ("UpdatedBy");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("UpdatedBy = ") + (when);
            when = "null";
            before = (before) + (Creator.BackColumn) + ("UpdatedOn");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("UpdatedOn = ") + (when);
            when = "0";
            before = (before) + (Creator.BackColumn) + ("IsDeleted");
            valueInsert = (valueInsert) + (Creator.BackValue) + (when);
            beforeInsert = (beforeInsert) + (Creator.BackColumn) + ("IsDeleted = ") + (when);
           
            // The lists each lose their first two characters, which assumes Creator.BackColumn and
            // Creator.BackValue are two characters long. The condition loses its leading " and ",
            // which is five characters. For example, " and CustomerBankAccountFK = 7 and
            // BankAccountGroupFK = 3" becomes "CustomerBankAccountFK = 7 and BankAccountGroupFK =
            // 3".
            SqlDataReader dr = await Utils.I(CrudCustomerBankAccountGroup.INSERT, (before).Substring(2), (valueInsert).Substring(2), (beforeInsert).Substring(2), (whereInsert).Substring(5).Replace(Creator.BackColumnEcuals, Creator.AndEcuals));
            return DTO.CustomerBankAccountGroup(dr); 
        }

        // Method to update data in CustomerBankAccountGroup
        public static async Task<List<CustomerBankAccountGroup>> CustomerBankAccountGroup(CustomerBankAccountGroup o, int actionOnFail, int isError)
        {
            // This overload is the update path. actionOnFail and isError only select it.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string whereInsert = "", dataBefore = "", whenBeforeInsert = "", when;
            // oBefore is the stored row. The call throws on a missing or stale row, or on denied
            // rights.
            CustomerBankAccountGroup oBefore = await GetCustomerBankAccountGroupBefore(o);
            when = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key condition starts with Creator.EcuelsEntryID, whose first five characters are
            // later cut by Substring(5).
            whereInsert = (whereInsert) + (Creator.EcuelsEntryID) + (when);
            when = Utils.valNull(o.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            whenBeforeInsert = Utils.valNull(oBefore.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is written only when its formatted new value differs from the stored one.
            if (when != whenBeforeInsert) dataBefore = (dataBefore) + (Creator.BackColumn) + ("CustomerBankAccountFK = ") + (when);
            when = Utils.valNull(o.BankAccountGroupFK.ToString(CultureInfo.InvariantCulture), true);
            whenBeforeInsert = Utils.valNull(oBefore.BankAccountGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (when != whenBeforeInsert) dataBefore = dataBefore + Creator.BackColumn + "BankAccountGroupFK = " + when;
            // A null UpdatedBy formats as an empty string on both sides, so two nulls count as
            // unchanged.
            when = Utils.valNull(o.UpdatedBy.ToString(), true);
            whenBeforeInsert = Utils.valNull(oBefore.UpdatedBy.ToString(), true);
            if (when != whenBeforeInsert) dataBefore = dataBefore + Creator.BackColumn + "UpdatedBy = " + when;
            when = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            whenBeforeInsert = Utils.valNull(Utils.ToDateString(oBefore.UpdatedOn));
            if (when != whenBeforeInsert) dataBefore = (dataBefore) + (Creator.BackColumn) + ("UpdatedOn = ") + (when);
            when = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            whenBeforeInsert = Utils.valNull(oBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (when != whenBeforeInsert) dataBefore = dataBefore + Creator.BackColumn + "IsDeleted = " + when;
           
            // When nothing changed, the method returns null and skips the database call.
            if (dataBefore == "") return null;
            SqlDataReader dr = await Utils.K(CrudCustomerBankAccountGroup.UPDATE, (dataBefore).Substring(2), (whereInsert).Substring(5).Replace(Creator.BackColumnEcuals, Creator.AndEcuals));
            return DTO.CustomerBankAccountGroup(dr);
        }

        // Method to delete data in CustomerBankAccountGroup
        public static async Task<int> CustomerBankAccountGroup(CustomerBankAccountGroup o, int makeMe)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string where = "", numString = "";
            // The stored row is fetched only for its checks, which throw before the delete is
            // sent.
            CustomerBankAccountGroup oBefore = await GetCustomerBankAccountGroupBefore(o);
            numString = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(numString)) numString = "0";
            where = where + Creator.EcuelsEntryID + numString;
            // The int from M is returned to the caller unchanged.
            int n = await Utils.M(CrudCustomerBankAccountGroup.DELETE, (where).Substring(5).Replace(Creator.BackColumnEcuals, Creator.AndEcuals));
            return n;
        }

        // Method to read the stored CustomerBankAccountGroup and check that it may be changed
        private static async Task<CustomerBankAccountGroup> GetCustomerBankAccountGroupBefore(CustomerBankAccountGroup o)
        {
            // The stored row is read through the parameterized EntryID overload at the end of this
            // file.
            List<CustomerBankAccountGroup> list = await CustomerBankAccountGroup(o.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found.");
            CustomerBankAccountGroup current = list[0];
            // The method refuses the change when the caller's SysRowVersion no longer matches the
            // stored row.
            if (current.SysRowVersion != o.SysRowVersion) throw new Exception("The record was changed by another user.");

            // The rights checks apply only when the updating user and the creator are both known
            // and differ.
            if (o.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != o.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" where UserFK = " + o.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // Any non-deleted Config row for the updating user grants the change at once.
                if (config != null && config.Count > 0) return current;

                // Missing session values fall back to "0". The session id is quoted and one row of
                // the creator's data is requested.
                List<UserData> users = await DTO.UserData("@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @EntryID = " + current.CreatedBy.Value.ToString() + ", @Index = 1, @Rows = 1");
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The scalar from dbo.CanEditUserRecords decides the outcome. No rows, or a
                    // value of "0", throws.
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditUserRecords(" + o.UpdatedBy.Value.ToString() + Creator.BackValue + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return current;
        }

        public static async Task<List<CustomerBankAccountGroup>> CustomerBankAccountGroup(int EntryID)
        {
            // EntryID is passed as a SqlParameter instead of being spliced into the query text.
            return DTO.CustomerBankAccountGroup(await Utils.V("SELECT * FROM [dbo].[tbCustomerBankAccountGroup] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
