using ErpWeb.Services.Models.Admin;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    public static class GlobalVariables
    {
        /// <summary>
        /// One list for the whole application domain, shared by every session and request.
        /// List&lt;T&gt; has no locking of its own, so concurrent adds and removes need outside
        /// synchronization.
        /// </summary>
        public static List<attachedFileList> _attachedFileList = new List<attachedFileList>();
    }

    /// <summary>
    /// One attached file held in memory. Content is carried as Base64 text, and the size is kept as
    /// a string rather than a number.
    /// </summary>
    public class attachedFileList
    {
        public int IndexID { get; set; }
        public string Filename { get; set; }
        public string Base64Data { get; set; }
        public string FileSize { get; set; }
        public string MimeType { get; set; }
    }

    /// <summary>
    /// Mixes string keys with static working fields. Every static field here has one copy per
    /// application domain, not one per user.
    /// </summary>
    public static class Sessions
    {
        public static int[] FilteredEmployeeList;
        #region Model Sessions

        public static GLTrans GlTransModel;

        #endregion Model Sessions

        #region keys

        /// <summary>
        /// Lookups use the string value, so changing it loses access to anything stored under the
        /// old text. Renaming the field does not.
        /// </summary>
        public static string UserEntryID = "UserEntryID";
        public static string SessionID = "SessionID";
        public static string PrevUserEntryID = "PrevUserEntryID";
        public static string DeviceID = "DeviceID";
        public static string PrevSessionID = "PrevSessionID";
        public static string RegisterEmail = "RegisterEmail";
        public static string StatusMessage = "StatusMessage";
        public static string LoginStatus = "LoginStatus";
        public static string PageStatus = "LoginStatus";
        public static string LoginMode = "";
        public static string RegisterConfirmEmailTemplate = "RegisterConfirmEmailTemplate";
        public static string BillProcessTemplate = "BillProcessTemplate";
        public static string RegistrationCompletedTemplate = "RegistrationCompletedTemplate";
        public static string ChangeEmailPwdTemplate = "ChangeEmailPwdTemplate";
        public static string SetEmployeeLoginUserTemplate = "SetEmployeeLoginUserTemplate";
        public static string DisplayName = "DisplayName";
        public static string IsAdmin = "IsAdmin";
        /// <summary>
        /// Stays 0 until assigned.
        /// </summary>
        public static int ACLRoleID;
        public static string UserDataBase = "UserDataBase";
        public static string PrevUserDataBase = "PrevUserDataBase";
        public static string ClientName = "ClientName";
        public static string PrevClientName = "PrevClientName";
        public static string ForgotPasswordTemplate = "ForgotPasswordTemplate";
        public static string ForgotPasswordChangedTemplate = "ForgotPasswordChangedTemplate";
        public static string BankerCodeVerificationTemplate = "BankerCodeVerificationTemplate";
        public static string HashCodeTemplate = "GlSortCodeTemplate";
        public static string TenantID = "TenantID";
        public static string AccountEntry = "AccountEntry";
        /// <summary>
        /// The queries and message of the access checks of CRUD.CrimeReportingAttachmentType.cs. Hidden strings of the program: declared only so
        /// that their callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        public static string FindConfig { get { throw global::A.OTWB.Hidden(); } }
        public static string AccessDataType { get { throw global::A.OTWB.Hidden(); } }
        public static string FindPermission { get { throw global::A.OTWB.Hidden(); } }
        public static string PermissionSessionIDEquals { get { throw global::A.OTWB.Hidden(); } }
        public static string PermissionUSERIdEquals { get { throw global::A.OTWB.Hidden(); } }
        public static string PermissionOBJECTIdEquals { get { throw global::A.OTWB.Hidden(); } }
        public static string PermissionSCREENIdEquals { get { throw global::A.OTWB.Hidden(); } }
        public static string SpFindField { get { throw global::A.OTWB.Hidden(); } }
        public static string SpFindValue { get { throw global::A.OTWB.Hidden(); } }
        public static string EditAccessDeniedMsg { get { throw global::A.OTWB.Hidden(); } }
        public static string PRG_PregTadjeel_Flag_num = "PRG_PregTadjeel_Flag_num";
        public static string DOctoday = "DOctoday";
        public static string UserName = "UserName";
        public static string UserID_Long = "UserID_Long";
        public static string LocalConnectionString = "LocalConnectionString";
        public static string ClientSecretkey = "ClientSecretkey";
        public static string App = "App";
        public static string SP_Params = "SP_Params";
        public static string SP = "SP";
        public static string GroupEntryID = "GroupEntryID";
        public static string SysData = "SysData";
        public static string Module_Search = "Module_Search";
        /// <summary>
        /// Separators and quote that ToStringJson puts in place of the URL-parameter text (&amp;, = and ').
        /// </summary>
        public static string DataItemSeparater = ",";
        public static string KeyValueSeparater = ":";
        public static string QuoteCharacter = "\"";
        /// <summary>
        /// The stored procedure that the entities' SysDataSP starts from.
        /// </summary>
        public static string DefaultSysDataSP = "SysData";
        /// <summary>
        /// The DefaultConnection connection string of Web.config.
        /// </summary>
        public static string ConnectionString() => ErpWeb.Services.MyCode.Utils.GetDataSource();
        public static string DebitModel;
        public static string CreditModel;

        /// <summary>
        /// Null until assigned, so check before enumerating or adding.
        /// </summary>
        public static List<detail> DynamicDebit = null;
        public static List<detail> DynamicCredit = null;
        public static object ModelSession;
        public static int GLTransID;
        public static string NewGLTransRef;
        public static bool IsReadOnlyPwd;


        /// <summary>
        /// A hidden string of the program: the start of the Config query that CRUD.WsElvedorPayTrans-AssignedTask.cs closes with the user's number,
        /// a quote and its Deleted filter. Declared only so that its caller compiles; it is not decoded or written here,
        /// so it throws when read (as A.OTWB does).
        /// </summary>
        public static string AdminAppSetting { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// The keys of the messages CRUD.EmployeeNetpay.cs throws (Utils.GetSessionErrorValue(key, Defaults.Lang)); each key is its
        /// name, as the other keys here.
        /// </summary>
        public static string EmployeeNetpayAdd_InvalidColsPassed = "EmployeeNetpayAdd_InvalidColsPassed";
        public static string EmployeeNetpayAdd_InvalidSortDirection = "EmployeeNetpayAdd_InvalidSortDirection";
        public static string EmployeeNetpayAdd_InvalidFilterCol = "EmployeeNetpayAdd_InvalidFilterCol";
        public static string xEmployeeNetpay_DBReadFailed = "xEmployeeNetpay_DBReadFailed";
        public static string xEmployeeNetpay_InvalidPostOldNew = "xEmployeeNetpay_InvalidPostOldNew";
        public static string xEmployeeNetpay_SecurityUpdDel2 = "xEmployeeNetpay_SecurityUpdDel2";

        /// <summary>
        /// What the session values stand as where a session has none: _NULL_ is the SQL null, "null" (CRUD.StaffReportByCustomer-TreatmentProgram.cs writes it
        /// into its UserData query and compares a lower-cased argument with it). _FALSE_ (the answer of its rights check)
        /// and no_session (CRUD.WsAccessApi-WsAccessAuthorizationToken.cs) are hidden strings of the program whose text no file shows: declared only so that
        /// their callers compile, each throws when read (as A.OTWB does).
        /// </summary>
        public static string _NULL_ = "null";
        public static string _FALSE_ { get { throw global::A.OTWB.Hidden(); } }
        public static string no_session { get { throw global::A.OTWB.Hidden(); } }
        #endregion keys
    }
}
