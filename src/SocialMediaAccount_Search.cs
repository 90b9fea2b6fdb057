using _Sv = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class SocialMediaAccount_Search
	{
		private string _SysDataSP = "Sys_SC_GetDataFor" + (@"SocialMediaAccount");
		public SocialMediaAccount_Search(){ }
		#if REPEAT // built in SocialMediaAccount_Search.Criteria.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value;}
		#endif

		#if REPEAT // built in SocialMediaAccount_Search.Criteria.cs
		public string Search()
		{
			string Txt =
			    "exec " + SysDataSP + @" @pID = " + _Sv.GetSessionValue(Sessions.UserEntryID) + @", @pSs_ID = " + _Sv.SingleQuotesExceptNull(_Sv.GetSessionValue(Sessions.SessionID)) +
				( EntryID_1==null? "" : @",@EntryID_1 = " + _Sv.valNull(EntryID_1.ToString(),true)) +
				( EntryID_2==null? "" : @",@EntryID_2 = " + _Sv.valNull(EntryID_2.ToString(),true)) +
				( SocialMediaFK_1==null? "" : @",@SocialMediaFK_1 = " + _Sv.valNull(SocialMediaFK_1.ToString(),true)) +
				( SocialMediaFK_2==null? "" : @",@SocialMediaFK_2 = " + _Sv.valNull(SocialMediaFK_2.ToString(),true)) +
				( AccountName_1==null? "" : @",@AccountName_1 = " + _Sv.valNull(AccountName_1)) +
				( AccountUrl_1==null? "" : @",@AccountUrl_1 = " + _Sv.valNull(AccountUrl_1)) +
				( FirstName_1==null? "" : @",@FirstName_1 = " + _Sv.valNull(FirstName_1)) +
				( LastName_1==null? "" : @",@LastName_1 = " + _Sv.valNull(LastName_1)) +
				( BirthDate_1==null? "" : @",@BirthDate_1 = " + _Sv.valNull(_Sv.ToDateString(BirthDate_1))) +
				( BirthDate_2==null? "" : @",@BirthDate_2 = " + _Sv.valNull(_Sv.ToDateString(BirthDate_2))) +
				( Password_1==null? "" : @",@Password_1 = " + _Sv.valNull(Password_1));
			return Txt;
		}
		#endif
	}
}
