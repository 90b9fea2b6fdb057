/*
 * Holds range criteria for searching license revocation records and turns them into a SQL query
 * over a named data function. Most searchable columns have a _1 start and a _2 end value, and the
 * _2 properties carry GenericCompare so that an end below its start fails validation. Search
 * places the session's user entry ID and session ID first, then the criteria, in a fixed order.
 * Bind(Exclude) keeps MVC model binding from filling SysDataSP from request data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicenseRevocation_Search
	{
        /// <summary>
        /// The digit-only pattern has no minus sign, so a negative ID fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }

        
        /// <summary>
        /// End of the EntryID range; for example, a start of 10 with an end of 5 fails with the
        /// end-value message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicenseApplicationFK")]
        public Int32? LicenseApplicationFK_1 { get; set; }

        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicenseApplicationFK")]
        [GenericCompare(CompareToPropertyName = "LicenseApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? LicenseApplicationFK_2 { get; set; }

        /// <summary>
        /// Dates are shown as day, abbreviated month and four-digit year, in edit fields as well as
        /// in display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRevoked")]
        public DateTime? DateRevoked_1 { get; set; }

        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRevoked")]
        [GenericCompare(CompareToPropertyName = "DateRevoked_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRevoked_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateReinstated")]
        public DateTime? DateReinstated_1 { get; set; }

        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateReinstated")]
        [GenericCompare(CompareToPropertyName = "DateReinstated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateReinstated_2 { get; set; }

        
        /// <summary>
        /// Caps the length of the text criterion at 500 characters.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "RevocationReason")]
        public string RevocationReason_1 { get; set; }

        
        [MaxLength(500)]
        [Display(Name = "RevocationReason")]
        public string RevocationReason_2 { get; set; }

        /// <summary>
        /// The default function name used in the FROM clause until a caller assigns SysDataSP.
        /// </summary>
        string _SysDataSP = "LicenseRevocation_XDataX";
        public string SysDataSP
        {
            set => _SysDataSP = value;
            // Because the getter is private, outside code can replace the name but cannot read it
            // back.
            private get => _SysDataSP;
        }

        /// <summary>
        /// Only builds the query text; the caller must run it.
        /// </summary>
        public string Search()
        {
            // An unset nullable number gives null through ?.ToString before valNull, and dates go
            // through ToDateString first. The argument list goes in parentheses after the function
            // name, in the same order as the criteria, and the reason is the last argument.
            return "SELECT * FROM " + SysDataSP 
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID) 
                + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + "," + Utils.valNull( EntryID_1?.ToString() ,true)
                + "," + Utils.valNull( EntryID_2?.ToString() ,true)
                + "," + Utils.valNull( LicenseApplicationFK_1?.ToString() ,true)
                + "," + Utils.valNull( LicenseApplicationFK_2?.ToString() ,true)
                + "," + Utils.valNull(Utils.ToDateString(DateRevoked_1))
                + "," + Utils.valNull(Utils.ToDateString(DateRevoked_2))
                + "," + Utils.valNull(Utils.ToDateString(DateReinstated_1))
                + "," + Utils.valNull(Utils.ToDateString(DateReinstated_2))
                + "," + Utils.valNull(RevocationReason_1,false)
                + ")";
        }
    }
}
