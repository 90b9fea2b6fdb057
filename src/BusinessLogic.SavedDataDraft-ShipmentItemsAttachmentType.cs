using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models{
	public partial class BusinessLogic{

		/// <summary>
		/// Each record type gets its own overload, picked by the compile-time type of the first
		/// argument, so a caller must hold the record as its own type to reach it. With an empty
		/// body, every draft passes, including a null one.
		/// </summary>
		public static async Task ValidateBeforePost(SavedDataDraft cc,CrudAction action){

		}
		/// <summary>
		/// Being async with nothing awaited, this runs to the end at once and returns a completed
		/// Task. Anything thrown inside it later is stored in that Task rather than thrown at the
		/// call, so callers must await it to see the error.
		/// </summary>
		public static async Task NotifyAfterPost(SavedDataDraft cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		/// <summary>
		/// Any failure raised here surfaces only when the returned Task is awaited. Code that saves
		/// without awaiting first would save records this check meant to stop.
		/// </summary>
		public static async Task ValidateBeforePost(SavedSearch cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(SavedSearch cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ScheduledPayments cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ScheduledPayments cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ScheduledReport cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ScheduledReport cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ScheduledReportHistory cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ScheduledReportHistory cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ScheduledTask cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ScheduledTask cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ScheduledTaskHistory cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ScheduledTaskHistory cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		/// <summary>
		/// An empty validation body lets every admission save, whatever the action and field
		/// values.
		/// </summary>
		public static async Task ValidateBeforePost(SchoolAdmissions cc,CrudAction action){

		}
		#if REPEAT // built in BusinessLogic.ScheduledTaskHistory-SchoolAdmissionsAttachmentType.cs
		public static async Task NotifyAfterPost(SchoolAdmissions cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		#endif
		public static async Task ValidateBeforePost(SchoolAdmissionsAttachment cc,CrudAction action){

		}
		#if REPEAT // built in BusinessLogic.ScheduledTaskHistory-SchoolAdmissionsAttachmentType.cs
		public static async Task NotifyAfterPost(SchoolAdmissionsAttachment cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		#endif
		public static async Task ValidateBeforePost(SchoolAdmissionsAttachmentType cc,CrudAction action){

		}
		#if REPEAT // built in BusinessLogic.ScheduledTaskHistory-SchoolAdmissionsAttachmentType.cs
		public static async Task NotifyAfterPost(SchoolAdmissionsAttachmentType cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		#endif
		public static async Task ValidateBeforePost(SchoolCertificateIssued cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(SchoolCertificateIssued cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(SchoolCertificateIssuedAttachment cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(SchoolCertificateIssuedAttachment cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(SchoolCertificateIssuedAttachmentType cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(SchoolCertificateIssuedAttachmentType cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		/// <summary>
		/// The type name SecurityTpe is used as it stands. Renaming it would stop these overloads
		/// from binding.
		/// </summary>
		public static async Task ValidateBeforePost(SecurityTpe cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(SecurityTpe cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(SettlementType cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(SettlementType cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(Setup cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(Setup cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(Shipment cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(Shipment cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ShipmentAttachment cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ShipmentAttachment cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ShipmentAttachmentType cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ShipmentAttachmentType cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ShipmentChargesPayment cc,CrudAction action){

		}
		public static async Task NotifyAfterPost(ShipmentChargesPayment cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		public static async Task ValidateBeforePost(ShipmentItems cc,CrudAction action){

		}
		#if REPEAT // built in BusinessLogic.ShipmentChargesPayment-ShipmentItemsAttachmentType.cs
		public static async Task NotifyAfterPost(ShipmentItems cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		#endif
		public static async Task ValidateBeforePost(ShipmentItemsAttachment cc,CrudAction action){

		}
		#if REPEAT // built in BusinessLogic.ShipmentChargesPayment-ShipmentItemsAttachmentType.cs
		public static async Task NotifyAfterPost(ShipmentItemsAttachment cc,CrudAction action, string newUrlPath,bool isPopup){

		}
		#endif
		/// <summary>
		/// Like every hook above, this accepts any action, including a null record.
		/// </summary>
		public static async Task ValidateBeforePost(ShipmentItemsAttachmentType cc,CrudAction action){

		}
	}
}
