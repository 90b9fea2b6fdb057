/*
 * Reads SkillsRank pages and implements create, update, delete and a pre-change check for
 * CustomerBankTsa rows in [BR_API].[tblCustomerBank]. Create and Update both run
 * BusinessLogic.ValidateBeforePost and build their strings field by field. Those strings are
 * comma-separated column, value and column=value lists plus an AND-joined key condition, each
 * trimmed of its leading separator before going to Utils.I or Utils.K. Update and Delete first
 * call CheckBeforeChange, which loads the stored row through the parameterised
 * CustomerBankTsa(int) lookup and enforces SysRowVersion equality. When the editor is not the
 * creator, it also runs config, session and admin-flag queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // READ

        public static async Task<List<SkillsRank>> SkillsRank(string filter, int top, int skip)
        {
            // The three arguments go to SkillsRank.ALL unchanged, and DTO.SkillsRank maps the
            // reader.
            SqlDataReader rdr = await Utils.V(Models.SkillsRank.ALL(filter, top, skip));
            return DTO.SkillsRank(rdr);
        }


        /// <summary>
        /// Appends " WHERE field = value" after the ALL text; field must pass IsColumnName and
        /// value is written in invariant digits, e.g. Rank and 3 give " WHERE Rank = 3".
        /// </summary>
        private static async Task<List<SkillsRank>> ALLByField(string filter, string field, int value, int top, int skip)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader rdr = await Utils.V(Models.SkillsRank.ALL(filter, top, skip) + " WHERE " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.SkillsRank(rdr);
        }


        private static async Task<List<SkillsRank>> ALLWithClause(string filter, int top, int skip, string clause)
        {
            // The clause is appended with no separator and must pass IsFilterCondition.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.SkillsRank.ALL(filter, top, skip) + clause);

            return DTO.SkillsRank(rdr);
        }

        //CREATE

        public async static Task<List<CustomerBankTsa>> Create(CustomerBankTsa item)
        {
            // Validation happens before any string is built, so an invalid item throws without a
            // query.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // Five strings grow together (column names, the AND key condition that identifies the
            // row, the value list and column=value pairs) with value as scratch; every append
            // starts with a separator that is trimmed off at the end.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string pairs = "";

            // Only CustomerFK and BankFK join the key condition; the other fields go only into
            // columns, values and pairs.
            value = Utils.valNull(item.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND CustomerFK=" + value;
            values = values + ", " + value;
            columns = columns + ", CustomerFK";
            pairs = pairs + ", CustomerFK=" + value;

            value = Utils.valNull(item.BankFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND BankFK=" + value;
            values = values + ", " + value;
            columns = columns + ", BankFK";
            pairs = pairs + ", BankFK=" + value;

            value = Utils.valNull(item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns = columns + ", CustomerBankAccountFK";
            pairs = pairs + ", CustomerBankAccountFK=" + value;

            // Clientname uses valNull without the second argument, unlike the id fields.
            value = Utils.valNull(item.Clientname);
            values = values + ", " + value;
            columns = columns + ", Clientname";
            pairs = pairs + ", Clientname=" + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns = columns + ", CreatedBy";
            pairs = pairs + ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + ", " + value;
            columns = columns + ", CreatedOn";
            pairs = pairs + ", CreatedOn=" + value;

            // UpdatedBy and UpdatedOn are written as SQL NULL and IsDeleted as 0 regardless of the
            // item, so a new row never carries update data.
            value = "NULL";
            values = values + ", " + value;
            columns = columns + ", UpdatedBy";
            pairs = pairs + ", UpdatedBy=" + value;

            value = "NULL";
            values = values + ", " + value;
            columns = columns + ", UpdatedOn";
            pairs = pairs + ", UpdatedOn=" + value;

            value = "0";
            values = values + ", " + value;
            columns = columns + ", IsDeleted";
            pairs = pairs + ", IsDeleted=" + value;

            // Substring(2) drops ", " from the lists and Substring(5) drops " AND " from the key,
            // so " AND CustomerFK=4 AND BankFK=9" becomes "CustomerFK=4 AND BankFK=9"; double
            // quotes in the key become single quotes.
            SqlDataReader dr = await Utils.I("[BR_API].[tblCustomerBank]", columns.Substring(2), values.Substring(2), pairs.Substring(2), where.Substring(5).Replace("\"", "'"));

            return DTO.CustomerBankTsa(dr);
        }

        //UPDATE

        public async static Task<List<CustomerBankTsa>> Update(CustomerBankTsa item)
        {
            // Validation runs with the Edit action before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string pairs = "";
            string where = "";
            string value = "";
            string oldValue = "";

            // CheckBeforeChange throws on a missing row, a different SysRowVersion or an
            // unprivileged cross-user edit; the row it returns is the baseline for every
            // comparison below.
            CustomerBankTsa oldDataForComparing = await CheckBeforeChange(item);

            // EntryID forms the key only and is never written.
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID=" + value;

            // A field joins pairs only when its new formatted text differs from the stored one;
            // e.g. BankFK 9 against stored 9 adds nothing, while 12 against 9 adds ", BankFK=12".
            value = Utils.valNull(item.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldDataForComparing.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if ((value != oldValue)) pairs = pairs + ", CustomerFK=" + value;

            value = Utils.valNull(item.BankFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldDataForComparing.BankFK.ToString(CultureInfo.InvariantCulture), true);
            if ((value != oldValue)) pairs = pairs + ", BankFK=" + value;

            value = Utils.valNull(item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldDataForComparing.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if ((value != oldValue)) pairs = pairs + ", CustomerBankAccountFK=" + value;

            value = Utils.valNull(item.Clientname);
            oldValue = Utils.valNull(oldDataForComparing.Clientname);
            if ((value != oldValue)) pairs = pairs + ", Clientname=" + value;

            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldDataForComparing.UpdatedBy.ToString(), true);
            if ((value != oldValue)) pairs = pairs + ", UpdatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldDataForComparing.UpdatedOn));
            if ((value != oldValue)) pairs = pairs + ", UpdatedOn=" + value;

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldDataForComparing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((value != oldValue)) pairs = pairs + ", IsDeleted=" + value;

            // With no difference no statement is sent, and the caller gets null rather than a
            // list.
            if ((pairs == ""))
            {
                //there would be no update at all
                return null;
            }

            // Both strings are trimmed of their leading separator and passed to Utils.K with the
            // table name, and DTO.CustomerBankTsa maps the reader.
            SqlDataReader dr = await Utils.K("[BR_API].[tblCustomerBank]", pairs.Substring(2), where.Substring(5).Replace("\"", "'"));
            return DTO.CustomerBankTsa(dr);
        }

        public async static Task<int> Delete(CustomerBankTsa item) //delete
        {
            // Returns the int from Utils.M after validation and CheckBeforeChange; the delete is
            // keyed only on EntryID.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string where = "";
            string entryId = "";

            CustomerBankTsa oldDataForComparing = await CheckBeforeChange(item);

            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "NULL";
            where = where + " AND EntryID=" + entryId;

            // Substring(5) removes " AND ", leaving "EntryID=42" for EntryID 42.
            return await Utils.M("[BR_API].[tblCustomerBank]", where.Substring(5).Replace("\"", "'"));
        }

        //_________________________________________

        public async static Task<CustomerBankTsa> CheckBeforeChange(CustomerBankTsa item)
        {
            // Loads the stored row with the parameterised lookup below; zero matches and several
            // matches throw the same "No register found" message.
            List<CustomerBankTsa> found = await CustomerBankTsa(item.EntryID);
            CustomerBankTsa oldData;
            if ((found == null || found.Count != 1)) throw new Exception("tsa-cus-01 No register found");

            oldData = found[0];

            // SysRowVersion must match the caller's copy exactly, otherwise the change is
            // rejected.
            if ((oldData.SysRowVersion != item.SysRowVersion)) throw new Exception("The row version has been changed from the system after your read.");

            if ((item.UpdatedBy != null) && (oldData.CreatedBy != null) && (oldData.CreatedBy.Value != item.UpdatedBy.Value))
            {
                //the records are created by two different users, therefore we have the priviledged or not case here:
                List<Config> configs = await DTO.Config("UserRecordLevel" + item.UpdatedBy.Value.ToString() + "_IsAdmin");
                // A non-empty config result for the editor skips every further check, and the
                // stored row is returned.
                if ((configs == null || configs.Count == 0))
                {
                    //maybe the user is not admin, so we have to check it by the lower priviledge
                    List<UserData> users = await DTO.UserData("DECLARE @SessionID int = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "; DECLARE @SessionCulture VarChar(10) = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'; EXEC [BR_API].[CheckSession] @SessionID, " + oldData.CreatedBy.Value.ToString() + ", @SessionCulture, " + 1.ToString() + ", " + 1.ToString());

                    // Without an active, undeleted session user row, the admin query is skipped
                    // and the change is allowed.
                    if ((users != null) && (users.Count > 0) && (users[0].IsActive) && !users[0].IsDeleted)
                    {
                        // Collects the distinct IsAdmin values of the editor and the creator. The
                        // change fails if nothing comes back or the first value read is "0", and
                        // with no ORDER BY the database decides which distinct value comes first.
                        DataTable table = await Utils.GetDTAsync("SELECT DISTINCT IsAdmin FROM tblSysUser_MoreDetails WHERE EntryID IN(" + item.UpdatedBy.Value.ToString() + ", " + oldData.CreatedBy.Value.ToString() + ")", false, "", "");
                        if ((table == null) || (table.Rows.Count == 0) || (table.Rows[0][0].ToString() == "0"))
                            throw new Exception("The user's priviledge to delete this record is not enough");
                    }
                }
            }

            return oldData;
        }

        //-----------------HELPER FUNCTIONS

        public async static Task<List<CustomerBankTsa>> CustomerBankTsa(int EntryID)
        {
            // Passes the key as a SqlParameter; the twelve selected columns include SysRowVersion,
            // which CheckBeforeChange compares.
            SqlDataReader dr = await Utils.V("SELECT [BR_API].[tblCustomerBank].EntryID "
                 + ", [BR_API].[tblCustomerBank].CustomerFK "
                 + ", [BR_API].[tblCustomerBank].BankFK "
                 + ", [BR_API].[tblCustomerBank].CustomerBankAccountFK "
                 + ", [BR_API].[tblCustomerBank].Clientname "
                 + ", [BR_API].[tblCustomerBank].CreatedBy "
                 + ", [BR_API].[tblCustomerBank].CreatedOn "
                 + ", [BR_API].[tblCustomerBank].UpdatedBy "
                 + ", [BR_API].[tblCustomerBank].UpdatedOn "
                 + ", [BR_API].[tblCustomerBank].IsDeleted "
                 + ", [BR_API].[tblCustomerBank].SysRowVersion "
                 + ", [BR_API].[tblCustomerBank].SysRef FROM [BR_API].[tblCustomerBank] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.CustomerBankTsa(dr);
        }
    }
}
