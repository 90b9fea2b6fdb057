using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region 出勤与状态入口（新增）
        /// <summary>
        /// The action value is not read, so a missing date is rejected for every action. Because
        /// the method is async, the exception is stored in the returned Task and reaches the caller
        /// only when that Task is awaited or inspected, not at the call itself.
        /// </summary>
        public static async Task ValidateBeforePost(EmployeeAttendanceDetails cc, CrudAction action)
        {
            // 基础校验：日期不为空
            if (cc.Date == default(DateTime)) throw new Exception("考勤日期不能为空");
        }
        /// <summary>
        /// Runs after the record is saved and does nothing, so the save result is the same whether
        /// or not this is called. The URL and popup flag are accepted only to match the shared hook
        /// signature.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeAttendanceDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region 客户户口营业额入口（新增）
        /// <summary>
        /// Checks run in order and stop at the first failure, so the caller sees one message even
        /// when date, customer and amount are all invalid. The action value is not consulted, so
        /// every action gets the same rules.
        /// </summary>
        public static async Task ValidateBeforePost(CustomerTurnover cc, CrudAction action)
        {
            // 基础校验：日期不为空；客户不为空；金额 ≥ 0
            if (cc.Date == default(DateTime)) throw new Exception("日期不能为空");
            // IsNullOrWhiteSpace also rejects a customer ID made only of spaces, not just null or
            // empty.
            if (string.IsNullOrWhiteSpace(cc.CustomerID)) throw new Exception("客户不能为空");
            // Zero is accepted; only negative amounts are rejected.
            if (cc.Turnover < 0) throw new Exception("营业额不能为空且必须大于等于 0");
        }
        public static async Task NotifyAfterPost(CustomerTurnover cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region Formq hooks
        /// <summary>
        /// From here on, each record type gets a validate and a notify hook that return at once.
        /// The overload is chosen by the compile-time type of the record, so each type needs its
        /// own pair even when the body is empty. Removing a pair would bind calls for that type to
        /// another overload or stop them compiling. These records are saved as submitted, with no
        /// checks.
        /// </summary>
        public static async Task ValidateBeforePost(Formq cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Completes at once, so callers that await it continue without delay.
        /// </summary>
        public static async Task NotifyAfterPost(Formq cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region FormqAttachment hooks
        public static async Task ValidateBeforePost(FormqAttachment cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(FormqAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region FormqAttachmentType hooks
        public static async Task ValidateBeforePost(FormqAttachmentType cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(FormqAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region FormqDutyAssessment hooks
        public static async Task ValidateBeforePost(FormqDutyAssessment cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(FormqDutyAssessment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region FormqDutyPayment hooks
        public static async Task ValidateBeforePost(FormqDutyPayment cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(FormqDutyPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region FormqItems hooks
        public static async Task ValidateBeforePost(FormqItems cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(FormqItems cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region FormqWireTransfer hooks
        public static async Task ValidateBeforePost(FormqWireTransfer cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(FormqWireTransfer cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region RecipientType hooks
        public static async Task ValidateBeforePost(RecipientType cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(RecipientType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region SchoolAttachment hooks
        public static async Task ValidateBeforePost(SchoolAttachment cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(SchoolAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region SchoolAttachmentType hooks
        public static async Task ValidateBeforePost(SchoolAttachmentType cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(SchoolAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region HotelAttachment hooks
        public static async Task ValidateBeforePost(HotelAttachment cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(HotelAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region HotelAttachmentType hooks
        public static async Task ValidateBeforePost(HotelAttachmentType cc, CrudAction action)
        {
            return;
        }
        #if REPEAT // built in BusinessLogic.HotelAttachmentType-SchoolFeesClass.cs
        public static async Task NotifyAfterPost(HotelAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region HotelRoomCategoryAttachment hooks
        public static async Task ValidateBeforePost(HotelRoomCategoryAttachment cc, CrudAction action)
        {
            return;
        }
        #if REPEAT // built in BusinessLogic.HotelAttachmentType-SchoolFeesClass.cs
        public static async Task NotifyAfterPost(HotelRoomCategoryAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region HotelRoomCategoryAttachmentType hooks
        public static async Task ValidateBeforePost(HotelRoomCategoryAttachmentType cc, CrudAction action)
        {
            return;
        }
        #if REPEAT // built in BusinessLogic.HotelAttachmentType-SchoolFeesClass.cs
        public static async Task NotifyAfterPost(HotelRoomCategoryAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region SchoolFeesAcademicPeriod hooks
        public static async Task ValidateBeforePost(SchoolFeesAcademicPeriod cc, CrudAction action)
        {
            return;
        }
        #if REPEAT // built in BusinessLogic.HotelAttachmentType-SchoolFeesClass.cs
        public static async Task NotifyAfterPost(SchoolFeesAcademicPeriod cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region SchoolFeesClass hooks
        public static async Task ValidateBeforePost(SchoolFeesClass cc, CrudAction action)
        {
            return;
        }
        #if REPEAT // built in BusinessLogic.HotelAttachmentType-SchoolFeesClass.cs
        public static async Task NotifyAfterPost(SchoolFeesClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region SchoolFeesCourse hooks
        public static async Task ValidateBeforePost(SchoolFeesCourse cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(SchoolFeesCourse cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region SchoolFeesMain hooks
        public static async Task ValidateBeforePost(SchoolFeesMain cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(SchoolFeesMain cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region SchoolFeesScheduled hooks
        public static async Task ValidateBeforePost(SchoolFeesScheduled cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(SchoolFeesScheduled cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region SchoolFeesYear hooks
        public static async Task ValidateBeforePost(SchoolFeesYear cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(SchoolFeesYear cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region BackupCall hooks
        /// <summary>
        /// Backup calls pass straight through with no validation and no follow-up work after
        /// posting.
        /// </summary>
        public static async Task ValidateBeforePost(BackupCall cc, CrudAction action)
        {
            return;
        }
        public static async Task NotifyAfterPost(BackupCall cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion
    }
}
