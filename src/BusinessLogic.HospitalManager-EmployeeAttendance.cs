/*
 * Defines pre-save and post-save hooks for many record kinds on the shared BusinessLogic partial
 * class, as overloads of ValidateBeforePost and NotifyAfterPost. ValidateBeforePost takes the
 * record and a CrudAction, and NotifyAfterPost also takes a new URL path and a popup flag. The
 * compiler picks the overload from the static type of the record argument, so one method name
 * covers every kind listed. Every body here only awaits Task.Delay(1). It reads no argument,
 * changes no state and raises no error, so each returned task completes after a short timer wait.
 */
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Checks added here can branch on the CrudAction. As the body stands it ignores both
        /// arguments, so a null record passes without error.
        /// </summary>
        public static async Task ValidateBeforePost(HospitalManager cc, CrudAction action)
        { 
            // Task.Delay(1) waits at least one millisecond, and on a coarse system timer the real
            // wait is closer to one timer tick. Awaiting it makes the method complete
            // asynchronously instead of returning an already finished task.
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// newUrlPath and isPopup are accepted but not read, so null, empty or any flag value
        /// behaves the same.
        /// </summary>
        public static async Task NotifyAfterPost(HospitalManager cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        ///GALRINIA API
        public static async Task ValidateBeforePost(GalriniaClient cc, CrudAction action)
        { 
            // Same short await as the other hooks, and the GalriniaClient record is not inspected.
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// The client hook pair mirrors the others. Logic added here affects only records whose
        /// static type is GalriniaClient.
        /// </summary>
        public static async Task NotifyAfterPost(GalriniaClient cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }

        /// <summary>
        /// Binding is by compile-time type, so a GalriniaClientProject held in a variable of
        /// another static type will not reach this overload.
        /// </summary>
        public static async Task ValidateBeforePost(GalriniaClientProject cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Post-save counterpart for GalriniaClientProject, and it also ignores all four arguments.
        /// </summary>
        public static async Task NotifyAfterPost(GalriniaClientProject cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// The framework-per-project kind is separate from GalriniaFramework below. Keep the two in step
        /// if one gains checks.
        /// </summary>
        public static async Task ValidateBeforePost(GalriniaClientProjectFramework cc, CrudAction action)
        { 
            // Returns after the delay without looking at the framework-per-project record.
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(GalriniaClientProjectFramework cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Settings records get no checks here, so any CrudAction on them passes this hook.
        /// </summary>
        public static async Task ValidateBeforePost(GalriniaClientProjectSettings cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(GalriniaClientProjectSettings cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }

        /// <summary>
        /// Hook for GalriniaFramework records, which completes after the delay.
        /// </summary>
        public static async Task ValidateBeforePost(GalriniaFramework cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(GalriniaFramework cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Validation for GalriniaSettings ends after the one-millisecond await with no outcome
        /// beyond task completion.
        /// </summary>
        public static async Task ValidateBeforePost(GalriniaSettings cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(GalriniaSettings cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        
        ///Online Job
        public static async Task ValidateBeforePost(OnlineJob cc, CrudAction action)
        { 
            // OnlineJob and its item, report, attachment and attachment-type kinds each have their
            // own pair, so a rule on one kind does not apply to the others.
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(OnlineJob cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Item-level hook, and it is not called from the OnlineJob hook above.
        /// </summary>
        public static async Task ValidateBeforePost(OnlineJobItem cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(OnlineJobItem cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// OnlineJobReport validation ignores its record and action.
        /// </summary>
        public static async Task ValidateBeforePost(OnlineJobReport cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(OnlineJobReport cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Attachment hook that applies no checks to the record.
        /// </summary>
        public static async Task ValidateBeforePost(OnlineJobReportAttachment cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(OnlineJobReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Attachment-type records get the same delay-only hook.
        /// </summary>
        public static async Task ValidateBeforePost(OnlineJobReportAttachmentType cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(OnlineJobReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// WorkItem validation completes after the delay.
        /// </summary>
        public static async Task ValidateBeforePost(WorkItem cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(WorkItem cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
                /// <summary>
                /// The extra indentation of this declaration has no effect on behaviour.
                /// </summary>
                public static async Task ValidateBeforePost(OwnershipChangeType cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(OwnershipChangeType cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
                /// <summary>
                /// DealerPlateNumberBilling, DealerPlateNumberDetails and DealerPlateNumber each
                /// have a separate overload, so each binds only to its own type.
                /// </summary>
                public static async Task ValidateBeforePost(DealerPlateNumberBilling cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(DealerPlateNumberBilling cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// RoadType records pass validation unconditionally.
        /// </summary>
        public static async Task ValidateBeforePost(RoadType cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(RoadType cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
                /// <summary>
                /// EmployeeNetpay validation reads no field of the record.
                /// </summary>
                public static async Task ValidateBeforePost(EmployeeNetpay cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(EmployeeNetpay cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
                /// <summary>
                /// Details hook, separate from the billing and plate-number hooks.
                /// </summary>
                public static async Task ValidateBeforePost(DealerPlateNumberDetails cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(DealerPlateNumberDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
                /// <summary>
                /// Plate-number validation completes after the delay.
                /// </summary>
                public static async Task ValidateBeforePost(DealerPlateNumber cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(DealerPlateNumber cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
             await Task.Delay(1); 
        }
        
                /// <summary>
                /// AttendanceType validation has no checks.
                /// </summary>
                public static async Task ValidateBeforePost(AttendanceType cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(AttendanceType cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
                /// <summary>
                /// EmploymentType validation completes after the delay.
                /// </summary>
                public static async Task ValidateBeforePost(EmploymentType cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(EmploymentType cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// EmployeeAgent validation reads neither argument.
        /// </summary>
        public static async Task ValidateBeforePost(EmployeeAgent cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        public static async Task NotifyAfterPost(EmployeeAgent cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
             await Task.Delay(1); 
        }
        
        
                /// <summary>
                /// EmployeeAttendance validation returns after the delay for every CrudAction.
                /// </summary>
                public static async Task ValidateBeforePost(EmployeeAttendance cc, CrudAction action)
        { 
            await Task.Delay(1); 
        }
        
        /// <summary>
        /// Post-save hook for attendance records. It ignores the URL path and popup flag like the
        /// other notify hooks.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeAttendance cc, CrudAction action, string newUrlPath, bool isPopup)
        { 
             await Task.Delay(1); 
        }
    }
}
