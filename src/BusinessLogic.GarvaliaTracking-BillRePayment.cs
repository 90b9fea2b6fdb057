using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		#region for GarvaliaTracking
		/// <summary>
		/// Validation hook for GarvaliaTracking. The body throws nothing and does not touch cc, so every
		/// create, update and delete passes. A null cc is never dereferenced here. The method never
		/// awaits, so it runs to the end on the calling thread and hands back a task that is
		/// already complete.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(GarvaliaTracking cc, CrudAction action)
		{
			// Branches go by action alone. Any CrudAction value other than these three matches no
			// branch and returns without effect. Code added to one branch runs for that action
			// only, so logic shared across actions must sit outside the chain.
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		/// <summary>
		/// After-save hook for GarvaliaTracking. Nothing in the body reads cc, newUrlPath or isPopup, so
		/// a null or empty value in any of them changes nothing. It returns a completed task
		/// without awaiting anything.
		/// </summary>
		public async static System.Threading.Tasks.Task NotifyAfterPost(GarvaliaTracking cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			// Because this hook runs after the save, anything added here cannot stop the save. A
			// check that must be able to reject the record belongs in ValidateBeforePost.
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for GarvaliaVehicle
		/// <summary>
		/// Each entity has its own overload pair. The overload is chosen by the declared type of
		/// the argument at compile time, not by its runtime type. A caller holding the record as a
		/// base type or object will not reach this method.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(GarvaliaVehicle cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		/// <summary>
		/// The same contract holds for every NotifyAfterPost overload in this class. Keep the
		/// parameter list in step with the other overloads so one call shape serves every entity.
		/// </summary>
		public async static System.Threading.Tasks.Task NotifyAfterPost(GarvaliaVehicle cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for Customerq
		public async static System.Threading.Tasks.Task ValidateBeforePost(Customerq cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(Customerq cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for CustomerqAttachment
		public async static System.Threading.Tasks.Task ValidateBeforePost(CustomerqAttachment cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#if REPEAT // built in BusinessLogic.Customerq-DateRequestq.cs
		public async static System.Threading.Tasks.Task NotifyAfterPost(CustomerqAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}
		#endif

		#endregion
		#region for CustomerqAttachmentType
		public async static System.Threading.Tasks.Task ValidateBeforePost(CustomerqAttachmentType cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#if REPEAT // built in BusinessLogic.Customerq-DateRequestq.cs
		public async static System.Threading.Tasks.Task NotifyAfterPost(CustomerqAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}
		#endif

		#endregion
		#region for DateRequestq
		public async static System.Threading.Tasks.Task ValidateBeforePost(DateRequestq cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#if REPEAT // built in BusinessLogic.Customerq-DateRequestq.cs
		public async static System.Threading.Tasks.Task NotifyAfterPost(DateRequestq cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}
		#endif

		#endregion
		#region for PgActions
		public async static System.Threading.Tasks.Task ValidateBeforePost(PgActions cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(PgActions cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for PgLinks
		public async static System.Threading.Tasks.Task ValidateBeforePost(PgLinks cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(PgLinks cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for PgPayment
		/// <summary>
		/// PgPayment validation currently lets every action through. A rule added here, such as
		/// refusing deletes, takes effect only if the caller awaits this task before it saves.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(PgPayment cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		/// <summary>
		/// Work added here, such as sending a notice, runs after the PgPayment save. If it throws,
		/// the saved record is not rolled back by anything in this method.
		/// </summary>
		public async static System.Threading.Tasks.Task NotifyAfterPost(PgPayment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for PgProcessing
		public async static System.Threading.Tasks.Task ValidateBeforePost(PgProcessing cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(PgProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for PgSelf
		public async static System.Threading.Tasks.Task ValidateBeforePost(PgSelf cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(PgSelf cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for PgSource
		public async static System.Threading.Tasks.Task ValidateBeforePost(PgSource cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(PgSource cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for ProcessorDateq
		public async static System.Threading.Tasks.Task ValidateBeforePost(ProcessorDateq cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(ProcessorDateq cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for Queue
		/// <summary>
		/// Queue hooks follow the same three-way branch on action. An action matching none of the
		/// three does nothing.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(Queue cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(Queue cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for QueueLocation
		public async static System.Threading.Tasks.Task ValidateBeforePost(QueueLocation cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(QueueLocation cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillAccount
		/// <summary>
		/// BillAccount validation passes every record unchanged. The method makes no database call
		/// and takes no lock, so calling it several times for the same record has no side effects.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillAccount cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillAccount cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillPayment
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillPayment cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillPayment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillPeriod
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillPeriod cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillPeriod cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillProvider
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillProvider cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillProvider cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillReminderCall
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillReminderCall cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillReminderCall cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillReminderEmail
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillReminderEmail cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillReminderEmail cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillReminderSms
		/// <summary>
		/// BillReminderSms, BillReminderEmail and BillReminderCall each have their own hooks. A
		/// rule meant for every reminder kind must be added to all three.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillReminderSms cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillReminderSms cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
		#region for BillRePayment
		/// <summary>
		/// BillRePayment hooks are separate from the BillPayment hooks. A rule set on one does not
		/// reach the other.
		/// </summary>
		public async static System.Threading.Tasks.Task ValidateBeforePost(BillRePayment cc, CrudAction action)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		public async static System.Threading.Tasks.Task NotifyAfterPost(BillRePayment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			if (action == CrudAction.new__record)
			{
			}
			else if (action == CrudAction.update__record)
			{
			}
			else if (action == CrudAction.delete)
			{
			}
		}

		#endregion
	}
}
