/*
 * Provides, inside the partial BusinessLogic class, a pair of static asynchronous hooks for each
 * of many entity types: ValidateBeforePost, which takes the entity and a CrudAction, and
 * NotifyAfterPost, which also takes a URL path string and a popup flag. Every body here is empty,
 * so each returned task finishes at once without reading its arguments, touching shared state or
 * throwing. The hooks share no fields, so calling them in any order or any number of times has the
 * same effect. Overloads share the two names and differ only by the entity parameter, so the
 * compiler chooses one from the argument's static type.
 */
namespace ErpWeb.Services.Models
{
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using static ErpWeb.Services.MyCode.Utils;
    using System.Net.Http.Headers;
    using System.Net.Http;
    using System.Security.Policy;
    using System.Security.Cryptography;
    using System.Security.Authentication;
    using ErpWeb.Services.MyCode;

    public partial class BusinessLogic
    {
        #region PropertyOwnershipChangeFrom
        /// <summary>
        /// Ignores cc, action, newUrlPath and isPopup alike, so a null entity or an empty path
        /// passes through without error and the task is already complete when returned.
        /// </summary>
        public static async Task NotifyAfterPost (PropertyOwnershipChangeFrom cc, CrudAction action, string newUrlPath, bool isPopup)
		{
        }


        /// <summary>
        /// Takes PropertyOwnershipChangeTo although it sits in the From region; each
        /// ValidateBeforePost in this class sits in the region before its own type's
        /// NotifyAfterPost, so find an overload by its parameter type, not by the region name.
        /// </summary>
        public static async Task ValidateBeforePost (PropertyOwnershipChangeTo cc, CrudAction action)
		{

		}
        #endregion

        #region PropertyOwnershipChangeTo
        /// <summary>
        /// Any logic added here runs only when a caller awaits this overload with a
        /// PropertyOwnershipChangeTo; the other overloads are separate methods and are not
        /// affected.
        /// </summary>
        public static async Task NotifyAfterPost (PropertyOwnershipChangeTo cc, CrudAction action, string newUrlPath, bool isPopup)
        {
              
        }


        /// <summary>
        /// Validation for PublicEventPermit; with an empty body it accepts every entity and every
        /// CrudAction value, since nothing here can fault the task.
        /// </summary>
        public static async Task ValidateBeforePost(PublicEventPermit cc, CrudAction action)
        {

        }
        #endregion

        #region PublicEventPermit
        public static async Task NotifyAfterPost(PublicEventPermit cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }


        public static async Task ValidateBeforePost(PublicEventPermitAttachment cc, CrudAction action)
        {

        }
        #endregion

        #region PublicEventPermitAttachment
        public static async Task NotifyAfterPost(PublicEventPermitAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }


        public static async Task ValidateBeforePost(PublicEventPermitAttachmentType cc, CrudAction action)
        {

        }
        #endregion

        #region PublicEventPermitAttachmentType
        public static async Task NotifyAfterPost(PublicEventPermitAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }


        /// <summary>
        /// Hooks for the PublicEventPermit family, which runs from the permit through attachment,
        /// attachment type, processing, processing action and processing exception, all follow the
        /// same empty shape.
        /// </summary>
        public static async Task ValidateBeforePost(PublicEventPermitProcessing cc, CrudAction action)
        {

        }
		#endregion

		#region PublicEventPermitProcessing
		public static async Task NotifyAfterPost(PublicEventPermitProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(PublicEventPermitProcessingAction cc, CrudAction action)
		{

		}
		#endregion

		#region PublicEventPermitProcessingAction
		public static async Task NotifyAfterPost(PublicEventPermitProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(PublicEventPermitProcessingException cc, CrudAction action)
		{

		}
		#endregion

		#region PublicEventPermitProcessingException
		public static async Task NotifyAfterPost(PublicEventPermitProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(Religion cc, CrudAction action)
		{

		}
		#endregion

		#region Religion
		public static async Task NotifyAfterPost(Religion cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		/// <summary>
		/// Validation for VehiclePlateNumberAppn; the plate application family below mirrors the
		/// PublicEventPermit family overload for overload.
		/// </summary>
		public static async Task ValidateBeforePost(VehiclePlateNumberAppn cc, CrudAction action)
		{

		}
		#endregion

		#region VehiclePlateNumberAppn
		public static async Task NotifyAfterPost(VehiclePlateNumberAppn cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(VehiclePlateNumberAppnAttachment cc, CrudAction action)
		{

		}
		#endregion

		#region VehiclePlateNumberAppnAttachment
		public static async Task NotifyAfterPost(VehiclePlateNumberAppnAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(VehiclePlateNumberAppnAttachmentType cc, CrudAction action)
		{

		}
		#endregion

		#region VehiclePlateNumberAppnAttachmentType
		public static async Task NotifyAfterPost(VehiclePlateNumberAppnAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(VehiclePlateNumberAppnProcessing cc, CrudAction action)
		{

		}
		#endregion

		#region VehiclePlateNumberAppnProcessing
		public static async Task NotifyAfterPost(VehiclePlateNumberAppnProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(VehiclePlateNumberAppnProcessingAction cc, CrudAction action)
		{

		}
		#endregion

		#region VehiclePlateNumberAppnProcessingAction
		public static async Task NotifyAfterPost(VehiclePlateNumberAppnProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(VehiclePlateNumberAppnProcessingException cc, CrudAction action)
		{

		}
		#endregion

		#region VehiclePlateNumberAppnProcessingException
		public static async Task NotifyAfterPost(VehiclePlateNumberAppnProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		/// <summary>
		/// Validation for CmsClient; the Cms overloads that follow, for file, html, site and value,
		/// add nothing beyond the shared empty pattern.
		/// </summary>
		public static async Task ValidateBeforePost(CmsClient cc, CrudAction action)
		{

		}
		#endregion

		#region CmsClient
		public static async Task NotifyAfterPost(CmsClient cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(CmsFile cc, CrudAction action)
		{

		}
		#endregion

		#region CmsFile
		public static async Task NotifyAfterPost(CmsFile cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(CmsHtml cc, CrudAction action)
		{

		}
		#endregion

		#region CmsHtml
		public static async Task NotifyAfterPost(CmsHtml cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(CmsSite cc, CrudAction action)
		{

		}
		#endregion

		#region CmsSite
		public static async Task NotifyAfterPost(CmsSite cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		public static async Task ValidateBeforePost(CmsValue cc, CrudAction action)
		{

		}
		#endregion

		#region CmsValue
		public static async Task NotifyAfterPost(CmsValue cc, CrudAction action, string newUrlPath, bool isPopup)
		{

		}


		/// <summary>
		/// Validation for UserDeviceNotice, placed under the CmsValue region like the other
		/// validators that sit one region early.
		/// </summary>
		public static async Task ValidateBeforePost(UserDeviceNotice cc, CrudAction action)
		{

		}
		#endregion

		#region UserDeviceNotice
		public static async Task NotifyAfterPost(UserDeviceNotice cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// Validation for CollectionTrend; being empty, it returns a completed task whatever the
        /// trend holds.
        /// </summary>
        public static async Task ValidateBeforePost(CollectionTrend cc, CrudAction action)
        {

        }
        #endregion

        #region CollectionTrend
        public static async Task NotifyAfterPost(CollectionTrend cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// Validation for CollectionType, the last ValidateBeforePost overload declared in this
        /// class.
        /// </summary>
        public static async Task ValidateBeforePost(CollectionType cc, CrudAction action)
        {

        }
        #endregion

        #region CollectionType
        /// <summary>
        /// Last hook in this part of the class; isPopup and newUrlPath are accepted but never read,
        /// so any value, including null, has no effect on the result.
        /// </summary>
        public static async Task NotifyAfterPost(CollectionType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion


    }
}
