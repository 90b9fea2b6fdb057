/*
 * Holds per-entity ValidateBeforePost and NotifyAfterPost hooks for the partial BusinessLogic
 * class. The overloads differ only in the record type, so the compiler picks one by the static
 * type of the argument passed in. Every hook here has an empty body: validation accepts any record
 * and action, and notification ignores the URL path and popup flag. The methods share no state and
 * need no call order. Each returns a Task that is already complete, and an exception added to one
 * later would surface through that Task rather than at the call.
 */
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region BUSINESS LOGIC HANDLERS

        #region [WsBraberexPmtRequest] Service

        /// <summary>
        /// Runs before a WsBraberexPmtRequest is saved. The body is empty, so every CrudAction
        /// value passes and the record is saved as posted. Because the method is async with no
        /// await, the returned Task is already complete when the caller gets it, and nothing here
        /// can throw.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsBraberexPmtRequest cc, CrudAction action)
        {


        }

        /// <summary>
        /// Runs after a WsBraberexPmtRequest is saved. newUrlPath, isPopup and action are not
        /// read, so every save, popup or not, ends without any notification. Awaiting it costs
        /// nothing because the Task completes synchronously.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsBraberexPmtRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsBraberexPmtRequestTrans] Service

        /// <summary>
        /// Pre-save hook for WsBraberexPmtRequestTrans. The body is empty, so a null cc or any
        /// action is accepted without a check.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsBraberexPmtRequestTrans cc, CrudAction action)
        {


        }

        /// <summary>
        /// Post-save hook for WsBraberexPmtRequestTrans. None of the arguments are used, so the
        /// redirect path is not changed here.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsBraberexPmtRequestTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsEcoApi] Service

        /// <summary>
        /// Accepts any WsEcoApi and any action, null included, because the body reads neither
        /// argument.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsEcoApi cc, CrudAction action)
        {


        }

        /// <summary>
        /// Ignores all four arguments, so newUrlPath reaches the caller unchanged and isPopup makes
        /// no difference.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsEcoApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsEcoGetBalance] Service

        /// <summary>
        /// The WsEcoGetBalance validation hook has no checks, so a balance record is saved with
        /// whatever values it holds.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsEcoGetBalance cc, CrudAction action)
        {


        }

        /// <summary>
        /// Nothing runs after a WsEcoGetBalance save, and the Task is complete on return, so
        /// awaiting it never yields.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsEcoGetBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsEcoGetStatement] Service

        /// <summary>
        /// Leaves every WsEcoGetStatement through. A rule added here would only affect calls whose
        /// argument is statically typed WsEcoGetStatement.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsEcoGetStatement cc, CrudAction action)
        {


        }

        /// <summary>
        /// The post-save hook for WsEcoGetStatement is a no-op for create, update and delete alike.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsEcoGetStatement cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsEcoGetStatementTrans] Service

        /// <summary>
        /// Validates nothing on WsEcoGetStatementTrans, so trans rows pass even when cc is null.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsEcoGetStatementTrans cc, CrudAction action)
        {


        }

        /// <summary>
        /// Sends no notification for WsEcoGetStatementTrans. Because it has no await, the method
        /// runs synchronously to its end.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsEcoGetStatementTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [BilledPreviousYearsArrears] Service

        /// <summary>
        /// BilledPreviousYearsArrears records pass validation unchecked for every CrudAction value.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BilledPreviousYearsArrears cc, CrudAction action)
        {


        }

        /// <summary>
        /// Empty post-save step for BilledPreviousYearsArrears, so no follow-up happens after an
        /// arrears record is stored.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(BilledPreviousYearsArrears cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [BilledMeterClass] Service

        /// <summary>
        /// Accepts any BilledMeterClass. No field is read, so an empty or partly filled class
        /// record still passes.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BilledMeterClass cc, CrudAction action)
        {


        }

        /// <summary>
        /// Does nothing after a BilledMeterClass post, whatever the path or popup flag.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(BilledMeterClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [BilledMeterItem] Service

        /// <summary>
        /// The BilledMeterItem check always passes, since the body is empty and cannot throw.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BilledMeterItem cc, CrudAction action)
        {


        }

        /// <summary>
        /// No side effects after a BilledMeterItem save, and the returned Task is already in the
        /// completed state.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(BilledMeterItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [VehicleAlert] Service

        /// <summary>
        /// VehicleAlert records are accepted as posted, with no rule tied to the action.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(VehicleAlert cc, CrudAction action)
        {


        }

        /// <summary>
        /// Ignores the VehicleAlert and the navigation arguments, so the alert triggers nothing
        /// further here.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(VehicleAlert cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [BillingServiceAttachment] Service

        /// <summary>
        /// BillingServiceAttachment passes without checks, so this hook imposes no rule on the
        /// attachment data.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BillingServiceAttachment cc, CrudAction action)
        {


        }

        /// <summary>
        /// The post-save hook for BillingServiceAttachment returns at once with no effect.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(BillingServiceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [BillingServiceAttachmentType] Service

        /// <summary>
        /// Every BillingServiceAttachmentType is accepted for any action, duplicates included,
        /// since nothing is compared.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BillingServiceAttachmentType cc, CrudAction action)
        {


        }

        /// <summary>
        /// No notification for BillingServiceAttachmentType, and both newUrlPath and isPopup go
        /// unread.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(BillingServiceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [ClassTimetable] Service

        /// <summary>
        /// ClassTimetable entries are not checked, so this hook rejects no timetable entry.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ClassTimetable cc, CrudAction action)
        {


        }

        /// <summary>
        /// Completes at once after a ClassTimetable save, with no follow-up work.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(ClassTimetable cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [CourseTeacher] Service

        /// <summary>
        /// Accepts any CourseTeacher link, whatever teacher and course it holds.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(CourseTeacher cc, CrudAction action)
        {


        }

        /// <summary>
        /// Empty after-save step for CourseTeacher, and awaiting it returns straight away.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(CourseTeacher cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [EmployeeQueryResponse] Service

        /// <summary>
        /// EmployeeQueryResponse records pass validation for every action without inspection.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(EmployeeQueryResponse cc, CrudAction action)
        {


        }

        /// <summary>
        /// Nothing happens after an EmployeeQueryResponse is posted, popup or full page.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(EmployeeQueryResponse cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [EmployeeQuerySanction] Service

        /// <summary>
        /// An EmployeeQuerySanction is accepted as submitted, because this hook applies no rule.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(EmployeeQuerySanction cc, CrudAction action)
        {


        }

        /// <summary>
        /// No post-save action for EmployeeQuerySanction, and the Task comes back already complete.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(EmployeeQuerySanction cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [SchoolCourseCurricula] Service

        /// <summary>
        /// SchoolCourseCurricula passes unchecked, so this hook enforces nothing on curricula data.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(SchoolCourseCurricula cc, CrudAction action)
        {


        }

        /// <summary>
        /// Post-save hook for SchoolCourseCurricula with no body, leaving the redirect path as
        /// given.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(SchoolCourseCurricula cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [SchoolYear] Service

        /// <summary>
        /// Any SchoolYear is accepted, whatever its fields hold.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(SchoolYear cc, CrudAction action)
        {


        }

        /// <summary>
        /// Does nothing after a SchoolYear save, for any CrudAction.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(SchoolYear cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [SchoolYearCurricula] Service

        /// <summary>
        /// SchoolYearCurricula records go through without validation, null included.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(SchoolYearCurricula cc, CrudAction action)
        {


        }

        /// <summary>
        /// The SchoolYearCurricula notification hook is empty and finishes synchronously.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(SchoolYearCurricula cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [ParkingLocationSplit] Service

        /// <summary>
        /// Accepts every ParkingLocationSplit. No values are read or compared.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ParkingLocationSplit cc, CrudAction action)
        {


        }

        /// <summary>
        /// No follow-up after a ParkingLocationSplit post, and none of the arguments are read.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(ParkingLocationSplit cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [HotelManager] Service

        /// <summary>
        /// HotelManager records pass validation for all actions, since the method body is empty.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(HotelManager cc, CrudAction action)
        {


        }

        /// <summary>
        /// Empty post-save hook for HotelManager, and awaiting it does not suspend the caller.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(HotelManager cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsJalraviaAccountBalance] Service

        /// <summary>
        /// Pre-save hook for WsJalraviaAccountBalance. The body is empty and the returned Task is
        /// already complete.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsJalraviaAccountBalance cc, CrudAction action)
        {


        }

        /// <summary>
        /// The WsJalraviaAccountBalance notification hook has no body, so a saved balance record
        /// triggers nothing here.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(WsJalraviaAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }

        #endregion

        #region [WsJalraviaAccountStmt] Service

        /// <summary>
        /// Pre-save hook for WsJalraviaAccountStmt. It accepts every action without a check, like the
        /// other hooks in this class.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WsJalraviaAccountStmt cc, CrudAction action)
        {


        }

        #endregion

        #endregion


    }
}
