/*
 * Maps rows of the dbo.tbInvoicePayment table to an MVC model with validation and display
 * attributes, and builds both text forms of a row and EXEC statements for a stored procedure.
 * InvoicePayment holds one row's columns. It loads its parent invoice and posting chart on demand
 * through DTO query helpers and keeps them in private fields. ToStringUrlParameters produces one
 * parameter string, and the other ToString variants rewrite it. Static builders produce EXEC text
 * for paging and row navigation from the session's user and session id. InvoicePayment_Search
 * builds a filtered EXEC from paired start and end bounds; the returned SQL text is run by the
 * caller.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    [Table("tbInvoicePayment", Schema = "dbo")]

    public class InvoicePayment
    {
        public InvoicePayment()
        {
        }

        #region Properties

        /// <summary>
        /// Static, so one value is shared by every instance and request in the process; assigning
        /// SysDataSP changes the procedure used by ALL and every Row* builder from then on.
        /// </summary>
        private static string _SysDataSP = "pInvoicePayment_X";

        /// <summary>
        /// Assigned by the database; a value below 1 marks an unsaved row, and
        /// ToStringUrlParameters then leaves it out.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property InvoiceInvoiceFK; a value below 1
        /// means no parent, and that property then returns null.
        /// </summary>
        [ForeignKey("InvoiceInvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Invoice")]
        public int InvoiceFK { get; set; }

        [Required]
        [MaxLength(100)]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }

        /// <summary>
        /// A zero amount counts as unset and is left out of the string forms.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Amount")]
        public decimal Amount { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Always written to the string forms together with IsDeleted, even when zero.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion Properties

        #region Sys Properties

        /// <summary>
        /// Constant values; _SelectSQL matches the default procedure name but does not follow later
        /// assignments to SysDataSP.
        /// </summary>
        public string _ModelName => "InvoicePayment";
        public string _TableName => "tbInvoicePayment";
        public string _SelectSQL => "pInvoicePayment_X";

        #endregion Sys Properties

        #region Methods

        /// <summary>
        /// Removes every ampersand, so the fields run together, including any ampersands inside
        /// PaymentRef or Notes. For example, EntryID 5, InvoiceFK 7 and SysRowVersion 0 give
        /// "EntryID=5InvoiceFK=7IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("txt_", "")
                .Replace("frm_", "")
                .Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so reading this may query the database for the parent
        /// rows. Ampersands become commas and "=" becomes " :", and the leading and trailing
        /// separators remain. EntryID 5, with no parents and SysRowVersion 3, gives ",EntryID
        /// :5,IsDeleted :False,SysRowVersion :3,".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("txt_", "")
                .Replace("frm_", "")
                .Replace("%20", " ")
                .Replace("&", ",")
                .Replace("=", " :");
        }

        /// <summary>
        /// Starts with "&amp;" and ends every included field with "&amp;". It skips null or empty
        /// strings, IDs below 1, null keys and a zero Amount, but always writes IsDeleted and
        /// SysRowVersion. Only EntryID gets the "txt_" prefix. Values are concatenated without URL
        /// encoding, and dates and decimals use the current culture. With withParents, each set
        /// foreign key is replaced by its parent's own parameter string. InvoiceFK 4, PaymentRef
        /// "P1" and Amount 12.50 give
        /// "&amp;InvoiceFK=4&amp;PaymentRef=P1&amp;Amount=12.50&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                  "&" +
                  (EntryID < 1 ? "" : "txt_EntryID=" + EntryID + "&") +
                  (InvoiceFK < 1 ? "" : withParents ? this.InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "&" : "InvoiceFK=" + InvoiceFK + "&") +
                  (string.IsNullOrEmpty(PaymentRef) ? "" : "PaymentRef=" + PaymentRef + "&") +
                  (Amount != 0.0M ? "Amount=" + Amount + "&" : "") +
                  (!PostingChartFK.HasValue ? "" : withParents ? this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK + "&") +
                  (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                  (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                  (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                  (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                  (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                  ("IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&") +
                  (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                  "";
        }

        /// <summary>
        /// Uses the default of no parents and strips the same markers as ToString, so it returns
        /// the same text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("&", "")
                .Replace("txt_", "").Replace("frm_", "");
        }

        #endregion Methods
        #region Parents

        /// <summary>
        /// On the first read with InvoiceFK of 1 or more, it runs a query built by appending the
        /// key and caches the first row. If no row is found, the cache stays null and the next read
        /// queries again. The cache is not cleared when InvoiceFK changes, so a changed key keeps
        /// returning the earlier parent.
        /// </summary>
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoicePaymentInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK => InvoiceFK < 1 ? null : _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID = " + InvoiceFK).FirstOrDefault());

        /// <summary>
        /// Works like InvoiceInvoiceFK, but it checks HasValue instead of a lower bound, so a key
        /// of 0 still triggers a lookup.
        /// </summary>
        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvoicePaymentPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK => !PostingChartFK.HasValue ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK).FirstOrDefault());

        #endregion Parents

        #region DTO

        /// <summary>
        /// Backing caches; only the two navigation getters assign them.
        /// </summary>
        private Invoice _InvoiceInvoiceFK;
        private PostingChart _PostingChartPostingChartFK;
        /// <summary>
        /// The getter is private, so only this class reads the name, while any code may set it for
        /// all later calls.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXEC " + SysDataSP +
                "  @pUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @pSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pSearch = " + Utils.valNull(search) +
                ", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP +
                "  @pUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @pSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pSearch = " + Utils.valNull(search) +
                ", @pRowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP +
                "  @pUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @pSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pSearch = " + Utils.valNull(search) +
                ", @pRowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP +
                "  @pUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @pSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pSearch = " + Utils.valNull(search) +
                ", @pRowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP +
                "  @pUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @pSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @pSearch = " + Utils.valNull(search) +
                ", @pRowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion DTO
    }

    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps posted form or query values from setting
    /// the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InvoicePayment_Search
    {
        #region Properties

        /// <summary>
        /// An instance field, unlike the static one in InvoicePayment, so changing it affects only
        /// this search object.
        /// </summary>
        private string _SysDataSP = "pInvoicePayment_X";

        /// <summary>
        /// Each _1 property is a start bound and its _2 partner the end bound; GenericCompare on
        /// the numeric _2 properties rejects an end below its start.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceFK")]
        public int? InvoiceFK_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Valid only when greater than or equal to EntryID_1, as checked by GenericCompare.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceFK")]
        public int? InvoiceFK_2 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(100)]
        public string PaymentRef_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        #endregion Properties

        #region DTO

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                "  @pUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @pSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!InvoiceFK_1.HasValue ? "" : ", @pInvoiceFK_1 = " + Utils.valNull(InvoiceFK_1.ToString(), true)) +
                (!InvoiceFK_2.HasValue ? "" : ", @pInvoiceFK_2 = " + Utils.valNull(InvoiceFK_2.ToString(), true)) +
                (PaymentRef_1 == null ? "" : ", @pPaymentRef_1 = " + Utils.valNull(PaymentRef_1, false)) +
                (!Amount_1.HasValue ? "" : ", @pAmount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!Amount_2.HasValue ? "" : ", @pAmount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!PostingChartFK_1.HasValue ? "" : ", @pPostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)) +
                (!PostingChartFK_2.HasValue ? "" : ", @pPostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)) +
                (Notes_1 == null ? "" : ", @pNotes_1 = " + Utils.valNull(Notes_1, false)) +
                "";
        }

        #endregion DTO
    }

}
