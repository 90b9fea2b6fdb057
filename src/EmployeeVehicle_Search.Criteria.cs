/*
 * Holds vehicle-assignment search criteria as nullable start/end pairs and builds an EXEC
 * statement from them. MVC binds and validates the `_1` and `_2` properties. Search maps each `_1`
 * to a @p_ parameter and each `_2` to a matching @p_..._End parameter, and skips any that have no
 * value. The procedure name is SysDataSP followed by "_EmployeeVehicle_Search". SysDataSP is
 * excluded from binding and can only be set in code.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeVehicle_Search 
    {
        public EmployeeVehicle_Search()
        {

        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get;set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get;set; }
        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year. Search
        /// converts them with the ToDateString extension before valNull.
        /// </summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get;set; }
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get;set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get;set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { get;set; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { get;set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get;set; }
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_2 { get;set; }

        /// <summary>
        /// With this default, Search names the procedure SysDataSP_EmployeeVehicle_Search unless
        /// the prefix is assigned first.
        /// </summary>
        private string _SysDataSP = "SysDataSP";
        public  string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public  string Search()
        {
            // The user ID and the session ID, which passes through SingleQuotesExceptNull, come
            // first as positional arguments without parameter names. T-SQL requires positional
            // arguments to precede named ones, so they must stay ahead of the @p_ parameters. With
            // only VehicleFK_1 = 3 set, the text is " EXEC SysDataSP_EmployeeVehicle_Search ",
            // then the user and session values, then ", @p_VehicleFK = " plus valNull of "3" with
            // true.
            return
@" EXEC "+SysDataSP+@"_EmployeeVehicle_Search "+ Utils.GetSessionValue(Sessions.UserEntryID)+@", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
(!EntryID_1.HasValue ? "" : @", @p_EntryID = " + Utils.valNull(EntryID_1.ToString(), true))+
(!EntryID_2.HasValue ? "" : @", @p_EntryID_End = " + Utils.valNull(EntryID_2.ToString(), true))+
(!VehicleFK_1.HasValue ? "" : @", @p_VehicleFK = " + Utils.valNull(VehicleFK_1.ToString(), true))+
(!VehicleFK_2.HasValue ? "" : @", @p_VehicleFK_End = " + Utils.valNull(VehicleFK_2.ToString(), true))+
(!EmployeeFK_1.HasValue ? "" : @", @p_EmployeeFK = " + Utils.valNull(EmployeeFK_1.ToString(), true))+
(!EmployeeFK_2.HasValue ? "" : @", @p_EmployeeFK_End = " + Utils.valNull(EmployeeFK_2.ToString(), true))+
(!StartDate_1.HasValue ? "" : @", @p_StartDate = " + Utils.valNull(StartDate_1.ToDateString()))+
(!StartDate_2.HasValue ? "" : @", @p_StartDate_End = " + Utils.valNull(StartDate_2.ToDateString()))+
(!EndDate_1.HasValue ? "" : @", @p_EndDate = " + Utils.valNull(EndDate_1.ToDateString()))+
(!EndDate_2.HasValue ? "" : @", @p_EndDate_End = " + Utils.valNull(EndDate_2.ToDateString()))+
@"";
        }
    }
}
