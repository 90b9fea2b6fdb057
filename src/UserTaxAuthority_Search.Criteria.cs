using System;
using System.ComponentModel.DataAnnotations;

using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class UserTaxAuthority_Search
    {

        public UserTaxAuthority_Search() { }

        private int? _EntryIDStart;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get { return _EntryIDStart; } set { _EntryIDStart = value; } }

        private int? _UserDataFKStart;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataFK")]
        public int? UserDataFK_1 { get { return _UserDataFKStart; } set { _UserDataFKStart = value; } }

        private int? _TaxAuthorityFKStart;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_1 { get { return _TaxAuthorityFKStart; } set { _TaxAuthorityFKStart = value; } }

        private int? _TaxTypeFKStart;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTypeFK")]
        public int? TaxTypeFK_1 { get { return _TaxTypeFKStart; } set { _TaxTypeFKStart = value; } }

        private DateTime? _DateStartedStart;
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get { return _DateStartedStart; } set { _DateStartedStart = value; } }

        private DateTime? _DateStoppedStart;
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1 { get { return _DateStoppedStart; } set { _DateStoppedStart = value; } }

        private string _TaxIDStart;
        [MaxLength(50)]
        [Display(Name = "TaxID")]
        public string TaxID_1 { get { return _TaxIDStart; } set { _TaxIDStart = value; } }

        private int? _EntryIDEnd;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get { return _EntryIDEnd; } set { _EntryIDEnd = value; } }

        private int? _UserDataFKEnd;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UserDataFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "UserDataFK")]
        public int? UserDataFK_2 { get { return _UserDataFKEnd; } set { _UserDataFKEnd = value; } }

        private int? _TaxAuthorityFKEnd;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_2 { get { return _TaxAuthorityFKEnd; } set { _TaxAuthorityFKEnd = value; } }

        private int? _TaxTypeFKEnd;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxTypeFK")]
        public int? TaxTypeFK_2 { get { return _TaxTypeFKEnd; } set { _TaxTypeFKEnd = value; } }

        private DateTime? _DateStartedEnd;
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_2 { get { return _DateStartedEnd; } set { _DateStartedEnd = value; } }

        private DateTime? _DateStoppedEnd;
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2 { get { return _DateStoppedEnd; } set { _DateStoppedEnd = value; } }

        private string _TaxIDEnd;
        [MaxLength(50)]
        [Display(Name = "TaxID")]
        public string TaxID_2 { get { return _TaxIDEnd; } set { _TaxIDEnd = value; } }


        private string _SysDataSP = "usp_UserTaxAuthority_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in UserTaxAuthority_Search.cs
        private static string QuoteName(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }

        public string Search()
        {
            return "exec "
                + QuoteName(SysDataSP)
                + " @sys_userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + ", @sys_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                + (EntryID_1 == null ? "" : ", @EntryID_start = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_end = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (UserDataFK_1 == null ? "" : ", @UserDataFK_start = " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
                + (UserDataFK_2 == null ? "" : ", @UserDataFK_end = " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
                + (TaxAuthorityFK_1 == null ? "" : ", @TaxAuthorityFK_start = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true))
                + (TaxAuthorityFK_2 == null ? "" : ", @TaxAuthorityFK_end = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true))
                + (TaxTypeFK_1 == null ? "" : ", @TaxTypeFK_start = " + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true))
                + (TaxTypeFK_2 == null ? "" : ", @TaxTypeFK_end = " + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true))
                + (DateStarted_1 == null ? "" : ", @DateStarted_start = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ", @DateStarted_end = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
                + (DateStopped_1 == null ? "" : ", @DateStopped_start = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ", @DateStopped_end = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)))
                + (TaxID_1 == null ? "" : ", @TaxID_start = " + ErpWeb.Services.MyCode.Utils.valNull(TaxID_1, false))
                ;
        }
        #endif
    }
}
