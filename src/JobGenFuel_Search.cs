using System.Globalization;
using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class JobGenFuel_Search
    {
        private int? _EntryID_1;
        private int? _JobFK_1;
        private int? _PowerGeneratorFK_1;
        private int? _AddressLocationFK_1;
        private int? _UsageReading_1;
        private int? _ServiceProviderFK_1;
        private decimal? _Amount_1;
        private int? _CurrencyFK_1;
        private DateTime? _TransDate_1;
        private string _Reference_1;
        private string _Notes_1;
        private int? _CostAllocation_1;
        private int? _ItemCount_1;
        private int? _EntryID_2;
        private int? _JobFK_2;
        private int? _PowerGeneratorFK_2;
        private int? _AddressLocationFK_2;
        private int? _UsageReading_2;
        private int? _ServiceProviderFK_2;
        private decimal? _Amount_2;
        private int? _CurrencyFK_2;
        private DateTime? _TransDate_2;
        private string _Reference_2;
        private string _Notes_2;
        private int? _CostAllocation_2;
        private int? _ItemCount_2;
        private string _SysDataSP = "JobGenFuel_SysData";
        public JobGenFuel_Search()
        {
        }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get{ return _EntryID_1;}
            set{ _EntryID_1 = value;}
        }
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
        {
            get{ return _JobFK_1;}
            set{ _JobFK_1 = value;}
        }
        [Display(Name = "PowerGeneratorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PowerGeneratorFK_1
        {
            get{ return _PowerGeneratorFK_1;}
            set{ _PowerGeneratorFK_1 = value;}
        }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1
        {
            get{ return _AddressLocationFK_1;}
            set{ _AddressLocationFK_1 = value;}
        }
        [Display(Name = "UsageReading")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UsageReading_1
        {
            get{ return _UsageReading_1;}
            set{ _UsageReading_1 = value;}
        }
        [Display(Name = "ServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceProviderFK_1
        {
            get{ return _ServiceProviderFK_1;}
            set{ _ServiceProviderFK_1 = value;}
        }
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        public decimal? Amount_1
        {
            get{ return _Amount_1;}
            set{ _Amount_1 = value;}
        }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get{ return _CurrencyFK_1;}
            set{ _CurrencyFK_1 = value;}
        }
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1
        {
            get{ return _TransDate_1;}
            set{ _TransDate_1 = value;}
        }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1
        {
            get{ return _Reference_1;}
            set{ _Reference_1 = value;}
        }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1
        {
            get{ return _Notes_1;}
            set{ _Notes_1 = value;}
        }
        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1
        {
            get{ return _CostAllocation_1;}
            set{ _CostAllocation_1 = value;}
        }
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1
        {
            get{ return _ItemCount_1;}
            set{ _ItemCount_1 = value;}
        }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get{ return _EntryID_2;}
            set{ _EntryID_2 = value;}
        }
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2
        {
            get{ return _JobFK_2;}
            set{ _JobFK_2 = value;}
        }
        [Display(Name = "PowerGeneratorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PowerGeneratorFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PowerGeneratorFK_2
        {
            get{ return _PowerGeneratorFK_2;}
            set{ _PowerGeneratorFK_2 = value;}
        }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2
        {
            get{ return _AddressLocationFK_2;}
            set{ _AddressLocationFK_2 = value;}
        }
        [Display(Name = "UsageReading")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UsageReading_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UsageReading_2
        {
            get{ return _UsageReading_2;}
            set{ _UsageReading_2 = value;}
        }
        [Display(Name = "ServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServiceProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ServiceProviderFK_2
        {
            get{ return _ServiceProviderFK_2;}
            set{ _ServiceProviderFK_2 = value;}
        }
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get{ return _Amount_2;}
            set{ _Amount_2 = value;}
        }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2
        {
            get{ return _CurrencyFK_2;}
            set{ _CurrencyFK_2 = value;}
        }
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2
        {
            get{ return _TransDate_2;}
            set{ _TransDate_2 = value;}
        }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2
        {
            get{ return _Reference_2;}
            set{ _Reference_2 = value;}
        }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2
        {
            get{ return _Notes_2;}
            set{ _Notes_2 = value;}
        }
        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CostAllocation_2
        {
            get{ return _CostAllocation_2;}
            set{ _CostAllocation_2 = value;}
        }
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2
        {
            get{ return _ItemCount_2;}
            set{ _ItemCount_2 = value;}
        }
        /// <summary>
        /// Name of the stored procedure that returns the sysdata for this module
        /// </summary>
        #if REPEAT // built in JobGenFuel.Search.cs
        public string SysDataSP {private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        /// <summary>
        /// Generate search string from bound properties
        /// </summary>
        #if REPEAT // built in JobGenFuel.Search.cs
        public string Search() 
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
                + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) : "")
                + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) : "")
                + (JobFK_1.HasValue ? ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(),true) : "")
                + (JobFK_2.HasValue ? ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(),true) : "")
                + (PowerGeneratorFK_1.HasValue ? ",@PowerGeneratorFK_1=" + Utils.valNull(PowerGeneratorFK_1.ToString(),true) : "")
                + (PowerGeneratorFK_2.HasValue ? ",@PowerGeneratorFK_2=" + Utils.valNull(PowerGeneratorFK_2.ToString(),true) : "")
                + (AddressLocationFK_1.HasValue ? ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(),true) : "")
                + (AddressLocationFK_2.HasValue ? ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(),true) : "")
                + (UsageReading_1.HasValue ? ",@UsageReading_1=" + Utils.valNull(UsageReading_1.ToString(),true) : "")
                + (UsageReading_2.HasValue ? ",@UsageReading_2=" + Utils.valNull(UsageReading_2.ToString(),true) : "")
                + (ServiceProviderFK_1.HasValue ? ",@ServiceProviderFK_1=" + Utils.valNull(ServiceProviderFK_1.ToString(),true) : "")
                + (ServiceProviderFK_2.HasValue ? ",@ServiceProviderFK_2=" + Utils.valNull(ServiceProviderFK_2.ToString(),true) : "")
                + (Amount_1.HasValue ? ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
                + (Amount_2.HasValue ? ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
                + (CurrencyFK_1.HasValue ? ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(),true) : "")
                + (CurrencyFK_2.HasValue ? ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(),true) : "")
                + (TransDate_1.HasValue ? ",@TransDate_1=" + Utils.valNull(Utils.ToDateString( TransDate_1)) : "")
                + (TransDate_2.HasValue ? ",@TransDate_2=" + Utils.valNull(Utils.ToDateString( TransDate_2)) : "")
                + (Reference_1!= null ? ",@Reference_1=" + Utils.valNull(Reference_1,false) : "")
                + (Notes_1!= null ? ",@Notes_1=" + Utils.valNull(Notes_1,false) : "")
                + (CostAllocation_1.HasValue ? ",@CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(),true) : "")
                + (CostAllocation_2.HasValue ? ",@CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(),true) : "")
                + (ItemCount_1.HasValue ? ",@ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(),true) : "")
                + (ItemCount_2.HasValue ? ",@ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(),true) : "")
                ;
        }
        #endif
    }
}
