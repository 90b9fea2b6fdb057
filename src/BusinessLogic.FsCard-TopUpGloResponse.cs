using System;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Xử lý code trong [FsCard] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		/// <summary>
		/// Overloads are chosen at compile time from the static type of cc, so the caller must hold
		/// the record as its concrete type. A record typed as object or a shared base type will not
		/// reach any of these methods, and a bare null literal is ambiguous across the overloads
		/// and will not compile.
		/// </summary>
		public static async Task ValidateBeforePost(FsCard cc, CrudAction action)
        {
			 // The call is awaited, so an exception thrown by the card's own rules reaches the
			 // caller here. That is how a create, edit or delete is stopped before saving, and it
			 // must not be turned into a fire-and-forget call.
			 await FsCardBusinessLogic.ValidateBeforePost(cc, action);
		}

		/// <summary>
		/// newUrlPath and isPopup are passed on unchanged. This layer neither reads nor checks
		/// them, so null or empty values reach the type's rules as given.
		/// </summary>
		public static async Task NotifyAfterPost(FsCard cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			// Notification is awaited as well, so a failure while notifying surfaces to the caller
			// after the save has already happened.
			await FsCardBusinessLogic.NotifyAfterPost(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [FsOwner] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		/// <summary>
		/// Every record type gets the same pair of overloads in its own partial block. A new record
		/// type needs both a ValidateBeforePost and a NotifyAfterPost block added here, or calls
		/// for it will not compile.
		/// </summary>
		public static async Task ValidateBeforePost(FsOwner cc, CrudAction action)
        {
			 // cc is not checked for null at this layer, and action is handed over for every kind
			 // of change, including delete. Any per-action branching belongs to the type's own
			 // rules.
			 await FsOwnerBusinessLogic.ValidateBeforePost(cc, action);
		}

		public static async Task NotifyAfterPost(FsOwner cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().EventLog(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [FsPos] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(FsPos cc, CrudAction action)
        {
			 await FsPosBusinessLogic.ValidateBeforePost(cc, action);
		}

		public static async Task NotifyAfterPost(FsPos cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().EventLog(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [FsRefund] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		/// <summary>
		/// Refunds follow the same path, and a validation exception from the refund rules aborts
		/// the post before saving.
		/// </summary>
		public static async Task ValidateBeforePost(FsRefund cc, CrudAction action)
        {
			 await FsRefundBusinessLogic.ValidateBeforePost(cc, action);
		}

		public static async Task NotifyAfterPost(FsRefund cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().EventLog(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [FsTrans] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(FsTrans cc, CrudAction action)
        {
			 await FsTransBusinessLogic.ValidateBeforePost(cc, action);
		}

		public static async Task NotifyAfterPost(FsTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().EventLog(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [FsVehicle] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(FsVehicle cc, CrudAction action)
        {
			 await FsVehicleBusinessLogic.ValidateBeforePost(cc, action);
		}

		public static async Task NotifyAfterPost(FsVehicle cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await FsVehicleCrudNotify(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [BankPaymentBeneficiaries] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		/// <summary>
		/// Two distinct types with similar names, BankPaymentBeneficiaries and BankAccountCharges,
		/// each have their own overload. The one that runs depends only on the compile-time type of
		/// cc.
		/// </summary>
		public static async Task ValidateBeforePost(BankPaymentBeneficiaries cc, CrudAction action)
        {
			 await BankPaymentBeneficiariesCrudCheck(cc, action);
		}

		public static async Task NotifyAfterPost(BankPaymentBeneficiaries cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await BankPaymentBeneficiariesCrudNotify(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [FuelType] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(FuelType cc, CrudAction action)
        {
			 await FuelTypeCrudCheck(cc, action);
		}

		public static async Task NotifyAfterPost(FuelType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await FuelTypeCrudNotify(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [BankAccountCharges] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(BankAccountCharges cc, CrudAction action)
        {
			 await BankAccountChargesCrudCheck(cc, action);
		}

		public static async Task NotifyAfterPost(BankAccountCharges cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await BankAccountChargesCrudNotify(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [Tag] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(Tag cc, CrudAction action)
        {
			 await TagCrudCheck(cc, action);
		}

		#if REPEAT // built in BusinessLogic.Tag-TodoChatAttachmentType.cs
		public static async Task NotifyAfterPost(Tag cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await TagBusinessLogic.NotifyAfterPost(cc, action, newUrlPath, isPopup);
		}
		#endif
	}

	/// <summary>
	/// Xử lý code trong [Todo] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(Todo cc, CrudAction action)
        {
			 await TodoBusinessLogic.ValidateBeforePost(cc, action);
		}

		#if REPEAT // built in BusinessLogic.Tag-TodoChatAttachmentType.cs
		public static async Task NotifyAfterPost(Todo cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await TodoBusinessLogic.NotifyAfterPost(cc, action, newUrlPath, isPopup);
		}
		#endif
	}

	/// <summary>
	/// Xử lý code trong [TodoChat] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoChat cc, CrudAction action)
        {
			 await TodoChatBusinessLogic.ValidateBeforePost(cc, action);
		}

		#if REPEAT // built in BusinessLogic.Tag-TodoChatAttachmentType.cs
		public static async Task NotifyAfterPost(TodoChat cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await TodoChatBusinessLogic.NotifyAfterPost(cc, action, newUrlPath, isPopup);
		}
		#endif
	}

	/// <summary>
	/// Xử lý code trong [TodoChatAttachment] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoChatAttachment cc, CrudAction action)
        {
			 await TodoChatAttachmentBusinessLogic.ValidateBeforePost(cc, action);
		}

		#if REPEAT // built in BusinessLogic.Tag-TodoChatAttachmentType.cs
		public static async Task NotifyAfterPost(TodoChatAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await TodoChatAttachmentBusinessLogic.NotifyAfterPost(cc, action, newUrlPath, isPopup);
		}
		#endif
	}

	/// <summary>
	/// Xử lý code trong [TodoChatAttachmentType] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoChatAttachmentType cc, CrudAction action)
        {
			 await new BusinessLogic().TodoChatAttachmentType_BLL(cc, action);
		}

		public static async Task NotifyAfterPost(TodoChatAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().TodoChatAttachmentType_AML(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [TodoGroup] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoGroup cc, CrudAction action)
        {
			 await new BusinessLogic().TodoGroup_BLL(cc, action);
		}

		public static async Task NotifyAfterPost(TodoGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().TodoGroup_AML(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [TodoGroupMember] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoGroupMember cc, CrudAction action)
        {
			 await new BusinessLogic().TodoGroupMember_BLL(cc, action);
		}

		public static async Task NotifyAfterPost(TodoGroupMember cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().TodoGroupMember_AML(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [TodoRecurring] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoRecurring cc, CrudAction action)
        {
			 await new BusinessLogic().TodoRecurring_BLL(cc, action);
		}

		public static async Task NotifyAfterPost(TodoRecurring cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().TodoRecurring_AML(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [TodoRescheduled] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoRescheduled cc, CrudAction action)
        {
			 await new BusinessLogic().TodoRescheduled_BLL(cc, action);
		}

		public static async Task NotifyAfterPost(TodoRescheduled cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().TodoRescheduled_AML(cc, action, newUrlPath, isPopup);
		}
	}

	/// <summary>
	/// Xử lý code trong [TodoShared] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoShared cc, CrudAction action)
        {
			 await new BusinessLogic().ProcessTodoSharedRules(cc, action);
		}

		public static async Task NotifyAfterPost(TodoShared cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().SendTodoSharedNotification(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [TodoTag] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TodoTag cc, CrudAction action)
        {
			 await new BusinessLogic().ProcessTodoTagRules(cc, action);
		}

		public static async Task NotifyAfterPost(TodoTag cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().SendTodoTagNotification(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [TopupGloChannel] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		/// <summary>
		/// TopupGloChannel, TopupGloClient and TopUpGloResponse differ in capitalisation, and each
		/// forwards to the class whose name matches its own spelling. Keep the casing exactly as
		/// written when adding or renaming.
		/// </summary>
		public static async Task ValidateBeforePost(TopupGloChannel cc, CrudAction action)
        {
			 await new BusinessLogic().ProcessTopupGloChannelRules(cc, action);
		}

		public static async Task NotifyAfterPost(TopupGloChannel cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().SendTopupGloChannelNotification(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [TopupGloClient] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		public static async Task ValidateBeforePost(TopupGloClient cc, CrudAction action)
        {
			 await new BusinessLogic().ProcessTopupGloClientRules(cc, action);
		}

		public static async Task NotifyAfterPost(TopupGloClient cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().SendTopupGloClientNotification(cc, action);
		}
	}

	/// <summary>
	/// Xử lý code trong [TopUpGloResponse] trước khi xóa/sửa/cất
	/// </summary>
	public partial class BusinessLogic
	{

	

		/// <summary>
		/// A response record is validated and notified like any other record. Nothing here
		/// distinguishes records created by users from those stored by other code.
		/// </summary>
		public static async Task ValidateBeforePost(TopUpGloResponse cc, CrudAction action)
        {
			 await TopUpGloResponseBusinessLogic.ValidateBeforePost(cc, action);
		}

		public static async Task NotifyAfterPost(TopUpGloResponse cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			await new BusinessLogic().SendTopUpGloResponseNotification(cc, action, newUrlPath, isPopup);
		}
	}
}
