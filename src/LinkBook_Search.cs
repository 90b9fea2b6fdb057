using System;
using ErpWeb.Services;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class LinkBook_Search
	{

		#if REPEAT // built in LinkBook_Search.Criteria.cs
		public string Search()
		{
		    return "EXEC " + SysDataSP + "spLinkBook_SELECT @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
					", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					(EntryID_1 == null ? "" : ", @FilterCol1 = EntryID, @FilterOp1 = ComparisonGREATEROREQUALTHAN, @FilterVal1 = " + Utils.valNull((EntryID_1).ToString(),true)) + 
					(EntryID_2 == null ? "" : ", @FilterCol2 = EntryID, @FilterOp2 = ComparisonLESSOREQUALTHAN, @FilterVal2 = " + Utils.valNull((EntryID_2).ToString(),true)) + 
					(UserDataFK_1 == null ? "" : ", @FilterCol3 = UserDataFK, @FilterOp3 = ComparisonGREATEROREQUALTHAN, @FilterVal3 = " + Utils.valNull((UserDataFK_1).ToString(),true)) + 
					(UserDataFK_2 == null ? "" : ", @FilterCol4 = UserDataFK, @FilterOp4 = ComparisonLESSOREQUALTHAN, @FilterVal4 = " + Utils.valNull((UserDataFK_2).ToString(),true)) + 
					(LinkTypeFK_1 == null ? "" : ", @FilterCol5 = LinkTypeFK, @FilterOp5 = ComparisonGREATEROREQUALTHAN, @FilterVal5 = " + Utils.valNull((LinkTypeFK_1).ToString(),true)) + 
					(LinkTypeFK_2 == null ? "" : ", @FilterCol6 = LinkTypeFK, @FilterOp6 = ComparisonLESSOREQUALTHAN, @FilterVal6 = " + Utils.valNull((LinkTypeFK_2).ToString(),true)) + 
					(LinkAddress_1 == null ? "" : ", @FilterCol7 = LinkAddress, @FilterVal7 = " + Utils.valNull((LinkAddress_1))) + 
					(Notes_1 == null ? "" : ", @FilterCol8 = Notes, @FilterVal8 = " + Utils.valNull((Notes_1))) + 
					(IsActive_1 == null ? "" : ", @FilterCol9 = IsActive, @FilterOp9 = ComparisonGREATEROREQUALTHAN, @FilterVal9 = " + Utils.valNull((IsActive_1).ToString(),true)) + 
					(IsPrimary_1 == null ? "" : ", @FilterCol10 = IsPrimary, @FilterOp10 = ComparisonGREATEROREQUALTHAN, @FilterVal10 = " + Utils.valNull((IsPrimary_1).ToString(),true)) + 
					(VerificationCode_1 == null ? "" : ", @FilterCol11 = VerificationCode, @FilterVal11 = " + Utils.valNull((VerificationCode_1))) + 
					(DateVerificationCodeSent_1 == null ? "" : ", @FilterCol12 = DateVerificationCodeSent, @FilterOp12 = ComparisonGREATEROREQUALTHAN, @FilterVal12 = " + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_1))) + 
					(DateVerificationCodeSent_2 == null ? "" : ", @FilterCol13 = DateVerificationCodeSent, @FilterOp13 = ComparisonLESSOREQUALTHAN, @FilterVal13 = " + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_2))) + 
					(DateCodeVerified_1 == null ? "" : ", @FilterCol14 = DateCodeVerified, @FilterOp14 = ComparisonGREATEROREQUALTHAN, @FilterVal14 = " + Utils.valNull(Utils.ToDateString(DateCodeVerified_1))) + 
					(DateCodeVerified_2 == null ? "" : ", @FilterCol15 = DateCodeVerified, @FilterOp15 = ComparisonLESSOREQUALTHAN, @FilterVal15 = " + Utils.valNull(Utils.ToDateString(DateCodeVerified_2))) + 
					(CodeVerifiedBy_1 == null ? "" : ", @FilterCol16 = CodeVerifiedBy, @FilterOp16 = ComparisonGREATEROREQUALTHAN, @FilterVal16 = " + Utils.valNull((CodeVerifiedBy_1).ToString(),true)) + 
					(CodeVerifiedBy_2 == null ? "" : ", @FilterCol17 = CodeVerifiedBy, @FilterOp17 = ComparisonLESSOREQUALTHAN, @FilterVal17 = " + Utils.valNull((CodeVerifiedBy_2).ToString(),true)) + 
					"";
		}
		public int? EntryID_1 { get; set; }
		public int? UserDataFK_1 { get; set; }
		public int? LinkTypeFK_1 { get; set; }
		public string LinkAddress_1 { get; set; }
		public string Notes_1 { get; set; }
		public bool? IsActive_1 { get; set; }
		public bool? IsPrimary_1 { get; set; }
		public string VerificationCode_1 { get; set; }
		public DateTime? DateVerificationCodeSent_1 { get; set; }
		public DateTime? DateCodeVerified_1 { get; set; }
		public int? CodeVerifiedBy_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? UserDataFK_2 { get; set; }
		public int? LinkTypeFK_2 { get; set; }
		public string LinkAddress_2 { get; set; }
		public string Notes_2 { get; set; }
		public bool? IsActive_2 { get; set; }
		public bool? IsPrimary_2 { get; set; }
		public string VerificationCode_2 { get; set; }
		public DateTime? DateVerificationCodeSent_2 { get; set; }
		public DateTime? DateCodeVerified_2 { get; set; }
		public int? CodeVerifiedBy_2 { get; set; }
		#endif

	}
}
