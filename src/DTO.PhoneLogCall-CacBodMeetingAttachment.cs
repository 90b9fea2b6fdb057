using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Every method in this class follows one pattern: it passes the query string unchanged to
		/// Utils.V, awaits the result, and returns whatever the same-named reader overload builds.
		/// </summary>
		public static async Task<List<PhoneLogCall>> PhoneLogCall(string IfPhoneLogCall)
		{
			// An exception thrown while awaiting Utils.V is stored in the returned task and
			// rethrown to whoever awaits it, so no list, partial or empty, is returned in that
			// case.
			SqlDataReader SqlRept = await Utils.V(IfPhoneLogCall); ;
			// The argument is a SqlDataReader, so this call binds to the reader overload and does
			// not recurse into this string overload. Renaming the reader overload alone would stop
			// this from compiling.
			return PhoneLogCall(SqlRept);
		}

		public static async Task<List<PhoneLogSms>> PhoneLogSms(string IfPhoneLogSms)
		{
			SqlDataReader SqlRept = await Utils.V(IfPhoneLogSms); ;
			return PhoneLogSms(SqlRept);
		}

		public static async Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalance(string IfWsSynenexAccountBalance)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexAccountBalance); ;
			return WsSynenexAccountBalance(SqlRept);
		}

		public static async Task<List<WsSynenexAccountBalanceTrans>> WsSynenexAccountBalanceTrans(string IfWsSynenexAccountBalanceTrans)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexAccountBalanceTrans); ;
			return WsSynenexAccountBalanceTrans(SqlRept);
		}

		#if REPEAT // built in DTO.WsSynenexChannelCode.cs
		public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode(string IfWsSynenexChannelCode)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexChannelCode); ;
			return WsSynenexChannelCode(SqlRept);
		}
		#endif

		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer(string IfWsSynenexFundTransfer)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexFundTransfer); ;
			return WsSynenexFundTransfer(SqlRept);
		}

		public static async Task<List<WsSynenexNameEnquiry>> WsSynenexNameEnquiry(string IfWsSynenexNameEnquiry)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexNameEnquiry); ;
			return WsSynenexNameEnquiry(SqlRept);
		}

		public static async Task<List<WsSynenexUserAccounts>> WsSynenexUserAccounts(string IfWsSynenexUserAccounts)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexUserAccounts); ;
			return WsSynenexUserAccounts(SqlRept);
		}

		public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTrans(string IfWsSynenexUserAccountsTrans)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexUserAccountsTrans); ;
			return WsSynenexUserAccountsTrans(SqlRept);
		}

		public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset(string IfWsSynenexUserNameReset)
		{
			SqlDataReader SqlRept = await Utils.V(IfWsSynenexUserNameReset); ;
			return WsSynenexUserNameReset(SqlRept);
		}
		/// <summary>
		/// This overload and the ones below follow the same pattern, so a change to one should be
		/// mirrored in the rest.
		/// </summary>
		public static async Task<List<VerificationRole>> VerificationRole(string IfVerificationRole)
		{
			SqlDataReader SqlRept = await Utils.V(IfVerificationRole); ;
			return VerificationRole(SqlRept);
		}

		public static async Task<List<CacAffiliates>> CacAffiliates(string IfCacAffiliates)
		{
			SqlDataReader SqlRept = await Utils.V(IfCacAffiliates); ;
			return CacAffiliates(SqlRept);
		}

		public static async Task<List<CacAffiliatesAdded>> CacAffiliatesAdded(string IfCacAffiliatesAdded)
		{
			SqlDataReader SqlRept = await Utils.V(IfCacAffiliatesAdded); ;
			return CacAffiliatesAdded(SqlRept);
		}

		public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved(string IfCacAffiliatesRemoved)
		{
			SqlDataReader SqlRept = await Utils.V(IfCacAffiliatesRemoved); ;
			return CacAffiliatesRemoved(SqlRept);
		}

		public static async Task<List<CacBodMeeting>> CacBodMeeting(string IfCacBodMeeting)
		{
			SqlDataReader SqlRept = await Utils.V(IfCacBodMeeting); ;
			return CacBodMeeting(SqlRept);
		}

		public static async Task<List<CacBodMeetingAttachment>> CacBodMeetingAttachment(string IfCacBodMeetingAttachment)
		{
			SqlDataReader SqlRept = await Utils.V(IfCacBodMeetingAttachment); ;
			return CacBodMeetingAttachment(SqlRept);
		}

	}
}
