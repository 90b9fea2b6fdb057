using System;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        
        /// <summary>
        /// Each record type has its own ValidateBeforePost and NotifyAfterPost overload, chosen by
        /// the static type of cc. Empty bodies like this one complete at once and have no effect on
        /// the save.
        /// </summary>
        #if REPEAT // built in BusinessLogic.AuditPlanWork-TalviniaApplication.cs
        public async static Task NotifyAfterPost(AuditPlanWorkAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        
        /// <summary>
        /// An empty validation hook accepts every TalviniaApplication for every CrudAction. Rules added
        /// here apply to create, edit and delete alike unless they branch on action.
        /// </summary>
        #if REPEAT // built in BusinessLogic.AuditPlanWork-TalviniaApplication.cs
        public async static Task ValidateBeforePost(TalviniaApplication cc, CrudAction action)
        {
        }
        #endif

        
        /// <summary>
        /// Runs once a record has been posted. Only a newly created application of type "S" gets
        /// housekeeping; edits, deletes and other types fall through with nothing done. newUrlPath
        /// and isPopup play no part here.
        /// </summary>
        public async static Task NotifyAfterPost(TalviniaApplication cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // The comparison is ordinal and case-sensitive, so "s" or " S" does not match. A null
            // App_Type is compared without throwing and simply does not match. Changing an
            // application's type to "S" on a later edit never sets up its entries, because this is
            // limited to Create.
            if (action == CrudAction.Create && cc.App_Type == "S")
            {
                // cc.App_ID must already hold the key of the saved application, since the
                // Processing and Action entries are set up from it. The method contains no await,
                // so this call runs synchronously and finishes before the returned Task completes.
                // Any exception it throws surfaces through that Task.
                new TalviniaApplicationProcessingController().TalviniaAppCreateHousekeep(cc.App_ID); //add into Processing and Action tables
            }
        }

        
        public async static Task ValidateBeforePost(TalviniaApplicationAttachment cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaApplicationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaApplicationAttachmentType cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaApplicationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaApplicationProcessing cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaApplicationProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaApplicationProcessingAction cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaApplicationProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaApplicationProcessingException cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaApplicationProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaItems cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaItems cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaPurpose cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaPurpose cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TalviniaWaiver cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TalviniaWaiver cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(ItemShipment cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(ItemShipment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(PortLocation cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(PortLocation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(PrepaidParkingVehicle cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(PrepaidParkingVehicle cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(CustomsDuty cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(CustomsDuty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(VehiclePlateAssigned cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(VehiclePlateAssigned cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(VehiclePlateNumber cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(VehiclePlateNumber cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        /// <summary>
        /// TaxClearance records get no processing or action setup on create, unlike
        /// TalviniaApplication. Adding it here would follow the same Create-only pattern.
        /// </summary>
        public async static Task ValidateBeforePost(TaxClearance cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TaxClearance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(TaxClearanceAttachment cc, CrudAction action)
        {
        }

        
        #if REPEAT // built in BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs
        public async static Task NotifyAfterPost(TaxClearanceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        
        public async static Task ValidateBeforePost(TaxClearanceAttachmentType cc, CrudAction action)
        {
        }

        
        #if REPEAT // built in BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs
        public async static Task NotifyAfterPost(TaxClearanceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        
        public async static Task ValidateBeforePost(TaxClearanceProcessing cc, CrudAction action)
        {
        }

        
        #if REPEAT // built in BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs
        public async static Task NotifyAfterPost(TaxClearanceProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        
        public async static Task ValidateBeforePost(TaxClearanceProcessingAction cc, CrudAction action)
        {
        }

        
        #if REPEAT // built in BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs
        public async static Task NotifyAfterPost(TaxClearanceProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        
        public async static Task ValidateBeforePost(TaxClearanceProcessingException cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(TaxClearanceProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(VerificationAuthorisation cc, CrudAction action)
        {
        }

        
        public async static Task NotifyAfterPost(VerificationAuthorisation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        
        public async static Task ValidateBeforePost(VerificationLog cc, CrudAction action)
        {
        }
    }
}
