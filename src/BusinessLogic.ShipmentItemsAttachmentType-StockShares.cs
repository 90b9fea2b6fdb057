using System.ComponentModel.DataAnnotations;
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
        /// <summary>
        /// The overload is chosen by the compile-time type of cc, so a caller holding the record as
        /// a base type or object will not reach this hook. None of the parameters are read here, so
        /// a null cc, any action, and an empty or null newUrlPath all complete the same way.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ShipmentChargesPayment-ShipmentItemsAttachmentType.cs
        public static async Task NotifyAfterPost(ShipmentItemsAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // Task.Delay with zero returns an already completed task, so this await continues at
            // once on the same thread and the hook finishes synchronously. It only exists to give
            // the async method an await.
            await Task.Delay(0);
        }
        #endif

        /// <summary>
        /// Nothing is checked here, so every ShipmentItemsCharges record passes for any CrudAction.
        /// A rule added here that throws would make the save fail, because the method's task would
        /// then fault.
        /// </summary>
        public static async Task ValidateBeforePost(ShipmentItemsCharges cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Runs after the save. A fault thrown here would arrive after the record is already
        /// stored, so callers should not assume it rolls the save back.
        /// </summary>
        public static async Task NotifyAfterPost(ShipmentItemsCharges cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(ShipmentTracking cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(ShipmentTracking cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// The chat record types share this pair of hooks. Each one accepts every record without
        /// reading it.
        /// </summary>
        public static async Task ValidateBeforePost(SkypeMessage cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(SkypeMessage cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(SkypeParticipants cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(SkypeParticipants cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(SkypeTopic cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(SkypeTopic cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(SkypeUser cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(SkypeUser cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// A ValidateBeforePost and NotifyAfterPost pair exists for each record type. Both must
        /// keep these exact parameter lists, or the calls expecting them stop binding to this
        /// overload.
        /// </summary>
        public static async Task ValidateBeforePost(StaffActivityReport cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        #if REPEAT // built in BusinessLogic.StaffActivityReport-Deployment.cs
        public static async Task NotifyAfterPost(StaffActivityReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }
        #endif

        public static async Task ValidateBeforePost(StaffActivityReportAttachment cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        #if REPEAT // built in BusinessLogic.StaffActivityReport-Deployment.cs
        public static async Task NotifyAfterPost(StaffActivityReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }
        #endif

        public static async Task ValidateBeforePost(StaffActivityReportAttachmentType cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        #if REPEAT // built in BusinessLogic.StaffActivityReportAttachmentType-StaffAttendanceAttachmentType.cs
        public static async Task NotifyAfterPost(StaffActivityReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }
        #endif

        public static async Task ValidateBeforePost(StaffAttendance cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        #if REPEAT // built in BusinessLogic.StaffActivityReportAttachmentType-StaffAttendanceAttachmentType.cs
        public static async Task NotifyAfterPost(StaffAttendance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }
        #endif

        public static async Task ValidateBeforePost(StaffAttendanceAttachment cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        #if REPEAT // built in BusinessLogic.StaffActivityReportAttachmentType-StaffAttendanceAttachmentType.cs
        public static async Task NotifyAfterPost(StaffAttendanceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }
        #endif

        public static async Task ValidateBeforePost(StaffAttendanceAttachmentType cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        #if REPEAT // built in BusinessLogic.StaffActivityReportAttachmentType-StaffAttendanceAttachmentType.cs
        public static async Task NotifyAfterPost(StaffAttendanceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }
        #endif

        public static async Task ValidateBeforePost(StaffIssuesMonitoring cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffIssuesMonitoring cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// The loan types each get their own overload, and none of them cross-check one another. A
        /// repayment is accepted here whatever its loan detail or request holds.
        /// </summary>
        public static async Task ValidateBeforePost(StaffLoanDetail cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffLoanDetail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(StaffLoanRepayment cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffLoanRepayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// StaffLoanRepmt and StaffLoanRepayment are separate parameter types, so each needs its
        /// own hook. Changing one leaves the other untouched.
        /// </summary>
        public static async Task ValidateBeforePost(StaffLoanRepmt cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffLoanRepmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(StaffLoanRequest cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffLoanRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(StaffLoanRequestProcessing cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffLoanRequestProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(StaffLoanRequestProcessingAction cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffLoanRequestProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(StaffReportIssues cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StaffReportIssues cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// StampDuty and StampDutyPayments are validated independently. No payment total is
        /// compared with the duty here.
        /// </summary>
        public static async Task ValidateBeforePost(StampDuty cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StampDuty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        public static async Task ValidateBeforePost(StampDutyPayments cc, CrudAction action)
        {
            await Task.Delay(0);
        }

        public static async Task NotifyAfterPost(StampDutyPayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// StockShares gets only a validation hook in this class. A NotifyAfterPost for
        /// StockShares, if one exists, is declared outside the code shown here.
        /// </summary>
        public static async Task ValidateBeforePost(StockShares cc, CrudAction action)
        {
            await Task.Delay(0);
        }
    }
}
