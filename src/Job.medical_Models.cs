using System;
using System.Web;
using System.Web.Mvc;
using System.Dynamic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Search_PMedicalPayments (2145)
   
    public partial class JobMedical_Search
    {
        private string _SysDataSP = A.OTWB.B(1166583);
        #if REPEAT // built in JobMedical_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #region Properties

        private int? _EntryID_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        private int? _JobFK_1;
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get { return _JobFK_1; } set { _JobFK_1 = value; } }
        private int? _NoncorporateFK_1;
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get { return _NoncorporateFK_1; } set { _NoncorporateFK_1 = value; } }
        private int? _Hospital_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Hospital")]
        public int? Hospital_1 { get { return _Hospital_1; } set { _Hospital_1 = value; } }
        private decimal? _Amount_1;
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get { return _Amount_1; } set { _Amount_1 = value; } }
        private int? _CurrencyFK_1;
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get { return _CurrencyFK_1; } set { _CurrencyFK_1 = value; } }
        private System.DateTime? _TransDate_1;
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? TransDate_1 { get { return _TransDate_1; } set { _TransDate_1 = value; } }
        private string _Reference_1;
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get { return _Reference_1; } set { _Reference_1 = value; } }
        private string _Notes_1;
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        private int? _CostAllocation_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get { return _CostAllocation_1; } set { _CostAllocation_1 = value; } }
        private int? _ItemCount_1;
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get { return _ItemCount_1; } set { _ItemCount_1 = value; } }
        private int? _EntryID_2;
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        private int? _JobFK_2;
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2 { get { return _JobFK_2; } set { _JobFK_2 = value; } }
        private int? _NoncorporateFK_2;
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get { return _NoncorporateFK_2; } set { _NoncorporateFK_2 = value; } }
        private int? _Hospital_2;
        [GenericCompare(CompareToPropertyName = "Hospital_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Hospital")]
        public int? Hospital_2 { get { return _Hospital_2; } set { _Hospital_2 = value; } }
        private decimal? _Amount_2;
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_2 { get { return _Amount_2; } set { _Amount_2 = value; } }
        private int? _CurrencyFK_2;
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get { return _CurrencyFK_2; } set { _CurrencyFK_2 = value; } }
        private System.DateTime? _TransDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TransDate")]
        public System.DateTime? TransDate_2 { get { return _TransDate_2; } set { _TransDate_2 = value; } }
        private string _Reference_2;
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get { return _Reference_2; } set { _Reference_2 = value; } }
        private string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
        private int? _CostAllocation_2;
        [Display(Name = "CostAllocation")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_2 { get { return _CostAllocation_2; } set { _CostAllocation_2 = value; } }
        private int? _ItemCount_2;
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_2 { get { return _ItemCount_2; } set { _ItemCount_2 = value; } }
        #endregion

        public string Search()
	    {
	        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
	            + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
               (EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : A.OTWB.B(1525)) +
               (EntryID_2.HasValue ? A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : A.OTWB.B(1525)) +
               (JobFK_1 != null ? A.OTWB.B(229591) + Utils.valNull(JobFK_1.ToString(), true) : A.OTWB.B(1525)) +
               (JobFK_2 != null ? A.OTWB.B(229618) + Utils.valNull(JobFK_2.ToString(), true) : A.OTWB.B(1525)) +
               (NoncorporateFK_1 != null ? A.OTWB.B(219484) + Utils.valNull(NoncorporateFK_1.ToString(), true) : A.OTWB.B(1525)) +
               (NoncorporateFK_2 != null ? A.OTWB.B(219529) + Utils.valNull(NoncorporateFK_2.ToString(), true) : A.OTWB.B(1525)) +
               (Hospital_1 != null ? A.OTWB.B(319416) + Utils.valNull(Hospital_1.ToString(), true) : A.OTWB.B(1525)) +
               (Hospital_2 != null ? A.OTWB.B(319449) + Utils.valNull(Hospital_2.ToString(), true) : A.OTWB.B(1525)) +
               (Amount_1 != null ? A.OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true) : A.OTWB.B(1525)) +
               (Amount_2 != null ? A.OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true) : A.OTWB.B(1525)) +
               (CurrencyFK_1 != null ? A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true) : A.OTWB.B(1525)) +
               (CurrencyFK_2 != null ? A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true) : A.OTWB.B(1525)) +
               (TransDate_1 != null ? A.OTWB.B(184220) + Utils.valNull(Utils.ToDateString(TransDate_1)) : A.OTWB.B(1525)) +
               (TransDate_2 != null ? A.OTWB.B(184255) + Utils.valNull(Utils.ToDateString(TransDate_2)) : A.OTWB.B(1525)) +
               (Reference_1 != null ? A.OTWB.B(353255) + Utils.valNull(Reference_1, false) : A.OTWB.B(1525)) + 
               (Notes_1 != null ? A.OTWB.B(17503) + Utils.valNull(Notes_1, false) : A.OTWB.B(1525)) + 
               (CostAllocation_1 != null ? A.OTWB.B(1163963) + Utils.valNull(CostAllocation_1.ToString(), true) : A.OTWB.B(1525)) +
               (CostAllocation_2 != null ? A.OTWB.B(1164008) + Utils.valNull(CostAllocation_2.ToString(), true) : A.OTWB.B(1525)) +
               (ItemCount_1 != null ? A.OTWB.B(1164053) + Utils.valNull(ItemCount_1.ToString(), true) : A.OTWB.B(1525)) +
               (ItemCount_2 != null ? A.OTWB.B(1164088) + Utils.valNull(ItemCount_2.ToString(), true) : A.OTWB.B(1525));
	    }

    }
    #endregion

}
