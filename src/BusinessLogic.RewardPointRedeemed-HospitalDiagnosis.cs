/*
 * Gives the shared BusinessLogic class a pair of static hooks for each of 23 record types.
 * ValidateBeforePost takes the record and its CrudAction, and NotifyAfterPost also takes a URL
 * path and a popup flag. Each hook is an overload keyed on the record type, so the compile-time
 * type of the caller's argument picks which pair runs. Every body here is empty. Each call returns
 * an already completed Task, throws nothing and leaves the record unchanged, so validation always
 * passes and these methods send no notification.
 */
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
    {

		#region RewardPointRedeemed Notification
		/// <summary>
		/// With no await in the body, the async method completes synchronously and the caller's
		/// await resumes at once. The method returns no value, so any check placed here can only
		/// report a problem by throwing or by changing cc.
		/// </summary>
		public static async Task ValidateBeforePost(RewardPointRedeemed cc, CrudAction action)
		{
		}

		/// <summary>
		/// cc, newUrlPath and isPopup are all accepted but never read, so a null in any of them has
		/// no effect here.
		/// </summary>
		public static async Task NotifyAfterPost(RewardPointRedeemed cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ReportDownload Notification
		/// <summary>
		/// ReportDownload records follow the same empty pattern and pass validation for every
		/// CrudAction value.
		/// </summary>
		public static async Task ValidateBeforePost(ReportDownload cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ReportDownload cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ReportDownloadDuplicate Notification
		/// <summary>
		/// ReportDownloadDuplicate has its own overload, separate from ReportDownload's. Overload
		/// resolution picks the most specific parameter type, so logic added to one pair does not
		/// run for the other unless it is added there too.
		/// </summary>
		public static async Task ValidateBeforePost(ReportDownloadDuplicate cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ReportDownloadDuplicate cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ReportNameUser Notification
		/// <summary>
		/// ReportNameUser and ReportName likewise get distinct overloads, each resolved by the
		/// argument's own type.
		/// </summary>
		public static async Task ValidateBeforePost(ReportNameUser cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ReportNameUser cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ReportName Notification
		public static async Task ValidateBeforePost(ReportName cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ReportName cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region RentalRate Notification
		public static async Task ValidateBeforePost(RentalRate cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(RentalRate cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ProcessingFeeBill Notification
		/// <summary>
		/// The ProcessingFee types each have their own pair, and none of their bodies share code. A
		/// rule meant for all of them has to be placed in every pair.
		/// </summary>
		public static async Task ValidateBeforePost(ProcessingFeeBill cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ProcessingFeeBill cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ProcessingFeeBillingService Notification
		public static async Task ValidateBeforePost(ProcessingFeeBillingService cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ProcessingFeeBillingService cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ProcessingFeeInvoice Notification
		public static async Task ValidateBeforePost(ProcessingFeeInvoice cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ProcessingFeeInvoice cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ProcessingFeePayroll Notification
		public static async Task ValidateBeforePost(ProcessingFeePayroll cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ProcessingFeePayroll cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ProcessingFeePayrollService Notification
		public static async Task ValidateBeforePost(ProcessingFeePayrollService cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ProcessingFeePayrollService cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region ExpectedDeposit Notification
		public static async Task ValidateBeforePost(ExpectedDeposit cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(ExpectedDeposit cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region WsTsaRcAPI Notification
		/// <summary>
		/// WsTsaRcAPI, WsTsaRcNotifications and WsTsaRcRequest each resolve to their own empty pair
		/// below.
		/// </summary>
		public static async Task ValidateBeforePost(WsTsaRcAPI cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsTsaRcAPI cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region WsTsaRcNotifications Notification
		public static async Task ValidateBeforePost(WsTsaRcNotifications cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsTsaRcNotifications cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region WsTsaRcRequest Notification
		public static async Task ValidateBeforePost(WsTsaRcRequest cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(WsTsaRcRequest cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region AgentRole Notification
		public static async Task ValidateBeforePost(AgentRole cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(AgentRole cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region AgentProduct Notification
		public static async Task ValidateBeforePost(AgentProduct cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(AgentProduct cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region AgentBanking Notification
		/// <summary>
		/// AgentBanking and AgentBankingTransactions are handled independently, so a validation on
		/// one does not cover the other.
		/// </summary>
		public static async Task ValidateBeforePost(AgentBanking cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(AgentBanking cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region AgentBankingTransactions Notification
		public static async Task ValidateBeforePost(AgentBankingTransactions cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(AgentBankingTransactions cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region AffidavitType Notification
		public static async Task ValidateBeforePost(AffidavitType cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(AffidavitType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region EquipmentAttachment Notification
		/// <summary>
		/// EquipmentAttachment and EquipmentAttachmentType have separate overloads, and both accept
		/// any input.
		/// </summary>
		public static async Task ValidateBeforePost(EquipmentAttachment cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(EquipmentAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region EquipmentAttachmentType Notification
		public static async Task ValidateBeforePost(EquipmentAttachmentType cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(EquipmentAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion

		#region HospitalDiagnosis Notification
		public static async Task ValidateBeforePost(HospitalDiagnosis cc, CrudAction action)
		{
		}

		/// <summary>
		/// BusinessLogic is partial, so a second method with this same signature in another part of
		/// the class would not compile. Logic for HospitalDiagnosis has to go into these bodies.
		/// </summary>
		public static async Task NotifyAfterPost(HospitalDiagnosis cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endregion
	}
}
