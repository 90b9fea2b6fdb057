using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Teller_Search
    {
        string sysDataSP = "SystemData_TellerSearch";
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_1 { get; set; }
        [Display(Name = "TellerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TellerFK_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1 { get; set; }
        [Display(Name = "IsAdmin")]
        public bool? IsAdmin_1 { get; set; }
        //Search by range
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankFK_2 { get; set; }
        [Display(Name = "TellerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TellerFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TellerFK_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }
        [Display(Name = "IsAdmin")]
        public bool? IsAdmin_2 { get; set; }
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #region search methods
        #if REPEAT // built in Teller_Search.cs
        public string Search()
        {
            string s = "EXECUTE " + SysDataSP;
            s += " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID);
            s += ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            s += ((EntryID_1.HasValue) ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "");
            s += ((EntryID_2.HasValue) ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "");
            s += ((BankFK_1.HasValue) ? ",@BankFK_1=" + Utils.valNull(BankFK_1.ToString(), true) : "");
            s += ((BankFK_2.HasValue) ? ",@BankFK_2=" + Utils.valNull(BankFK_2.ToString(), true) : "");
            s += ((TellerFK_1.HasValue) ? ",@TellerFK_1=" + Utils.valNull(TellerFK_1.ToString(), true) : "");
            s += ((TellerFK_2.HasValue) ? ",@TellerFK_2=" + Utils.valNull(TellerFK_2.ToString(), true) : "");
            s += ((DateStarted_1.HasValue) ? ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "");
            s += ((DateStarted_2.HasValue) ? ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "");
            s += ((DateStopped_1.HasValue) ? ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "");
            s += ((DateStopped_2.HasValue) ? ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "");
            s += ((IsAdmin_1.HasValue) ? ",@IsAdmin_1=" + Utils.valNull(IsAdmin_1.ToString(), true) : "");
            return s;
        }
        #endif
        #endregion
    }
}
