#pragma warning disable 1591

namespace ErpWeb.Services.Models {
	using System.Data.Entity;
	using System.Threading.Tasks;
	using ErpWeb.Services.MyCode;
	using Newtonsoft.Json;
	
    public partial class BusinessLogic
    {
        /// <summary>
        /// Nothing here awaits, so the method runs to its end at once and returns a completed Task.
        /// The result is the same for every CrudAction value, and a null cc passes too, because the
        /// body never dereferences it.
        /// </summary>
        public static async Task ValidateBeforePost(WsCalrariaBulkTransfer cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		/// <summary>
		/// Returns a completed Task without using cc, action, newUrlPath or isPopup, so the result
		/// does not depend on when it is called after the post.
		/// </summary>
		public static async Task NotifyAfterPost(WsCalrariaBulkTransfer cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// This is the per-line counterpart of the WsCalrariaBulkTransfer hooks above. It performs no
		/// check on its own.
		/// </summary>
		public static async Task ValidateBeforePost(WsCalrariaBulkTransferTrans cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		/// <summary>
		/// The compiler resolves this overload only when the argument's static type is
		/// WsCalrariaBulkTransferTrans. A check placed in the header's overload above does not run
		/// for these values.
		/// </summary>
		public static async Task NotifyAfterPost(WsCalrariaBulkTransferTrans cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// QuestionBankAnswer and QuestionBankOption each have their own pair, so a rule added to
		/// one does not cover the other.
		/// </summary>
		public static async Task ValidateBeforePost(QuestionBankAnswer cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(QuestionBankAnswer cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(QuestionBankOption cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(QuestionBankOption cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// WsTsaRcMdaCollection and WsTsaRcMdaList have separate pairs, and each overload is
		/// reached only through its own argument type.
		/// </summary>
		public static async Task ValidateBeforePost(WsTsaRcMdaCollection cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(WsTsaRcMdaCollection cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(SchoolTimetable cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(SchoolTimetable cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// Being static, these hooks share no instance state of BusinessLogic, and their only
		/// inputs are the arguments passed in.
		/// </summary>
		public static async Task ValidateBeforePost(SchoolManager cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(SchoolManager cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(SchoolActivity cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(SchoolActivity cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// As with the other overloads, the empty body lets every CrudAction on a SchoolCurriculum
		/// through unchanged.
		/// </summary>
		public static async Task ValidateBeforePost(SchoolCurriculum cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(SchoolCurriculum cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(SchoolRating cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(SchoolRating cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// SchoolRatingItem has its own pair apart from SchoolRating, so checking a rating does not
		/// check its items.
		/// </summary>
		public static async Task ValidateBeforePost(SchoolRatingItem cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(SchoolRatingItem cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(WsTsaRcMdaList cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(WsTsaRcMdaList cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(IppFundingAccount cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(IppFundingAccount cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// The empty body completes at once for any VehicleInsuranceRate, including null, and
		/// raises no error back to the caller.
		/// </summary>
		public static async Task ValidateBeforePost(VehicleInsuranceRate cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(VehicleInsuranceRate cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(WsUniversalAPI cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(WsUniversalAPI cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// WsUniversalRequest, WsUniversalRequestPin and WsUniversalRequestTrans each resolve to
		/// their own overload, so they are handled independently.
		/// </summary>
		public static async Task ValidateBeforePost(WsUniversalRequest cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(WsUniversalRequest cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(WsUniversalRequestPin cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(WsUniversalRequestPin cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(WsUniversalRequestTrans cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(WsUniversalRequestTrans cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		/// <summary>
		/// Mda, MdaCustomer, MdaOfficer, MdaPayment and MdaValidation each get a separate pair, and
		/// none of these hooks calls another.
		/// </summary>
		public static async Task ValidateBeforePost(Mda cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(Mda cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(MdaCustomer cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(MdaCustomer cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(MdaOfficer cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(MdaOfficer cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(MdaPayment cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		public static async Task NotifyAfterPost(MdaPayment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
		public static async Task ValidateBeforePost(MdaValidation cc, MyCode.Utils.CrudAction action)
        {
			
        }
		
		/// <summary>
		/// Completes at once whatever newUrlPath or isPopup holds, including a null path, since the
		/// body does not read either value.
		/// </summary>
		public static async Task NotifyAfterPost(MdaValidation cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
			
        }
		
    }
}
#pragma warning restore 1591
