/*
 * Builds SQL text to read TaxFilingProcessingException rows and to create, update and delete
 * TaxRegistrationProcessing rows, as static members of the partial CRUD class. The read methods
 * build a SELECT, or append text to the paged query from TaxFilingProcessingException.ALL, and
 * pass the result of Utils.V to DTO to get a typed list. Every write method first awaits
 * BusinessLogic.ValidateBeforePost. Update and delete then get the stored record through
 * CheckTaxRegistrationProcessing before they build their clauses. Create builds its column, value,
 * SET and match strings side by side. Each entry starts with a separator that Substring cuts off
 * before the call.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Looks up a row by primary key. The int is formatted with the invariant culture, so its
        /// text in the SQL does not depend on the thread culture.
        /// </summary>
        public static async Task<List<TaxFilingProcessingException>> GetTaxFilingProcessingException(int entryId)
        {
            return DTO.TaxFilingProcessingException(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [TaxFilingProcessingException] WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The filter and the first and last paging arguments go to
        /// TaxFilingProcessingException.ALL unchanged, with nothing appended.
        /// </summary>
        public static async Task<List<TaxFilingProcessingException>> GetTaxFilingProcessingExceptions(string filter, int first, int last)
        {
            return DTO.TaxFilingProcessingException(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL(filter, first, last)));
        }

        public static async Task<List<TaxFilingProcessingException>> GetTaxFilingProcessingExceptions(string filter, int first, int last, string condition)
        {
            // IsFilterCondition must accept the condition, otherwise the method throws before any
            // query is built. The condition is then appended directly after the ALL text, with no
            // separator added.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.TaxFilingProcessingException(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL(filter, first, last) + condition));
        }

        public static async Task<List<TaxFilingProcessingException>> GetTaxFilingProcessingExceptions(string filter, string column, int value, int first, int last)
        {
            // Doubles any closing bracket in the column name so the name stays inside [ ]. For
            // example, a]b becomes [a]]b]. The value is an int formatted with the invariant
            // culture, and the clause is joined with AND.
            return DTO.TaxFilingProcessingException(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL(filter, first, last) + " AND [" + column.Replace("]", "]]") + "] = " + value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument is either the text null in any letter case, which becomes IS NULL, or it
        /// must parse as an int (the two keys) or as a DateTime (the date). Anything else throws
        /// before SQL is built.
        /// </summary>
        public static async Task<List<TaxFilingProcessingException>> GetTaxFilingProcessingExceptions(string taxFilingFK, string taxFilingProcessingFK, string exceptionDate)
        {
            if (taxFilingFK.ToLower() != "null" && !int.TryParse(taxFilingFK, out int number)) throw new System.Exception("Invalid TaxFilingFK value.");

            if (taxFilingProcessingFK.ToLower() != "null" && !int.TryParse(taxFilingProcessingFK, out number)) throw new System.Exception("Invalid TaxFilingProcessingFK value.");

            if (exceptionDate.ToLower() != "null" && !DateTime.TryParse(exceptionDate, out DateTime date)) throw new System.Exception("Invalid ExceptionDate value.");

            // The keys are inserted exactly as given, which is why they were checked as ints
            // above. The date is parsed again with the current culture and written in quotes as
            // yyyy-MM-ddTHH:mm:ss, so a time of 3:04 PM is written as T15:04:00.
            return DTO.TaxFilingProcessingException(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [TaxFilingProcessingException] WHERE TaxFilingFK" + (taxFilingFK.ToLower() == "null" ? " IS NULL" : " = " + taxFilingFK) + " AND TaxFilingProcessingFK" + (taxFilingProcessingFK.ToLower() == "null" ? " IS NULL" : " = " + taxFilingProcessingFK) + " AND ExceptionDate" + (exceptionDate.ToLower() == "null" ? " IS NULL" : " = '" + DateTime.Parse(exceptionDate).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'")));
        }

        /// <summary>
        /// Builds four strings in step: text holds the column list, text4 the values, text5 the col
        /// = value SET list, and text2 an AND-joined match on TaxRegistrationFK,
        /// TaxRegistrationProcessingActionFK, ActionBy and DateStarted. text3 holds the value
        /// currently being formatted.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> CreateTaxRegistrationProcessing(TaxRegistrationProcessing item)
        {
            // Validation runs first, so a rejection throws before any SQL text is assembled.
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.TaxRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + " AND TaxRegistrationFK = " + text3;
            text4 = text4 + ", " + text3;
            text += ", TaxRegistrationFK";
            text5 = text5 + ", TaxRegistrationFK = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.TaxRegistrationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + " AND TaxRegistrationProcessingActionFK = " + text3;
            text4 = text4 + ", " + text3;
            text += ", TaxRegistrationProcessingActionFK";
            text5 = text5 + ", TaxRegistrationProcessingActionFK = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + " AND ActionBy = " + text3;
            text4 = text4 + ", " + text3;
            text += ", ActionBy";
            text5 = text5 + ", ActionBy = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateStarted));
            text2 = text2 + " AND DateStarted = " + text3;
            text4 = text4 + ", " + text3;
            text += ", DateStarted";
            text5 = text5 + ", DateStarted = " + text3;
            // DateCompleted and every field after it go into the insert and SET lists but are not
            // part of the text2 match.
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateCompleted));
            text4 = text4 + ", " + text3;
            text += ", DateCompleted";
            text5 = text5 + ", DateCompleted = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            text4 = text4 + ", " + text3;
            text += ", Notes";
            text5 = text5 + ", Notes = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            text4 = text4 + ", " + text3;
            text += ", CreatedBy";
            text5 = text5 + ", CreatedBy = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            text4 = text4 + ", " + text3;
            text += ", CreatedOn";
            text5 = text5 + ", CreatedOn = " + text3;
            // The audit fields of a new row are fixed whatever the item holds: UpdatedBy and
            // UpdatedOn are the literal null, and IsDeleted is 0.
            text3 = "null";
            text4 = text4 + ", " + text3;
            text += ", UpdatedBy";
            text5 = text5 + ", UpdatedBy = " + text3;
            text3 = "null";
            text4 = text4 + ", " + text3;
            text += ", UpdatedOn";
            text5 = text5 + ", UpdatedOn = " + text3;
            text3 = "0";
            text4 = text4 + ", " + text3;
            text += ", IsDeleted";
            text5 = text5 + ", IsDeleted = " + text3;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND TaxRegistrationFK = 5 AND ActionBy = 3" becomes "TaxRegistrationFK =
            // 5 AND ActionBy = 3". Double quotes are also removed from the match text.
            return DTO.TaxRegistrationProcessing(await ErpWeb.Services.MyCode.Utils.I("TaxRegistrationProcessing", text.Substring(2), text4.Substring(2), text5.Substring(2), text2.Substring(5).Replace("\"", "")));
        }

        /// <summary>
        /// Sends only the columns that changed. Each field of item and of the stored record goes
        /// through the same formatting, and a col = value pair is appended to text only when the
        /// two strings differ.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> UpdateTaxRegistrationProcessing(TaxRegistrationProcessing item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            // The returned record is the baseline for every comparison below, and any exception it
            // raises stops the update here.
            TaxRegistrationProcessing existing = await CheckTaxRegistrationProcessing(item);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + " AND EntryID = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.TaxRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.TaxRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            if (text3 != text4) text = text + ", TaxRegistrationFK = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.TaxRegistrationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.TaxRegistrationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (text3 != text4) text = text + ", TaxRegistrationProcessingActionFK = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (text3 != text4) text = text + ", ActionBy = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateStarted));
            text4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.DateStarted));
            if (text3 != text4) text = text + ", DateStarted = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateCompleted));
            text4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.DateCompleted));
            if (text3 != text4) text = text + ", DateCompleted = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.Notes);
            if (text3 != text4) text = text + ", Notes = " + text3;
            // Unlike create, update takes UpdatedBy, UpdatedOn and IsDeleted from the item, and it
            // never writes CreatedBy or CreatedOn.
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (text3 != text4) text = text + ", UpdatedBy = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            text4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (text3 != text4) text = text + ", UpdatedOn = " + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (text3 != text4) text = text + ", IsDeleted = " + text3;
            // When no field differs, the method returns null and makes no call to K, so callers
            // must allow for a null list.
            if (text == "") return null;
            // Only EntryID goes into the key text, after its leading " AND " is cut. Double quotes
            // are removed from it.
            return DTO.TaxRegistrationProcessing(await ErpWeb.Services.MyCode.Utils.K("TaxRegistrationProcessing", text.Substring(2), text2.Substring(5).Replace("\"", "")));
        }

        /// <summary>
        /// Validates with the Delete action, then gets the stored record, then sends only "EntryID
        /// = n" to M after the leading " AND " is stripped.
        /// </summary>
        public static async Task<int> DeleteTaxRegistrationProcessing(TaxRegistrationProcessing item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string text = "";
            string text2 = "";
            // Only item.EntryID is used below, but an exception from this call stops the delete
            // before M is reached.
            TaxRegistrationProcessing existing = await CheckTaxRegistrationProcessing(item);
            text2 = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text2)) text2 = "null";
            text = text + " AND EntryID = " + text2;
            return await ErpWeb.Services.MyCode.Utils.M("TaxRegistrationProcessing", text.Substring(5).Replace("\"", ""));
        }
    }
}
