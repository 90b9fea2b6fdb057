using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class ChatUser_Search
	{
		#if REPEAT // built in ChatUser_Search.Criteria.cs
		public ChatUser_Search() { }
		#endif

		private string _SysDataSP = "ZZ_";
		#if REPEAT // built in ChatUser_Search.Criteria.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
	
		public string Search() {
			return "EXEC " + SysDataSP + "ChatUser_ALL "
					+ "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
					+ (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
					+ (Username_1 == null ? "" : ", @Username_1 = " + MyCode.Utils.valNull(Username_1, false))
					+ (EmailAddress_1 == null ? "" : ", @EmailAddress_1 = " + MyCode.Utils.valNull(EmailAddress_1, false))
					+ (!NoncorporateFK_1.HasValue ? "" : ", @NoncorporateFK_1 = " + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
					+ (!NoncorporateFK_2.HasValue ? "" : ", @NoncorporateFK_2 = " + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
					+ (Gender_1 == null ? "" : ", @Gender_1 = " + MyCode.Utils.valNull(Gender_1, false))
					+ (!Birthdate_1.HasValue ? "" : ", @Birthdate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Birthdate_1)))
					+ (!Birthdate_2.HasValue ? "" : ", @Birthdate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Birthdate_2)))
				;
		}

	}
}
