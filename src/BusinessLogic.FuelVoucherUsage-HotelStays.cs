namespace ErpWeb.Services.Models
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Accepts every FuelVoucherUsage for any action: the body throws nothing, so the returned
        /// task always completes successfully and never blocks the save. cc is never read, so a
        /// null record passes too.
        /// </summary>
        public static async Task ValidateBeforePost(FuelVoucherUsage cc, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a FuelVoucherUsage is saved and does nothing with the record, the action,
        /// newUrlPath or isPopup. Because the body has no await, the task is already complete when
        /// it is returned.
        /// </summary>
        public static async Task NotifyAfterPost(FuelVoucherUsage cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Like every ValidateBeforePost overload in this file, this one rejects nothing. Adding a
        /// throw here would be the first check that can stop a GLChart from being saved.
        /// </summary>
        public static async Task ValidateBeforePost(GLChart cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GLChart cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// GLTrans entries currently have no check here, so any validation of the entry happens
        /// somewhere else.
        /// </summary>
        public static async Task ValidateBeforePost(GLTrans cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GLTrans cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Recurring entries are a separate type from GLTrans and get their own hook. A check added
        /// to the GLTrans overload does not cover them.
        /// </summary>
        public static async Task ValidateBeforePost(GLTransRecurring cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GLTransRecurring cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(GatePass cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GatePass cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(GoodsClassification cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GoodsClassification cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(GoodsReceivedNotes cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GoodsReceivedNotes cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(GroupMembers cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(GroupMembers cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// The overload is chosen by the static type of cc. A HealthInsuranceHospital only reaches
        /// this method when the caller holds it under that exact type.
        /// </summary>
        public static async Task ValidateBeforePost(HealthInsuranceHospital cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsuranceHospital cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsuranceBenefit cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsuranceBenefit cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsurancePlan cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsurancePlan cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsurancePremium cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsurancePremium cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsuranceSubscription cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsuranceSubscription cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsurance cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsurance cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsurancePayments cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsurancePayments cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HealthInsuranceType cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HealthInsuranceType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Holidays cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Holidays cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Hospital cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Hospital cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HospitalVisits cc, MyCode.Utils.CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.HospitalVisits-HotelStays.cs
        public static async Task NotifyAfterPost(HospitalVisits cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Attachments have their own hook, separate from HospitalVisits. Saving an attachment does
        /// not run the visit's checks.
        /// </summary>
        public static async Task ValidateBeforePost(HospitalVisitsAttachment cc, MyCode.Utils.CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.HospitalVisits-HotelStays.cs
        public static async Task NotifyAfterPost(HospitalVisitsAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(HospitalVisitsAttachmentType cc, MyCode.Utils.CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.HospitalVisits-HotelStays.cs
        public static async Task NotifyAfterPost(HospitalVisitsAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(HotelExpense cc, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(HotelExpense cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(HotelStays cc, MyCode.Utils.CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.HotelStays-IdentificationType.cs
        public static async Task NotifyAfterPost(HotelStays cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
    }
}
