/*
 * Reads billed meters and creates, updates or deletes links between billed meters and customers,
 * using one pattern throughout: compose SQL text, call a Utils helper and map the reader through a
 * DTO method. Reads use a fixed table query, a stored procedure with validated arguments, or
 * BilledMeter.ALL with appended conditions. Every BilledMeterCustomer write first calls
 * BusinessLogic.ValidateBeforePost with its matching action. Update and delete then call ID(item)
 * before building their text, and update sends only the columns that changed.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<BilledMeter>> ReadBilledMeters(int entryId)
        {
            // entryId is an int, so only its digits, with an optional minus sign, are appended.
            SqlDataReader dr = await Utils.V("SELECT * FROM ____TableName WHERE EntryID = " + entryId.ToString());
            List<BilledMeter> result = DTO.BilledMeter(dr);
            return result;
        }

        /// <summary>
        /// Each argument must be "null" in any letter case or must parse, and checks run in order
        /// so the first bad value sets the message. The three ids go in bare, while fromDate passes
        /// through Utils.SingleQuotesExceptNull. For example, ("null","12","7",…) starts the text
        /// as "EXEC spBilledMeter_ADU null, 12, 7, ".
        /// </summary>
        public async static Task<List<BilledMeter>> ExecuteBilledMeter(string entryId, string billedMeterId, string clientId, string fromDate)
        {
            int tryConvert;
            if (entryId.ToLower() != "null" && !int.TryParse(entryId, out tryConvert))
                throw new Exception("Invalid value for EntryID");
            if (billedMeterId.ToLower() != "null" && !int.TryParse(billedMeterId, out tryConvert))
                throw new Exception("Invalid value for BldMtrID");
            if (clientId.ToLower() != "null" && !int.TryParse(clientId, out tryConvert))
                throw new Exception("Invalid value for ClientID");
            // DateTime.TryParse uses the current culture, and the parsed value is discarded.
            if (fromDate.ToLower() != "null" && !DateTime.TryParse(fromDate, out DateTime tryConvertDateTime))
                throw new Exception("Invalid value for FromDate");
            SqlDataReader dr = await Utils.V("EXEC spBilledMeter_ADU " + entryId + ", " + billedMeterId + ", " + clientId + ", " + Utils.SingleQuotesExceptNull(fromDate));
            List<BilledMeter> result = DTO.BilledMeter(dr);
            return result;
        }

        public async static Task<List<BilledMeter>> ReadAllBilledMeters(string scope, int first, int second)
        {
            // scope, first and second are forwarded unchanged to BilledMeter.ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BilledMeter.ALL(scope, first, second));
            List<BilledMeter> result = DTO.BilledMeter(dr);
            return result;
        }

        public async static Task<List<BilledMeter>> ReadBilledMetersSince(string scope, string authId, int lastEntryId, int first, int second)
        {
            // authId is parsed as a long, and the parsed number is appended rather than the raw
            // text.
            if (!long.TryParse(authId, out long authIdValue))
                throw new Exception("Invalid value for AuthID");
            // Both conditions start with AND after the ALL text. The EntryID condition is strict,
            // so a lastEntryId of 100 returns rows from 101 upward.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BilledMeter.ALL(scope, first, second) +
                " AND AuthID = " + authIdValue.ToString()
            + " AND EntryID > " + lastEntryId.ToString());
            List<BilledMeter> result = DTO.BilledMeter(dr);
            return result;
        }

        public async static Task<List<BilledMeter>> ReadBilledMetersWhere(string scope, int first, int second, string condition)
        {
            // condition is appended raw. A null or empty condition yields the plain ALL query.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BilledMeter.ALL(scope, first, second)
                + condition);
            List<BilledMeter> result = DTO.BilledMeter(dr);
            return result;
        }

        public async static Task<List<BilledMeterCustomer>> CreateBilledMeterCustomer(BilledMeterCustomer item)
        {
            // The four lists grow in step. compareColumns holds only BilledMeterFK and
            // DateStarted, so those two fields form the match passed as Utils.I's last argument.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string compareColumns = "";
            string newValue;
            string newValues = "";
            string updateColumns = "";
            newValue = Utils.valNull(item.BilledMeterFK.ToString(), true);
            compareColumns += " AND BilledMeterFK=" + newValue;
            newValues += ", " + newValue;
            columns += ", BilledMeterFK";
            updateColumns += ", BilledMeterFK=" + newValue;
            newValue = Utils.valNull(item.CustomerFK.ToString(), true);
            newValues += ", " + newValue;
            columns += ", CustomerFK";
            updateColumns += ", CustomerFK=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.DateStarted));
            compareColumns += " AND DateStarted=" + newValue;
            newValues += ", " + newValue;
            columns += ", DateStarted";
            updateColumns += ", DateStarted=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.DateStopped));
            newValues += ", " + newValue;
            columns += ", DateStopped";
            updateColumns += ", DateStopped=" + newValue;
            newValue = Utils.valNull(item.CreatedBy.ToString(), true);
            newValues += ", " + newValue;
            columns += ", CreatedBy";
            updateColumns += ", CreatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            newValues += ", " + newValue;
            columns += ", CreatedOn";
            updateColumns += ", CreatedOn=" + newValue;
            // A new link always starts with UpdatedBy and UpdatedOn as null and IsDeleted as 0,
            // whatever the item holds.
            newValue = "null";
            newValues += ", " + newValue;
            columns += ", UpdatedBy";
            updateColumns += ", UpdatedBy=" + newValue;
            newValue = "null";
            newValues += ", " + newValue;
            columns += ", UpdatedOn";
            updateColumns += ", UpdatedOn=" + newValue;
            newValue = "0";
            newValues += ", " + newValue;
            columns += ", IsDeleted";
            updateColumns += ", IsDeleted=" + newValue;

            // Substring(2) strips the leading ", " from each list, and Substring(5) strips " AND "
            // from the match. Every list has entries, so each cut always has text.
            SqlDataReader dr = await Utils.I("BilledMeterCustomers",
                columns.Substring(2),
                newValues.Substring(2),
                updateColumns.Substring(2),
                compareColumns.Substring(5)
                );

            List<BilledMeterCustomer> result = DTO.BilledMeterCustomer(dr);
            return result;
        }

        public async static Task<List<BilledMeterCustomer>> UpdateBilledMeterCustomer(BilledMeterCustomer item)
        {
            // Validated as an Edit. The row from ID(item) supplies the old values, and EntryID
            // alone forms the condition.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string columns = "";
            string compareColumns = "";
            string newValue;
            string oldValue;
            BilledMeterCustomer oldData = await ID(item);
            BilledMeterCustomer originalData = oldData;
            oldData = null;
            // EntryID only builds the condition and is never compared, so it cannot appear in the
            // SET list.
            newValue = Utils.valNull(item.EntryID.ToString(), true);
            compareColumns += " AND EntryID=" + newValue;
            // CreatedBy and CreatedOn are not compared, so this method never changes them.
            newValue = Utils.valNull(item.BilledMeterFK.ToString(), true);
            oldValue = Utils.valNull(originalData.BilledMeterFK.ToString(), true);
            if (newValue != oldValue) columns += ", BilledMeterFK=" + newValue;
            newValue = Utils.valNull(item.CustomerFK.ToString(), true);
            oldValue = Utils.valNull(originalData.CustomerFK.ToString(), true);
            if (newValue != oldValue) columns += ", CustomerFK=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.DateStarted));
            oldValue = Utils.valNull(Utils.ToDateString(originalData.DateStarted));
            if (newValue != oldValue) columns += ", DateStarted=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.DateStopped));
            oldValue = Utils.valNull(Utils.ToDateString(originalData.DateStopped));
            if (newValue != oldValue) columns += ", DateStopped=" + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(originalData.UpdatedBy.ToString(), true);
            if (newValue != oldValue) columns += ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(originalData.UpdatedOn));
            if (newValue != oldValue) columns += ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(), true);
            oldValue = Utils.valNull(originalData.IsDeleted.ToString(), true);
            if (newValue != oldValue) columns += ", IsDeleted=" + newValue;

            // When nothing differs, Utils.K is not called and the method returns null.
            if (columns == "")
                return null;

            // For example, if only DateStopped changed, columns ", DateStopped=<value>" becomes
            // "DateStopped=<value>" and the condition becomes "EntryID=<id>".
            SqlDataReader dr = await Utils.K("BilledMeterCustomers",
                columns.Substring(2),
                compareColumns.Substring(5)
                );
            List<BilledMeterCustomer> result = DTO.BilledMeterCustomer(dr);
            return result;
        }

        public async static Task<int> DeleteBilledMeterCustomer(BilledMeterCustomer item)
        {
            // Validated as a Delete, then ID(item) runs before the condition is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string compareColumns = "";
            string use = "";

            BilledMeterCustomer oldData = await ID(item);
            BilledMeterCustomer originalData = oldData;
            oldData = null;

            use = item.EntryID.ToString();
            if (string.IsNullOrEmpty(use))
                use = "null";
            compareColumns += " AND EntryID=" + use;
            // EntryID is the only condition, and the row count from Utils.M is returned unchanged.
            int nRowsAffected = await Utils.M("BilledMeterCustomers", compareColumns.Substring(5));

            return nRowsAffected;
        }
    }
}
