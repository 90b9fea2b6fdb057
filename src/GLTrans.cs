/*
 * GLTrans holds one row of dbo.tbGLTrans as plain properties and loads related rows on demand
 * through the DTO query helpers. The parent navigation properties each issue a single-row SELECT
 * by EntryID the first time they are read and keep the result in a private field.
 * ToStringUrlParameters builds a "?&key=value&" text, and ToString, ToStringJson and ToStringUrl
 * reshape that text only by string replacement. The static ALL and Row methods build SQL text from
 * SysDataSP, the session user and session ids, a search value, and paging numbers or a row id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    // SQL-DTO class for GLTrans
    [Table("tbGLTrans", Schema = "dbo")]
    public partial class GLTrans
    {
        /// <summary>
        /// These fields cache parents for the navigation getters. Each getter checks only its key
        /// for null or below one, so a cached parent is still returned after the key property is
        /// changed.
        /// </summary>
        private Currency _CurrencyCurrencyFK = null;
        private TransType _TransTypeTransTypeFK = null;
        private GLChart _GLChartAccountDebitFK = null;
        private GLChart _GLChartAccountCreditFK = null;
        private Job _JobJobFK = null;
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK = null;
        private GLTrans _GLTransReversalFK = null;
        /// <summary>
        /// This is static, so every instance and all the static query builders share one value.
        /// </summary>
        private static string SysDataSP = "";

        public string _ModelName { get { return ""; } }
        /// <summary>
        /// original table name
        /// </summary>
        public string _TableName { get { return "tbGLTrans"; } }
        /// <summary>
        /// original stored procedure name
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM B_GLTransB("; } }

        /// <summary>
        /// With withParents false, the "&amp;" separators are all removed and "?" stays in front;
        /// for example "?&amp;EntryID=5&amp;Amount=10&amp;" becomes "?EntryID=5Amount=10".
        /// </summary>
        public override string ToString() // uses ToStringUrlParameters()
        {
            return (ToStringUrlParameters(withParents: false))
                .Replace("Parents=True", "Parents=true").Replace("Parents=False", "Parents=false")
                .Replace("&","");
        }
        /// <summary>
        /// Trace: "?&amp;EntryID=5&amp;IsMemo=True&amp;" becomes "{EntryID=5&amp;IsMemo=true&amp;".
        /// The True and False replacements act on the whole text, so they also change those words
        /// inside Notes, TransRef or SysRef values.
        /// </summary>
        public string ToStringJson(bool withParents = true) // uses ToStringUrlParameters()
        {
            return (ToStringUrlParameters(withParents))
                .Replace("Parents=True", "Parents=true").Replace("Parents=False", "Parents=false")
                .Replace("?&","{").Replace("True", "true").Replace("False", "false");
        }
        /// <summary>
        /// Each pair ends in "&amp;". A pair is left out when an int key or EntryID is below 1,
        /// when a nullable value is null, when a string is empty, or when Amount is zero.
        /// TransDate, the flags and SysRowVersion are always written, so a null TransDate gives
        /// "TransDate=&amp;". With withParents true, the key value is replaced by the parent's own
        /// parameter text under a different key name, for example "AccountDebit=". This reads each
        /// navigation property and can run one query per parent. Values are neither URL-encoded nor
        /// culture-fixed.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?&" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(TransRef) ? "" : "TransRef=" + TransRef + "&") +
                "TransDate=" + TransDate.ToString() + "&" +
                (Amount == 0 ? "" : "Amount=" + Amount.ToString() + "&") +
                (CurrencyFK == null ? "" : withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&") +
                (TransTypeFK < 1 ? "" : withParents ? "TransTransTypeFK=" + TransTypeTransTypeFK.ToStringUrlParameters(withParents) + "&" : "TransTypeFK=" + TransTypeFK.ToString() + "&") +
                (AccountDebitFK < 1 ? "" : withParents ? "AccountDebit=" + GLChartAccountDebitFK.ToStringUrlParameters(withParents) + "&" : "AccountDebitFK=" + AccountDebitFK.ToString() + "&") +
                (AccountCreditFK < 1 ? "" : withParents ? "AccountCredit=" + GLChartAccountCreditFK.ToStringUrlParameters(withParents) + "&" : "AccountCreditFK=" + AccountCreditFK.ToString() + "&") +
                (JobFK == null ? "" : withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + JobFK.ToString() + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (Quantity == null ? "" : "Quantity=" + Quantity.ToString() + "&") +
                (UnitsOfMeasureFK == null ? "" : withParents ? "UnitsOfMeasureUnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&") +
                "IsDebitDetailsPosted=" + IsDebitDetailsPosted.ToString() + "&" +
                "IsCreditDetailsPosted=" + IsCreditDetailsPosted.ToString() + "&" +
                (ReversalFK == null ? "" : withParents ? "GLTransReversalFK=" + GLTransReversalFK.ToStringUrlParameters(withParents) + "&" : "ReversalFK=" + ReversalFK.ToString() + "&") +
                "IsMemo=" + IsMemo.ToString() + "&" +
                "IsRecurring=" + IsRecurring.ToString() + "&" +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }

        /// <summary>
        /// Both "?&amp;" and every "&amp;" are removed, so "?&amp;EntryID=5&amp;TransDate=x&amp;"
        /// becomes "EntryID=5TransDate=x".
        /// </summary>
        public string ToStringUrl()
        {
            return (ToStringUrlParameters(withParents: false))
                .Replace("?&", "").Replace("&", "");
        }
        /// <summary>
        /// This returns null without a query when ReversalFK is null. Otherwise FirstOrDefault
        /// takes the matching row. If no row matches, the cache stays null and the query runs again
        /// on the next read.
        /// </summary>
        [ForeignKey("ReversalFK"), InverseProperty("GLTransReversalFKs")]
        public virtual GLTrans GLTransReversalFK
        {
            get
            {
                if (ReversalFK == null) return null;
                else return _GLTransReversalFK ?? (_GLTransReversalFK = DTO.GLTrans_X(@"SELECT * FROM tbGLTrans WHERE EntryID=" + ReversalFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// This returns the transactions whose ReversalFK points at this EntryID. The result is not
        /// cached, so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<GLTrans>> GLTransReversalFKs(string sqlFilter = "")
        {
            return DTO.GLTrans_X(@"SELECT * FROM tbGLTrans WHERE ReversalFK=" + this.EntryID);
        }
        /// <summary>
        /// This returns the recurring entries whose GLTransFK is this EntryID, queried fresh on
        /// every call.
        /// </summary>
        public virtual async Task<ICollection<GLTransRecurring>> GLTransRecurringGLTransFKs(string sqlFilter = "")
        {
            return DTO.GLTransRecurring_X(@"SELECT * FROM tbGLTransRecurring WHERE GLTransFK=" + this.EntryID);
        }
        /// <summary>
        /// CurrencyFK is nullable and tested only for null, so a value of 0 still runs the query.
        /// </summary>
        [ForeignKey("CurrencyFK"), InverseProperty("GLTransCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyFK == null) return null;
                else return _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X(@"SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// TransTypeFK is a plain int, so 0 or a negative value means no parent and no query.
        /// </summary>
        [ForeignKey("TransTypeFK"), InverseProperty("GLTransTransTypeFKs")]
        public virtual TransType TransTypeTransTypeFK
        {
            get
            {
                if (TransTypeFK < 1) return null;
                else return _TransTypeTransTypeFK ?? (_TransTypeTransTypeFK = DTO.TransType_X(@"SELECT * FROM tbTransType WHERE EntryID=" + TransTypeFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// The debit and credit getters read the same table but use separate caches. If both keys
        /// hold the same account, two queries produce two distinct objects.
        /// </summary>
        [ForeignKey("AccountDebitFK"), InverseProperty("GLTransAccountDebitFKs")]
        public virtual GLChart GLChartAccountDebitFK
        {
            get
            {
                if (AccountDebitFK < 1) return null;
                else return _GLChartAccountDebitFK ?? (_GLChartAccountDebitFK = DTO.GLChart_X(@"SELECT * FROM [dbo].[tbGLChart] WHERE EntryID=" + AccountDebitFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Like the debit getter, this treats AccountCreditFK below 1 as no account.
        /// </summary>
        [ForeignKey("AccountCreditFK"), InverseProperty("GLTransAccountCreditFKs")]
        public virtual GLChart GLChartAccountCreditFK
        {
            get
            {
                if (AccountCreditFK < 1) return null;
                else return _GLChartAccountCreditFK ?? (_GLChartAccountCreditFK = DTO.GLChart_X(@"SELECT * FROM [dbo].[tbGLChart] WHERE EntryID=" + AccountCreditFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// JobFK is tested only for null, the same way as CurrencyFK.
        /// </summary>
        [ForeignKey("JobFK"), InverseProperty("GLTransJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                if (JobFK == null) return null;
                else return _JobJobFK ?? (_JobJobFK = DTO.Job_X(@"SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// This is loaded and cached on first read, the same way as the other nullable-key parents.
        /// </summary>
        [ForeignKey("UnitsOfMeasureFK"), InverseProperty("GLTransUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                if (UnitsOfMeasureFK == null) return null;
                else return _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X(@"SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// The arguments follow SysDataSP in this order: user id, session id (with -1 passed as the
        /// fallback), search through valNull, page number, page size. Numbers use the invariant
        /// culture, so pageNo 2 with pageSize 25 ends the text with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "SELECT * FROM " + SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                ", " + Utils.valNull(search) +
                ", " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical text for the same id and
        /// search. The row id takes the last position, where ALL puts its paging numbers.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                "SELECT * FROM " + SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return
                "SELECT * FROM " + SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                "SELECT * FROM " + SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return
                "SELECT * FROM " + SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Values below 1 in the two account keys count as no account in both serialization and
        /// navigation.
        /// </summary>
        public int AccountCreditFK { get; set; }
        public int AccountDebitFK { get; set; }
        public string ActionTaken { get; set; }
        /// <summary>
        /// Zero is left out of the parameter text, the same as an absent amount.
        /// </summary>
        public decimal Amount { get; set; }
        public int? CaseFK { get; set; }
        public int? ChartFK { get; set; }
        public int? ChartTypeFK { get; set; }
        public string ClientName { get; set; }
        public string CompanyName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? Credit { get; set; }
        public int? CurrencyFK { get; set; }
        public decimal? Debit { get; set; }
        public string DisplayAction { get; set; }
        /// <summary>
        /// This is the value the child-collection queries match against, and a value below 1 is
        /// left out of the parameter text.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsCreditDetailsPosted { get; set; }
        public bool IsDebitDetailsPosted { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsMemo { get; set; }
        public bool IsRecurring { get; set; }
        public int? JobFK { get; set; }
        public int? ModuleFK { get; set; }
        public string Narration { get; set; }
        public string Notes { get; set; }
        public int? PeriodFK { get; set; }
        public int? Quantity { get; set; }
        /// <summary>
        /// A non-null value links this row to another GLTrans, loaded through GLTransReversalFK.
        /// </summary>
        public int? ReversalFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// This is always written in the parameter text, even when it is zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// This is nullable but always written, with an empty value when it is null.
        /// </summary>
        public DateTime? TransDate { get; set; }
        public string TransRef { get; set; }
        public int TransTypeFK { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string PartTransType { get; set; }
        public string TaxType { get; set; }
        public int? TransDocNo { get; set; }
    } // GLTrans SQL-DTO Class
} // ErpWeb.Services.Models
