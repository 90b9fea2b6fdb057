using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
       /// <summary>
       /// Search criteria for vehicle inspection frequency rows. Each filter is a nullable pair of
       /// _1 and _2 values, and a null value means that end is not applied.
       /// </summary>
       [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
       public partial class VehicleInspectionFrequency_Search 
     {
        
        #if REPEAT // built in VehicleInspectionFrequency.cs
        public VehicleInspectionFrequency_Search(){}
        #endif
        
		 
       
            /// <summary>
            /// The digits-only pattern is checked against the value's text form after binding, so a
            /// negative number fails validation even though int can hold it.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? EntryID_1 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "VehicleClassFK")]
       public int? VehicleClassFK_1 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "AgeInYearsFrom")]
       public int? AgeInYearsFrom_1 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "AgeInYearsTo")]
       public int? AgeInYearsTo_1 { get; set; } 
    
   
    
            [Display(Name = "MileageFrom")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? MileageFrom_1 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "MileageTo")]
       public int? MileageTo_1 { get; set; } 
    
   
    
            /// <summary>
            /// A null flag leaves commercial use out of the filter.
            /// </summary>
            [Display(Name = "IsCommericalUse")]
       public bool? IsCommericalUse_1 { get; set; } 
    
   
    
            [Display(Name = "FrequencyFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? FrequencyFK_1 { get; set; } 
    
   
    
            /// <summary>
            /// Shown and edited with two decimal places, so 12.5 appears as 12.50. There is no
            /// digits-only pattern here, so fractional fees are accepted.
            /// </summary>
            [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
            [Display(Name = "InspectionFee")]
            [DataType(DataType.Currency)]
       public decimal? InspectionFee_1 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "PostingChartFK")]
       public int? PostingChartFK_1 { get; set; } 
    
        
         
       
            /// <summary>
            /// Each _2 property is the upper end of a range whose lower end is the matching _1
            /// property, and GenericCompare rejects an end below its start. For example, EntryID_1
            /// = 10 with EntryID_2 = 7 fails, while 10 and 10 pass.
            /// </summary>
            [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
            [Display(Name = "EntryID")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? EntryID_2 { get; set; } 
    
   
    
            [Display(Name = "VehicleClassFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "VehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
       public int? VehicleClassFK_2 { get; set; } 
    
   
    
            /// <summary>
            /// AgeInYearsFrom and AgeInYearsTo are each searchable as a range of their own, so the
            /// lower and upper age limits can be bounded separately. The mileage pairs work the
            /// same way.
            /// </summary>
            [GenericCompare(CompareToPropertyName = "AgeInYearsFrom_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "AgeInYearsFrom")]
       public int? AgeInYearsFrom_2 { get; set; } 
    
   
    
            [Display(Name = "AgeInYearsTo")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "AgeInYearsTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
       public int? AgeInYearsTo_2 { get; set; } 
    
   
    
            [GenericCompare(CompareToPropertyName = "MileageFrom_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
            [Display(Name = "MileageFrom")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? MileageFrom_2 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "MileageTo")]
            [GenericCompare(CompareToPropertyName = "MileageTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
       public int? MileageTo_2 { get; set; } 
    
   
    
            [Display(Name = "IsCommericalUse")]
       public bool? IsCommericalUse_2 { get; set; } 
    
   
    
            [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
            [Display(Name = "FrequencyFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? FrequencyFK_2 { get; set; } 
    
   
    
            [Display(Name = "InspectionFee")]
            [GenericCompare(CompareToPropertyName = "InspectionFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
            [DataType(DataType.Currency)]
            [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
       public decimal? InspectionFee_2 { get; set; } 
    
   
    
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Display(Name = "PostingChartFK")]
            [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
       public int? PostingChartFK_2 { get; set; } 
         /// <summary>
         /// This is write-only from outside the class. Search appends the value to the stored
         /// procedure name, so it chooses which procedure the call targets.
         /// </summary>
         public string SysDataSP { private get; set; } = "00000000-0000-0000-0000-000000000000";
               /// <summary>
               /// Builds the text of one exec call. User and session come from session state at the
               /// moment of the call, not when the model was bound.
               /// </summary>
               public string Search()
       {
            // Every "]" in the suffix is doubled before the closing bracket is added, so the name
            // stays one bracketed identifier, and a null suffix gives the bare base name. All
            // parameters are passed by name, so the order of the optional parts carries no
            // meaning. A null filter is left out of the call rather than sent as an empty value.
            // @SysUserFK and @SysSessionFK are both quoted.
            return " exec [sp_VehicleInspectionFrequency_SelectBySearch" +
            (SysDataSP ?? "").Replace("]", "]]") + "]" +
            $" @SysUserFK='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SysSessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
            $"{(EntryID_1!=null?"  ,@EntryID_1='"+Utils.valNull(EntryID_1.ToString(), true)+"'":"")}"+
            $"{(EntryID_2!=null?"  ,@EntryID_2='"+Utils.valNull(EntryID_2.ToString(), true)+"'":"")}"+
            $"{(VehicleClassFK_1!=null?"  ,@VehicleClassFK_1='"+Utils.valNull(VehicleClassFK_1.ToString(), true)+"'":"")}"+
            $"{(VehicleClassFK_2!=null?"  ,@VehicleClassFK_2='"+Utils.valNull(VehicleClassFK_2.ToString(), true)+"'":"")}"+
            $"{(AgeInYearsFrom_1!=null?"  ,@AgeInYearsFrom_1='"+Utils.valNull(AgeInYearsFrom_1.ToString(), true)+"'":"")}"+
            $"{(AgeInYearsFrom_2!=null?"  ,@AgeInYearsFrom_2='"+Utils.valNull(AgeInYearsFrom_2.ToString(), true)+"'":"")}"+
            $"{(AgeInYearsTo_1!=null?"  ,@AgeInYearsTo_1='"+Utils.valNull(AgeInYearsTo_1.ToString(), true)+"'":"")}"+
            $"{(AgeInYearsTo_2!=null?"  ,@AgeInYearsTo_2='"+Utils.valNull(AgeInYearsTo_2.ToString(), true)+"'":"")}"+
            $"{(MileageFrom_1!=null?"  ,@MileageFrom_1='"+Utils.valNull(MileageFrom_1.ToString(), true)+"'":"")}"+
            $"{(MileageFrom_2!=null?"  ,@MileageFrom_2='"+Utils.valNull(MileageFrom_2.ToString(), true)+"'":"")}"+
            $"{(MileageTo_1!=null?"  ,@MileageTo_1='"+Utils.valNull(MileageTo_1.ToString(), true)+"'":"")}"+
            $"{(MileageTo_2!=null?"  ,@MileageTo_2='"+Utils.valNull(MileageTo_2.ToString(), true)+"'":"")}"+
            $"{(IsCommericalUse_1!=null?"  ,@IsCommericalUse_1='"+Utils.valNull(IsCommericalUse_1.ToString(), true)+"'":"")}"+
            $"{(FrequencyFK_1!=null?"  ,@FrequencyFK_1='"+Utils.valNull(FrequencyFK_1.ToString(), true)+"'":"")}"+
            $"{(FrequencyFK_2!=null?"  ,@FrequencyFK_2='"+Utils.valNull(FrequencyFK_2.ToString(), true)+"'":"")}"+
            $"{(InspectionFee_1!=null?"  ,@InspectionFee_1='"+Utils.valNull(InspectionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)+"'":"")}"+
            $"{(InspectionFee_2!=null?"  ,@InspectionFee_2='"+Utils.valNull(InspectionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)+"'":"")}"+
            $"{(PostingChartFK_1!=null?"  ,@PostingChartFK_1='"+Utils.valNull(PostingChartFK_1.ToString(), true)+"'":"")}"+
            $"{(PostingChartFK_2!=null?"  ,@PostingChartFK_2='"+Utils.valNull(PostingChartFK_2.ToString(), true)+"'":"")}";
       }

        
    }
}
