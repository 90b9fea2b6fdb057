using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Each record type gets its own ValidateBeforePost and NotifyAfterPost pair. The overload
        /// is chosen by the compile-time type of the record, so a caller holding it as a base type
        /// or object binds to a different overload or does not compile. The body is empty and
        /// declared async with no await, so the method finishes synchronously and returns an
        /// already completed task. Any exception added here later is stored in that task and
        /// surfaces where the caller awaits it, not at the call itself.
        /// </summary>
        public static async Task ValidateBeforePost(VehicleInspection cc, CrudAction action)
        {

        }

        /// <summary>
        /// This runs after the save and receives the same create, update or delete action as the
        /// matching ValidateBeforePost. Like that method, it returns an already completed task, and
        /// any exception added here reaches the caller only when the task is awaited.
        /// </summary>
        #if REPEAT // built in BusinessLogic.VehicleAllocation-VehicleInspectionAttachment.cs
        public static async Task NotifyAfterPost(VehicleInspection cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif




        public static async Task ValidateBeforePost(VehicleInspectionAttachment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInspectionAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleInspectionAttachmentType cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInspectionAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleInspectionFrequency cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInspectionFrequency cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleInspectionPayments cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInspectionPayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleInspectionType cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInspectionType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleInsurance cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInsurance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleInsurancePayments cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleInsurancePayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleLicense cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleLicense cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleLicenseFee cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleLicenseFee cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleLicenseFeeAttachment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleLicenseFeeAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleLicenseFeeAttachmentType cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleLicenseFeeAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleLicenseFeePayments cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleLicenseFeePayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleManufacturer cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleManufacturer cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleModel cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleModel cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleOvernightParking cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleOvernightParking cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleOvernightParkingFee cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.VehicleOvernightParkingFee.cs
        public static async Task NotifyAfterPost(VehicleOvernightParkingFee cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif




        public static async Task ValidateBeforePost(VehicleOvernightParkingFeeAAttachmentType cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.VehicleOvernightParkingFee.cs
        public static async Task NotifyAfterPost(VehicleOvernightParkingFeeAAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif




        public static async Task ValidateBeforePost(VehicleOvernightParkingFeeAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.VehicleOvernightParkingFee.cs
        public static async Task NotifyAfterPost(VehicleOvernightParkingFeeAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif




        public static async Task ValidateBeforePost(VehicleOvernightParkingFeePayments cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.VehicleOvernightParkingFee.cs
        public static async Task NotifyAfterPost(VehicleOvernightParkingFeePayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif




        public static async Task ValidateBeforePost(VehicleOwnershipChange cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleOwnershipChange cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleOwnershipChangeAttachment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(VehicleOwnershipChangeAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }




        public static async Task ValidateBeforePost(VehicleOwnershipChangeAttachmentType cc, CrudAction action)
        {

        }
    }
}
