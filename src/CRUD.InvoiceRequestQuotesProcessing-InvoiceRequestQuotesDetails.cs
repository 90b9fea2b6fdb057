/*
 * Creates, updates and deletes InvoiceRequestQuotesProcessing rows and reads
 * InvoiceRequestQuotesDetails. Every method assembles SQL text, passes it to Utils.I, Utils.K,
 * Utils.M or Utils.V, and maps the returned reader through DTO. INSERT builds four parallel
 * strings (a column list, a value list, name=value pairs and an AND-joined condition over four
 * fields) and passes all four to Utils.I in a single call. UPDATE and DELETE first go through
 * VALIDATE_STATE_BEFORE_MODIFY, so the row must exist, carry the caller's SysRowVersion and pass
 * the creator check before anything is written. The Details readers either call a stored procedure
 * or extend the model's ALL query with a quoted field test or a checked filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create

        /// <summary>
        /// Every field is appended with a leading separator to FN (columns), VN (values) and V
        /// (name=value pairs). The first four fields are also appended to PK, the condition passed
        /// as the last argument to Utils.I. The leading separators are cut off just before the
        /// call.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> INSERT(InvoiceRequestQuotesProcessing entry)
        {
            string F = "";
            string FN = "";
            string V = "";
            string VN = "";
            string PK = "";

            await BusinessLogic.ValidateBeforePost(entry, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            F = "";
            VN = "";
            FN = "";
            V = "";
            PK = "";

            // Worked example: if F is 7 and then 3, PK becomes "AND InvoiceRequestQuotesFK=7 AND
            // InvoiceRequestQuotesProcessingActionFK=3". The first fragment has no leading space,
            // so Substring(4) later removes exactly its "AND ".
            F = Utils.valNull(entry.InvoiceRequestQuotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PK = PK + "AND InvoiceRequestQuotesFK=" + F;
            VN = VN + "," + F;
            FN = FN + ",InvoiceRequestQuotesFK";
            V = V + ",InvoiceRequestQuotesFK=" + F;
            F = Utils.valNull(entry.InvoiceRequestQuotesProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PK = PK + " AND InvoiceRequestQuotesProcessingActionFK=" + F;
            VN = VN + "," + F;
            FN = FN + ",InvoiceRequestQuotesProcessingActionFK";
            V = V + ",InvoiceRequestQuotesProcessingActionFK=" + F;
            F = Utils.valNull(entry.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PK = PK + " AND ActionBy=" + F;
            VN = VN + "," + F;
            FN = FN + ",ActionBy";
            V = V + ",ActionBy=" + F;
            F = Utils.valNull(Utils.ToDateString(entry.DateStarted));
            PK = PK + " AND DateStarted=" + F;
            VN = VN + "," + F;
            FN = FN + ",DateStarted";
            V = V + ",DateStarted=" + F;
            // DateCompleted, Notes and the audit columns go into the column, value and pair lists
            // but not into PK, so only the first four fields form the condition.
            F = Utils.valNull(Utils.ToDateString(entry.DateCompleted));
            VN = VN + "," + F;
            FN = FN + ",DateCompleted";
            V = V + ",DateCompleted=" + F;
            F = Utils.valNull(entry.Notes);
            VN = VN + "," + F;
            FN = FN + ",Notes";
            V = V + ",Notes=" + F;
            F = Utils.valNull(entry.CreatedBy.ToString(), true);
            VN = VN + "," + F;
            FN = FN + ",CreatedBy";
            V = V + ",CreatedBy=" + F;
            F = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            VN = VN + "," + F;
            FN = FN + ",CreatedOn";
            V = V + ",CreatedOn=" + F;
            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever the
            // entry carries.
            F = "NULL";
            VN = VN + "," + F;
            FN = FN + ",UpdatedBy";
            V = V + ",UpdatedBy=" + F;
            F = "NULL";
            VN = VN + "," + F;
            FN = FN + ",UpdatedOn";
            V = V + ",UpdatedOn=" + F;
            F = "0";
            VN = VN + "," + F;
            FN = FN + ",IsDeleted";
            V = V + ",IsDeleted=" + F;

            // Substring(1) removes the leading comma from FN, VN and V, and Substring(4) removes
            // the leading "AND " from PK. Every field is appended unconditionally, so none of the
            // strings can be too short.
            Task<SqlDataReader> taskReturn = Utils.I("InvoiceRequestQuotesProcessing", FN.Substring(1), VN.Substring(1), V.Substring(1), PK.Substring(4));
            SqlDataReader OutPut = await taskReturn;
            List<InvoiceRequestQuotesProcessing> Data = DTO.InvoiceRequestQuotesProcessing(OutPut);

            FN = null;
            VN = null;
            F = null;
            V = null;
            PK = null;

            return Data;
        }

        #endregion

        #region Update

        /// <summary>
        /// Returns null when nothing differs from the stored row; otherwise returns the rows
        /// Utils.K gives back, mapped through DTO. Despite its name, newentry holds the stored row,
        /// while entry holds the incoming values.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> UPDATE(InvoiceRequestQuotesProcessing entry)
        {
            string F = "";
            string OV = "";
            string NV = "";
            string PK = "";
            InvoiceRequestQuotesProcessing oldEntry;
            InvoiceRequestQuotesProcessing newentry;
            List<InvoiceRequestQuotesProcessing> Data;
            SqlDataReader OutPut;

            await BusinessLogic.ValidateBeforePost(entry, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            F = "";
            NV = "";
            OV = "";
            PK = "";

            // VALIDATE_STATE_BEFORE_MODIFY throws on a missing row, a version mismatch or a
            // refused creator check. Its result becomes the source of the old values compared
            // below.
            oldEntry = await VALIDATE_STATE_BEFORE_MODIFY(entry);
            newentry = oldEntry;
            oldEntry = null;

            // EntryID is used only in the condition and never in NV, so the key cannot change.
            // CreatedBy and CreatedOn are not compared, so they are never updated here.
            F = Utils.valNull(entry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PK = PK + "AND EntryID=" + F;

            F = Utils.valNull(entry.InvoiceRequestQuotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(newentry.InvoiceRequestQuotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A column is added to NV only when the formatted incoming value differs from the
            // formatted stored value. A fully unchanged entry therefore leaves NV empty.
            if (F != OV) NV = NV + ",InvoiceRequestQuotesFK=" + F;
            F = Utils.valNull(entry.InvoiceRequestQuotesProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(newentry.InvoiceRequestQuotesProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (F != OV) NV = NV + ",InvoiceRequestQuotesProcessingActionFK=" + F;
            F = Utils.valNull(entry.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(newentry.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (F != OV) NV = NV + ",ActionBy=" + F;
            F = Utils.valNull(Utils.ToDateString(entry.DateStarted));
            OV = Utils.valNull(Utils.ToDateString(newentry.DateStarted));
            if (F != OV) NV = NV + ",DateStarted=" + F;
            F = Utils.valNull(Utils.ToDateString(entry.DateCompleted));
            OV = Utils.valNull(Utils.ToDateString(newentry.DateCompleted));
            if (F != OV) NV = NV + ",DateCompleted=" + F;
            F = Utils.valNull(entry.Notes);
            OV = Utils.valNull(newentry.Notes);
            if (F != OV) NV = NV + ",Notes=" + F;
            F = Utils.valNull(entry.UpdatedBy.ToString(), true);
            OV = Utils.valNull(newentry.UpdatedBy.ToString(), true);
            if (F != OV) NV = NV + ",UpdatedBy=" + F;
            F = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            OV = Utils.valNull(Utils.ToDateString(newentry.UpdatedOn));
            if (F != OV) NV = NV + ",UpdatedOn=" + F;
            F = Utils.valNull(entry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(newentry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (F != OV) NV = NV + ",IsDeleted=" + F;

            newentry = null;

            // An empty NV returns before Utils.K is called, so no statement with an empty SET list
            // is built.
            if (NV == "")
            {
                return null;
            }
            else
            {
                // For EntryID 42, PK is "AND EntryID=42", and Substring(4) leaves "EntryID=42" as
                // the condition. NV.Substring(1) drops the leading comma from the assignments.
                OutPut = await Utils.K("InvoiceRequestQuotesProcessing", NV.Substring(1), PK.Substring(4).Replace("AND ", ""));
                Data = DTO.InvoiceRequestQuotesProcessing(OutPut);
                return Data;
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Returns the int from Utils.M. The state check runs first for its exceptions, so a stale
        /// or refused row is never deleted.
        /// </summary>
        public static async Task<int> DELETE(InvoiceRequestQuotesProcessing entry)
        {
            string F = "";
            string PK = "";
            InvoiceRequestQuotesProcessing oldEntry;
            int OutPut;

            await BusinessLogic.ValidateBeforePost(entry, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            F = "";
            PK = "";

            oldEntry = await CRUD.VALIDATE_STATE_BEFORE_MODIFY(entry);
            PK = entry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(PK)) PK = "NULL";
            // For EntryID 42, this gives "AND EntryID=42", and the argument passed to Utils.M
            // becomes "EntryID=42".
            PK = "AND EntryID=" + PK;
            oldEntry = null;

            Task<int> TaskResult = Utils.M("InvoiceRequestQuotesProcessing", PK.Substring(4).Replace("AND ", ""));
            OutPut = await TaskResult;

            return OutPut;
        }
        #endregion

        #region Populate
        /// <summary>
        /// Returns the details of a single parent by calling the stored procedure with the parent
        /// key formatted in the invariant culture. Because the key is an int, only digits and a
        /// sign can reach the SQL text.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(int InvoiceRequestQuotesFK)
        {
            Task<SqlDataReader> taskReturn = Utils.V("EXEC [dbo].[SPW_GetInvoiceRequestQuotesDetails] " + InvoiceRequestQuotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SqlDataReader Records = await taskReturn;
            List<InvoiceRequestQuotesDetails> Data = DTO.InvoiceRequestQuotesDetails(Records);
            return Data;
        }

        /// <summary>
        /// Both arguments are passed to the stored procedure as raw text. Each must be an integer
        /// string or "null" in any case, or an exception is thrown before the call; for example
        /// ("20", "null") runs the procedure with "20,null". A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(string pageSize, string totalCount)
        {

            int n;

            // The parsed value in n is discarded; TryParse serves only as a format check, and the
            // original text is what reaches the SQL.
            if (pageSize.ToLower() != "null")
            {
                if (!int.TryParse(pageSize, out n))
                {
                    throw new Exception("Invalid record count per page.");
                }
            }

            if (totalCount.ToLower() != "null" && !int.TryParse(totalCount, out n))
            {
                throw new Exception("Invalid total count.");
            }

            Task<SqlDataReader> taskReturn = Utils.V("EXEC [dbo].[SPW_GetInvoiceRequestQuotesDetails] " + pageSize + "," + totalCount);
            SqlDataReader Records = await taskReturn;
            List<InvoiceRequestQuotesDetails> Data = DTO.InvoiceRequestQuotesDetails(Records);
            return Data;

        }

        /// <summary>
        /// All of the query text comes from the model's ALL builder, using the search text, the
        /// parent key and the page index.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(string SearchText, int InvoiceRequestQuotesFK, int PageIndex)
        {
            Task<SqlDataReader> taskReturn = Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesDetails.ALL(SearchText, InvoiceRequestQuotesFK, PageIndex));
            SqlDataReader Records = await taskReturn;
            List<InvoiceRequestQuotesDetails> Data = DTO.InvoiceRequestQuotesDetails(Records);

            return Data;
        }

        public static async Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(string SearchText, string FieldName, int FieldValue, int InvoiceRequestQuotesFK, int PageIndex)
        {
            // QuoteIdentifier wraps the name in brackets and doubles any closing bracket, so
            // "Name" becomes "[Name]" and "a]b" becomes "[a]]b]". The whole name is treated as a
            // single identifier, and the value is an int.
            string quotedFieldName = new SqlCommandBuilder().QuoteIdentifier(FieldName);
            Task<SqlDataReader> taskReturn = Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesDetails.ALL(SearchText, InvoiceRequestQuotesFK, PageIndex) + " AND " + quotedFieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SqlDataReader Records = await taskReturn;
            List<InvoiceRequestQuotesDetails> Data = DTO.InvoiceRequestQuotesDetails(Records);

            return Data;
        }


        public static async Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(string SearchText, int InvoiceRequestQuotesFK, int PageIndex, string ExtraSql)
        {
            // ExtraSql is appended verbatim after the ALL query text, so it must pass
            // IsFilterCondition first, or the method throws before querying.
            if (!IsFilterCondition(ExtraSql)) throw new Exception("Invalid filter");
            Task<SqlDataReader> taskReturn = Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesDetails.ALL(SearchText, InvoiceRequestQuotesFK, PageIndex) + ExtraSql);
            SqlDataReader Records = await taskReturn;
            List<InvoiceRequestQuotesDetails> Data = DTO.InvoiceRequestQuotesDetails(Records);

            return Data;
        }


        #endregion
    }
}
