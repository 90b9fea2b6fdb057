using static ErpWeb.Services.MyCode.Utils;
using System.Web;

namespace ErpWeb.Services.Models
{
    /************************/
    //For BillService MODEL
    /************************/
    public partial class BusinessLogic
    {
        /// <summary>
        /// Validate service
        /// </summary>
        /// <param name="cc">Model object</param>
        /// <param name="action">Crud operation i.e Add, Update, Delete</param>
        /// <returns>Returns instance of Task</returns>
        public async static System.Threading.Tasks.Task ValidateBeforePost(BillService cc, CrudAction action)
        {
        }

        /// <summary>
        /// Acknowledgement service
        /// </summary>
        /// <param name="cc">Model object</param>
        /// <param name="action">Crud operation i.e Add, Update, Delete</param>
        /// <param name="newUrlPath">url path for a particular model</param>
        /// <param name="isPopup">If service is opening as a popup</param>
        /// <returns>Returns instance of Task</returns>
        public async static System.Threading.Tasks.Task NotifyAfterPost(BillService cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For BillTracker MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(BillTracker cc, CrudAction action)
        {
        }
        /// <summary>
        /// Each NotifyAfterPost overload is picked at compile time from the declared type of cc. A
        /// caller that holds the record as object or as a base type will not reach this BillTracker
        /// version.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BillTracker-Maintenance.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(BillTracker cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /************************/
        //For BillTrackerAttachment MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(BillTrackerAttachment cc, CrudAction action)
        {
        }
        /// <summary>
        /// The body is empty, so the returned task completes when the call returns. Awaiting it
        /// adds no delay after a BillTrackerAttachment is saved.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BillTracker-Maintenance.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(BillTrackerAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /************************/
        //For BillTrackerAttachmentType MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(BillTrackerAttachmentType cc, CrudAction action)
        {
        }
        /// <summary>
        /// newUrlPath and isPopup are not read here. Any value, including null or an empty path,
        /// leaves the result unchanged.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BillTracker-Maintenance.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(BillTrackerAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /************************/
        //For Maintenance MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(Maintenance cc, CrudAction action)
        {
        }
        /// <summary>
        /// Passing a bare null literal as cc matches every overload equally and does not compile. A
        /// null Maintenance variable is accepted, and nothing here dereferences it.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BillTracker-Maintenance.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(Maintenance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /************************/
        //For MaintenanceAction MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(MaintenanceAction cc, CrudAction action)
        {
        }
        /// <summary>
        /// The action value is ignored, so Add, Update and Delete on MaintenanceAction all lead to
        /// the same empty step.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(MaintenanceAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For MaintenanceAttachment MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(MaintenanceAttachment cc, CrudAction action)
        {
        }
        /// <summary>
        /// No exception can come from this body. A failure seen after saving a
        /// MaintenanceAttachment must come from the caller's own work.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(MaintenanceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For MaintenanceAttachmentType MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(MaintenanceAttachmentType cc, CrudAction action)
        {
        }
        /// <summary>
        /// Code added here runs after the MaintenanceAttachmentType record is posted. Throwing from
        /// it cannot undo a save that has already happened.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(MaintenanceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For MaintenanceProgress MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(MaintenanceProgress cc, CrudAction action)
        {
        }
        /// <summary>
        /// This overload matches on MaintenanceProgress only. Sharing logic with Maintenance means
        /// calling that overload explicitly.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(MaintenanceProgress cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For ReminderEmail MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(ReminderEmail cc, CrudAction action)
        {
        }
        /// <summary>
        /// The body is empty, so no email is sent or queued when a ReminderEmail is posted.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(ReminderEmail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For ReminderPhone MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(ReminderPhone cc, CrudAction action)
        {
        }
        /// <summary>
        /// The body is empty, so no call or message goes out when a ReminderPhone is posted.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(ReminderPhone cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For Requestq MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(Requestq cc, CrudAction action)
        {
        }
        /// <summary>
        /// Requestq is matched by exact type. Renaming the model breaks only this overload, which
        /// then no longer compiles.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(Requestq cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WeekDayq MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WeekDayq cc, CrudAction action)
        {
        }
        /// <summary>
        /// Nothing is read from WeekDayq. A record with any field values passes through unchanged.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WeekDayq cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsPmtGateWayApi MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsPmtGateWayApi cc, CrudAction action)
        {
        }
        /// <summary>
        /// No gateway is contacted here. Posting a WsPmtGateWayApi record has no outside effect
        /// from this step.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsPmtGateWayApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsPmtGateWayRequest MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsPmtGateWayRequest cc, CrudAction action)
        {
        }
        /// <summary>
        /// This overload does not read WsPmtGateWayRequest fields, so a request posted with missing
        /// values leaves it unaffected.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsPmtGateWayRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsPmtGateWayResponse MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsPmtGateWayResponse cc, CrudAction action)
        {
        }
        /// <summary>
        /// A WsPmtGateWayResponse is not inspected here. A failed or duplicate response is treated
        /// the same as a successful one.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsPmtGateWayResponse cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsBankAccountBalance MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsBankAccountBalance cc, CrudAction action)
        {
        }
        /// <summary>
        /// No balance check runs here. A WsBankAccountBalance with a zero or negative amount goes
        /// through unchanged.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsBankAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsBankAccountStmt MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsBankAccountStmt cc, CrudAction action)
        {
        }
        /// <summary>
        /// Statement headers are not matched to their WsBankAccountStmtTrans rows here, so the
        /// order in which they are posted does not matter to this step.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsBankAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsBankAccountStmtTrans MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsBankAccountStmtTrans cc, CrudAction action)
        {
        }
        /// <summary>
        /// Each WsBankAccountStmtTrans is handled alone. Posting the same transaction twice reaches
        /// this body twice with no effect either time.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsBankAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsBankApi MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsBankApi cc, CrudAction action)
        {
        }
        /// <summary>
        /// WsBankApi settings are neither read nor used to make a call in this method.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsBankApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsUbaAccountStmt MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsUbaAccountStmt cc, CrudAction action)
        {
        }
        /// <summary>
        /// WsUbaAccountStmt has its own overload, separate from WsBankAccountStmt. Changes made to
        /// one reach the other only if it is called explicitly.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsUbaAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsUbaAccountStmtTrans MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsUbaAccountStmtTrans cc, CrudAction action)
        {
        }
        /// <summary>
        /// The result does not depend on cc, action, newUrlPath or isPopup. Every call behaves the
        /// same.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsUbaAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        /************************/
        //For WsUbaApi MODEL
        /************************/
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsUbaApi cc, CrudAction action)
        {
        }
        /// <summary>
        /// This is the last overload in the class. A new model needs its own ValidateBeforePost and
        /// NotifyAfterPost pair added with the same parameter lists.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsUbaApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
    }
}
