/*
 * Maps one row of dbo.tbJobMedical, a medical charge tied to a job, a noncorporate record, a
 * hospital and an optional currency. Its parent rows are loaded lazily through DTO queries on
 * first access and then kept in private fields. The ToString variants all derive from
 * ToStringUrlParameters, which renders the row as name=value pairs wrapped in <br> and <tr>
 * markers and can nest each parent's own rendering. They then rewrite those markers for display,
 * JSON or URL use. The static members build exec strings for paging and row navigation. They all
 * share one static procedure name, so changing it affects every later call in the process.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbJobMedical", Schema = "dbo")]
    public class JobMedical
    {
        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int NoncorporateFK { get; set; }
        /// <summary>
        /// Hospital holds a tbCorporate key; CorporateHospital resolves it.
        /// </summary>
        public int Hospital { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Nullable, unlike the other foreign keys; when null it is skipped in the text output and
        /// CurrencyCurrencyFK returns null without a query.
        /// </summary>
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Refers to a tbJob row, resolved through JobCostAllocation.
        /// </summary>
        public int? CostAllocation { get; set; }
        public int? ItemCount { get; set; }

        /// <summary>
        /// Caches for the lazily loaded parents. Once filled they are returned as they are, and
        /// nothing shown resets them when the matching key property changes later.
        /// </summary>
        private Job _JobJobFK;
        private Noncorporate _NoncorporateNoncorporateFK;
        private Corporate _CorporateHospital;
        private Currency _CurrencyCurrencyFK;
        private Job _JobCostAllocation;

        public string _ModelName { get { return "JobMedical"; } }
        public string _TableName { get { return "tbJobMedical"; } }
        /// <summary>
        /// Used to read rows from Job_JobMedical_X rather than from the table named in _TableName.
        /// </summary>
        public string _SelectSQL { get { return "select * from Job_JobMedical_X "; } }

        public override string ToString()
        {
            // Uses the flat form without parents. Replacing "<br" with "<br " turns every "<br>"
            // into "<br >" and drops the opening "<tr>" but leaves the closing "</tr>", so
            // "<tr><br>EntryID=5<br>" becomes "<br >EntryID=5<br >".
            return ToStringUrlParameters(false)
                .Replace("<br", "<br ")
                .Replace("&lt;br", "&lt;br ")
                .Replace("<tr>", "");
        }
        /// <summary>
        /// returns for use in json
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Parents are expanded by default, which can run a database query for each non-empty
            // key. The order matters: tags are spaced first, so the "<br>" produced from newlines
            // in the last step stays unspaced. Quotes become spaced HTML entities, so a value of
            // a"b comes out as a &quot; b.
            return ToStringUrlParameters(withParents)
                .Replace("<br", "<br ")
                .Replace("&lt;br", "&lt;br ")
                .Replace("\"", " &quot; ")
                .Replace("'", " &#39; ")
                .Replace("\n", "<br>");
        }

        /// <summary>
        /// returns for use in url parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1, a null CurrencyFK or CostAllocation, and an Amount of zero are
            // omitted, while TransDate and the audit fields always appear. Empty strings print as
            // the literal null. With withParents set, each present key is replaced by the parent's
            // own rendering inside braces, recursively. If the parent lookup finds no row, that
            // call is made on null and throws.
            return "<tr>"
                    + "<br>" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "<br>")
                    + (JobFK < 1 ? "" : withParents ?
                                    "<br>JobJob_FK{<br>" + JobJobFK.ToStringUrlParameters(withParents) + "<br>}"
                                  : "<br>JobFK=" + JobFK.ToString() + "<br>")
                    + (NoncorporateFK < 1 ? "" : withParents ?
                                    "<br>NoncorporateNoncorporate_FK{<br>" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "<br>}"
                                  : "<br>NoncorporateFK=" + NoncorporateFK.ToString() + "<br>")
                    + (Hospital < 1 ? "" : withParents ?
                                    "<br>CorporateHospital{<br>" + CorporateHospital.ToStringUrlParameters(withParents) + "<br>}"
                                  : "<br>Hospital=" + Hospital.ToString() + "<br>")
                    + "<br>" + (Amount != 0M ? "Amount=" + Amount.ToString() + "<br>" : "")
                    + (CurrencyFK == null ? "" : withParents ?
                                    "<br>CurrencyCurrency_FK{<br>" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "<br>}"
                                  : "<br>CurrencyFK=" + CurrencyFK.ToString() + "<br>")
                    + "<br>TransDate=" + TransDate.ToString() + "<br>"
                    + "<br>Reference=" + (string.IsNullOrEmpty(Reference) ? "null" : Reference) + "<br>"
                    + "<br>Notes=" + (string.IsNullOrEmpty(Notes) ? "null" : Notes) + "<br>"
                    + "<br>CreatedBy=" + (CreatedBy is null ? "null" : CreatedBy.ToString()) + "<br>"
                    + "<br>CreatedOn=" + (CreatedOn is null ? "null" : CreatedOn.ToString()) + "<br>"
                    + "<br>UpdatedBy=" + (UpdatedBy is null ? "null" : UpdatedBy.ToString()) + "<br>"
                    + "<br>UpdatedOn=" + (UpdatedOn is null ? "null" : UpdatedOn.ToString()) + "<br>"
                    + "<br>IsDeleted=" + (IsDeleted.ToString()) + "<br>"
                    + "<br>SysRowVersion=" + (SysRowVersion.ToString()) + "<br>"
                    + "<br>SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "<br>"
                    + (CostAllocation == null ? "" : withParents ?
                                    "<br>JobCostAllocation{<br>" + JobCostAllocation.ToStringUrlParameters(withParents) + "<br>}"
                                  : "<br>CostAllocation=" + CostAllocation.ToString() + "<br>")
                    + "<br>ItemCount=" + (ItemCount == null ? "null" : ItemCount.ToString()) + "<br>"
                    + "</tr>" //end tag
                    ;
        }

        /// <summary>
        /// returns for use in url parameters (without end tag)
        /// </summary>
        public string ToStringUrl()
        {
            // Calls the overload with withParents false and strips every marker, leaving pairs
            // with no separator. For example, "<tr><br>EntryID=5<br><br>JobFK=3<br>" becomes
            // "EntryID=5JobFK=3".
            return ToStringUrlParameters()
                .Replace("<tr>", "")
                .Replace("</tr>", "")
                .Replace("<br>", "");
        }

        /// <summary>
        /// A key below 1 returns null without querying. When the query finds no row, FirstOrDefault
        /// gives null, which is not kept by the ?? cache, so every later access queries again.
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("JobMedicalJobFKs")]
        public virtual Job JobJobFK { get { return this.JobFK < 1 ? null : (_JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.JobFK.ToString()).FirstOrDefault())); } }

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobMedicalNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK { get { return this.NoncorporateFK < 1 ? null : (_NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.NoncorporateFK.ToString()).FirstOrDefault())); } }

        [ForeignKey("Hospital")]
        [InverseProperty("JobMedicalHospitals")]
        public virtual Corporate CorporateHospital { get { return this.Hospital < 1 ? null : (_CorporateHospital ?? (_CorporateHospital = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.Hospital.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// The "is int" test fails for a null CurrencyFK, so no query is built with an empty key.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobMedicalCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return !(this.CurrencyFK is int) ? null : (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Only null is checked here, so a CostAllocation of 0 or below still runs a query, unlike
        /// the JobFK and Hospital properties.
        /// </summary>
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobMedicalCostAllocations")]
        public virtual Job JobCostAllocation { get { return this.CostAllocation == null ? null : (_JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.CostAllocation.ToString()).FirstOrDefault())); } }

        #region static ===============================================

        /// <summary>
        /// Static, so one value is shared by every instance and every static method, and setting it
        /// changes the procedure for all later calls.
        /// </summary>
        private static string _SysDataSP = "Job_JobMedical_";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Defaults to page 1 of 25 rows. Page values are written as given with the invariant
        /// culture and are not range-checked, so 0 or negative values reach the procedure
        /// unchanged.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFk=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search=" + MyCode.Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFk=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search=" + MyCode.Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFk=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search=" + MyCode.Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFk=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search=" + MyCode.Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        /// <summary>
        /// The id is formatted with the invariant culture, so a negative id is always written with
        /// an ASCII hyphen, for example -5.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFk=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search=" + MyCode.Utils.valNull(search)
                + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        #endregion

    }
}
