using System.Web;
using System.Data.Entity;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services;
using Newtonsoft.Json;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
	{
		/// <summary>
		/// These hooks are overloads picked by the compile-time type of cc, so a caller holding a
		/// base-typed or object reference will not reach them. Each body is empty and has no await,
		/// so the returned task is already complete and the call adds no extra wait after the save.
		/// </summary>
		public static async Task NotifyAfterPost(WsNqrRequestTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// An empty validation hook never throws, so any create, change or delete of this record
		/// passes through with nothing checked here. Checks added later run before the post and can
		/// stop it by throwing.
		/// </summary>
		public static async Task ValidateBeforePost(WsNqrResponse cc, CrudAction action)
		{
		}

		/// <summary>
		/// newUrlPath and isPopup are not read here; whatever the caller passes makes no difference
		/// to the result.
		/// </summary>
		public static async Task NotifyAfterPost(WsNqrResponse cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsNqrResponseTrans cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsNqrResponseTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// Like the hooks above, these take cc as given and never change it, so the saved values
		/// are the caller's own. A null cc or any CrudAction value is accepted without error,
		/// because nothing here dereferences the record.
		/// </summary>
		public static async Task ValidateBeforePost(WsSynenexCppApi cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsSynenexCppApi cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexCppMerchant cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsSynenexCppMerchant cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexCppTrans cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsSynenexCppTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexBvn cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsSynenexBvn cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// Restricted accounts, restriction types and restricted IPs get no checks here, so
		/// duplicates or empty values are not rejected at this point.
		/// </summary>
		public static async Task ValidateBeforePost(CustomerBankAccountRestricted cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(CustomerBankAccountRestricted cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(RestrictionType cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(RestrictionType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(RestrictedIp cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(RestrictedIp cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsZbGetStatement cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsZbGetStatement cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsZbGetStatementTrans cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsZbGetStatementTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsZbGetAccountBal cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsZbGetAccountBal cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// Billed items and beneficiaries follow the same pattern: validation always succeeds and
		/// notification does nothing.
		/// </summary>
		public static async Task ValidateBeforePost(BilledCacItem cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(BilledCacItem cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(BankTransactionBeneficiary cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(BankTransactionBeneficiary cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(NoncorporateSocialPreference cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(NoncorporateSocialPreference cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SocialMedia cc, CrudAction action)
		{
		}

		#if REPEAT // built in BusinessLogic.SocialMedia.cs
		public static async Task NotifyAfterPost(SocialMedia cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(SocialMediaAccount cc, CrudAction action)
		{
		}

		#if REPEAT // built in BusinessLogic.SocialMedia.cs
		public static async Task NotifyAfterPost(SocialMediaAccount cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(SocialMediaTalneViotachment cc, CrudAction action)
		{
		}

		#if REPEAT // built in BusinessLogic.SocialMedia.cs
		public static async Task NotifyAfterPost(SocialMediaTalneViotachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(SocialMediaTalneViotachmentType cc, CrudAction action)
		{
		}

		#if REPEAT // built in BusinessLogic.SocialMedia.cs
		public static async Task NotifyAfterPost(SocialMediaTalneViotachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(SocialPreference cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(SocialPreference cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SocialPreferenceType cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(SocialPreferenceType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// Contract award hooks are empty as well, so both before and after a save they leave the
		/// record and its state exactly as they found them.
		/// </summary>
		public static async Task ValidateBeforePost(ContractAward cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ContractAward cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(ContractAwardee cc, CrudAction action)
		{
		}
	}
}
