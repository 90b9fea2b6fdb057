namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    using System.Security.Cryptography;
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeTaxAuthority_Search
    {
        string _SysDataSP = "EmployeeTaxAuthority_Search";

        public EmployeeTaxAuthority_Search()
        {
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeFK_1;
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1
        {
            get { return _EmployeeFK_1; }
            set { _EmployeeFK_1 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxAuthorityFK_1;
        [Display(Name = "TaxAuthorityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuthorityFK_1
        {
            get { return _TaxAuthorityFK_1; }
            set { _TaxAuthorityFK_1 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxTypeFK_1;
        [Display(Name = "TaxTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTypeFK_1
        {
            get { return _TaxTypeFK_1; }
            set { _TaxTypeFK_1 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_1;
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get { return _DateStarted_1; }
            set { _DateStarted_1 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_1;
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get { return _DateStopped_1; }
            set { _DateStopped_1 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxID_1;
        [Display(Name = "TaxID")]
        [MaxLength(50)]
        public string TaxID_1
        {
            get { return _TaxID_1; }
            set { _TaxID_1 = value; } 
        }



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeFK_2;
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2
        {
            get { return _EmployeeFK_2; }
            set { _EmployeeFK_2 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxAuthorityFK_2;
        [Display(Name = "TaxAuthorityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxAuthorityFK_2
        {
            get { return _TaxAuthorityFK_2; }
            set { _TaxAuthorityFK_2 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxTypeFK_2;
        [Display(Name = "TaxTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxTypeFK_2
        {
            get { return _TaxTypeFK_2; }
            set { _TaxTypeFK_2 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_2;
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2
        {
            get { return _DateStarted_2; }
            set { _DateStarted_2 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_2;
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2
        {
            get { return _DateStopped_2; }
            set { _DateStopped_2 = value; } 
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxID_2;
        [Display(Name = "TaxID")]
        [MaxLength(50)]
        public string TaxID_2
        {
            get { return _TaxID_2; }
            set { _TaxID_2 = value; } 
        }

        

        public string SysDataSP
        {
            private get { return _SysDataSP;  }
            set { _SysDataSP = value;  }
        }

        #if REPEAT // built in EmployeeTaxAuthority_Search.cs
        public string Search()
        {
string sSql = @"EXECUTE [" + SysDataSP +
                "] @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                ((EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                ((EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                ((EmployeeFK_1 == null) ? "" : ", @EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(), true)) +
                ((EmployeeFK_2 == null) ? "" : ", @EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(), true)) +
                ((TaxAuthorityFK_1 == null) ? "" : ", @TaxAuthorityFK_1 = " + Utils.valNull(TaxAuthorityFK_1.ToString(), true)) +
                ((TaxAuthorityFK_2 == null) ? "" : ", @TaxAuthorityFK_2 = " + Utils.valNull(TaxAuthorityFK_2.ToString(), true)) +
                ((TaxTypeFK_1 == null) ? "" : ", @TaxTypeFK_1 = " + Utils.valNull(TaxTypeFK_1.ToString(), true)) +
                ((TaxTypeFK_2 == null) ? "" : ", @TaxTypeFK_2 = " + Utils.valNull(TaxTypeFK_2.ToString(), true)) +
                ((DateStarted_1 == null) ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                ((DateStarted_2 == null) ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                ((DateStopped_1 == null) ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                ((DateStopped_2 == null) ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
                ((TaxID_1 == null) ? "" : ", @TaxID_1 = " + Utils.valNull(TaxID_1, false)) 
                ;
            return sSql;
        }
        #endif
    }
}
