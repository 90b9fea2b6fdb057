using System.Globalization;
using System.Web;

using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatLogin_Search
	{
		public ChatLogin_Search(){}  

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? EntryID_1 { get; set; }

		[Display(Name = "PhoneCountryCodeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? PhoneCountryCodeFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[Display(Name = "PhoneNumber")]
		[DataType(DataType.Currency)] 
		public decimal? PhoneNumber_1 { get; set; }

		[Display(Name = "ChatUserFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? ChatUserFK_1 { get; set; }

		[Display(Name = "UserDeviceFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? UserDeviceFK_1 { get; set; }

		[Display(Name = "DeviceID")]
		[MaxLength(250)]
		public string DeviceID_1 { get; set; }

		[Display(Name = "WebToken")]
		[MaxLength(500)]
		public string WebToken_1 { get; set; }

		[Display(Name = "DeviceCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		public byte? DeviceCount_1 { get; set; }

		[Display(Name = "EntryID")] 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "PhoneCountryCodeFK")] 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PhoneCountryCodeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PhoneCountryCodeFK_2 { get; set; }

		[Display(Name = "PhoneNumber")] 
		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)] 
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PhoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PhoneNumber_2 { get; set; }

		[Display(Name = "ChatUserFK")] 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ChatUserFK_2 { get; set; }

		[Display(Name = "UserDeviceFK")] 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UserDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? UserDeviceFK_2 { get; set; }

		[Display(Name = "DeviceID")]
		[MaxLength(250)]
		public string DeviceID_2 { get; set; }

		[Display(Name = "WebToken")]
		[MaxLength(500)]
		public string WebToken_2 { get; set; }

		[Display(Name = "DeviceCount")] 
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DeviceCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? DeviceCount_2 { get; set; }

		string sysDataSP = "ChatLogins_Search";
		public string  SysDataSP 
		{ 
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		#if REPEAT // built in ChatLogin.cs
		public string  Search() 
		{
	 	
	 		return "EXEC " + SysDataSP +" " + "@UserEntryID =" + MyCode.Utils.GetSessionValue(
 Sessions.UserEntryID,  "NULL")+",@SessionID ="+
MyCode.Utils.GetSessionValue(
 Sessions.SessionID,  "NULL")+ ( EntryID_1.HasValue ?               ",@EntryID_1 ="+MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")+
( EntryID_2.HasValue ?               ",@EntryID_2 ="+MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")+
( PhoneCountryCodeFK_1.HasValue ?               ",@PhoneCountryCodeFK_1 ="+MyCode.Utils.valNull(PhoneCountryCodeFK_1.ToString(), true) : "")+
( PhoneCountryCodeFK_2.HasValue ?               ",@PhoneCountryCodeFK_2 ="+MyCode.Utils.valNull(PhoneCountryCodeFK_2.ToString(), true) : "")+
( PhoneNumber_1.HasValue ?               ",@PhoneNumber_1 ="+MyCode.Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
( PhoneNumber_2.HasValue ?               ",@PhoneNumber_2 ="+MyCode.Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
( ChatUserFK_1.HasValue ?               ",@ChatUserFK_1 ="+MyCode.Utils.valNull(ChatUserFK_1.ToString(), true) : "")+
( ChatUserFK_2.HasValue ?               ",@ChatUserFK_2 ="+MyCode.Utils.valNull(ChatUserFK_2.ToString(), true) : "")+
( UserDeviceFK_1.HasValue ?               ",@UserDeviceFK_1 ="+MyCode.Utils.valNull(UserDeviceFK_1.ToString(), true) : "")+
( UserDeviceFK_2.HasValue ?               ",@UserDeviceFK_2 ="+MyCode.Utils.valNull(UserDeviceFK_2.ToString(), true) : "")+
( DeviceID_1 != null ?               ",@DeviceID_1 ="+MyCode.Utils.valNull(DeviceID_1, false) : "")+
( WebToken_1 != null ?               ",@WebToken_1 ="+MyCode.Utils.valNull(WebToken_1, false) : "")+
( DeviceCount_1.HasValue ?               ",@DeviceCount_1 ="+MyCode.Utils.valNull(DeviceCount_1.ToString(), true) : "")+
( DeviceCount_2.HasValue ?               ",@DeviceCount_2 ="+MyCode.Utils.valNull(DeviceCount_2.ToString(), true) : "");
		}
		#endif
	}
}
