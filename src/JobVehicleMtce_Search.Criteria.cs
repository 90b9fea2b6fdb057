/*
 * Holds the filter values of a vehicle-maintenance search form and turns them into the text of one
 * stored procedure call. Start (_1) and end (_2) properties hold each numeric or date range. Both
 * are checked for digits-only input, and the end side is also compared with the start. Search
 * builds the text in a single expression: the procedure name from SysDataSP, the session ID and
 * user entry ID as named parameters, and a named parameter for each criterion that holds a value.
 * MVC binding excludes SysDataSP, and only Search reads it.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobVehicleMtce_Search
    {

        /// <summary>
        /// No field needs setup here, so a new instance has every criterion null. Search on such an
        /// instance emits only the procedure name and the two session parameters.
        /// </summary>
        public JobVehicleMtce_Search()
        {
        }

        /// <summary>
        /// The value is matched as current-culture text. An entry of 15 passes, -15 fails on the
        /// minus sign, and an empty field passes, because RegularExpressionAttribute accepts empty
        /// values. Each int? criterion in this class has the same attribute.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "JobFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }

        [Display(Name = "VehicleFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "Mileage"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Mileage_1 { get; set; }

        [Display(Name = "MaintenanceTypeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintenanceTypeFK_1 { get; set; }

        [Display(Name = "ServiceProviderFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceProviderFK_1 { get; set; }

        /// <summary>
        /// Amount has no digit pattern, so decimals and negative values validate. The format shows
        /// two decimals, so 3 appears as 3.00 in both display and edit modes.
        /// </summary>
        [Display(Name = "Amount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// The date is shown and edited as day, abbreviated month name and four-digit year. Search
        /// sends the text from Utils.ToDateString instead.
        /// </summary>
        [Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// MaxLength accepts null and rejects a non-null string longer than 50 characters. Notes
        /// allows up to 800.
        /// </summary>
        [Display(Name = "Reference"), MaxLength(50)]
        public string Reference_1 { get; set; }

        [Display(Name = "Notes"), MaxLength(800)]
        public string Notes_1 { get; set; }

        [Display(Name = "CostAllocation"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        /// <summary>
        /// Configured to compare with EntryID_1 using GreaterThanOrEqual. Under that operator,
        /// equal bounds meet it, and an end of 2 below a start of 8 is the case the message
        /// reports.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "JobFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2 { get; set; }

        [Display(Name = "VehicleFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "Mileage"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "Mileage_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Mileage_2 { get; set; }

        [Display(Name = "MaintenanceTypeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "MaintenanceTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MaintenanceTypeFK_2 { get; set; }

        [Display(Name = "ServiceProviderFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ServiceProviderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ServiceProviderFK_2 { get; set; }

        [Display(Name = "Amount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// The TransDate range uses the same comparison between the end and start dates.
        /// </summary>
        [Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "Reference"), MaxLength(50)]
        public string Reference_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(800)]
        public string Notes_2 { get; set; }

        [Display(Name = "CostAllocation"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2 { get; set; }

        [Display(Name = "ItemCount"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2 { get; set; }

        /// <summary>
        /// The default procedure name. Search places it at the very start of the returned text,
        /// followed by a space.
        /// </summary>
        private string sysDataSP = "spSearchJobVehicleMtce";

        /// <summary>
        /// Callers can only set this property, because the getter is private. The Bind exclusion on
        /// the class stops a form post from setting it.
        /// </summary>
        public string SysDataSP
        {
            set { sysDataSP = value; }
            private get { return sysDataSP; }
        }

        public string Search()
        {
            // The text begins with the procedure name itself, with no EXEC keyword in front of it.
            // @pSessionID goes through SingleQuotesExceptNull, and @pUserentryid is inserted as
            // returned. Amount uses the invariant culture, so its separator is a dot. Text
            // criteria are tested against null only.
            return this.SysDataSP +
            " @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @pUserentryid = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (!JobFK_1.HasValue ? "" : ",@JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true)) +
            (!JobFK_2.HasValue ? "" : ",@JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true)) +
            (!VehicleFK_1.HasValue ? "" : ",@VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString(), true)) +
            (!VehicleFK_2.HasValue ? "" : ",@VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString(), true)) +
            (!Mileage_1.HasValue ? "" : ",@Mileage_1 = " + Utils.valNull(Mileage_1.ToString(), true)) +
            (!Mileage_2.HasValue ? "" : ",@Mileage_2 = " + Utils.valNull(Mileage_2.ToString(), true)) +
            (!MaintenanceTypeFK_1.HasValue ? "" : ",@MaintenanceTypeFK_1 = " + Utils.valNull(MaintenanceTypeFK_1.ToString(), true)) +
            (!MaintenanceTypeFK_2.HasValue ? "" : ",@MaintenanceTypeFK_2 = " + Utils.valNull(MaintenanceTypeFK_2.ToString(), true)) +
            (!ServiceProviderFK_1.HasValue ? "" : ",@ServiceProviderFK_1 = " + Utils.valNull(ServiceProviderFK_1.ToString(), true)) +
            (!ServiceProviderFK_2.HasValue ? "" : ",@ServiceProviderFK_2 = " + Utils.valNull(ServiceProviderFK_2.ToString(), true)) +
            (!Amount_1.HasValue ? "" : ",@Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!Amount_2.HasValue ? "" : ",@Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) +
            (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) +
            (!TransDate_1.HasValue ? "" : ",@TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1))) +
            (!TransDate_2.HasValue ? "" : ",@TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2))) +
            (Reference_1 == null ? "" : ",@Reference_1 = " + Utils.valNull(Reference_1)) +
            (Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(Notes_1)) +
            (!CostAllocation_1.HasValue ? "" : ",@CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true)) +
            (!CostAllocation_2.HasValue ? "" : ",@CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true)) +
            (!ItemCount_1.HasValue ? "" : ",@ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true)) +
            (!ItemCount_2.HasValue ? "" : ",@ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true))
            ;
        }

    }

}
