/*
 * Holds the filter values of a corporate link search form and turns them into a query string for a
 * list procedure. Numeric and date fields come in pairs: the _1 property is the start of a range
 * and the _2 property is its end, and validation attributes check that each end is not below its
 * start. Search reads the procedure name, two session values and every non-null filter, and joins
 * them into name=value pairs separated by ampersands. The Bind attribute stops model binding from
 * setting SysDataSP from a request, so it keeps its default unless code assigns it.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorporateLink_Search
    {

        /// <summary>
        /// Start-of-range filters. A null value passes the pattern check, and Search then leaves
        /// the pair out, so every filter is optional.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1 { get; set; }
        [Display(Name = "LinkTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LinkTypeFK_1 { get; set; }
        /// <summary>
        /// Text filters are capped by MaxLength. For these and the two flags below, Search sends
        /// only the _1 value, so they act as single-value filters rather than ranges.
        /// </summary>
        [Display(Name = "LinkAddress")]
        [MaxLength(150)]
        public string LinkAddress_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        /// <summary>
        /// Nullable flags have three states: null sends nothing, while true or false sends "True"
        /// or "False" through bool.ToString.
        /// </summary>
        [Display(Name = "IsActive")]
        public bool? IsActive_1 { get; set; }
        [Display(Name = "IsPrimary")]
        public bool? IsPrimary_1 { get; set; }
        [Display(Name = "ContactName")]
        [MaxLength(250)]
        public string ContactName_1 { get; set; }
        [Display(Name = "VerificationCode")]
        [MaxLength(20)]
        public string VerificationCode_1 { get; set; }
        /// <summary>
        /// Date filters are shown as day, short month name and four-digit year, and
        /// ApplyFormatInEditMode applies that format to input fields as well. Search converts them
        /// with Utils.ToDateString rather than ToString.
        /// </summary>
        [Display(Name = "DateVerificationCodeSent")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateVerificationCodeSent_1 { get; set; }
        [Display(Name = "DateCodeVerified")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCodeVerified_1 { get; set; }
        [Display(Name = "CodeVerifiedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CodeVerifiedBy_1 { get; set; }



        /// <summary>
        /// End-of-range filters. Each GenericCompare names its matching _1 property and the
        /// GreaterThanOrEqual operator. By that operator, an end equal to its start, such as
        /// EntryID 7 to 7, is allowed, while an end of 3 after a start of 7 gets the error message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CorporateFK_2 { get; set; }
        [Display(Name = "LinkTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LinkTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LinkTypeFK_2 { get; set; }
        [Display(Name = "LinkAddress")]
        [MaxLength(150)]
        public string LinkAddress_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "IsActive")]
        public bool? IsActive_2 { get; set; }
        [Display(Name = "IsPrimary")]
        public bool? IsPrimary_2 { get; set; }
        [Display(Name = "ContactName")]
        [MaxLength(250)]
        public string ContactName_2 { get; set; }
        [Display(Name = "VerificationCode")]
        [MaxLength(20)]
        public string VerificationCode_2 { get; set; }
        /// <summary>
        /// Date ends are compared with their date starts in the same way, so a range may begin and
        /// end on the same day.
        /// </summary>
        [Display(Name = "DateVerificationCodeSent")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateVerificationCodeSent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateVerificationCodeSent_2 { get; set; }
        [Display(Name = "DateCodeVerified")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCodeVerified_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCodeVerified_2 { get; set; }
        [Display(Name = "CodeVerifiedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CodeVerifiedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CodeVerifiedBy_2 { get; set; }


        /// <summary>
        /// Name of the data procedure sent as the first pair of the query string. It defaults to
        /// the corporate link list.
        /// </summary>
        private string _sysDataSP = "CorporateLink_List";
        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name, but only members
            // of this class, such as Search, can read it back.
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
        /// <summary>
        /// Builds the query string in a fixed order: SysDataSP, UserEntryID, SessionID, then the
        /// filters in the order written, each as &amp;Name=value and only when it is not null.
        /// </summary>
        public string Search()
        {
            // For example, with SysDataSP at its default, EntryID_1 = 5, IsActive_1 = true and all
            // other filters null, the result is
            // SysDataSP=CorporateLink_List&UserEntryID=…&SessionID=…, then &EntryID_1= with
            // Utils.valNull of "5", then &IsActive_1= with Utils.valNull of "True". Numbers and
            // flags pass true as the second argument and text passes false, while dates go through
            // Utils.ToDateString first.
            return "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))+ (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (CorporateFK_1 == null ? "" : "&CorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true))+ (CorporateFK_2 == null ? "" : "&CorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true)) + (LinkTypeFK_1 == null ? "" : "&LinkTypeFK_1=" + Utils.valNull(LinkTypeFK_1.ToString(), true))+ (LinkTypeFK_2 == null ? "" : "&LinkTypeFK_2=" + Utils.valNull(LinkTypeFK_2.ToString(), true)) + (LinkAddress_1 == null ? "" : "&LinkAddress_1=" + Utils.valNull(LinkAddress_1.ToString(), false)) + (Notes_1 == null ? "" : "&Notes_1=" + Utils.valNull(Notes_1.ToString(), false)) + (IsActive_1 == null ? "" : "&IsActive_1=" + Utils.valNull(IsActive_1.ToString(), true)) + (IsPrimary_1 == null ? "" : "&IsPrimary_1=" + Utils.valNull(IsPrimary_1.ToString(), true)) + (ContactName_1 == null ? "" : "&ContactName_1=" + Utils.valNull(ContactName_1.ToString(), false)) + (VerificationCode_1 == null ? "" : "&VerificationCode_1=" + Utils.valNull(VerificationCode_1.ToString(), false)) + (DateVerificationCodeSent_1 == null ? "" : "&DateVerificationCodeSent_1=" + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_1)))+ (DateVerificationCodeSent_2 == null ? "" : "&DateVerificationCodeSent_2=" + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_2))) + (DateCodeVerified_1 == null ? "" : "&DateCodeVerified_1=" + Utils.valNull(Utils.ToDateString(DateCodeVerified_1)))+ (DateCodeVerified_2 == null ? "" : "&DateCodeVerified_2=" + Utils.valNull(Utils.ToDateString(DateCodeVerified_2))) + (CodeVerifiedBy_1 == null ? "" : "&CodeVerifiedBy_1=" + Utils.valNull(CodeVerifiedBy_1.ToString(), true))+ (CodeVerifiedBy_2 == null ? "" : "&CodeVerifiedBy_2=" + Utils.valNull(CodeVerifiedBy_2.ToString(), true));
        }


    }
}
