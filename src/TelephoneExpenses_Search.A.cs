using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TelephoneExpenses_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "GLTransFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> GLTransFK_1 { get; set; }

        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Nullable<decimal> Amount_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public Nullable<int> CurrencyFK_1 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EmployeeFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TelephoneNumber")]
        public Nullable<int> TelephoneNumber_1 { get; set; }

        [Display(Name = "SupplierFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SupplierFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SupplierRef")]
        public string SupplierRef_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public Nullable<int> JobFK_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "GLTransFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GLTransFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> GLTransFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        public Nullable<decimal> Amount_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public Nullable<int> CurrencyFK_2 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EmployeeFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TelephoneNumber")]
        [GenericCompare(CompareToPropertyName = "TelephoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> TelephoneNumber_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SupplierFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SupplierFK")]
        public Nullable<int> SupplierFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SupplierRef")]
        public string SupplierRef_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> JobFK_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        private string _SysDataSP = "select * from ";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in TelephoneExpenses_Search.cs
        public string Search()
        {
            return "exec  " + SysDataSP + "_SysTelephoneExpenses_Search "
                + "@LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @LoginSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "1")
                + ", @EntryID_1  =  " + Utils.valNull(EntryID_1.ToString(), true)
                + ", @EntryID_2  =  " + Utils.valNull(EntryID_2.ToString(), true)
                + ", @GLTransFK_1  =  " + Utils.valNull(GLTransFK_1.ToString(), true)
                + ", @GLTransFK_2  =  " + Utils.valNull(GLTransFK_2.ToString(), true)
                + ", @Amount_1  =  " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @Amount_2  =  " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", @CurrencyFK_1  =  " + Utils.valNull(CurrencyFK_1.ToString(), true)
                + ", @CurrencyFK_2  =  " + Utils.valNull(CurrencyFK_2.ToString(), true)
                + ", @EmployeeFK_1  =  " + Utils.valNull(EmployeeFK_1.ToString(), true)
                + ", @EmployeeFK_2  =  " + Utils.valNull(EmployeeFK_2.ToString(), true)
                + ", @TelephoneNumber_1  =  " + Utils.valNull(TelephoneNumber_1.ToString(), true)
                + ", @TelephoneNumber_2  =  " + Utils.valNull(TelephoneNumber_2.ToString(), true)
                + ", @SupplierFK_1  =  " + Utils.valNull(SupplierFK_1.ToString(), true)
                + ", @SupplierFK_2  =  " + Utils.valNull(SupplierFK_2.ToString(), true)
                + ", @SupplierRef_1  =  " + Utils.valNull(SupplierRef_1, false)
                + ", @JobFK_1  =  " + Utils.valNull(JobFK_1.ToString(), true)
                + ", @JobFK_2  =  " + Utils.valNull(JobFK_2.ToString(), true)
                + ", @Notes_1  =  " + Utils.valNull(Notes_1, false)
            ;
        }
        #endif
    }
}
