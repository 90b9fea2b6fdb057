using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexNameEnquiry_Search
    {
        public WsSynenexNameEnquiry_Search()
        {

        }

		#region [Properties]

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1 { get; set; }
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "WsNibssppApiFK")]
public int? WsNibssppApiFK_1 { get; set; }
[MaxLength(100)]
[Display(Name = "RequestID")]
public string RequestID_1 { get; set; }
[MaxLength(250)]
[Display(Name = "Username")]
public string Username_1 { get; set; }
[MaxLength(100)]
[Display(Name = "HashedPassword")]
public string HashedPassword_1 { get; set; }
[Display(Name = "InstitutionCode")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? InstitutionCode_1 { get; set; }
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "WsSynenexChannelCodeFK")]
public int? WsSynenexChannelCodeFK_1 { get; set; }
[MaxLength(50)]
[Display(Name = "AccountNumber")]
public string AccountNumber_1 { get; set; }
[Display(Name = "ResponseCode")]
[MaxLength(10)]
public string ResponseCode_1 { get; set; }
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
[Display(Name = "ResponseDate")]
public DateTime? ResponseDate_1 { get; set; }
[Display(Name = "AccountName")]
[MaxLength(250)]
public string AccountName_1 { get; set; }
[Display(Name = "BankVerificationNumber")]
[MaxLength(50)]
public string BankVerificationNumber_1 { get; set; }
[MaxLength(50)]
[Display(Name = "KYCLevel")]
public string KYCLevel_1 { get; set; }
[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "EntryID")]
public int? EntryID_2 { get; set; }
[Display(Name = "WsNibssppApiFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
public int? WsNibssppApiFK_2 { get; set; }
[MaxLength(100)]
[Display(Name = "RequestID")]
public string RequestID_2 { get; set; }
[Display(Name = "Username")]
[MaxLength(250)]
public string Username_2 { get; set; }
[Display(Name = "HashedPassword")]
[MaxLength(100)]
public string HashedPassword_2 { get; set; }
[GenericCompare(CompareToPropertyName = "InstitutionCode_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "InstitutionCode")]
public int? InstitutionCode_2 { get; set; }
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "WsSynenexChannelCodeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
[Display(Name = "WsSynenexChannelCodeFK")]
public int? WsSynenexChannelCodeFK_2 { get; set; }
[Display(Name = "AccountNumber")]
[MaxLength(50)]
public string AccountNumber_2 { get; set; }
[MaxLength(10)]
[Display(Name = "ResponseCode")]
public string ResponseCode_2 { get; set; }
[Display(Name = "ResponseDate")]
[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ResponseDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
public DateTime? ResponseDate_2 { get; set; }
[MaxLength(250)]
[Display(Name = "AccountName")]
public string AccountName_2 { get; set; }
[Display(Name = "BankVerificationNumber")]
[MaxLength(50)]
public string BankVerificationNumber_2 { get; set; }
[MaxLength(50)]
[Display(Name = "KYCLevel")]
public string KYCLevel_2 { get; set; }

		#endregion

		#if REPEAT // built in WsSynenexNameEnquiry_Search.cs
		public string SysDataSP { private get; set; } = "SysDataSP_MasterApp_edit";
		#endif
		#region [Methods]

		public string Search()
        {
            string s;

            s = @"Declare @A0 int" +
                        @" Exec " + SysDataSP + @" @A0 out," +
                        Utils.GetSessionValue(Sessions.UserEntryID, "null") + @"," +
                        Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + @"," +
                            "  " + Utils.valNull(EntryID_1?.ToString(), true) + 
                            " , " + Utils.valNull(EntryID_2?.ToString(), true) +
								" ,  " + Utils.valNull(WsNibssppApiFK_1?.ToString(), true) +
								" , " + Utils.valNull(WsNibssppApiFK_2?.ToString(), true) +
								", " + Utils.valNull(RequestID_1, false) +
								", " + Utils.valNull(Username_1, false) +
								", " + Utils.valNull(HashedPassword_1, false) +
								" ,       " + Utils.valNull(InstitutionCode_1?.ToString(), true) +
								" , " + Utils.valNull(InstitutionCode_2?.ToString(), true) +
								" , " + Utils.valNull(WsSynenexChannelCodeFK_1?.ToString(), true) +
								" , " + Utils.valNull(WsSynenexChannelCodeFK_2?.ToString(), true) +
								", " + Utils.valNull(AccountNumber_1, false) +
								", " + Utils.valNull(ResponseCode_1, false) +
								", " + Utils.valNull(Utils.ToDateString(ResponseDate_1)) +
								", " + Utils.valNull(Utils.ToDateString(ResponseDate_2)) +
								", " + Utils.valNull(AccountName_1, false) +
								", " + Utils.valNull(BankVerificationNumber_1, false) +
								", " + Utils.valNull(KYCLevel_1, false) +
							""; 

            return s;
        }

		#endregion
	}
}
