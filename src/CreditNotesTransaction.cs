/*
 * Represents one row of tbCreditNotesTransaction and turns its fields into text.
 * ToStringUrlParameters writes every column as a query-string fragment, and ToString, ToStringJson
 * and ToStringUrl rewrite that fragment with string replacements. Each foreign-key property loads
 * its parent record through a DTO query on first use and keeps it in a private field, and the
 * serializer may read those parents. The static methods only build EXEC strings for the
 * CreditNotesTransactionSelect procedure, whose name prefix comes from the shared SysDataSP.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbCreditNotesTransaction", Schema = "dbo")]
    public partial class CreditNotesTransaction
    {
        private static string selectSql = "SELECT tbCreditNotesTransaction.EntryID, tbCreditNotesTransaction.Debit, tbCreditNotesTransaction.TransDate, tbCreditNotesTransaction.TransRef, tbCreditNotesTransaction.JobFK, tbCreditNotesTransaction.Amount, tbCreditNotesTransaction.ValueDate, tbCreditNotesTransaction.Credit, tbCreditNotesTransaction.Quantity, tbCreditNotesTransaction.UnitsOfMeasureFK, tbCreditNotesTransaction.PostingChartFK, tbCreditNotesTransaction.Notes, tbCreditNotesTransaction.CreatedBy, tbCreditNotesTransaction.CreatedOn, tbCreditNotesTransaction.UpdatedBy, tbCreditNotesTransaction.UpdatedOn, tbCreditNotesTransaction.IsDeleted, tbCreditNotesTransaction.SysRowVersion, tbCreditNotesTransaction.SysRef FROM   tbCreditNotesTransaction WITH (NOLOCK)";
        public String _ModelName { get { return "CreditNotesTransaction"; } }
        public String _TableName { get { return "tbCreditNotesTransaction"; } }
        /// <summary>
        /// WITH (NOLOCK) lets SQL Server read without taking shared locks, so the listed 19 columns
        /// may include uncommitted changes.
        /// </summary>
        public String _SelectSQL { get { return "SELECT tbCreditNotesTransaction.EntryID, tbCreditNotesTransaction.Debit, tbCreditNotesTransaction.TransDate, tbCreditNotesTransaction.TransRef, tbCreditNotesTransaction.JobFK, tbCreditNotesTransaction.Amount, tbCreditNotesTransaction.ValueDate, tbCreditNotesTransaction.Credit, tbCreditNotesTransaction.Quantity, tbCreditNotesTransaction.UnitsOfMeasureFK, tbCreditNotesTransaction.PostingChartFK, tbCreditNotesTransaction.Notes, tbCreditNotesTransaction.CreatedBy, tbCreditNotesTransaction.CreatedOn, tbCreditNotesTransaction.UpdatedBy, tbCreditNotesTransaction.UpdatedOn, tbCreditNotesTransaction.IsDeleted, tbCreditNotesTransaction.SysRowVersion, tbCreditNotesTransaction.SysRef FROM   tbCreditNotesTransaction WITH (NOLOCK)"; } }
        public override string ToString()
        {
            // Dropping "?&" puts the first field right after "?", and removing the quote marks
            // leaves readable text; for EntryID 5, "?&EntryID=5\"&TransDate=..." becomes
            // "?EntryID=5&TransDate=...".
            return ToStringUrlParameters().Replace("&null", "&").Replace("?&", "?").Replace(@"""", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            // Turns the fragment into JSON-like text: "?" opens with {", each "&" becomes a ","
            // separator between quoted names, and each "=" becomes ":"; "?&EntryID=5\"" ends up as
            // {"EntryID":"5". Parents are nested by default here.
            return ToStringUrlParameters(withParents).Replace("&null", "&").Replace("?&", "?").Replace(@"&", "\",\"").Replace(@"=", "\":\"").Replace(@"?", "{\"");
        }
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // Every field is appended as &Name=value followed by a quote. Empty nullable key
            // fields (Debit, JobFK, Credit, UnitsOfMeasureFK, PostingChartFK) are left out
            // entirely, while other missing values are written as =null; EntryID below 1 and
            // Amount equal to 0 also count as missing. TransDate, IsDeleted and SysRowVersion are
            // always written, and dates follow the current culture. With withParents set, each
            // present key is replaced by its parent's own fragment plus "}", so serializing
            // recurses and can query the database for each parent.
            return @"?"
                + (EntryID < 1 ? "&EntryID=null" : "&EntryID=" + EntryID.ToString() + @"""")
                + (!Debit.HasValue ? "" : !withParents ? "&Debit=" + Debit.ToString() + @"""" : "&Debit=" + CustomerDebit.ToStringUrlParameters(withParents) + "}")
                + "&TransDate=" + TransDate.ToString() + @""""
                + (String.IsNullOrEmpty(TransRef) ? "&TransRef=null" : "&TransRef=" +TransRef + @"""")
                + (!JobFK.HasValue ? "" : !withParents ? "&JobFK=" + JobFK.ToString() + @"""" : "&JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "}")
                + (Amount == 0 ? "&Amount=null" : "&Amount=" + Amount.ToString() + @"""")
                + (!ValueDate.HasValue ? "&ValueDate=null" : "&ValueDate=" + ValueDate.ToString() + @"""")
                + (!Credit.HasValue ? "" : !withParents ? "&Credit=" + Credit.ToString() + @"""" : "&Credit=" + CustomerCredit.ToStringUrlParameters(withParents) + "}")
                + (!Quantity.HasValue ? "&Quantity=null" : "&Quantity=" + Quantity.ToString() + @"""")
                + (!UnitsOfMeasureFK.HasValue ? "" : !withParents ? "&UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + @"""" : "&UnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "}")
                + (!PostingChartFK.HasValue ? "" : !withParents ? "&PostingChartFK=" + PostingChartFK.ToString() + @"""" : "&PostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "}")
                + (String.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" +Notes + @"""")
                + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + @"""")
                + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + @"""")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + @"""")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + @"""")
                + "&IsDeleted=" + IsDeleted.ToString() + @""""
                + "&SysRowVersion=" + SysRowVersion.ToString() + @""""
                + (String.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" +SysRef + @"""")
                + @"""";
        }
        public string ToStringUrl()
        {
            // Strips "?" and all quotes but keeps the leading "&", so "?&EntryID=5\"&..." becomes
            // "&EntryID=5&...".
            return ToStringUrlParameters().Replace(@"?", "").Replace(@"""", "").Replace(@"""", "");
        }

        #region Foreign Keys

        /// <summary>
        /// Holds the customer loaded for Debit so the lookup query runs only once per instance.
        /// </summary>
        private Customer customerDebit;
        [ForeignKey("Debit")]
        [InverseProperty("CreditNotesTransactionDebits")]
        public virtual Customer CustomerDebit { get { return Debit == null ? null : (customerDebit = (customerDebit ?? DTO.Customer_X("SELECT * FROM tbCustomer WITH (NOLOCK) WHERE EntryID= " + Debit.ToString()).FirstOrDefault())); } }
        private Job jobJobFK;
        [ForeignKey("JobFK")]
        [InverseProperty("CreditNotesTransactionJobFKs")]
        public virtual Job JobJobFK { get { return JobFK == null ? null : (jobJobFK = (jobJobFK ?? DTO.Job_X("SELECT * FROM tbJob WITH (NOLOCK) WHERE EntryID= " + JobFK.ToString()).FirstOrDefault())); } }
        private Customer customerCredit;
        [ForeignKey("Credit")]
        [InverseProperty("CreditNotesTransactionCredits")]
        public virtual Customer CustomerCredit { get { return Credit == null ? null : (customerCredit = (customerCredit ?? DTO.Customer_X("SELECT * FROM tbCustomer WITH (NOLOCK) WHERE EntryID= " + Credit.ToString()).FirstOrDefault())); } }
        private UnitsOfMeasure unitsOfMeasureUnitsOfMeasureFK;
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("CreditNotesTransactionUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK { get { return UnitsOfMeasureFK == null ? null : (unitsOfMeasureUnitsOfMeasureFK = (unitsOfMeasureUnitsOfMeasureFK ?? DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WITH (NOLOCK) WHERE EntryID= " + UnitsOfMeasureFK.ToString()).FirstOrDefault())); } }
        private PostingChart postingChartPostingChartFK;
        [ForeignKey("PostingChartFK")]
        [InverseProperty("CreditNotesTransactionPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { get { return PostingChartFK == null ? null : (postingChartPostingChartFK = (postingChartPostingChartFK ?? DTO.PostingChart_X("SELECT * FROM tbPostingChart WITH (NOLOCK) WHERE EntryID= " + PostingChartFK.ToString()).FirstOrDefault())); } }
        #endregion
        #region Methods
        public static string ALL(string search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {
            return "EXEC " + SysDataSP + "_CreditNotesTransactionSelect "
                + " @ClassName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"
                + " @search = " + Utils.valNull(search) + ","
                + " @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                + " @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + "_CreditNotesTransactionSelect "
                + " @ClassName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"
                + " @search = " + Utils.valNull(search) + ","
                + " @Row = 'first',"
                + " @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + "_CreditNotesTransactionSelect "
                + " @ClassName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"
                + " @search = " + Utils.valNull(search) + ","
                + " @Row = 'last',"
                + " @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Matches RowFirst but sends 'previous' with the given id.
        /// </summary>
        public static string RowPrevious(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + "_CreditNotesTransactionSelect "
                + " @ClassName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"
                + " @search = " + Utils.valNull(search) + ","
                + " @Row = 'previous',"
                + " @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Matches RowFirst but sends 'next' with the given id.
        /// </summary>
        public static string RowNext(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + "_CreditNotesTransactionSelect "
                + " @ClassName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"
                + " @search = " + Utils.valNull(search) + ","
                + " @Row = 'next',"
                + " @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        }
        #endregion


        /// <summary>
        /// Amount is not nullable, so a zero amount is serialized as null.
        /// </summary>
        public decimal Amount { get; set; }
        public DateTime CreateTime { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Credit { get; set; }
        public int? Debit { get; set; }
        public string DocumentRef { get; set; }
        /// <summary>
        /// EntryID values below 1 are treated as unsaved and serialized as null.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? JobFK { get; set; }
        public string Notes { get; set; }
        public int? PostingChartFK { get; set; }
        public int? Quantity { get; set; }
        /// <summary>
        /// SysDataSP is static, so one value is shared by every instance and every caller, and it
        /// must be set before the EXEC builders run.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// SysRowVersion is always serialized, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public DateTime TransDate { get; set; }
        public string TransRef { get; set; }
        public DateTime TransactionDate { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime? ValueDate { get; set; }
    }
}
