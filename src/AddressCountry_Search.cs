using System.Web;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models

{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AddressCountry_Search
	{
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 { get; set; }

		[MaxLength(150)]
		[Display(Name="CountryName")]
		public string CountryName_1 { get; set; }
		[MaxLength(150)]
		[Display(Name="OfficialLanguage")]
		public string OfficialLanguage_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="CurrencyFK")]
		public int? CurrencyFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="TimezoneFromGMT")]
		public byte? TimezoneFromGMT_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="PhoneCountryCode")]
		public short? PhoneCountryCode_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
								, CompareToPropertyName = "EntryID_1"
								, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name="CountryName")]
		[MaxLength(150)]
		public string CountryName_2 { get; set; }
		[Display(Name="OfficialLanguage")]
		[MaxLength(150)]
		public string OfficialLanguage_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="CurrencyFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
								, CompareToPropertyName = "CurrencyFK_1"
								, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="TimezoneFromGMT")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
								, CompareToPropertyName = "TimezoneFromGMT_1"
								, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? TimezoneFromGMT_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="PhoneCountryCode")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
								, CompareToPropertyName = "PhoneCountryCode_1"
								, ErrorMessage = "End value must be greater than or equal to start value")]
		public short? PhoneCountryCode_2 { get; set; }

		private string _spDataName = "Sys.pAddressCountry_Search";
		#if REPEAT // built in AddressCountry.cs
		public string SysDataSP
		{
			private get { return _spDataName; }
			set { _spDataName = value; }
		}
		#endif

		public string Search()
		{

			return SysDataSP
				+ " " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ ", " + Utils.valNull(EntryID_1?.ToString(), true)
				+ ", " + Utils.valNull(EntryID_2?.ToString(), true)
				+ ", " + Utils.valNull(CountryName_1, false)
				+ ", " + Utils.valNull(OfficialLanguage_1, false)
				+ ", " + Utils.valNull(CurrencyFK_1?.ToString(), true)
				+ ", " + Utils.valNull(CurrencyFK_2?.ToString(), true)
				+ ", " + Utils.valNull(TimezoneFromGMT_1?.ToString(), true)
				+ ", " + Utils.valNull(TimezoneFromGMT_2?.ToString(), true)
				+ ", " + Utils.valNull(PhoneCountryCode_1?.ToString(), true)
				+ ", " + Utils.valNull(PhoneCountryCode_2?.ToString(), true)
				;
		}

	}
}
