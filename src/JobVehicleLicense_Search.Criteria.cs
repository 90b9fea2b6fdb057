/*
 * Holds the filter values of a vehicle-licence search form and turns them into the text of one
 * EXEC statement. Each property reads and writes its own private backing field. Numeric and date
 * criteria come in start (_1) and end (_2) pairs; both are checked for digits-only input, and the
 * end is also compared with the start. Search starts from the procedure name held in SysDataSP,
 * passes the user entry ID and session ID as the first two unnamed arguments, then appends a named
 * parameter for each criterion that has a value. MVC binding excludes SysDataSP, and only code
 * inside the class can read it.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.Controllers;

using System.Data.Common;
using System.Net.Http;
using System.Security.Principal;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobVehicleLicense_Search
    {
        /// <summary>
        /// Backing fields for the public properties below. Each property only passes values through
        /// to its field, so no conversion or validation happens at this level.
        /// </summary>
        private int? _EntryID_1;
        private int? _JobFK_1;
        private int? _VehicleLicenseFK_1;
        private decimal? _Amount_1;
        private int? _CurrencyFK_1;
        private DateTime? _TransDate_1;
        private string _Reference_1;
        private string _Notes_1;
        private int? _CostAllocation_1;
        private int? _ItemCount_1;
        private int? _EntryID_2;
        private int? _JobFK_2;
        private int? _VehicleLicenseFK_2;
        private decimal? _Amount_2;
        private int? _CurrencyFK_2;
        private DateTime? _TransDate_2;
        private string _Reference_2;
        private string _Notes_2;
        private int? _CostAllocation_2;
        private int? _ItemCount_2;
        /// <summary>
        /// The default procedure name used by Search. It is placed directly after "EXEC ", so any
        /// replacement set through SysDataSP has to be a full procedure name on its own.
        /// </summary>
        private string _SysDataSP = "SysDataBLL.GetJobVehicleLicenseSearchData";
        /// <summary>
        /// Validation converts the number to text before matching. So 42 passes, -3 fails on its
        /// minus sign, and an empty field (null) passes, because RegularExpressionAttribute skips
        /// empty values.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_1 { get => _JobFK_1; set => _JobFK_1 = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleLicenseFK")]
        public int? VehicleLicenseFK_1 { get => _VehicleLicenseFK_1; set => _VehicleLicenseFK_1 = value; }
        /// <summary>
        /// Amount has no digit pattern, so fractions and negative values are accepted. The format
        /// rounds the edit-box display to two decimals, for example 7.125 is shown as 7.13.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get => _Amount_1; set => _Amount_1 = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get => _CurrencyFK_1; set => _CurrencyFK_1 = value; }
        /// <summary>
        /// Both display and edit use day, abbreviated month name and four-digit year. Search sends
        /// Utils.ToDateString's text rather than this format.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get => _TransDate_1; set => _TransDate_1 = value; }
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get => _Reference_1; set => _Reference_1 = value; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get => _CostAllocation_1; set => _CostAllocation_1 = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        public int? ItemCount_1 { get => _ItemCount_1; set => _ItemCount_1 = value; }
        /// <summary>
        /// Configured to compare with EntryID_1 using GreaterThanOrEqual. Under that operator an
        /// end of 4 with a start of 9 is the case the message describes, and equal bounds meet it.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_2 { get => _JobFK_2; set => _JobFK_2 = value; }
        [GenericCompare(CompareToPropertyName = "VehicleLicenseFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleLicenseFK")]
        public int? VehicleLicenseFK_2 { get => _VehicleLicenseFK_2; set => _VehicleLicenseFK_2 = value; }
        /// <summary>
        /// The Amount range is compared the same way. Because Amount is decimal, an end of 10.5
        /// against a start of 10.50 is an equal pair, not a smaller one.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get => _Amount_2; set => _Amount_2 = value; }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get => _CurrencyFK_2; set => _CurrencyFK_2 = value; }
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2 { get => _TransDate_2; set => _TransDate_2 = value; }
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get => _Reference_2; set => _Reference_2 = value; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_2 { get => _CostAllocation_2; set => _CostAllocation_2 = value; }
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        public int? ItemCount_2 { get => _ItemCount_2; set => _ItemCount_2 = value; }
        /// <summary>
        /// External code can only write this property. The private getter means Search is its only
        /// reader inside the class.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            // GetSessionValue receives "NULL" as its second argument here and on the next line.
            // The user entry value is inserted as returned, while the session ID goes through
            // SingleQuotesExceptNull.
            string SearchSQL = "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL");
            SearchSQL += ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"));
            // An absent value adds nothing, so that parameter is left out of the call. Parameter
            // names keep the underscore and match the property names, for example @EntryID_1.
            if (this.EntryID_1.HasValue)
            {
                SearchSQL += ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true);
            }
            // The remaining criteria use the conditional operator with the same meaning as the if
            // block above: the pair is added only when the value is present.
            SearchSQL += (this.EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "");
            SearchSQL += (this.JobFK_1.HasValue ? ", @JobFK_1=" + Utils.valNull(this.JobFK_1.ToString(), true) : "");
            SearchSQL += (this.JobFK_2.HasValue ? ", @JobFK_2=" + Utils.valNull(this.JobFK_2.ToString(), true) : "");
            SearchSQL += (this.VehicleLicenseFK_1.HasValue ? ", @VehicleLicenseFK_1=" + Utils.valNull(this.VehicleLicenseFK_1.ToString(), true) : "");
            SearchSQL += (this.VehicleLicenseFK_2.HasValue ? ", @VehicleLicenseFK_2=" + Utils.valNull(this.VehicleLicenseFK_2.ToString(), true) : "");
            // The invariant culture always writes a dot as the decimal separator. For example,
            // 99.95 stays "99.95" under a culture whose default separator is a comma.
            SearchSQL += (this.Amount_1.HasValue ? ", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            SearchSQL += (this.Amount_2.HasValue ? ", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            SearchSQL += (this.CurrencyFK_1.HasValue ? ", @CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true) : "");
            SearchSQL += (this.CurrencyFK_2.HasValue ? ", @CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true) : "");
            // Dates go through Utils.ToDateString and then valNull with no flag, unlike the
            // numeric criteria, which pass true.
            SearchSQL += (this.TransDate_1.HasValue ? ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)) : "");
            SearchSQL += (this.TransDate_2.HasValue ? ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)) : "");
            // Text criteria are tested against null, not emptiness, and valNull receives an
            // explicit false for them.
            SearchSQL += (this.Reference_1 != null ? ", @Reference_1=" + Utils.valNull(this.Reference_1, false) : "");
            SearchSQL += (this.Notes_1 != null ? ", @Notes_1=" + Utils.valNull(this.Notes_1, false) : "");
            // CostAllocation and ItemCount bounds are emitted independently, so setting only the
            // _2 value sends just that upper bound.
            SearchSQL += (this.CostAllocation_1.HasValue ? ", @CostAllocation_1=" + Utils.valNull(this.CostAllocation_1.ToString(), true) : "");
            SearchSQL += (this.CostAllocation_2.HasValue ? ", @CostAllocation_2=" + Utils.valNull(this.CostAllocation_2.ToString(), true) : "");
            SearchSQL += (this.ItemCount_1.HasValue ? ", @ItemCount_1=" + Utils.valNull(this.ItemCount_1.ToString(), true) : "");
            SearchSQL += (this.ItemCount_2.HasValue ? ", @ItemCount_2=" + Utils.valNull(this.ItemCount_2.ToString(), true) : "");
            // The string is returned for the caller to run; nothing is executed here.
            return SearchSQL;
        }
    }
}
