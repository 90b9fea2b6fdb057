using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The schema before the names of the data procedures, with its dot (WsUbnAccountStmt_Search.cs).</summary>
        public const string ErpSPConfig = "dbo.";

        /// <summary>The name of a CRUD action, as the notifications show it (BusinessLogic.XSysClientMenu-MedicalSpecialists.cs).</summary>
        public static string GetActionName(CrudAction action)
        {
            return action.ToString();
        }

        /// <summary>
        /// Hidden strings of the program taken by key (CRUD.TodoGroup-TodoGroupMember.cs, CRUD.PollAnswer.cs) or by coded name (CRUD.BiometricFingerAttachmentType.cs, CRUD.ApplicantCounsel.cs).
        /// Declared only so that their callers compile: the strings are not in this repository and are not decoded
        /// here, so each of them throws when read.
        /// </summary>
        public static string GetXlatLangKey(string module, string key)
        {
            throw A.OTWB.Hidden();
        }

        public static string ViewTempData(string key)
        {
            throw A.OTWB.Hidden();
        }

        public static string V0 { get { throw A.OTWB.Hidden(); } }

        public static string V0B { get { throw A.OTWB.Hidden(); } }

        public static string WILD_TEXT { get { throw A.OTWB.Hidden(); } }

        /// <summary>Hidden strings of the program taken by coded name (CRUD.CorporateAttachmentType.cs); they throw when read, as above.</summary>
        public static string Q0o { get { throw A.OTWB.Hidden(); } }
        public static string Q011 { get { throw A.OTWB.Hidden(); } }
        public static string Q1c { get { throw A.OTWB.Hidden(); } }
        public static string Q1d { get { throw A.OTWB.Hidden(); } }
        public static string Q1o { get { throw A.OTWB.Hidden(); } }
        public static string Q1RY { get { throw A.OTWB.Hidden(); } }
        public static string Q2b { get { throw A.OTWB.Hidden(); } }
        public static string Q2k { get { throw A.OTWB.Hidden(); } }
        public static string Q2o { get { throw A.OTWB.Hidden(); } }
        public static string QVk { get { throw A.OTWB.Hidden(); } }
        public static string QVp { get { throw A.OTWB.Hidden(); } }
        public static string QVq { get { throw A.OTWB.Hidden(); } }
        public static string QVr { get { throw A.OTWB.Hidden(); } }
        public static string QVs { get { throw A.OTWB.Hidden(); } }
        public static string QVt { get { throw A.OTWB.Hidden(); } }
        public static string QVu { get { throw A.OTWB.Hidden(); } }
        public static string K11 { get { throw A.OTWB.Hidden(); } }

        /// <summary>The short address of the notifications page that the text messages end with (appSettings key ShortNotificationUrl; BusinessLogic.XSysClientMenu-MedicalSpecialists.cs).</summary>
        public static string ShortNotificationUrl
        {
            get { return GetConfigValue("ShortNotificationUrl"); }
        }

        /// <summary>The name of the application's database (appSettings key DBName, as BusinessLogic.OnlineJobReportAttachmentType-RoadType.cs reads it; CRUD.PayrollServiceRecurring.cs).</summary>
        public static string DBNAME
        {
            get { return GetConfigValue("DBName"); }
        }

        /// <summary>The format of the dates in the notifications (BusinessLogic.AddressLocation.cs).</summary>
        public const string DATE_FORMAT = "dd-MMM-yyyy";

        /// <summary>The culture of the SQL literals (CRUD.LeaveScheduleProcessingAction.cs).</summary>
        public static readonly System.Globalization.CultureInfo _InvC = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>The SQL value of an empty column and the IsDeleted value of a new row (CRUD.SearchWarrantProcessingException-SearchWarrantProcessingAction.cs).</summary>
        public const string cSV = "null";
        public const int cISV = 0;

        /// <summary>Messages of the row checks (CRUD_CustomerqAttachment.cs).</summary>
        public const string PlsUseValidId = "Please use a valid ID.";
        public const string PlsRetryChangesAlreadyCommitted = "The record was changed by another user. Please reload it and retry.";
        public const string FeatureNotAvailableToChangeData = "This feature is not available to change the data.";

        /// <summary>Messages of the row checks (CRUD.MdaPayment-MdaValidation.cs).</summary>
        public static class RespMsg
        {
            public const string ConcurrencyConflict = "The record was changed by another user. Please reload it.";
            public const string InvalidActor = "You are not allowed to change this record.";
        }

        /// <summary>The text of a filter parameter that stands for no filter (CRUD.ApplicantCounsel.cs).</summary>
        public const string WILD_NULL = "null";

        /// <summary>The SQL values of a bit column (CRUD.HospitalDiagnosis-EquipmentAttachmentType.cs, CRUD_Category.cs).</summary>
        public enum BooleanIntegers
        {
            False = 0,
            True = 1
        }

        /// <summary>The id of the signed-in user: the NameIdentifier claim of the identity (BusinessLogic.*.4.cs).</summary>
        public static string GetUserId(this System.Security.Principal.IIdentity identity)
        {
            System.Security.Claims.ClaimsIdentity claims = identity as System.Security.Claims.ClaimsIdentity;
            System.Security.Claims.Claim claim = claims == null ? null : claims.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier);
            return claim == null ? null : claim.Value;
        }
    }
}
