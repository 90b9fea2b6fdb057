/*
 * Holds range search criteria for academic periods, each field with a lower (_1) and an upper (_2)
 * value, and Search turns the filled-in criteria into an EXEC string for the same stored procedure
 * the entity uses. Validation attributes require each of the upper EntryID, StartDate and EndDate
 * values to be greater than or equal to its lower value. Only the criteria that are not null reach
 * the procedure call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding keeps request data from setting the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AcademicPeriod_Search
    {
        public AcademicPeriod_Search()
        {
        }
        
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "RegistrationPeriodName")]
        public string RegistrationPeriodName_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get; set; }
        
        /// <summary>
        /// Compared against EntryID_1 with GreaterThanOrEqual, so a lower bound of 10 with an upper
        /// bound of 5 fails validation.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "RegistrationPeriodName")]
        public string RegistrationPeriodName_2 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get; set; }

        /// <summary>
        /// An instance field here, unlike the static one on AcademicPeriod, so changing it affects
        /// only this search object.
        /// </summary>
        private string sysDataSP = "spAcademicPeriodSysData_JSON";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        public string Search()
        {
            return "EXEC dbo." + QuoteName(SysDataSP) + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                 (RegistrationPeriodName_1 == null ? "" : ", @RegistrationPeriodName_1 = " + MyCode.Utils.valNull(RegistrationPeriodName_1, false)) +
                 (StartDate_1 == null ? "" : ", @StartDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1))) +
                 (StartDate_2 == null ? "" : ", @StartDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2))) +
                 (EndDate_1 == null ? "" : ", @EndDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1))) +
                 (EndDate_2 == null ? "" : ", @EndDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2)));
        }

    }
}
