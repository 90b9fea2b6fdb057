using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
	//Search parameter model -- Some fields are nullable
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class UserData_Search
	{

		#region Properties

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
		public int? EntryID_1 { get; set; }

		[Display(Name = "Email")]
		[MaxLength(250)]
		public string Email_1 { get; set; }

		[Display(Name = "FirstName")]
		[MaxLength(50)]
		public string FirstName_1 { get; set; }

		[Display(Name = "MiddleName")]
		[MaxLength(50)]
		public string MiddleName_1 { get; set; }

		[Display(Name = "LastName")]
		[MaxLength(50)]
		public string LastName_1 { get; set; }

		[Display(Name = "DisplayName")]
		[MaxLength(50)]
		public string DisplayName_1 { get; set; }

		[Display(Name = "TitleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
		public int? TitleFK_1 { get; set; }

		[Display(Name = "BirthDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? BirthDate_1 { get; set; }

		[Display(Name = "CompanyName")]
		[MaxLength(100)]
		public string CompanyName_1 { get; set; }

		[Display(Name = "IsAdmin")]
		public bool? IsAdmin_1 { get; set; }

		[Display(Name = "IsActive")]
		public bool? IsActive_1 { get; set; }

		[Display(Name = "IsEmailVerified")]
		public bool? IsEmailVerified_1 { get; set; }

		[Display(Name = "IsSuspended")]
		public bool? IsSuspended_1 { get; set; }

		[Display(Name = "IsAgreeWithTermsAndConditions")]
		public bool? IsAgreeWithTermsAndConditions_1 { get; set; }

		[Display(Name = "IsSubscribeToNewsLetter")]
		public bool? IsSubscribeToNewsLetter_1 { get; set; }

		[Display(Name = "EmailGuid")]
		[MaxLength(50)]
		public string EmailGuid_1 { get; set; }

		[Display(Name = "Password")]
		[MaxLength(150)]
		public string Password_1 { get; set; }

		[Display(Name = "ReadOnlyPassword")]
		[MaxLength(150)]
		public string ReadOnlyPassword_1 { get; set; }

		[Display(Name = "SmsPassword")]
		[MaxLength(150)]
		public string SmsPassword_1 { get; set; }

		[Display(Name = "ipAddress")]
		[MaxLength(50)]
		public string ipAddress_1 { get; set; }

		[Display(Name = "IsEmployee")]
		public bool? IsEmployee_1 { get; set; }

		[Display(Name = "IsCustomer")]
		public bool? IsCustomer_1 { get; set; }

		[Display(Name = "DeviceToken")]
		[MaxLength(250)]
		public string DeviceToken_1 { get; set; }

		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",
			OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
		public int? EntryID_2 { get; set; }

		[Display(Name = "Email")]
		[MaxLength(250)]
		public string Email_2 { get; set; }

		[Display(Name = "FirstName")]
		[MaxLength(50)]
		public string FirstName_2 { get; set; }

		[Display(Name = "MiddleName")]
		[MaxLength(50)]
		public string MiddleName_2 { get; set; }

		[Display(Name = "LastName")]
		[MaxLength(50)]
		public string LastName_2 { get; set; }

		[Display(Name = "DisplayName")]
		[MaxLength(50)]
		public string DisplayName_2 { get; set; }

		[Display(Name = "TitleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
		[GenericCompare(CompareToPropertyName = "TitleFK_1",
			OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TitleFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "BirthDate_1",
			OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[Display(Name = "BirthDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? BirthDate_2 { get; set; }

		[Display(Name = "CompanyName")]
		[MaxLength(100)]
		public string CompanyName_2 { get; set; }

		[Display(Name = "IsAdmin")]
		public bool? IsAdmin_2 { get; set; }

		[Display(Name = "IsActive")]
		public bool? IsActive_2 { get; set; }

		[Display(Name = "IsEmailVerified")]
		public bool? IsEmailVerified_2 { get; set; }

		[Display(Name = "IsSuspended")]
		public bool? IsSuspended_2 { get; set; }

		[Display(Name = "IsAgreeWithTermsAndConditions")]
		public bool? IsAgreeWithTermsAndConditions_2 { get; set; }

		[Display(Name = "IsSubscribeToNewsLetter")]
		public bool? IsSubscribeToNewsLetter_2 { get; set; }

		[Display(Name = "EmailGuid")]
		[MaxLength(50)]
		public string EmailGuid_2 { get; set; }

		[Display(Name = "Password")]
		[MaxLength(150)]
		public string Password_2 { get; set; }

		[Display(Name = "ReadOnlyPassword")]
		[MaxLength(150)]
		public string ReadOnlyPassword_2 { get; set; }

		[Display(Name = "SmsPassword")]
		[MaxLength(150)]
		public string SmsPassword_2 { get; set; }

		[Display(Name = "ipAddress")]
		[MaxLength(50)]
		public string ipAddress_2 { get; set; }

		[Display(Name = "IsEmployee")]
		public bool? IsEmployee_2 { get; set; }

		[Display(Name = "IsCustomer")]
		public bool? IsCustomer_2 { get; set; }

		[Display(Name = "DeviceToken")]
		[MaxLength(250)]
		public string DeviceToken_2 { get; set; }

		private string _sysDataSP = "dbo.Login_Spc";
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		#endregion

		#if REPEAT // built in UserData_Search.cs
		public string Search()
		{
			return "" + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + 
			"," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + (EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1 .ToString(), true) : "") + (EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (Email_1 != null ? ",@Email_1=" + ErpWeb.Services.MyCode.Utils.valNull(Email_1, false) : "") + (FirstName_1 != null ? ",@FirstName_1=" + ErpWeb.Services.MyCode.Utils.valNull(FirstName_1, false) : "") + (MiddleName_1 != null ? ",@MiddleName_1=" + ErpWeb.Services.MyCode.Utils.valNull(MiddleName_1, false) : "") + (LastName_1 != null ? ",@LastName_1=" + ErpWeb.Services.MyCode.Utils.valNull(LastName_1, false) : "") + (DisplayName_1 != null ? ",@DisplayName_1=" + ErpWeb.Services.MyCode.Utils.valNull(DisplayName_1, false) : "") + (TitleFK_1 != null ? ",@TitleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TitleFK_1.ToString(), true) : "") + (TitleFK_2 != null ? ",@TitleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TitleFK_2.ToString(), true) : "") + (BirthDate_1 != null ? ",@BirthDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BirthDate_1)) : "") + (BirthDate_2 != null ? ",@BirthDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BirthDate_2)) : "") + (CompanyName_1 != null ? ",@CompanyName_1=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyName_1, false) : "") + (IsAdmin_1 != null ? ",@IsAdmin_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsAdmin_1.ToString(), true) : "") + (IsActive_1 != null ? ",@IsActive_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsActive_1.ToString(), true) : "") + (IsEmailVerified_1 != null ? ",@IsEmailVerified_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsEmailVerified_1.ToString(), true) : "") + (IsSuspended_1 != null ? ",@IsSuspended_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsSuspended_1.ToString(), true) : "") + (IsAgreeWithTermsAndConditions_1 != null ? ",@IsAgreeWithTermsAndConditions_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsAgreeWithTermsAndConditions_1.ToString(), true) : "") + (IsSubscribeToNewsLetter_1 != null ? ",@IsSubscribeToNewsLetter_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsSubscribeToNewsLetter_1.ToString(), true) : "") + (EmailGuid_1 != null ? ",@EmailGuid_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailGuid_1, false) : "") + (Password_1 != null ? ",@Password_1=" + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false) : "") + (ReadOnlyPassword_1 != null ? ",@ReadOnlyPassword_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReadOnlyPassword_1, false) : "") + (SmsPassword_1 != null ? ",@SmsPassword_1=" + ErpWeb.Services.MyCode.Utils.valNull(SmsPassword_1, false) : "") + (ipAddress_1 != null ? ",@ipAddress_1=" + ErpWeb.Services.MyCode.Utils.valNull(ipAddress_1, false) : "") + (IsEmployee_1 != null ? ",@IsEmployee_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsEmployee_1.ToString(), true) : "") + (IsCustomer_1 != null ? ",@IsCustomer_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsCustomer_1.ToString(), true) : "") + (DeviceToken_1 != null ? ",@DeviceToken_1=" + ErpWeb.Services.MyCode.Utils.valNull(DeviceToken_1, false) : "") + "";
		}
		#endif
	}
	}
