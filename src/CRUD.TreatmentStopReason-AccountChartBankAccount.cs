/*
 * Pages TreatmentStopReason rows with a checked filter, and creates, edits, deletes and reads
 * AccountChartBankAccount rows. Create accumulates four strings with one entry per field and
 * passes them with the table name to Utils.I. Edit builds only the changed assignments for
 * Utils.K, and Delete builds an EntryID condition for Utils.M. Edit and Delete first call
 * BusinessLogic.ValidateBeforePost, then GetCurrentForUpdate, which reloads the row through
 * AccountChartBankAccount(int) and throws on a missing row, a changed SysRowVersion or a refused
 * owner check.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TreatmentStopReason>> TreatmentStopReason(string lastRowID, int currentPage, int pageSize, string filters)
        {
            // The filters text is appended unaltered after ALL's paged text, so IsFilterCondition
            // must accept it first.
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            return DTO.TreatmentStopReason(await Utils.V(Models.TreatmentStopReason.ALL(lastRowID, currentPage, pageSize) + filters));
        }

        public static async Task<List<AccountChartBankAccount>> Create(AccountChartBankAccount accountchartbankaccount)
        {
            await BusinessLogic.ValidateBeforePost(accountchartbankaccount, Utils.CrudAction.Create);

            // QueryFieldsFK gathers piece+value pairs and QueryFields plain column names, each
            // ending in a comma. QueryValues gathers the values, each behind A.OTWB.B(2226), and
            // QueryIndex gathers conditions for AccountChartFK, BankFK, DateStarted and
            // DateStopped only. Id is reused for the formatted value of the current field.
            string QueryFieldsFK = "", QueryFields = "", QueryValues = "", QueryIndex = "", Id = "0";

            Id = Utils.valNull(accountchartbankaccount.AccountChartFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            QueryFieldsFK += A.OTWB.B(1690762) + Id;
            QueryFields += "AccountChartFK" + ",";
            QueryValues += A.OTWB.B(2226) + Id;
            QueryIndex += A.OTWB.B(1690684) + Id;

            Id = Utils.valNull(accountchartbankaccount.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            QueryFieldsFK += A.OTWB.B(1495915) + Id;
            QueryFields += "BankFK" + ",";
            QueryValues += A.OTWB.B(2226) + Id;
            QueryIndex += A.OTWB.B(1495869) + Id;

            // CustomerBankAccountFK is written but is not part of QueryIndex.
            Id = Utils.valNull(accountchartbankaccount.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            QueryFieldsFK += A.OTWB.B(1494491) + Id;
            QueryFields += "CustomerBankAccountFK" + ",";
            QueryValues += A.OTWB.B(2226) + Id;

            Id = Utils.valNull(Utils.ToDateString(accountchartbankaccount.DateStarted));
            QueryFieldsFK += A.OTWB.B(1494610) + Id;
            QueryFields += "DateStarted" + ",";
            QueryValues += A.OTWB.B(2226) + Id;
            QueryIndex += A.OTWB.B(1494544) + Id;

            Id = Utils.valNull(Utils.ToDateString(accountchartbankaccount.DateStopped));
            QueryFieldsFK += A.OTWB.B(1494709) + Id;
            QueryFields += "DateStopped" + ",";
            QueryValues += A.OTWB.B(2226) + Id;
            QueryIndex += A.OTWB.B(1494643) + Id;

            Id = Utils.valNull(accountchartbankaccount.CreatedBy.ToString(), true);
            QueryFieldsFK += A.OTWB.B(1492308) + Id;
            QueryFields += "CreatedBy" + ",";
            QueryValues += A.OTWB.B(2226) + Id;

            Id = Utils.valNull(Utils.ToDateString(accountchartbankaccount.CreatedOn));
            QueryFieldsFK += A.OTWB.B(1492360) + Id;
            QueryFields += "CreatedOn" + ",";
            QueryValues += A.OTWB.B(2226) + Id;

            // Whatever the input holds, UpdatedBy, UpdatedOn and IsDeleted take fixed A.OTWB.B
            // values.
            Id = A.OTWB.B(1525);
            QueryFieldsFK += A.OTWB.B(1492412) + Id;
            QueryFields += "UpdatedBy" + ",";
            QueryValues += A.OTWB.B(2226) + Id;

            Id = A.OTWB.B(1525);
            QueryFieldsFK += A.OTWB.B(1492464) + Id;
            QueryFields += "UpdatedOn" + ",";
            QueryValues += A.OTWB.B(2226) + Id;

            Id = A.OTWB.B(1534);
            QueryFieldsFK += A.OTWB.B(1492516) + Id;
            QueryFields += "IsDeleted" + ",";
            QueryValues += A.OTWB.B(2226) + Id;

            // The four strings are trimmed with Substring and passed to Utils.I in the order
            // fields, values, pairs, index. In the index the first five characters are cut and
            // every '']' becomes ')]'. The converted result is returned.
            return DTO.AccountChartBankAccount(await Utils.I("AccountChartBankAccount", QueryFields.Substring(2), QueryValues.Substring(2), QueryFieldsFK.Substring(2), QueryIndex.Substring(5).Replace("'']", "')]")));
        }

        public static async Task<List<AccountChartBankAccount>> Edit(AccountChartBankAccount accountchartbankaccount)
        {
            await BusinessLogic.ValidateBeforePost(accountchartbankaccount, Utils.CrudAction.Edit);

            string QueryFields = "", QueryIndex = "", Id = "0";
            // Despite its name, newaccountchartbankaccount receives the stored row from
            // GetCurrentForUpdate. Each comparison below therefore sets the input value against
            // the stored one.
            var oldaccountchartbankaccount = await GetCurrentForUpdate(accountchartbankaccount);
            AccountChartBankAccount newaccountchartbankaccount = oldaccountchartbankaccount;
            oldaccountchartbankaccount = null;

            Id = Utils.valNull(accountchartbankaccount.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // QueryIndex holds only the EntryID condition that picks the row to update.
            QueryIndex += A.OTWB.B(1492638) + Id;

            // A field is added to QueryFields only when its formatted input text differs from the
            // stored text, so a changed BankFK alone gives a single piece+value entry. CreatedBy
            // and CreatedOn are not compared, so an edit never changes them.
            Id = Utils.valNull(accountchartbankaccount.AccountChartFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            var Id1 = Utils.valNull(newaccountchartbankaccount.AccountChartFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1690762) + Id;
            }

            Id = Utils.valNull(accountchartbankaccount.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Id1 = Utils.valNull(newaccountchartbankaccount.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1495915) + Id;
            }

            Id = Utils.valNull(accountchartbankaccount.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Id1 = Utils.valNull(newaccountchartbankaccount.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1494491) + Id;
            }

            Id = Utils.valNull(Utils.ToDateString(accountchartbankaccount.DateStarted));
            Id1 = Utils.valNull(Utils.ToDateString(newaccountchartbankaccount.DateStarted));
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1494610) + Id;
            }

            Id = Utils.valNull(Utils.ToDateString(accountchartbankaccount.DateStopped));
            Id1 = Utils.valNull(Utils.ToDateString(newaccountchartbankaccount.DateStopped));
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1494709) + Id;
            }

            Id = Utils.valNull(accountchartbankaccount.UpdatedBy.ToString(), true);
            Id1 = Utils.valNull(newaccountchartbankaccount.UpdatedBy.ToString(), true);
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1492412) + Id;
            }

            Id = Utils.valNull(Utils.ToDateString(accountchartbankaccount.UpdatedOn));
            Id1 = Utils.valNull(Utils.ToDateString(newaccountchartbankaccount.UpdatedOn));
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1492464) + Id;
            }

            Id = Utils.valNull(accountchartbankaccount.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Id1 = Utils.valNull(newaccountchartbankaccount.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Id != Id1)
            {
                QueryFields += A.OTWB.B(1492516) + Id;
            }

            // With nothing changed the method returns null and Utils.K is not called.
            if (QueryFields == "")
            {
                return null; //No Update
            }

            // QueryFields drops its first two characters before Utils.K. QueryIndex drops its
            // first five, and every '']' in it becomes ')]'.
            return DTO.AccountChartBankAccount(await Utils.K("AccountChartBankAccount", QueryFields.Substring(2), QueryIndex.Substring(5).Replace("'']", "')]")));
        }

        public static async Task<int> Delete(AccountChartBankAccount accountchartbankaccount)
        {
            await BusinessLogic.ValidateBeforePost(accountchartbankaccount, Utils.CrudAction.Delete);

            // Called for its checks: a stale row or a refused owner check throws before Utils.M
            // runs.
            var oldaccountchartbankaccount = await GetCurrentForUpdate(accountchartbankaccount);
            AccountChartBankAccount newaccountchartbankaccount = oldaccountchartbankaccount;
            oldaccountchartbankaccount = null;

            string QueryIndex = "", Id = accountchartbankaccount.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Id)) Id = A.OTWB.B(1525);
            QueryIndex += A.OTWB.B(1492638) + Id;

            // Utils.M receives the table name and the EntryID condition without its first five
            // characters; its int is returned.
            return await Utils.M("AccountChartBankAccount", QueryIndex.Substring(5).Replace("'']", "')]"));
        }

        private static async Task<AccountChartBankAccount> GetCurrentForUpdate(AccountChartBankAccount accountchartbankaccount)
        {
            // Loads through the int overload, which binds EntryID as a SqlParameter. Exactly one
            // row must come back.
            var currentaccountchartbankaccounts = await AccountChartBankAccount(accountchartbankaccount.EntryID);
            if (currentaccountchartbankaccounts == null || currentaccountchartbankaccounts.Count != 1) throw new Exception(A.OTWB.B(1492669));

            AccountChartBankAccount currentaccountchartbankaccount = currentaccountchartbankaccounts[0];
            // A SysRowVersion that differs from the caller's copy throws A.OTWB.B(1492740).
            if (currentaccountchartbankaccount.SysRowVersion != accountchartbankaccount.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            // The owner check runs only when UpdatedBy and CreatedBy are both set and differ.
            if (accountchartbankaccount.UpdatedBy.HasValue && currentaccountchartbankaccount.CreatedBy.HasValue && currentaccountchartbankaccount.CreatedBy.Value != accountchartbankaccount.UpdatedBy.Value)
            {
                var configs = await DTO.Config(A.OTWB.B(14533) + accountchartbankaccount.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any Config row for the updater returns the stored row at once, skipping the user
                // and permission queries.
                if (configs != null && configs.Count > 0)
                {
                    return currentaccountchartbankaccount;
                }

                var users = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + currentaccountchartbankaccount.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted user row for the session and the creator leads to the
                // permission query. With none, the stored row is returned after the if.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var permissions = await Utils.GetDTAsync(A.OTWB.B(1492892) + accountchartbankaccount.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + currentaccountchartbankaccount.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    // No table, no rows, or a first cell equal to A.OTWB.B(1534) throws
                    // A.OTWB.B(1492988).
                    if (permissions == null || permissions.Rows.Count == 0 || permissions.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return currentaccountchartbankaccount;
        }

        public static async Task<List<AccountChartBankAccount>> AccountChartBankAccount()
        {
            // An empty condition with the default page number and page size.
            return DTO.AccountChartBankAccount(await Utils.V(Models.AccountChartBankAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<AccountChartBankAccount>> AccountChartBankAccount(int EntryID)
        {
            // EntryID is bound to @EntryID through a SqlParameter instead of being concatenated
            // into the text.
            return DTO.AccountChartBankAccount(await Utils.V("SELECT * FROM [dbo].[tbAccountChartBankAccount] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
