using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class SubscriptionFeatures_Search
    {
        #if REPEAT // built in SubscriptionFeatures_Search.cs
        public SubscriptionFeatures_Search() { }
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
		public int? EntryID_1 { get; set; }
		
		[MaxLength(150)]
        [Display(Name = "FeatureName")]
		public string FeatureName_1 { get; set; }
		
        [Display(Name = "IsBit")]
		public bool? IsBit_1 { get; set; }
		
        [Display(Name = "IsNumeric")]
		public bool? IsNumeric_1 { get; set; }
		
        [Display(Name = "IsDate")]
		public bool? IsDate_1 { get; set; }
		
        [Display(Name = "IsString")]
		public bool? IsString_1 { get; set; }
		
		[MaxLength(800)]
        [Display(Name = "FeatureDescription")]
		public string FeatureDescription_1 { get; set; }
		

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		
		
        [Display(Name = "FeatureName")]
        [MaxLength(150)]
		public string FeatureName_2 { get; set; }
		
		
        [Display(Name = "IsBit")]
		public bool? IsBit_2 { get; set; }
		
		
        [Display(Name = "IsNumeric")]
		public bool? IsNumeric_2 { get; set; }
		
		
        [Display(Name = "IsDate")]
		public bool? IsDate_2 { get; set; }
		
		
        [Display(Name = "IsString")]
		public bool? IsString_2 { get; set; }
		
		
        [Display(Name = "FeatureDescription")]
        [MaxLength(800)]
		public string FeatureDescription_2 { get; set; }
		

		#if REPEAT // built in SubscriptionFeatures_Search.cs
		public string SysDataSP { private get; set; } = "Proc_SubscriptionFeatures_Search";
		#endif
		
		public string Search() {
			return 
				SysDataSP + " " + 
				Utils.GetSessionValue( Sessions.UserEntryID,"0" ) + " ," +
				Utils.GetSessionValue( Sessions.SessionID, "0" ) 
				+ (EntryID_1 == null ? "" : " ,@cEntryID_1=" + Utils.valNull(EntryID_1 + "",true))
				+ (EntryID_2 == null ? "" : " ,@cEntryID_2=" + Utils.valNull(EntryID_2 + "",true))
				+ (FeatureName_1 == null ? "" : " ,@cFeatureName_1=" + Utils.valNull(FeatureName_1,false))
				+ (IsBit_1 == null ? "" : " ,@cIsBit_1=" + Utils.valNull(IsBit_1 + "",true))
				+ (IsNumeric_1 == null ? "" : " ,@cIsNumeric_1=" + Utils.valNull(IsNumeric_1 + "",true))
				+ (IsDate_1 == null ? "" : " ,@cIsDate_1=" + Utils.valNull(IsDate_1 + "",true))
				+ (IsString_1 == null ? "" : " ,@cIsString_1=" + Utils.valNull(IsString_1 + "",true))
				+ (FeatureDescription_1 == null ? "" : " ,@cFeatureDescription_1=" + Utils.valNull(FeatureDescription_1,false));
		}
    }
}
