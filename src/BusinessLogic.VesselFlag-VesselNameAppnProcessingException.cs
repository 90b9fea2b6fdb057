using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Overloads are picked by the compile-time type of cc, so a caller holding the record as a
		/// base type or object will not reach the matching hook. Keep each signature distinct by
		/// record type.
		/// </summary>
		#if REPEAT // built in BusinessLogic.VesselFlag-VesselInsurance.cs
		public async static Task NotifyAfterPost(VesselFlag cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}
		#endif

		/// <summary>
		/// With an empty body this check throws nothing, so every create, update or delete of this
		/// record type goes through. Any rule added here must throw or fail the returned task to
		/// stop the save.
		/// </summary>
		public async static Task ValidateBeforePost(VesselFlagAttachment cc, MyCode.Utils.CrudAction action)
		{
		}

		/// <summary>
		/// The body has no await, so the returned task is already complete when the call returns.
		/// An awaiting caller continues without yielding.
		/// </summary>
		#if REPEAT // built in BusinessLogic.VesselFlag-VesselInsurance.cs
		public async static Task NotifyAfterPost(VesselFlagAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}
		#endif

		public async static Task ValidateBeforePost(VesselFlagAttachmentType cc, MyCode.Utils.CrudAction action)
		{
		}

		#if REPEAT // built in BusinessLogic.VesselFlag-VesselInsurance.cs
		public async static Task NotifyAfterPost(VesselFlagAttachmentType cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}
		#endif

		public async static Task ValidateBeforePost(VesselOperation cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOperation cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnership cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnership cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		/// <summary>
		/// The application, attachment, attachment type, processing, processing action and
		/// processing exception hooks come in parallel sets for ownership and for names. A rule
		/// added to one set has no effect on the other.
		/// </summary>
		public async static Task ValidateBeforePost(VesselOwnershipAppn cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAppn cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAppnAttachment cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAppnAttachment cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAppnAttachmentType cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAppnAttachmentType cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAppnProcessing cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAppnProcessing cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAppnProcessingAction cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAppnProcessingAction cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAppnProcessingException cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAppnProcessingException cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAttachment cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAttachment cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselOwnershipAttachmentType cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselOwnershipAttachmentType cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// This check does nothing for any value of action, including deletes. Callers cannot rely
		/// on it to guard register records.
		/// </summary>
		public async static Task ValidateBeforePost(VesselRegister cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselRegister cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselInsurance cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselInsurance cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselMaterial cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselMaterial cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		/// <summary>
		/// Like the other checks, this one accepts a null cc, because nothing in the body reads it.
		/// </summary>
		public async static Task ValidateBeforePost(VesselName cc, MyCode.Utils.CrudAction action)
		{
		}

		/// <summary>
		/// newUrlPath and isPopup are passed in but not read here. Any notification added here
		/// decides for itself whether to use them.
		/// </summary>
		public async static Task NotifyAfterPost(VesselName cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselNameAppn cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselNameAppn cc, MyCode.Utils.CrudAction action, string newUrlPath,
			bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselNameAppnAttachment cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselNameAppnAttachment cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselNameAppnAttachmentType cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselNameAppnAttachmentType cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselNameAppnProcessing cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselNameAppnProcessing cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselNameAppnProcessingAction cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselNameAppnProcessingAction cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}

		public async static Task ValidateBeforePost(VesselNameAppnProcessingException cc, MyCode.Utils.CrudAction action)
		{
		}

		public async static Task NotifyAfterPost(VesselNameAppnProcessingException cc, MyCode.Utils.CrudAction action,
			string newUrlPath, bool isPopup)
		{
		}
	}
}
