#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs after an EmployeePreviousWorkHistory record is saved. The body is empty, so the
        /// async method returns a task that is already complete. A caller that awaits it continues
        /// at once with no side effects. If you add awaited work here, every save of this type
        /// waits for it before the caller moves on.
        /// </summary>
        #if REPEAT // built in BusinessLogic.EmployeePencom-EmployeePreviousWorkHistoryAttachmentType.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeePreviousWorkHistory cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /// <summary>
        /// Runs before an EmployeePreviousWorkHistoryAttachment is saved. With an empty body,
        /// nothing is checked, so every action on this type passes. Any check added here sees the
        /// record as it is about to be posted. The action argument says which CRUD operation is
        /// under way, so a check that only makes sense for one operation should test it first.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeePreviousWorkHistoryAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        /// <summary>
        /// Runs after the attachment is saved. newUrlPath and isPopup are passed in but never read
        /// here.
        /// </summary>
        #if REPEAT // built in BusinessLogic.EmployeePencom-EmployeePreviousWorkHistoryAttachmentType.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeePreviousWorkHistoryAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif


        /// <summary>
        /// Like every ValidateBeforePost overload in this class, this one is chosen at compile time
        /// by the static type of cc. A caller holding the record as a base or object type will not
        /// reach this overload.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeePreviousWorkHistoryAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EmployeePencom-EmployeePreviousWorkHistoryAttachmentType.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeePreviousWorkHistoryAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif
        

        /// <summary>
        /// Runs before an EmployeePromotions record is saved. It accepts every record unchanged,
        /// including one whose fields are empty or zero.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeePromotions cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        /// <summary>
        /// Runs after an EmployeePromotions record is saved. It has no effect today, so the saved
        /// record is not touched again after the post.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeePromotions cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeQueries cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeQueries cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeRelatives cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeRelatives cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        

        /// <summary>
        /// Runs before an EmployeeSuspended record is saved. Since the body is empty, the order of
        /// this check relative to the save imposes no rule yet.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeSuspended cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeSuspended cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeTaxAuthority cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeTaxAuthority cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        /// <summary>
        /// Runs before an EmployeeTerminated record is saved. It puts no limit on the record or on
        /// the action.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeTerminated cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeTerminated cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeVehicle cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeVehicle cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
           
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeVehicleAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeVehicleAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmployeeVehicleAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmployeeVehicleAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        

        public async static System.Threading.Tasks.Task ValidateBeforePost(EmploymentApplicationAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EmploymentApplicationAttachment.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmploymentApplicationAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif


        public async static System.Threading.Tasks.Task ValidateBeforePost(EmploymentApplicationAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EmploymentApplicationAttachmentType.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmploymentApplicationAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
           
        }
        #endif


        /// <summary>
        /// Runs before an EmploymentApplication is saved. Its attachment and attachment-type
        /// records each have their own hook pair, so checks on those records belong there.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(EmploymentApplication cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
           
        }

        #if REPEAT // built in BusinessLogic.EmploymentApp.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmploymentApplication cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif


        public async static System.Threading.Tasks.Task ValidateBeforePost(EnvironmentalNuisanceComplaint cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EnvironmentalNuisanceComplaint.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EnvironmentalNuisanceComplaint cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif


        public async static System.Threading.Tasks.Task ValidateBeforePost(EnvironmentalNuisanceComplaintAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EnvironmentalNuisanceComplaint.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EnvironmentalNuisanceComplaintAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
           
        }
        #endif

        public async static System.Threading.Tasks.Task ValidateBeforePost(EnvironmentalNuisanceComplaintAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EnvironmentalNuisanceComplaint.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(EnvironmentalNuisanceComplaintAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif
        

        /// <summary>
        /// Runs before a WebServiceLogging record is saved. It is currently a no-op, so log entries
        /// are written without any check.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(WebServiceLogging cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.EnvironmentalNuisanceComplaint.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(WebServiceLogging cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endif


        /// <summary>
        /// Runs before an ErrorLogging record is saved. This hook is also empty, so error entries
        /// are written without any check.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(ErrorLogging cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
           
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(ErrorLogging cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        /// <summary>
        /// Runs before an Events record is saved. EventsActivity and EventsFare have separate
        /// hooks, so nothing here covers them.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(Events cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(Events cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
           
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EventsActivity cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EventsActivity cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }


        public async static System.Threading.Tasks.Task ValidateBeforePost(EventsFare cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public async static System.Threading.Tasks.Task NotifyAfterPost(EventsFare cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
    }
}
#pragma warning restore 1591
