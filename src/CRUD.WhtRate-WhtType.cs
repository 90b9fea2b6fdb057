/*
 * Reads WhtRate rows and runs Post, Put and Delete for WhtType records by building SQL text and
 * passing it to Utils helpers. Each read sends a query string to Utils.V and maps the reader
 * through DTO.WhtRate. Each write first awaits BusinessLogic.ValidateBeforePost, then builds
 * column, value and log strings and hands them to Utils.I, Utils.K or Utils.M. Put and Delete call
 * WhtTypeLockCheck before building their SQL, so a missing row or a changed SysRowVersion stops
 * the write with an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WhtRate>> WhtRate()
        {
            // Passes an empty search with the default page number and page size from Utils.
            var rdr = await Utils.V(Models.WhtRate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var vm = DTO.WhtRate(rdr);
            return vm;
        }
        public static async Task<List<WhtRate>> WhtRate(string search, int page, int rows)
        {
            var rdr = await Utils.V(Models.WhtRate.ALL(search, page, rows));
            var vm = DTO.WhtRate(rdr);
            return vm;
        }
        public static async Task<List<WhtRate>> WhtRate(int id)
        {
            // ALL() with no arguments gives the base query, and the ID condition is appended to
            // it; the invariant culture keeps the id a plain integer literal such as 1234.
            var rdr = await Utils.V(Models.WhtRate.ALL() + " AND ID = " + id.ToString(CultureInfo.InvariantCulture));
            var vm = DTO.WhtRate(rdr);
            return vm;
        }
        public static async Task<List<WhtRate>> WhtRate(string whtrateid, string whtratedate, string whtratevalue)
        {
            Int32 filternowhtrateid = 0;
            DateTime filterwhtratedate;
            Int32 filternowhtratevalue = 0;

            // The value in Config.txtADVANCESearchValues marks a filter as not given, and it is
            // compared against the lowercased input; any other value must parse or the method
            // throws.
            if (whtrateid.ToLower() != Models.Config.txtADVANCESearchValues && !Int32.TryParse(whtrateid, out filternowhtrateid)) { throw new Exception(ErpWebResource.AlertFilterSalesQuotDateFormat); }
            // The parsed date only checks the format; the raw string, not filterwhtratedate, is
            // what goes into the query.
            if (whtratedate.ToLower() != Models.Config.txtADVANCESearchValues && !DateTime.TryParse(whtratedate, out filterwhtratedate)) { throw new Exception(ErpWebResource.AlertFilterBankReconciliationDateFormat); }
            if (whtratevalue.ToLower() != Models.Config.txtADVANCESearchValues && !Int32.TryParse(whtratevalue, out filternowhtratevalue)) { throw new Exception(ErpWebResource.AlertFilterSalesInvoiceNoFormat); }
            
            // ID and date are matched as prefixes with LIKE 'value%' after doubling single quotes,
            // so whtrateid "12" matches IDs 12, 120 and 1234; the value filter is an exact integer
            // match, added only when the input is not the marker.
            var rdr = await Utils.V(Models.WhtRate.ALL() +
                    " AND [ID] LIKE '" + whtrateid.Replace("'", "''") +
                    "%' AND [WhtRateDate] LIKE '" + whtratedate.Replace("'", "''") +
                    "%'" + (whtratevalue.ToLower() == Models.Config.txtADVANCESearchValues ? "" : " AND [WhtRateValue] = " + filternowhtratevalue.ToString(CultureInfo.InvariantCulture)));
            var vm = DTO.WhtRate(rdr);
            return vm;
        }
        public static async Task<List<WhtRate>> WhtRate(string search, string whtratedate, int whtratevalue, int page, int rows)
        {
            // A null whtratedate becomes an empty string, so the condition becomes LIKE '%'.
            var rdr = await Utils.V(Models.WhtRate.ALL(search, page, rows) +
                " AND [WhtRateDate] LIKE '" + (whtratedate ?? "").Replace("'", "''") +
                "%' AND [WhtRateValue] = " + whtratevalue.ToString(CultureInfo.InvariantCulture));
            var vm = DTO.WhtRate(rdr);
            return vm;
        }
        public static async Task<List<WhtRate>> WhtRate(string search, int page, int rows, string filter)
        {
            // The filter is appended raw after the query from ALL, so it must first be accepted by
            // IsFilterCondition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(Models.WhtRate.ALL(search, page, rows) + filter);
            var vm = DTO.WhtRate(rdr);
            return vm;
        }

        public static async Task<List<WhtType>> Post(WhtType record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            string Columns = "";
            string Values = "";
            string Value = "";
            string fieldsToLog = "";
            string valuesToLog = "";

            // Values collects only WhtTypeName; the audit fields below go into Columns and the log
            // strings only.
            Value = Utils.valNull(record.WhtTypeName);
            Values += ErpWebResource.ChrComma + Value;
            valuesToLog += ErpWebResource.ChrComma + Value;
            fieldsToLog += ErpWebResource.ChrComma + "WhtTypeName";
            Columns += ", [WhtTypeName] = " + Value;
            
            Value = Utils.valNull(record.CreatedBy.ToString(), true);
            valuesToLog += ErpWebResource.ChrComma + Value;
            fieldsToLog += ErpWebResource.ChrComma + "CreatedBy";
            Columns += ", [CreatedBy] = " + Value;
            Value = Utils.valNull(Utils.ToDateString(record.CreatedOn));
            valuesToLog += ErpWebResource.ChrComma + Value;
            fieldsToLog += ErpWebResource.ChrComma + "CreatedOn";
            Columns += ", [CreatedOn] = " + Value;
            // A new row always starts with UpdatedBy and UpdatedOn set to ErpWebResource.Zero and
            // IsDeleted set to ErpWebResource.False, whatever the record holds.
            Value = ErpWebResource.Zero;
            valuesToLog += ErpWebResource.ChrComma + Value;
            fieldsToLog += ErpWebResource.ChrComma + "UpdatedBy";
            Columns += ", [UpdatedBy] = " + Value;
            Value = ErpWebResource.Zero;
            valuesToLog += ErpWebResource.ChrComma + Value;
            fieldsToLog += ErpWebResource.ChrComma + "UpdatedOn";
            Columns += ", [UpdatedOn] = " + Value;
            Value = ErpWebResource.False;
            valuesToLog += ErpWebResource.ChrComma + Value;
            fieldsToLog += ErpWebResource.ChrComma + "IsDeleted";
            Columns += ", [IsDeleted] = " + Value;

            // Each builder starts with a separator that Substring removes; Values drops ChrComma
            // plus one more character, and each remaining ChrComma is replaced by "', '".
            var rdr = await Utils.I(Models.WhtType.Table, 
                fieldsToLog.Substring(2), 
                valuesToLog.Substring(2), 
                Columns.Substring(2), 
                Values.Substring(ErpWebResource.ChrComma.Length + 1).Replace(ErpWebResource.ChrComma, "', '")
                );
            var vm = DTO.WhtType(rdr);
            return vm;
        }
        
        public static async Task<List<WhtType>> Put(WhtType record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);

            string Values = "";
            string currentValues = "";
            string Value = "";
            string OriginalValue = "";

            // The row returned by the lock check is the stored state that each field is compared
            // against.
            var original = await WhtTypeLockCheck(record);

            Value = Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            currentValues += " AND [EntryID] = '" + Value;

            Value = Utils.valNull(record.WhtTypeName);
            OriginalValue = Utils.valNull(original.WhtTypeName);
            // Only fields whose formatted value differs from the stored one are added to the SET
            // list.
            if (Value != OriginalValue) Values += ", [WhtTypeName] = " + Value;

            Value = Utils.valNull(record.UpdatedBy.ToString(), true);
            OriginalValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (Value != OriginalValue) Values += ", [UpdatedBy] = " + Value;
            Value = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            OriginalValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (Value != OriginalValue) Values += ", [UpdatedOn] = " + Value;

            Value = Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OriginalValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OriginalValue) Values += ", [IsDeleted] = " + Value;
            
            // When no field changed, the method returns null without calling Utils.K, so callers
            // must handle a null list.
            if (Values == "") return null;
            
            // Substring(2) removes the leading ", " from the SET list and Substring(5) removes the
            // leading " AND " from the condition.
            var rdr = await Utils.K(Models.WhtType.Table, 
                sets: Values.Substring(2),
                where: currentValues.Substring(5).Replace(ErpWebResource.ChrComma, "', '")
            );

            var vm = DTO.WhtType(rdr);
            return vm;
        }
        
        public static async Task<int> Delete(WhtType record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);

            string WhereCondition = "";
            string Value = "";

            // The lock check runs only for its exceptions; its returned row is not used further
            // here.
            var original = await WhtTypeLockCheck(record);
            
            Value = record.EntryID.ToString(CultureInfo.InvariantCulture);
            // Falls back to ErpWebResource.Zero if the EntryID text is empty.
            if (string.IsNullOrEmpty(Value)) Value = ErpWebResource.Zero;
            WhereCondition += " AND [EntryID] = '" + Value;

            // The int from Utils.M is returned unchanged.
            var rdr = await Utils.M(Models.WhtType.Table, WhereCondition.Substring(5).Replace(ErpWebResource.ChrComma, "', '"));

            var vm = rdr;
            return vm;
        }
    }
}
