using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
        public partial class JobGenMtce_Search
        {


        


    
      
      private int? fEntryID_1;                  //EntryID
      private int? fJobFK_1;                  //JobFK
      private int? fPowerGeneratorFK_1;                  //PowerGeneratorFK
      private int? fAddressLocationFK_1;                  //AddressLocationFK
      private int? fUsageReading_1;                  //UsageReading
      private int? fMaintenanceTypeFK_1;                  //MaintenanceTypeFK
      private int? fServiceProviderFK_1;                  //ServiceProviderFK
      private decimal? fAmount_1;                  //Amount
      private int? fCurrencyFK_1;                  //CurrencyFK
      private DateTime? fTransDate_1;                  //TransDate
      private string fReference_1;                  //Reference
      private string fNotes_1;                  //Notes
      private int? fCostAllocation_1;                  //CostAllocation
      private int? fItemCount_1;                  //ItemCount
      private int? fEntryID_2;                  //EntryID
      private int? fJobFK_2;                  //JobFK
      private int? fPowerGeneratorFK_2;                  //PowerGeneratorFK
      private int? fAddressLocationFK_2;                  //AddressLocationFK
      private int? fUsageReading_2;                  //UsageReading
      private int? fMaintenanceTypeFK_2;                  //MaintenanceTypeFK
      private int? fServiceProviderFK_2;                  //ServiceProviderFK
      private decimal? fAmount_2;                  //Amount
      private int? fCurrencyFK_2;                  //CurrencyFK
      private DateTime? fTransDate_2;                  //TransDate
      private string fReference_2;                  //Reference
      private string fNotes_2;                  //Notes
      private int? fCostAllocation_2;                  //CostAllocation
      private int? fItemCount_2;                  //ItemCount






      private string fSysDataSP = "";



    

                           //EntryID        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
          get { return fEntryID_1; }
          set { fEntryID_1= value; }
        }
                              //JobFK        
        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
        {
          get { return fJobFK_1; }
          set { fJobFK_1= value; }
        }
                              //PowerGeneratorFK        
        [Display(Name = "PowerGeneratorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PowerGeneratorFK_1
        {
          get { return fPowerGeneratorFK_1; }
          set { fPowerGeneratorFK_1= value; }
        }
                              //AddressLocationFK        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1
        {
          get { return fAddressLocationFK_1; }
          set { fAddressLocationFK_1= value; }
        }
                              //UsageReading        
        [Display(Name = "UsageReading")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UsageReading_1
        {
          get { return fUsageReading_1; }
          set { fUsageReading_1= value; }
        }
                              //MaintenanceTypeFK        
        [Display(Name = "MaintenanceTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintenanceTypeFK_1
        {
          get { return fMaintenanceTypeFK_1; }
          set { fMaintenanceTypeFK_1= value; }
        }
                              //ServiceProviderFK        
        [Display(Name = "ServiceProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceProviderFK_1
        {
          get { return fServiceProviderFK_1; }
          set { fServiceProviderFK_1= value; }
        }
                              //Amount        
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
          get { return fAmount_1; }
          set { fAmount_1= value; }
        }
                              //CurrencyFK        
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
          get { return fCurrencyFK_1; }
          set { fCurrencyFK_1= value; }
        }
                              //TransDate        
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1
        {
          get { return fTransDate_1; }
          set { fTransDate_1= value; }
        }
                              //Reference        
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1
        {
          get { return fReference_1; }
          set { fReference_1= value; }
        }
                               //Notes        
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1
        {
          get { return fNotes_1; }
          set { fNotes_1= value; }
        }
                              //CostAllocation        
        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1
        {
          get { return fCostAllocation_1; }
          set { fCostAllocation_1= value; }
        }
                              //ItemCount        
        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1
        {
          get { return fItemCount_1; }
          set { fItemCount_1= value; }
        }
                              //EntryID        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
          get { return fEntryID_2; }
          set { fEntryID_2= value; }
        }
                              //JobFK        
        [Display(Name = "JobFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2
        {
          get { return fJobFK_2; }
          set { fJobFK_2= value; }
        }
                              //PowerGeneratorFK        
        [Display(Name = "PowerGeneratorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PowerGeneratorFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PowerGeneratorFK_2
        {
          get { return fPowerGeneratorFK_2; }
          set { fPowerGeneratorFK_2= value; }
        }
                              //AddressLocationFK        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2
        {
          get { return fAddressLocationFK_2; }
          set { fAddressLocationFK_2= value; }
        }
                              //UsageReading        
        [Display(Name = "UsageReading")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UsageReading_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UsageReading_2
        {
          get { return fUsageReading_2; }
          set { fUsageReading_2= value; }
        }
                              //MaintenanceTypeFK        
        [Display(Name = "MaintenanceTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaintenanceTypeFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MaintenanceTypeFK_2
        {
          get { return fMaintenanceTypeFK_2; }
          set { fMaintenanceTypeFK_2= value; }
        }
                              //ServiceProviderFK        
        [Display(Name = "ServiceProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServiceProviderFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ServiceProviderFK_2
        {
          get { return fServiceProviderFK_2; }
          set { fServiceProviderFK_2= value; }
        }
                              //Amount        
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2
        {
          get { return fAmount_2; }
          set { fAmount_2= value; }
        }
                              //CurrencyFK        
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
        {
          get { return fCurrencyFK_2; }
          set { fCurrencyFK_2= value; }
        }
                              //TransDate        
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2
        {
          get { return fTransDate_2; }
          set { fTransDate_2= value; }
        }
                              //Reference        
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2
        {
          get { return fReference_2; }
          set { fReference_2= value; }
        }
                               //Notes        
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2
        {
          get { return fNotes_2; }
          set { fNotes_2= value; }
        }
                              //CostAllocation        
        [Display(Name = "CostAllocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2
        {
          get { return fCostAllocation_2; }
          set { fCostAllocation_2= value; }
        }
                              //ItemCount        
        [Display(Name = "ItemCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2
        {
          get { return fItemCount_2; }
          set { fItemCount_2= value; }
        }



    #if REPEAT // built in JobGenMtce.cs
    public string SysDataSP { private get { return fSysDataSP; } set { fSysDataSP = value; } }
    #endif

    public string Search()
    {
      return " exec "
            + SysDataSP
            + " @Env='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + "', @Session='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
            + ((EntryID_1 == null) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + ((EntryID_2 == null) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + ((JobFK_1 == null) ? "" : ", @JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true))
            + ((JobFK_2 == null) ? "" : ", @JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true))
            + ((PowerGeneratorFK_1 == null) ? "" : ", @PowerGeneratorFK_1=" + Utils.valNull(PowerGeneratorFK_1.ToString(), true))
            + ((PowerGeneratorFK_2 == null) ? "" : ", @PowerGeneratorFK_2=" + Utils.valNull(PowerGeneratorFK_2.ToString(), true))
            + ((AddressLocationFK_1 == null) ? "" : ", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true))
            + ((AddressLocationFK_2 == null) ? "" : ", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true))
            + ((UsageReading_1 == null) ? "" : ", @UsageReading_1=" + Utils.valNull(UsageReading_1.ToString(), true))
            + ((UsageReading_2 == null) ? "" : ", @UsageReading_2=" + Utils.valNull(UsageReading_2.ToString(), true))
            + ((MaintenanceTypeFK_1 == null) ? "" : ", @MaintenanceTypeFK_1=" + Utils.valNull(MaintenanceTypeFK_1.ToString(), true))
            + ((MaintenanceTypeFK_2 == null) ? "" : ", @MaintenanceTypeFK_2=" + Utils.valNull(MaintenanceTypeFK_2.ToString(), true))
            + ((ServiceProviderFK_1 == null) ? "" : ", @ServiceProviderFK_1=" + Utils.valNull(ServiceProviderFK_1.ToString(), true))
            + ((ServiceProviderFK_2 == null) ? "" : ", @ServiceProviderFK_2=" + Utils.valNull(ServiceProviderFK_2.ToString(), true))
            + ((Amount_1 == null) ? "" : ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + ((Amount_2 == null) ? "" : ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + ((CurrencyFK_1 == null) ? "" : ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
            + ((CurrencyFK_2 == null) ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
            + ((TransDate_1 == null) ? "" : ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
            + ((TransDate_2 == null) ? "" : ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
            + ((Reference_1 == null) ? "" : ", @Reference_1=" + Utils.valNull(Reference_1, false))
            + ((Notes_1 == null) ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
            + ((CostAllocation_1 == null) ? "" : ", @CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true))
            + ((CostAllocation_2 == null) ? "" : ", @CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true))
            + ((ItemCount_1 == null) ? "" : ", @ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true))
            + ((ItemCount_2 == null) ? "" : ", @ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true))
            ;
    }
  }
}
