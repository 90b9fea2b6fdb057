using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Web;
namespace  ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleParkingFee_Search 

	{
		
		private string _SysDataSP = GeneratedVelnovioDataCommand.CommandVehicleParkingFee_Website.ToString();
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		#if REPEAT // built in VehicleParkingFee_Search.cs
		public string Search()
		{
			return System.Data.CommandType.StoredProcedure + " " + SysDataSP 
					+ " @EntryIDSession = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+  ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
  					+ ",@EntryID = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)
+ ",@EntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)
+ ",@VehicleClassFK = " + MyCode.Utils.valNull(VehicleClassFK_1.ToString(), true)
+ ",@VehicleClassFK2 = " + MyCode.Utils.valNull(VehicleClassFK_2.ToString(), true)
+ ",@ParkingLocationFK = " + MyCode.Utils.valNull(ParkingLocationFK_1.ToString(), true)
+ ",@ParkingLocationFK2 = " + MyCode.Utils.valNull(ParkingLocationFK_2.ToString(), true)
+ ",@ParkingFee = " + MyCode.Utils.valNull(ParkingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ",@ParkingFee2 = " + MyCode.Utils.valNull(ParkingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ",@CurrencyFK = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)
+ ",@CurrencyFK2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)
+ ",@FeeFrequencyFK = " + MyCode.Utils.valNull(FeeFrequencyFK_1.ToString(), true)
+ ",@FeeFrequencyFK2 = " + MyCode.Utils.valNull(FeeFrequencyFK_2.ToString(), true)
+ ",@EffectiveDate = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EffectiveDate_1))
+ ",@EffectiveDate2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EffectiveDate_2));
			  
		}
		#endif
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VehicleClassFK")]
		public int? VehicleClassFK_1 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParkingLocationFK")]
		public int? ParkingLocationFK_1 { get; set; }
				
		[DataType(DataType.Currency)]
		[Display(Name = "ParkingFee")]
		public decimal? ParkingFee_1 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_1 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FeeFrequencyFK")]
		public int? FeeFrequencyFK_1 { get; set; }
				
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "EffectiveDate")]
		public DateTime? EffectiveDate_1 { get; set; }
				

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		
					
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VehicleClassFK")]
		public int? VehicleClassFK_2 { get; set; }
		
					
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParkingLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParkingLocationFK")]
		public int? ParkingLocationFK_2 { get; set; }
		
					
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ParkingFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParkingFee")]
		public decimal? ParkingFee_2 { get; set; }
		
					
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2 { get; set; }
		
					
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FeeFrequencyFK")]
		public int? FeeFrequencyFK_2 { get; set; }
		
					
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EffectiveDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EffectiveDate")]
		public DateTime? EffectiveDate_2 { get; set; }
		
	}
}
