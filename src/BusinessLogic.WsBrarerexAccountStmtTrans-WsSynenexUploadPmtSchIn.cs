using ErpWeb.Services;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.IO.Ports;

namespace ErpWeb.Services.Models
{
public partial class BusinessLogic
{
		/// <summary>
		/// Runs before a statement line is saved. It throws plain Exception with a user-facing
		/// message, so the first failing rule stops the save. The order is service type, then
		/// account number, then length, then prefix.
		/// </summary>
		public static async Task ValidateBeforePost(WsBrarerexAccountStmtTrans cc, CrudAction action)
		{
			// Validate Account Statement related to servicetypeid
			var serviceTypeId = cc.ServiceTypeId;
			// ServiceTypeId is nullable and compared to 1 and 2 below. A null id would match
			// neither branch, so it is rejected here first.
			if (serviceTypeId == null)
			{
				throw new Exception("Service type can not be empty");
			}
			var accNo = cc.AccountNumber;
			// A null AccountNumber would throw NullReferenceException in the ToString and
			// Substring calls below. Checking it first gives a readable message instead. An empty
			// string is not null and goes on to the length check.
			if (accNo == null)
			{
				throw new Exception("Account No can not be empty");
			}
			else
			{
				// Only service types 1 and 2 have account number rules. Any other non-null id
				// passes with just the null checks.
				if(serviceTypeId == 1)
				{
					// Only the length is checked, not the characters, so any 15-character string
					// passes here despite the "digits" wording in the message. ToString() on a
					// string returns the same value.
					if(accNo.ToString().Length != 15)
					{
						throw new Exception("Account number must be 15 digits");
					}
					else if (accNo.Substring(0, 9) != "59504OPR9")
					{
						throw new Exception("Account number must have 59504OPR9 as the first 9 digits");
					}
				}
				else if(serviceTypeId == 2)
				{
					// Service type 2 requires exactly 10 characters. A length of exactly 10 is
					// checked before the prefix, so Substring(0, 2) cannot run past the end of the
					// string.
					if (accNo.ToString().Length != 10)
					{
						throw new Exception("Account number must be 10 digits");
					}
					else if (accNo.Substring(0, 2) != "95")
					{
						throw new Exception("Account number must have 95 as the first 2 digits");
					}
				}
			}
			// Awaits an already-completed task so the async method has an await and matches the
			// shared hook signature. No real asynchronous work happens.
			await Task.FromResult("");
		}

        /// <summary>
        /// Post-save hook for statement lines. It takes no action for any CrudAction, URL path or
        /// popup flag.
        /// </summary>
        public static async Task NotifyAfterPost(WsBrarerexAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           await Task.FromResult("");
        }

		/// <summary>
		/// The remaining ValidateBeforePost overloads accept every record unchanged. Rules for a
		/// record type belong inside its overload, since the overload is chosen by the record's
		/// static type.
		/// </summary>
		public static async Task ValidateBeforePost(WsBrarerexApi cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsBrarerexApi cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			await Task.FromResult("");
		}

		public static async Task ValidateBeforePost(WsBrarerexApiPaymentRequest cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsBrarerexApiPaymentRequest cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			await Task.FromResult("");
		}

		public static async Task ValidateBeforePost(WsBrarerexApiPaymentRequestTrans cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsBrarerexApiPaymentRequestTrans cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			await Task.FromResult("");
		}

        public static async Task ValidateBeforePost(WsZbApi cc, CrudAction action)
		{
			// TransactionType must be set before a WsZbApi record is saved. Null is the only value
			// rejected.
			if(cc.TransactionType == null)
			{
				throw new Exception("Transaction Type cant be Null");
			}
			await Task.FromResult("");
		}

        /// <summary>
        /// Has no await and so completes synchronously. It still returns a Task to match the hook
        /// signature shared by the other NotifyAfterPost overloads.
        /// </summary>
        public static async Task NotifyAfterPost(WsZbApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsZbSendRequestTrans cc, CrudAction action)
		{
			await Task.FromResult("");
		}

        public static async Task NotifyAfterPost(WsZbSendRequestTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsZbSendRequestUser cc, CrudAction action)
		{
			await Task.FromResult("");
		}

        public static async Task NotifyAfterPost(WsZbSendRequestUser cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

		public static async Task ValidateBeforePost(BroadcastObjects cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(BroadcastObjects cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(FeedbackItem cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(FeedbackItem cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(PlayList cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(PlayList cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(VideoPlayList cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(VideoPlayList cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(VideoUpoad cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(VideoUpoad cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(VisitorFeedback cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(VisitorFeedback cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(VisitorFeedbackAttachment cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		#if REPEAT // built in BusinessLogicGate2A_Attachment.cs
		public static async Task NotifyAfterPost(VisitorFeedbackAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(VisitorFeedbackAttachmentType cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		#if REPEAT // built in BusinessLogicGate3A.cs
		public static async Task NotifyAfterPost(VisitorFeedbackAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(VisitorFeedbackDetails cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		#if REPEAT // built in BusinessLogicGate3A_Attachment.cs
		public static async Task NotifyAfterPost(VisitorFeedbackDetails cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
		#endif

		public static async Task ValidateBeforePost(WsNibssppApi cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsNibssppApi cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexUploadDocumentHdr cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsSynenexUploadDocumentHdr cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexUploadDocumentIn cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsSynenexUploadDocumentIn cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexUploadNewVendorsHdr cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsSynenexUploadNewVendorsHdr cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexUploadNewVendorsIn cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsSynenexUploadNewVendorsIn cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexUploadPmtSchHdr cc, CrudAction action)
		{
			await Task.FromResult("");
		}

		public static async Task NotifyAfterPost(WsSynenexUploadPmtSchHdr cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(WsSynenexUploadPmtSchIn cc, CrudAction action)
		{
			await Task.FromResult("");
		}
}

}
