/*
 * Holds the criteria of a company search form and turns them into the text of one T-SQL EXEC
 * statement. Each filter field comes as a _1 and a _2 property, and for the numeric and date
 * fields the _2 value is checked against its _1 partner as the end of a range. MVC model binding
 * fills the properties from the request and DataAnnotations validate them. Search then combines
 * the non-null values with the current user and session, read from session state, into the command
 * text it returns.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCompany_Search
    {
        
        /// <summary>
        /// Start of the EntryID range. A null value here, as with every filter property, leaves
        /// that parameter out of the Search text entirely rather than sending an empty value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Search sends text filters like this one to valNull with false as the second argument,
        /// while numeric, date-free filters pass true.
        /// </summary>
        [Display(Name = "CompanyName")]
        [MaxLength(850)]
        public string CompanyName_1 { get; set; }
        
        /// <summary>
        /// The "{0:0.}" format shows the value with no decimal places, in editors as well as on
        /// display, so 12345.6 appears as 12346.
        /// </summary>
        [Display(Name = "RcNo")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public decimal? RcNo_1 { get; set; }
        
        /// <summary>
        /// The "dd-MMM-yyyy" format renders a two-digit day, the abbreviated month name and a
        /// four-digit year, joined by hyphens, in display and edit mode.
        /// </summary>
        [Display(Name = "RegistrationDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? RegistrationDate_1 { get; set; }
        
        [Display(Name = "AddressLocation")]
        [MaxLength(550)]
        public string AddressLocation_1 { get; set; }
        
        [Display(Name = "AddressCity")]
        [MaxLength(150)]
        public string AddressCity_1 { get; set; }
        
        [Display(Name = "AddressState")]
        [MaxLength(100)]
        public string AddressState_1 { get; set; }
        
        /// <summary>
        /// The RegularExpression check applies to the submitted digits, so a value such as "-3" or
        /// "1.5" fails validation with the numbers-only message.
        /// </summary>
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }
        
        [Display(Name = "IsPublicQuoted")]
        public bool? IsPublicQuoted_1 { get; set; }
        
        [Display(Name = "DelistedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? DelistedDate_1 { get; set; }
        
        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1 { get; set; }
        
        [Display(Name = "IncorporationTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationTypeFK_1 { get; set; }
        
        /// <summary>
        /// GenericCompare is configured with GreaterThanOrEqual against EntryID_1, so the range end
        /// must not be below its start; the other _2 range properties repeat this pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "CompanyName")]
        [MaxLength(850)]
        public string CompanyName_2 { get; set; }
        
        [Display(Name = "RcNo")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "RcNo_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? RcNo_2 { get; set; }
        
        [Display(Name = "RegistrationDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "RegistrationDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? RegistrationDate_2 { get; set; }
        
        [Display(Name = "AddressLocation")]
        [MaxLength(550)]
        public string AddressLocation_2 { get; set; }
        
        [Display(Name = "AddressCity")]
        [MaxLength(150)]
        public string AddressCity_2 { get; set; }
        
        [Display(Name = "AddressState")]
        [MaxLength(100)]
        public string AddressState_2 { get; set; }
        
        [Display(Name = "AddressLocationFK")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_2 { get; set; }
        
        [Display(Name = "IsPublicQuoted")]
        public bool? IsPublicQuoted_2 { get; set; }
        
        [Display(Name = "DelistedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DelistedDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DelistedDate_2 { get; set; }
        
        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CorporateFK_2 { get; set; }
        
        [Display(Name = "IncorporationTypeFK")]
        [GenericCompare(CompareToPropertyName = "IncorporationTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationTypeFK_2 { get; set; }

        /// <summary>
        /// Default stored procedure name that Search places after EXEC.
        /// </summary>
        private string _SysDataSP = "CacCompany_Search";
        /// <summary>
        /// The private getter means only this class reads the name. The Bind Exclude on the class
        /// stops model binding from setting it from request data, so it changes only when code
        /// assigns it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        

        public string Search()
        {
            // Parameters are named, so the gaps in numbering (@P2, @P5, @P6) and the order do not
            // matter to SQL Server. Each clause carries its own leading comma, so skipped filters
            // leave no stray separators. RcNo uses InvariantCulture so 1234.5 is written as
            // "1234.5" even under cultures that use a decimal comma. For example, with only
            // EntryID_1 = 5 set, the text is "EXEC CacCompany_Search @P0='<user id>',@P1=<session
            // value>,@P3=" followed by valNull("5", true).
            return "EXEC " + SysDataSP +
				" @P0=" + "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@P1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 != null ? ",@P3=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2 != null ? ",@P4=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(CompanyName_1 != null ? ",@P7=" + Utils.valNull(CompanyName_1, false) : "") +
				(RcNo_1 != null ? ",@P8=" + Utils.valNull(RcNo_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
				(RcNo_2 != null ? ",@P9=" + Utils.valNull(RcNo_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
				(RegistrationDate_1 != null ? ",@P10=" + Utils.valNull(Utils.ToDateString(RegistrationDate_1)) : "") +
				(RegistrationDate_2 != null ? ",@P11=" + Utils.valNull(Utils.ToDateString(RegistrationDate_2)) : "") +
				(AddressLocation_1 != null ? ",@P12=" + Utils.valNull(AddressLocation_1, false) : "") +
				(AddressCity_1 != null ? ",@P13=" + Utils.valNull(AddressCity_1, false) : "") +
				(AddressState_1 != null ? ",@P14=" + Utils.valNull(AddressState_1, false) : "") +
				(AddressLocationFK_1 != null ? ",@P15=" + Utils.valNull(AddressLocationFK_1.ToString(), true) : "") +
				(AddressLocationFK_2 != null ? ",@P16=" + Utils.valNull(AddressLocationFK_2.ToString(), true) : "") +
				(IsPublicQuoted_1 != null ? ",@P17=" + Utils.valNull(IsPublicQuoted_1.ToString(), true) : "") +
				(DelistedDate_1 != null ? ",@P18=" + Utils.valNull(Utils.ToDateString(DelistedDate_1)) : "") +
				(DelistedDate_2 != null ? ",@P19=" + Utils.valNull(Utils.ToDateString(DelistedDate_2)) : "") +
				(CorporateFK_1 != null ? ",@P20=" + Utils.valNull(CorporateFK_1.ToString(), true) : "") +
				(CorporateFK_2 != null ? ",@P21=" + Utils.valNull(CorporateFK_2.ToString(), true) : "") +
				(IncorporationTypeFK_1 != null ? ",@P22=" + Utils.valNull(IncorporationTypeFK_1.ToString(), true) : "") +
				(IncorporationTypeFK_2 != null ? ",@P23=" + Utils.valNull(IncorporationTypeFK_2.ToString(), true) : "");
        }
        
    }
}
