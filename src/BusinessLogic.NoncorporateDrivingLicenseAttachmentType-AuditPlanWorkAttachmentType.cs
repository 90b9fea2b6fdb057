using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each overload is chosen by the compile-time type of the record argument, so a caller
        /// holding only a base type reaches these methods only through dynamic binding. Every
        /// overload here has an empty body and completes as soon as it is awaited.
        /// </summary>
        public static async Task ValidateBeforePost(NoncorporateDrivingLicenseAttachmentType cc, CrudAction action)
        {

        }
        /// <summary>
        /// The URL path and the popup flag are not read, so no notification depends on them for
        /// this type.
        /// </summary>
        #if REPEAT // built in BusinessLogic.NoncorporateDuplicateAllowed-NoncorporateDrivingLicenseAttachmentType.cs
        public static async Task NotifyAfterPost(NoncorporateDrivingLicenseAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// BusinessLogic is partial, so an overload with this same signature in another file of the
        /// class would not compile. New checks for passports belong in this body.
        /// </summary>
        public static async Task ValidateBeforePost(NoncorporatePassport cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(NoncorporatePassport cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(NoncorporatePassportAttachment cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(NoncorporatePassportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(NoncorporatePassportAttachmentType cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NoncorporatePassportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        /// <summary>
        /// Broadcast messages are accepted unchecked for every action. Any limit on their content
        /// or audience has to be added here, before the save.
        /// </summary>
        public static async Task ValidateBeforePost(BroadcastMessages cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(BroadcastMessages cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        public static async Task ValidateBeforePost(CorporateGroup cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorporateGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(CorporateGroupMembers cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorporateGroupMembers cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(CorporateGroupMembersManagement cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorporateGroupMembersManagement cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        public static async Task ValidateBeforePost(CustomerGroup cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CustomerGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(CustomerGroupMembers cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CustomerGroupMembers cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(CustomerGroupMembersManagement cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CustomerGroupMembersManagement cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(EmployeeGroup cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(EmployeeGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(EmployeeGroupMembers cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(EmployeeGroupMembers cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// Two-factor login records pass with no check here, so any rule on codes or expiry is not
        /// enforced by this hook.
        /// </summary>
        public static async Task ValidateBeforePost(Login2Fa cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(Login2Fa cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        /// <summary>
        /// No overlap or date-range rule for parking reservations is applied here. Two reservations
        /// for the same slot are not rejected by this method.
        /// </summary>
        public static async Task ValidateBeforePost(ParkingReservation cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(ParkingReservation cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        /// <summary>
        /// A discount of any amount, zero or negative, is accepted here. A range rule would have to
        /// be added to this body.
        /// </summary>
        public static async Task ValidateBeforePost(BillDetailsDiscount cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BillDetailsDiscount cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// A duty rate of any value passes this hook unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(CustomsDutyRate cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CustomsDutyRate cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        /// <summary>
        /// Lease records pass whatever their start and end dates. No ordering of the dates is
        /// required here.
        /// </summary>
        public static async Task ValidateBeforePost(AddressBuildingLease cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(AddressBuildingLease cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public static async Task ValidateBeforePost(AddressLocationLease cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(AddressLocationLease cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        public static async Task ValidateBeforePost(AuditPlan cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(AuditPlan cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        public static async Task ValidateBeforePost(AuditPlanWork cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.AuditPlanWork-TalviniaApplication.cs
        public static async Task NotifyAfterPost(AuditPlanWork cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        public static async Task ValidateBeforePost(AuditPlanWorkAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.AuditPlanWork-TalviniaApplication.cs
        public static async Task NotifyAfterPost(AuditPlanWorkAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// This is the only overload in this file without a matching NotifyAfterPost. A caller that
        /// expects the pair must find that method in another part of the class.
        /// </summary>
        public static async Task ValidateBeforePost(AuditPlanWorkAttachmentType cc, CrudAction action)
        {

        }

    }
}
