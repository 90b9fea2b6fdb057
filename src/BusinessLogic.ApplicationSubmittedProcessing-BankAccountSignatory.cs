using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.UI;
using ErpWeb.Services.Controllers;






namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		 /// <summary>
		 /// Overloads are chosen at compile time by the static type of cc, so a caller holding the
		 /// record as a base type or object will not reach these per-type hooks. An async method
		 /// with no await runs synchronously and returns an already completed task. Adding awaited
		 /// work here makes the save path wait on it.
		 /// </summary>
		 public static async Task NotifyAfterPost(ApplicationSubmittedProcessing cc, CrudAction action, string newUrlPath, bool isPopup) {
		
		
		}
		 /// <summary>
		 /// Runs before the record is saved. As written it accepts every record for every
		 /// CrudAction, including a null cc, because nothing reads it. A check added here must
		 /// handle each action value it can be given, and must not assume cc holds fields that are
		 /// only filled for some actions.
		 /// </summary>
		 public static async Task ValidateBeforePost(ApplicationTemplate cc, CrudAction action) {
           
		}
		/// <summary>
		/// Runs after the save. newUrlPath and isPopup are passed through for follow-up work such
		/// as building a notification link. No hook here reads them yet, so their format is not
		/// fixed by this code.
		/// </summary>
		public static async Task NotifyAfterPost(ApplicationTemplate cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(ApplicationType cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(ApplicationType cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppointmentRequest cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppointmentRequest cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppointmentRequestAttachment cc, CrudAction action) {
           
		}
		#if REPEAT // built in BusinessLogic.AppointmentRequestAttachment-Appraisal.cs
		public static async Task NotifyAfterPost(AppointmentRequestAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppointmentRequestAttachmentType cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppointmentRequestAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppointmentType cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppointmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(Appraisal cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(Appraisal cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		#endif
		 public static async Task ValidateBeforePost(AppraisalCriteria cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppraisalCriteria cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppraisalDetails cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppraisalDetails cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppraisalNotes cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppraisalNotes cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AppraisalPeriod cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AppraisalPeriod cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(ApprovalType cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(ApprovalType cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(Approvals cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(Approvals cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AssetType cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AssetType cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(AuditType cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(AuditType cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 /// <summary>
		 /// The cash balance, balance check and bank account balance hooks accept any value,
		 /// including zero or negative amounts. Any range rule has to be added in
		 /// ValidateBeforePost, because the hook after the save runs only once the record is
		 /// already stored.
		 /// </summary>
		 public static async Task ValidateBeforePost(PpcaCashBalance cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(PpcaCashBalance cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(BalanceCheck cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(BalanceCheck cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(Bank cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(Bank cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(BankAccount cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(BankAccount cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(BankAccountBalance cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(BankAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 /// <summary>
		 /// Mandate, mandate class and signatory records are saved one at a time through separate
		 /// overloads. A rule that spans several of them cannot rely on the others being saved in
		 /// the same call.
		 /// </summary>
		 public static async Task ValidateBeforePost(BankAccountMandate cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(BankAccountMandate cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 public static async Task ValidateBeforePost(BankAccountMandateClass cc, CrudAction action) {
           
		}
		public static async Task NotifyAfterPost(BankAccountMandateClass cc, CrudAction action, string newUrlPath, bool isPopup) {
            
        }		
		 /// <summary>
		 /// An empty body lets the signatory save go ahead unchecked.
		 /// </summary>
		 public static async Task ValidateBeforePost(BankAccountSignatory cc, CrudAction action) {
           
		}
    }
}
