using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Web.Http;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each record type gets its own ValidateBeforePost and NotifyAfterPost overload. The
        /// compiler picks the overload from the static type of cc at the call site, so a caller
        /// holding the record as a base or object type will not reach these. Every overload is
        /// async with no await, so it returns an already-completed task and runs nothing
        /// asynchronously.
        /// </summary>
        public static async Task ValidateBeforePost(DesktopIdle cc, MyCode.Utils.CrudAction action)
        {
            
        }

        /// <summary>
        /// newUrlPath and isPopup are accepted but not read here. An empty body raises nothing and
        /// changes nothing after the save.
        /// </summary>
        public static async Task NotifyAfterPost(DesktopIdle cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        /// <summary>
        /// With an empty body, validation throws nothing, so any action on this record proceeds to
        /// the save.
        /// </summary>
        public static async Task ValidateBeforePost(UserDataDesktop cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(UserDataDesktop cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleColor cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleColor cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleCondition cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleCondition cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleLicenseAttachment cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleLicenseAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleLicenseAttachmentType cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleLicenseAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleMake cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleMake cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        /// <summary>
        /// Vehicle registration passes validation for every CrudAction value, including a
        /// null-field record, because cc is never read.
        /// </summary>
        public static async Task ValidateBeforePost(VehicleRegistration cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleRegistration cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleRegistrationRate cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleRegistrationRate cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        /// <summary>
        /// Road-worthiness checks keep the same rule. Nothing here blocks the post, so any check
        /// must happen elsewhere before the save.
        /// </summary>
        public static async Task ValidateBeforePost(VehicleRoadWorthiness cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleRoadWorthiness cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleRoadWorthinessAttachment cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleRoadWorthinessAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleRoadWorthinessAttachmentType cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleRoadWorthinessAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleRoadWorthinessFee cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleRoadWorthinessFee cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleUsage cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleUsage cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleUsageCategory cc, MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(VehicleUsageCategory cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        /// <summary>
        /// Enumeration area records are accepted for every action. cc may be null without failing
        /// here, since it is never dereferenced.
        /// </summary>
        public static async Task ValidateBeforePost(EnumerationArea cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(EnumerationArea cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        public static async Task ValidateBeforePost(EnumerationCustomer cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(EnumerationCustomer cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// Admission applications are not checked here. Attachments, processing steps and actions
        /// each have their own overload, and none of them is called from this one.
        /// </summary>
        public static async Task ValidateBeforePost(AdmissionApplication cc, MyCode.Utils.CrudAction action)
        {

        }

        /// <summary>
        /// Saving an application does not trigger the notify hooks of its attachments or processing
        /// rows. Each record type's NotifyAfterPost runs only for that type's own save.
        /// </summary>
        public static async Task NotifyAfterPost(AdmissionApplication cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        public static async Task ValidateBeforePost(AdmissionApplicationAttachment cc, MyCode.Utils.CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.AdmissionApplicationAttachment-AdmissionApplicationProcessingAction.cs
        public static async Task NotifyAfterPost(AdmissionApplicationAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        public static async Task ValidateBeforePost(AdmissionApplicationAttachmentType cc, MyCode.Utils.CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.AdmissionApplicationAttachment-AdmissionApplicationProcessingAction.cs
        public static async Task NotifyAfterPost(AdmissionApplicationAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// A processing row is validated on its own, with no reference to the parent application's
        /// state.
        /// </summary>
        public static async Task ValidateBeforePost(AdmissionApplicationProcessing cc, MyCode.Utils.CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.AdmissionApplicationAttachment-AdmissionApplicationProcessingAction.cs
        public static async Task NotifyAfterPost(AdmissionApplicationProcessing cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        public static async Task ValidateBeforePost(AdmissionApplicationProcessingAction cc, MyCode.Utils.CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.AdmissionApplicationAttachment-AdmissionApplicationProcessingAction.cs
        public static async Task NotifyAfterPost(AdmissionApplicationProcessingAction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// Processing exceptions also pass validation for every action and input.
        /// </summary>
        public static async Task ValidateBeforePost(AdmissionApplicationProcessingException cc, MyCode.Utils.CrudAction action)
        {

        }
    }
}
