/*
 * Describes one goods issuance record for Entity Framework mapping and MVC form validation, and
 * adds helpers that build SQL text and string dumps of the record. The scalar properties hold the
 * row's columns. Each foreign-key id has a companion navigation property: on first read it runs a
 * SELECT through a DTO method and caches the first row returned in a private field.
 * ToStringUrlParameters is the single serializer; ToString, ToStringJson and ToStringUrl only
 * post-process its output by character replacement. The static ALL and Row methods build EXEC
 * statements for the stored procedure named by the shared SysDataSP, filling in user and session
 * values read through MyCode.Utils.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the entity to dbo.tbGoodsIssuance; the lazy loaders below likewise query tb-prefixed
    /// tables by EntryID.
    /// </summary>
    [Table("tbGoodsIssuance", Schema = "dbo")]
    public class GoodsIssuance
    {
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process;
        /// assigning SysDataSP changes the procedure name used by all later ALL and Row calls.
        /// </summary>
        private static string _SysDataSP = "GoodsIssuanceSysDataSP"; // System data sp name or string query 

        /// <summary>
        /// The getter is private, so outside code can set the name but only this class can read it,
        /// when it builds EXEC strings.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// The key is generated by the database, so a record not yet saved keeps 0;
        /// ToStringUrlParameters writes an empty value for any EntryID below 1.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Here ForeignKey names the navigation property rather than a column. The regex checks
        /// posted text, so a negative value fails validation because '-' is not a digit.
        /// </summary>
        [Display(Name = "Goods Received Notes")]
        [Required]
        [ForeignKey("GoodsReceivedNotesGoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int GoodsReceivedNotesFK { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, abbreviated month name and four-digit year,
        /// separated by hyphens.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Issuance Date")]
        public DateTime IssuanceDate { get; set; }

        /// <summary>
        /// The regex accepts 0, but ToStringUrlParameters writes an empty value for any quantity
        /// below 1.
        /// </summary>
        [Display(Name = "Quantity Issued")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int QuantityIssued { get; set; }

        /// <summary>
        /// Nullable, so an unset markup is null rather than zero. Four decimal places are shown in
        /// display and edit mode, e.g. 12.5 shows as 12.5000.
        /// </summary>
        [Display(Name = "Percent Markup")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PercentMarkup { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Percent Discount")]
        public decimal? PercentDiscount { get; set; }

        /// <summary>
        /// Two decimal places are shown in display and edit mode, e.g. 7.5 shows as 7.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "Fixed Price")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedPrice { get; set; }

        /// <summary>
        /// Required id; its lazy loader returns null without querying for any value below 1.
        /// </summary>
        [Display(Name = "Goods Issuance Authorisation")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int GoodsIssuanceAuthorisationFK { get; set; }

        /// <summary>
        /// Required id; the loader CustomerIssuedTo resolves it against tbCustomer.
        /// </summary>
        [Display(Name = "Issued To")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int IssuedTo { get; set; }

        /// <summary>
        /// Required id; the loader EmployeeIssuedBy resolves it against tbEmployee.
        /// </summary>
        [Display(Name = "Issued By")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int IssuedBy { get; set; }

        /// <summary>
        /// Optional; when null, the serializer writes "ExpectedReturnDate=" with nothing after it.
        /// </summary>
        [Display(Name = "Expected Return Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedReturnDate { get; set; }

        /// <summary>
        /// The nullable foreign keys from here down are tested only for null by their loaders, so a
        /// value of 0 still causes a query.
        /// </summary>
        [Display(Name = "Job")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK { get; set; }

        [Display(Name = "Posting Chart Cost")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartCostFK { get; set; }


        [Display(Name = "Posting Chart Markup")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartMarkupFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Posting Chart Discount")]
        public int? PostingChartDiscountFK { get; set; }

        /// <summary>
        /// The 150-character limit applies both to model validation and to the mapped column.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes edit forms carry this value as a hidden field, so it comes back on
        /// post without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [Display(Name = "Issuance Ref")]
        [MaxLength(50)]
        public string IssuanceRef { get; set; }

        [Display(Name = "Issuance Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? IssuanceCount { get; set; }

        public string _ModelName { get { return "GoodsIssuance"; } }
        public string _TableName { get { return "GoodsIssuance"; } }

        /// <summary>
        /// Every column is read through the alias T and renamed with a T_ prefix, so code reading
        /// the result must use names such as T_EntryID.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return ""
+ "SELECT" + " T.EntryID AS T_EntryID, T.GoodsReceivedNotesFK AS T_GoodsReceivedNotesFK, T.IssuanceDate AS T_IssuanceDate, T.QuantityIssued AS T_QuantityIssued, T.PercentMarkup AS T_PercentMarkup, T.PercentDiscount AS T_PercentDiscount, T.FixedPrice AS T_FixedPrice, T.GoodsIssuanceAuthorisationFK AS T_GoodsIssuanceAuthorisationFK, T.IssuedTo AS T_IssuedTo, T.IssuedBy AS T_IssuedBy, T.ExpectedReturnDate AS T_ExpectedReturnDate, T.JobFK AS T_JobFK, T.PostingChartCostFK AS T_PostingChartCostFK, T.PostingChartMarkupFK AS T_PostingChartMarkupFK, T.PostingChartDiscountFK AS T_PostingChartDiscountFK, T.Notes AS T_Notes, T.CreatedBy AS T_CreatedBy, T.CreatedOn AS T_CreatedOn, T.UpdatedBy AS T_UpdatedBy, T.UpdatedOn AS T_UpdatedOn, T.IsDeleted AS T_IsDeleted, T.SysRowVersion AS T_SysRowVersion, T.SysRef AS T_SysRef, T.IssuanceRef AS T_IssuanceRef, T.IssuanceCount AS T_IssuanceCount"
+ " FROM GoodsIssuance AS T";
            }
        }

        /// <summary>
        /// Cache for the loader below. Only that getter writes it, and nothing in this class clears
        /// it, so after one load it keeps that row even if GoodsReceivedNotesFK later changes.
        /// </summary>
        private GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;
        [ForeignKey("GoodsReceivedNotesFK")]
        [InverseProperty("GoodsIssuanceGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            // For ids below 1 this returns null without a query. Otherwise it returns the cached
            // row or queries once. FirstOrDefault yields null when no row matches, and because ??
            // treats that null as not cached, the next read queries again.
            get
            {
                if (GoodsReceivedNotesFK >= 1)
                {
                    return _GoodsReceivedNotesGoodsReceivedNotesFK ?? (_GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + GoodsReceivedNotesFK.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        /// <summary>
        /// Same caching pattern as above, for the authorisation row in
        /// tbGoodsIssuanceAuthorisation.
        /// </summary>
        private GoodsIssuanceAuthorisation _GoodsIssuanceAuthorisationGoodsIssuanceAuthorisationFK;
        [ForeignKey("GoodsIssuanceAuthorisationFK")]
        [InverseProperty("GoodsIssuanceGoodsIssuanceAuthorisationFKs")]
        public virtual GoodsIssuanceAuthorisation GoodsIssuanceAuthorisationGoodsIssuanceAuthorisationFK
        {
            get
            {
                if (GoodsIssuanceAuthorisationFK >= 1)
                {
                    return _GoodsIssuanceAuthorisationGoodsIssuanceAuthorisationFK ?? (_GoodsIssuanceAuthorisationGoodsIssuanceAuthorisationFK = DTO.GoodsIssuanceAuthorisation_X("SELECT * FROM tbGoodsIssuanceAuthorisation WHERE EntryID = " + GoodsIssuanceAuthorisationFK.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        /// <summary>
        /// Same caching pattern, resolving IssuedTo against tbCustomer.
        /// </summary>
        private Customer _CustomerIssuedTo;
        [ForeignKey("IssuedTo")]
        [InverseProperty("GoodsIssuanceIssuedTos")]
        public virtual Customer CustomerIssuedTo
        {
            get
            {
                if (IssuedTo >= 1)
                {
                    return _CustomerIssuedTo ?? (_CustomerIssuedTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + IssuedTo.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        /// <summary>
        /// Same caching pattern, resolving IssuedBy against tbEmployee.
        /// </summary>
        private Employee _EmployeeIssuedBy;
        [ForeignKey("IssuedBy")]
        [InverseProperty("GoodsIssuanceIssuedBys")]
        public virtual Employee EmployeeIssuedBy
        {
            get
            {
                if (IssuedBy >= 1)
                {
                    return _EmployeeIssuedBy ?? (_EmployeeIssuedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + IssuedBy.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        /// <summary>
        /// Only null is tested here. For a set value, JobFK.ToString() gives the plain number, e.g.
        /// 42 yields "WHERE EntryID = 42".
        /// </summary>
        private Job _JobJobFK;
        [ForeignKey("JobFK")]
        [InverseProperty("GoodsIssuanceJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                if (JobFK != null)
                {
                    return _JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        /// <summary>
        /// The three PostingChart loaders keep separate caches, so when two of these keys hold the
        /// same id, that row is queried once per property.
        /// </summary>
        private PostingChart _PostingChartPostingChartCostFK;
        [ForeignKey("PostingChartCostFK")]
        [InverseProperty("GoodsIssuancePostingChartCostFKs")]
        public virtual PostingChart PostingChartPostingChartCostFK
        {
            get
            {
                if (PostingChartCostFK != null)
                {
                    return _PostingChartPostingChartCostFK ?? (_PostingChartPostingChartCostFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartCostFK.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        private PostingChart _PostingChartPostingChartMarkupFK;
        [ForeignKey("PostingChartMarkupFK")]
        [InverseProperty("GoodsIssuancePostingChartMarkupFKs")]
        public virtual PostingChart PostingChartPostingChartMarkupFK
        {
            get
            {
                if (PostingChartMarkupFK != null)
                {
                    return _PostingChartPostingChartMarkupFK ?? (_PostingChartPostingChartMarkupFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartMarkupFK.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        private PostingChart _PostingChartPostingChartDiscountFK;
        [ForeignKey("PostingChartDiscountFK")]
        [InverseProperty("GoodsIssuancePostingChartDiscountFKs")]
        public virtual PostingChart PostingChartPostingChartDiscountFK
        {
            get
            {
                if (PostingChartDiscountFK != null)
                {
                    return _PostingChartPostingChartDiscountFK ?? (_PostingChartPostingChartDiscountFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartDiscountFK.ToString()).FirstOrDefault());
                }
                return null;

            }
        }

        /// <summary>
        /// Braces become brackets and every '&amp;' separator is removed, so pairs run together:
        /// "{EntryID=5&amp;QuantityIssued=3&amp;" becomes "[EntryID=5QuantityIssued=3".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so each set foreign key is replaced by its parent's
        /// nested dump, which triggers the lazy loads. The replacements run in order: each
        /// backslash becomes a marker, each double quote becomes "%%%%%", then each marker becomes
        /// backslash-quote. For example, a\b"c becomes a\"b%%%%%c.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace(@"\", "%^%^%^").Replace("\"", "%%%%%").Replace("%^%^%^", "\\\"");
        }

        /// <summary>
        /// Builds "{name=value&amp;...}". Scalar fields always emit their name, with an empty value
        /// when null or below 1. A foreign key below 1 or null is left out entirely. When set, it
        /// is written either as its id, e.g. "IssuedTo=7&amp;", or, with withParents, as
        /// "CustomerIssuedTo=" followed by the parent's own braced dump. That dump passes
        /// withParents on, so ancestors are expanded too. Dates and decimals use the current
        /// culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "{"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + (GoodsReceivedNotesFK < 1 ? "" : withParents ? "GoodsReceivedNotesGoodsReceivedNotesFK=" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "&" : "GoodsReceivedNotesFK=" + GoodsReceivedNotesFK.ToString() + "&")
                + "IssuanceDate=" + IssuanceDate.ToString() + "&"
                + "QuantityIssued=" + (QuantityIssued < 1 ? "" : QuantityIssued.ToString()) + "&"
                + "PercentMarkup=" + (PercentMarkup == null ? "" : PercentMarkup.ToString()) + "&"
                + "PercentDiscount=" + (PercentDiscount == null ? "" : PercentDiscount.ToString()) + "&"
                + "FixedPrice=" + (FixedPrice == null ? "" : FixedPrice.ToString()) + "&"
                + (GoodsIssuanceAuthorisationFK < 1 ? "" : withParents ? "GoodsIssuanceAuthorisationGoodsIssuanceAuthorisationFK=" + GoodsIssuanceAuthorisationGoodsIssuanceAuthorisationFK.ToStringUrlParameters(withParents) + "&" : "GoodsIssuanceAuthorisationFK=" + GoodsIssuanceAuthorisationFK.ToString() + "&")
                + (IssuedTo < 1 ? "" : withParents ? "CustomerIssuedTo=" + CustomerIssuedTo.ToStringUrlParameters(withParents) + "&" : "IssuedTo=" + IssuedTo.ToString() + "&")
                + (IssuedBy < 1 ? "" : withParents ? "EmployeeIssuedBy=" + EmployeeIssuedBy.ToStringUrlParameters(withParents) + "&" : "IssuedBy=" + IssuedBy.ToString() + "&")
                + "ExpectedReturnDate=" + (ExpectedReturnDate == null ? "" : ExpectedReturnDate.ToString()) + "&"
                + (JobFK == null ? "" : withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + JobFK.ToString() + "&")
                + (PostingChartCostFK == null ? "" : withParents ? "PostingChartPostingChartCostFK=" + PostingChartPostingChartCostFK.ToStringUrlParameters(withParents) + "&" : "PostingChartCostFK=" + PostingChartCostFK.ToString() + "&")
                + (PostingChartMarkupFK == null ? "" : withParents ? "PostingChartPostingChartMarkupFK=" + PostingChartPostingChartMarkupFK.ToStringUrlParameters(withParents) + "&" : "PostingChartMarkupFK=" + PostingChartMarkupFK.ToString() + "&")
                + (PostingChartDiscountFK == null ? "" : withParents ? "PostingChartPostingChartDiscountFK=" + PostingChartPostingChartDiscountFK.ToStringUrlParameters(withParents) + "&" : "PostingChartDiscountFK=" + PostingChartDiscountFK.ToString() + "&")
                + "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&"
                + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted.ToString()
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&"
                + "IssuanceRef=" + (string.IsNullOrEmpty(IssuanceRef) ? "" : IssuanceRef) + "&"
                + "IssuanceCount=" + (IssuanceCount == null ? "" : IssuanceCount.ToString() + "&")
                + "}";
        }

        /// <summary>
        /// Strips braces and '&amp;' completely, so the result is the name=value pairs concatenated
        /// with no separators.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// The properties from here to the end have no attributes. They are not part of _SelectSQL
        /// or ToStringUrlParameters, so they appear in neither the SELECT text nor any of the
        /// string dumps.
        /// </summary>
        public bool? Approved { get; set; }
        public int? ApprovedById { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public string ClosedDescription { get; set; }
        public DateTime? DocDate { get; set; }
        public string DocStatusTrackingCode { get; set; }
        public int? InactiveById { get; set; }
        public DateTime? InactiveDate { get; set; }
        public DateTime? IssuanceDateTime { get; set; }
        public DateTime? OriginalDocDate { get; set; }
        public int? WarehouseFK { get; set; }
        public int? DocNo { get; set; }
        public int? DocRevisionNo { get; set; }
        public int? OriginalDocNo { get; set; }
        public string Closed { get; set; }
    } // class
}
