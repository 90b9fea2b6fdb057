/*
 * Reads and writes payroll service item rows in the OfficePayrollServiceItem table. It also offers
 * several PayrollService read overloads that send the query text from Models.PayrollService.ALL to
 * Utils.V and map the reader through DTO.PayrollService. Create, Update and Destroy each await
 * BusinessLogic.ValidateBeforePost first, so if validation throws, no SQL is built. Update and
 * Destroy then await UPDATE to get the stored row. Update compares that row with the incoming item
 * so that only changed columns reach the SET list. Every catch block rethrows with a bare throw,
 * which keeps the original exception and stack trace.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Runtime.Remoting.Contexts;

using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models   
{
    public partial class CRUD
    {

        /// <summary>
        /// Looks up non-deleted items whose columns equal the given string values, checking every
        /// argument before any query is built. Each argument must be a non-null string, because
        /// ToLower is called on it. The literal "null", in any letter case, turns that column's
        /// condition into IS NULL. For example, EntryId "NULL" and PayrollServiceFK "7" produce
        /// "EntryID IS NULL and PayrollServiceFK=7".
        /// </summary>
        public async static Task<List<PayrollService>> Read(string EntryId, string PayrollServiceFK, string PayItemFK, string ItemAmount, string CreatedOn, string CreatedBy, Utils.CrudAction crudAction)
        {
            int intParse;
            DateTime dateTime;

            try
            {
                // The parse results are thrown away: TryParse only gates the input, and the
                // original string is concatenated into the SQL as given.
                if (EntryId.ToLower() != "null" && !int.TryParse(EntryId, out intParse))
                {
                    throw new Exception("Invalid EntryId");
                }
                if (PayrollServiceFK.ToLower() != "null" && !int.TryParse(PayrollServiceFK, out intParse))
                {
                    throw new Exception("Invalid PayrollService");
                }
                if (PayItemFK.ToLower() != "null" && !int.TryParse(PayItemFK, out intParse))
                {
                    throw new Exception("InvalidPayItem");
                }
                // CreatedOn only has to be a date that the current culture can parse; it is then
                // quoted and compared as text, not reformatted.
                if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out dateTime))
                {
                    throw new Exception("Invalid CreatedOn");
                }
                // CreatedBy is not parsed as a number; strings longer than 50 characters are
                // refused, and shorter ones are quoted by Utils.SingleQuotesExceptNull.
                if (CreatedBy.ToLower() != "null" && CreatedBy.Length > 50)
                {
                    throw new Exception("Invalid CreatedBy");
                }

                // The conditions are joined with and, so a row must match every column, and
                // IsDeleted=0 leaves out soft-deleted rows.
                var rdr = await Utils.V("Select * from [OfficePayrollServiceItem] where IsDeleted=0 and EntryID" + (EntryId.ToLower() == "null" ? " IS NULL" : "=" + EntryId) + " and PayrollServiceFK" + (PayrollServiceFK.ToLower() == "null" ? " IS NULL" : "=" + PayrollServiceFK) + " and PayItemFK" + (PayItemFK.ToLower() == "null" ? " IS NULL" : "=" + PayItemFK) + " and CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : "='" + CreatedOn + "'") + " and CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(CreatedBy)) + " ");
                return DTO.PayrollService(rdr);
            }

            catch
            {
                throw;
            }
        }

        public async static Task<List<PayrollService>> PayrollService(string CreatedBy)
        {
            try
            {
                var rdr = await Utils.V(Models.PayrollService.ALL(CreatedBy));
                return DTO.PayrollService(rdr);

            }
            catch
            {
                throw;
            }
        }


        public async static Task<List<PayrollService>> PayrollService(string CreatedBy, int skip, int take)
        {
            try
            {
                var rdr = await Utils.V(Models.PayrollService.ALL(CreatedBy, skip, take));
                return DTO.PayrollService(rdr);
            }
            catch
            {
                throw;
            }
        }

        public async static Task<List<PayrollService>> PayrollService(string CreatedBy, string filter, int top, int skip, int take)
        {
            try
            {
                // The filter text and then top are appended after the ALL query, each preceded by
                // a space, so top 10 adds " 10" at the very end.
                var rdr = await Utils.V(Models.PayrollService.ALL(CreatedBy, skip, take) + " " + filter + " " + top.ToString(CultureInfo.InvariantCulture));
                return DTO.PayrollService(rdr);
            }
            catch
            {
                throw;
            }
        }

        public async static Task<List<PayrollService>> PayrollService(string CreatedBy, int skip, int take, string filter)
        {
            // IsFilterCondition is checked before the try block, so an invalid filter throws
            // before any query. An accepted filter is appended directly after the ALL text.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            try
            {
                var rdr = await Utils.V(Models.PayrollService.ALL(CreatedBy, skip, take) + filter);
                return DTO.PayrollService(rdr);
            }
            catch
            {
                throw;
            }
        }


        public async static Task<List<PayrollServiceItem>> Create(PayrollServiceItem PayrollServiceItemParam)
        {
            try
            {
                // Validation runs first; if it throws, nothing is written.
                await BusinessLogic.ValidateBeforePost(PayrollServiceItemParam, Utils.CrudAction.Create);
               
                // Four strings are built in step. sqlColumn holds the bracketed column list,
                // columnValues the matching values, dataSource the column = value pairs, and
                // sqlValue the match conditions. Only PayrollServiceFK and PayItemFK go into
                // sqlValue.
                var sqlValue = "";
                var sqlColumn = "";
                string dataValue;
                string dataSource;
                var columnValues = "";

                dataValue = "";
                sqlValue = "";
                sqlColumn = "";
                dataSource = "";
                columnValues = "";

                // The keys and ItemAmount are formatted with the invariant culture, so their text
                // does not depend on the server's culture.
                dataValue = Utils.valNull(PayrollServiceItemParam.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
                sqlValue += " and PayrollServiceFK=" + dataValue;
                columnValues += ", " + dataValue;
                sqlColumn += ",[PayrollServiceFK]";
                dataSource += ", " + "PayrollServiceFK = " + dataValue;
                dataValue = Utils.valNull(PayrollServiceItemParam.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
                sqlValue += " and PayItemFK=" + dataValue;
                columnValues += ", " + dataValue;
                sqlColumn += ",[PayItemFK]";
                dataSource += ", " + "PayItemFK = " + dataValue;
                dataValue = Utils.valNull(PayrollServiceItemParam.ItemAmount.ToString(CultureInfo.InvariantCulture), true);
                columnValues += ", " + dataValue;
                sqlColumn += ",[ItemAmount]";
                dataSource += ", " + "ItemAmount = " + dataValue;
                dataValue = Utils.valNull(PayrollServiceItemParam.CreatedBy.ToString(), true);
                columnValues += ", " + dataValue;
                sqlColumn += ",[CreatedBy]";
                dataSource += ", " + "CreatedBy = " + dataValue;
                dataValue = Utils.valNull(Utils.ToDateString(PayrollServiceItemParam.CreatedOn));
                columnValues += ", " + dataValue;
                sqlColumn += ",[CreatedOn]";
                dataSource += ", " + "CreatedOn = " + dataValue;
                // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0,
                // whatever the caller supplied.
                dataValue = "null";
                columnValues += ", " + dataValue;
                sqlColumn += ",[UpdatedBy]";
                dataSource += ", " + "UpdatedBy = " + dataValue;
                dataValue = "null";
                columnValues += ", " + dataValue;
                sqlColumn += ",[UpdatedOn]";
                dataSource += ", " + "UpdatedOn = " + dataValue;
                dataValue = "0";
                columnValues += ", " + dataValue;
                sqlColumn += ",[IsDeleted]";
                dataSource += ", " + "IsDeleted = " + dataValue;

                // Leading separators are cut off by length. sqlColumn starts with "," and uses
                // Substring(1), the comma-space lists use Substring(2), and sqlValue drops its
                // leading " and " with Substring(5). For example, " and PayrollServiceFK=3 and
                // PayItemFK=9" becomes "PayrollServiceFK=3 and PayItemFK=9". Any % signs are then
                // removed from that filter.
                var rdr = await Utils.I("[OfficePayrollServiceItem]", sqlColumn.Substring(1), columnValues.Substring(2), dataSource.Substring(2), sqlValue.Substring(5).Replace("%", ""));

                return DTO.PayrollServiceItem(rdr);
            }
            catch
            {
                throw;
            }
        }

        public async static Task<List<PayrollServiceItem>> Update(PayrollServiceItem PayrollServiceItemParam)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(PayrollServiceItemParam, Utils.CrudAction.Edit);
                var sqlWhere = "";
                string dataValue;
                string dataChange = "";
                string oldValue;
                PayrollServiceItem OldPayrollServiceItem;

                // The row returned by UPDATE supplies the old values that each field is compared
                // against.
                var OldPayrollServiceItemTemp = await UPDATE(PayrollServiceItemParam);
                OldPayrollServiceItem = OldPayrollServiceItemTemp;
                OldPayrollServiceItemTemp = null;
                dataValue = PayrollServiceItemParam.EntryID.ToString(CultureInfo.InvariantCulture);
                // Only EntryID goes into the WHERE clause, so the row to change is chosen by
                // EntryID alone.
                sqlWhere += " and EntryID=" + Utils.valNull(dataValue, true);
                dataValue = PayrollServiceItemParam.PayrollServiceFK.ToString(CultureInfo.InvariantCulture);
                dataValue = Utils.valNull(dataValue, true);
                oldValue = OldPayrollServiceItem.PayrollServiceFK.ToString(CultureInfo.InvariantCulture);
                oldValue = Utils.valNull(oldValue, true);
                if (dataValue != oldValue) dataChange += ", " + "PayrollServiceFK = " + dataValue;

                dataValue = PayrollServiceItemParam.PayItemFK.ToString(CultureInfo.InvariantCulture);
                dataValue = Utils.valNull(dataValue, true);
                oldValue = OldPayrollServiceItem.PayItemFK.ToString(CultureInfo.InvariantCulture);
                oldValue = Utils.valNull(oldValue, true);
                if (dataValue != oldValue) dataChange += ", " + "PayItemFK = " + dataValue;

                // Both sides of each comparison pass through the same ToString and Utils.valNull
                // steps, so a column is added only when its formatted text differs. For example,
                // an old ItemAmount of 100 and a new one of 120 add ", ItemAmount = 120".
                dataValue = PayrollServiceItemParam.ItemAmount.ToString(CultureInfo.InvariantCulture);
                dataValue = Utils.valNull(dataValue, true);
                oldValue = OldPayrollServiceItem.ItemAmount.ToString(CultureInfo.InvariantCulture);
                oldValue = Utils.valNull(oldValue, true);
                if (dataValue != oldValue) dataChange += ", " + "ItemAmount = " + dataValue;

                // CreatedBy and CreatedOn are never compared or written here, so an update leaves
                // them as stored.
                dataValue = Utils.valNull(PayrollServiceItemParam.UpdatedBy.ToString(), true);
                oldValue = Utils.valNull(OldPayrollServiceItem.UpdatedBy.ToString(), true);
                if (dataValue != oldValue) dataChange += ", " + "UpdatedBy = " + dataValue;

                dataValue = Utils.valNull(Utils.ToDateString(PayrollServiceItemParam.UpdatedOn));
                oldValue = Utils.valNull(Utils.ToDateString(OldPayrollServiceItem.UpdatedOn));
                if (dataValue != oldValue) dataChange += ", " + "UpdatedOn = " + dataValue;

                dataValue = Utils.valNull(PayrollServiceItemParam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldValue = Utils.valNull(OldPayrollServiceItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (dataValue != oldValue) dataChange += ", " + "IsDeleted = " + dataValue;
                // When no column differs, the method returns null without touching the database,
                // so callers must handle a null list.
                if (dataChange == "")
                {
                    return null;
                }

                // Substring(2) drops the leading ", " and Substring(5) the leading " and ", giving
                // for example "ItemAmount = 120" and "EntryID=5".
                var rdr = await Utils.K("[OfficePayrollServiceItem]", dataChange.Substring(2), sqlWhere.Substring(5).Replace("%", ""));
                return DTO.PayrollServiceItem(rdr);

            }
            catch
            {
                throw;
            }
        }


        public async static Task<int> Destroy(PayrollServiceItem PayrollServiceItemParam)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(PayrollServiceItemParam, Utils.CrudAction.Delete);
                var sqlWhere = "";
                string oldValue;
                PayrollServiceItem OldPayrollServiceItem;


                // UPDATE is awaited before the delete is issued, so an exception from it stops the
                // delete.
                var OldPayrollServiceItemTemp = await UPDATE(PayrollServiceItemParam);
                OldPayrollServiceItem = OldPayrollServiceItemTemp;
                OldPayrollServiceItemTemp = null;
                oldValue = PayrollServiceItemParam.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(oldValue))
                {
                    oldValue = "null";
                }
                // The delete condition uses only the incoming EntryID.
                sqlWhere += " and EntryID=" + oldValue;

                var rdr = await Utils.M("[OfficePayrollServiceItem]", sqlWhere.Substring(5).Replace("%", ""));
                return rdr;

            }
            catch
            {
                throw;
            }
        }

    }

}
