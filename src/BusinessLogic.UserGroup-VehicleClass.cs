using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region UserGroup

        public static async Task NotifyAfterPost(UserGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }
        
        public static async Task ValidateBeforePost(UserRole cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(UserRole cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(UserSession cc, CrudAction action)
        {   
        }

        public static async Task NotifyAfterPost(UserSession cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static void ValidateBeforeGet(UserTaxAuthority cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            throw new Exception("No parent, invalid or no access.");
        }

        public static async Task ValidateBeforePost(UserTaxAuthority cc, CrudAction action)
        {
             
        }

        public static async Task NotifyAfterPost(UserTaxAuthority cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(Vacancy cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Vacancy cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }



        public static async Task ValidateBeforePost(VacancyProcessing cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VacancyProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VacancyProcessingAction cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VacancyProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VatFiling cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VatFiling-VatIn.cs
        public static async Task NotifyAfterPost(VatFiling cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }
        #endif

        public static async Task ValidateBeforePost(VatFilingAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VatFiling-VatIn.cs
        public static async Task NotifyAfterPost(VatFilingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }
        #endif

        public static async Task ValidateBeforePost(VatFilingAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VatFiling-VatIn.cs
        public static async Task NotifyAfterPost(VatFilingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif

        public static async Task ValidateBeforePost(VatIn cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VatIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VatOut cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VatOut cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VatPayment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VatPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(Vehicle cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Vehicle cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }

        public static async Task ValidateBeforePost(VehicleAccidentReport cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VehicleAccidentReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VehicleAccidentReportAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VehicleAccidentReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VehicleAccidentReportAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VehicleAccidentReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VehicleAccidentReportInvolving cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VehicleAccidentReportInvolving cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VehicleAccidentReportVictims cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VehicleAccidentReportVictims cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }

        public static async Task ValidateBeforePost(VehicleAllocation cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VehicleAllocation-VehicleInspectionAttachment.cs
        public static async Task NotifyAfterPost(VehicleAllocation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }
        #endif

        public static async Task ValidateBeforePost(VehicleAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VehicleAllocation-VehicleInspectionAttachment.cs
        public static async Task NotifyAfterPost(VehicleAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(VehicleAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VehicleAllocation-VehicleInspectionAttachment.cs
        public static async Task NotifyAfterPost(VehicleAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
             
        }
        #endif

        public static async Task ValidateBeforePost(VehicleClass cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VehicleAllocation-VehicleInspectionAttachment.cs
        public static async Task NotifyAfterPost(VehicleClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        #endregion
    }
}
