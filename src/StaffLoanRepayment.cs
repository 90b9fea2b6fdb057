/*
 * Models one staff loan repayment row from dbo.tbStaffLoanRepayment, covering amount, pay period,
 * pay item, repayment flags and audit columns, and turns it into flat text. ToStringUrlParameters
 * is the single serializer: ToString, ToStringJson and ToStringUrl all post-process its output.
 * The four parent properties load their rows on first access through DTO queries and keep them in
 * the private fields. The static methods only build EXEC statement text for the procedure named by
 * SysDataSP; they run nothing themselves.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Web;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json.Linq;
    using ErpWeb.Services.MyCode;
    
    [Table("tbStaffLoanRepayment", Schema = "dbo")]
    public class StaffLoanRepayment
    {
        /// <summary>
        /// Caches for the lazily loaded parent rows. Each is filled on first read of its navigation
        /// property and is not cleared if the matching key changes afterwards.
        /// </summary>
        private StaffLoanDetail _StaffLoanDetail;
        private Currency _Currency;
        private PayItem _PayItem;
        private PayHistory _PayHistory;

        public StaffLoanRepayment()
        {

        }


        /// <summary>
        /// Static, so it is shared by every caller in the process. Changing it through SysDataSP
        /// retargets every statement built afterwards.
        /// </summary>
        private static string _SysDataSP = "spStaffLoanRepayment";
        /// <summary>
        /// Generated by the database on insert. Serialization treats values below 1 as not yet
        /// saved and writes an empty value.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The attribute names the navigation property, not a column. The key and
        /// StaffLoanDetailStaffLoanDetailFK form the pair used for loading.
        /// </summary>
        [ForeignKey("StaffLoanDetailStaffLoanDetailFK")]
        [Required]
        [Display(Name = "Staff Loan Detail")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int StaffLoanDetailFK { get; set; }

        /// <summary>
        /// An Amount of 0 serializes as an empty value, so zero and unset look the same in the text
        /// output.
        /// </summary>
        [Required]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal Amount { get; set; }

        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK { get; set; }

        /// <summary>
        /// The period year and month are kept as separate small integers. Values below 1 serialize
        /// as empty.
        /// </summary>
        [Required]
        [Display(Name = "p Year")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short pYear { get; set; }

        [Required]
        [Display(Name = "p Month")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte pMonth { get; set; }

        [Required]
        [Display(Name = "Pay Item")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PayItemFK { get; set; }

        [Required]
        [Display(Name = "Loan Amount?")]
        public bool IsLoanAmount { get; set; }

        [Required]
        [Display(Name = "Principal Repayment?")]
        public bool IsPrincipalRepayment { get; set; }

        [Required]
        [Display(Name = "Interest Repayment?")]
        public bool IsInterestRepayment { get; set; }

        [Display(Name = "Pay History")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PayHistoryFK { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in forms so it round-trips unchanged with the row. Unlike the other numbers, it
        /// is always written, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "Termination Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> TerminationDate { get; set; }

        public string _ModelName { get { return "StaffLoanRepayment"; } }
        public string _TableName { get { return "tbStaffLoanRepayment"; } }
        /// <summary>
        /// Has no WHERE clause, so it returns every row, including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbStaffLoanRepayment"; } }

        /// <summary>
        /// Uses withParents = false, so keys appear as plain numbers. Removing every quote, ? and
        /// &amp; runs the fields together; for example "&amp;EntryID=5&amp;&amp;Amount=&amp;"
        /// becomes "EntryID=5Amount=".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "").Replace("?", "").Replace("&", "");
        }
        /// <summary>
        /// Defaults to withParents = true, so each set parent key is replaced by that parent's own
        /// serialized fields. It then restores %20 and %27 to a space and an apostrophe.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "").Replace("?", "").Replace("&", "").Replace("%20", " ").Replace("%27", "'");
        }
        /// <summary>
        /// Each field becomes "&amp;Name=value&amp;", so adjacent fields are separated by
        /// "&amp;&amp;". Required keys below 1 and null optional keys are left out entirely rather
        /// than written empty. With withParents, the parent's own string is inlined and followed by
        /// "&amp;&amp;", which triggers a database load for each parent not yet cached. Values are
        /// not URL-encoded, and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "" 
                     + "&EntryID=" + (EntryID < 1 ? "":EntryID.ToString()) + "&" 
                     + (StaffLoanDetailFK < 1 ? "" : withParents ? "&StaffLoanDetailFK=" + StaffLoanDetailStaffLoanDetailFK.ToStringUrlParameters(withParents) + "&&" : "&StaffLoanDetailFK=" + StaffLoanDetailFK.ToString() + "&") 
                     + "&Amount=" + (Amount == 0 ? "":Amount.ToString()) + "&" 
                     + (CurrencyFK == null ? "" : withParents ? "&CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&&" : "&CurrencyFK=" + CurrencyFK.ToString() + "&") 
                     + "&pYear=" + (pYear < 1 ? "":pYear.ToString()) + "&" 
                     + "&pMonth=" + (pMonth < 1 ? "":pMonth.ToString()) + "&" 
                     + (PayItemFK < 1 ? "" : withParents ? "&PayItemFK=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&&" : "&PayItemFK=" + PayItemFK.ToString() + "&") 
                     + "&IsLoanAmount=" + IsLoanAmount.ToString()  + "&"
                     + "&IsPrincipalRepayment=" + IsPrincipalRepayment.ToString()  + "&"
                     + "&IsInterestRepayment=" + IsInterestRepayment.ToString()  + "&"
                     + (PayHistoryFK == null ? "" : withParents ? "&PayHistoryFK=" + PayHistoryPayHistoryFK.ToStringUrlParameters(withParents) + "&&" : "&PayHistoryFK=" + PayHistoryFK.ToString() + "&") 
                     + "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&" 
                     + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" 
                     + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" 
                     + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" 
                     + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" 
                     + "&IsDeleted=" + IsDeleted.ToString()  + "&"
                     + "&SysRowVersion=" + SysRowVersion.ToString() + "&" 
                     + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" 
                     + "&TerminationDate=" + (TerminationDate == null ? "" : TerminationDate.ToString()) + "&" 
                     + "";
        }
        /// <summary>
        /// Removes &amp; and ? from the parameter string, so every field name and value are
        /// concatenated into one run of text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Returns null when the key is below 1; otherwise it queries tbStaffLoanDetail by EntryID
        /// once and caches the first row. That row can be null if no match exists, and a null
        /// result is queried again on the next read.
        /// </summary>
        [ForeignKey("StaffLoanDetailFK")]
        [InverseProperty("StaffLoanRepaymentStaffLoanDetailFKs")]
        public virtual StaffLoanDetail StaffLoanDetailStaffLoanDetailFK { get { return (StaffLoanDetailFK >=1   ? (_StaffLoanDetail ?? (_StaffLoanDetail = DTO.StaffLoanDetail_X("SELECT * FROM tbStaffLoanDetail WHERE EntryID = " + StaffLoanDetailFK.ToString()).FirstOrDefault())):  null  ); } } 

        /// <summary>
        /// Unlike the required keys, this one is tested for null rather than for being below 1, so
        /// a CurrencyFK of 0 still triggers a lookup.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("StaffLoanRepaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return (CurrencyFK != null   ? (_Currency ?? (_Currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault())):  null  ); } } 

        [ForeignKey("PayItemFK")]
        [InverseProperty("StaffLoanRepaymentPayItemFKs")]
        public virtual PayItem PayItemPayItemFK { get { return (PayItemFK >=1   ? (_PayItem ?? (_PayItem = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + PayItemFK.ToString()).FirstOrDefault())):  null  ); } } 

        /// <summary>
        /// Follows the same null test and lazy caching as the currency lookup, against
        /// tbPayHistory.
        /// </summary>
        [ForeignKey("PayHistoryFK")]
        [InverseProperty("StaffLoanRepaymentPayHistoryFKs")]
        public virtual PayHistory PayHistoryPayHistoryFK { get { return (PayHistoryFK != null   ? (_PayHistory ?? (_PayHistory = DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE EntryID = " + PayHistoryFK.ToString()).FirstOrDefault())):  null  ); } } 


        /// <summary>
        /// The getter is private, so outside code can redirect the procedure name but cannot read
        /// it back.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @"
            + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + " @"
            + Sessions.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + " @"
            + "Search" + " = " + Utils.valNull(search) + "," + " @"
            + "PageNo" + " = " + pageNo.ToString(CultureInfo.InvariantCulture) + "," + " @"
            + "PageSize" + " = " + pageSize.ToString(CultureInfo.InvariantCulture) + "" + "";
        }
        /// <summary>
        /// Shares the session and Search prefix with ALL, but replaces paging with a single
        /// RowFirst parameter carrying id. The procedure decides what that means; this method only
        /// formats it.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @" 
            + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + " @"
            + Sessions.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + " @"
                + "Search" + " = " + Utils.valNull(search) + "," + " @" 
                + "RowFirst" + " = " + id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @"
            + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + " @"
            + Sessions.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + " @"
                + "Search" + " = " + Utils.valNull(search) + "," + " @" 
                + "RowLast" + " = " + id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @"
            + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + " @"
            + Sessions.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + " @"
                + "Search" + " = " + Utils.valNull(search) + "," + " @" 
                + "RowPrevious" + " = " + id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @"
            + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + " @"
            + Sessions.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + " @"
                + "Search" + " = " + Utils.valNull(search) + "," + " @" 
                + "RowNext" + " = " + id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }

    }
}
