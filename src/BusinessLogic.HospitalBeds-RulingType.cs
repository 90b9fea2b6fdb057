using System.Dynamic;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(HospitalBeds cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(HospitalBeds cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(HospitalityType cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(HospitalityType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(HospitalWards cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(HospitalWards cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(JudicialCase cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(JudicialCase cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(JudicialCaseFollower cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(JudicialCaseFollower cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(NoncorporateGroup cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateGroup cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(NoncorporateGroupMembers cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateGroupMembers cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(NoncorporateGroupMembersManagement cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateGroupMembersManagement cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientAccommodation cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        #if REPEAT // built in BusinessLogic.PatientAccommodation-PatientCareAttachmentType.cs
        public async static Task NotifyAfterPost(PatientAccommodation cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientCare cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        #if REPEAT // built in BusinessLogic.PatientAccommodation-PatientCareAttachmentType.cs
        public async static Task NotifyAfterPost(PatientCare cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientCareAttachment cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        #if REPEAT // built in BusinessLogic.PatientAccommodation-PatientCareAttachmentType.cs
        public async static Task NotifyAfterPost(PatientCareAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientCareAttachmentType cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        #if REPEAT // built in BusinessLogic.PatientAccommodation-PatientCareAttachmentType.cs
        public async static Task NotifyAfterPost(PatientCareAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientCarePharmacy cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientCarePharmacy cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientCareType cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientCareType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientComplaint cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientComplaint cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientDiagnosis cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientDiagnosis cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientHospitality cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientHospitality cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientProfile cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientProfile cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientRegistration cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientRegistration cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(PatientTreatment cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(PatientTreatment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(RacialGroup cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(RacialGroup cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(RevenueAccount cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(RevenueAccount cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        /// <summary>
        /// العمليات التي تريد القيام بها قبل حفظ البيانات
        /// </summary>
        public async static Task ValidateBeforePost(RulingType cc, MyCode.Utils.CrudAction action)
        {

        }
        /// <summary>
        /// العمليات التي تريد القيام بها بعد حفظ البيانات
        /// </summary>
        public async static Task NotifyAfterPost(RulingType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {

        }
    }
}
