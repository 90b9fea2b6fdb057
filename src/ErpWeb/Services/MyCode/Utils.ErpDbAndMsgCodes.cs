namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The databases that the data calls name by member (CRUD.TrafficViolationAttachmentType.cs writes its rows to ErpDB.Erp.ToString()).
        /// </summary>
        public enum ErpDB
        {
            Erp
        }

        /// <summary>
        /// The message codes that the data checks throw by name (CRUD.SentChat.cs: throw new Exception(MsgCode.MC1000.ToString())).
        /// </summary>
        public enum MsgCode
        {
            MC1000,
            MC2001,
            MC2010,
            MC5000,
            MC5001
        }

        /// <summary>
        /// A hidden string of the program that CRUD.InsuranceCompany-InsuranceCompanyAttachment.cs takes by coded name (Utils.LI, around its column names).
        /// Declared only so that its callers compile; it is not decoded or written here, so it throws when read.
        /// </summary>
        public static string LI { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// Hidden strings of the program that CRUD.CacAffiliatesRemoved-CacBodMeeting.cs takes by coded name (Utils.SearchAllValue, Utils.PROPERTY_TOKEN).
        /// Declared only so that their callers compile; they are not decoded or written here, so each throws when read.
        /// </summary>
        public static string SearchAllValue { get { throw global::A.OTWB.Hidden(); } }
        public static string PROPERTY_TOKEN { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// Hidden strings of the program that CRUD.XSysMenuCategory-FacilityType.cs puts around its messages (Utils.ArrabicDirection,
        /// Utils.EnglishDirection). Declared only so that their callers compile; they are not decoded or written here.
        /// </summary>
        public static string ArrabicDirection { get { throw global::A.OTWB.Hidden(); } }
        public static string EnglishDirection { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// A hidden string of the program that CRUD.ReminderEmail.cs puts between the arguments of its paging procedure (Utils.sc).
        /// Declared only so that its callers compile; it is not decoded or written here, so it throws when read.
        /// </summary>
        public static string sc { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// The SQL value of a false bit, "0" (CRUD.TitleDocValidationAppn-TitleDocValidationAppnAttachment.cs writes it into IsDeleted and compares the count of its permission
        /// check with it, as its siblings compare with "0").
        /// </summary>
        public static string FalseS { get { return "0"; } }

        /// <summary>
        /// The pieces that CRUD.WsElvedorPayTrans-AssignedTask.cs builds its user query from. AND_KEYWORD is " AND " (between two conditions) and
        /// BOOL_FALSE the SQL value of a false bit, "0" (after "Deleted="). The others (userViewQuery, WHERE_KEYWORD, which
        /// stands between two session values, and the mainViewQuery filters) are hidden strings of the program, declared
        /// only so that their callers compile; they are not decoded or written here, so each throws when read.
        /// </summary>
        public static string userViewQuery { get { throw global::A.OTWB.Hidden(); } }
        public static string WHERE_KEYWORD { get { throw global::A.OTWB.Hidden(); } }
        public static string AND_KEYWORD { get { return " AND "; } }
        public static string mainViewQueryEntryIDFilter { get { throw global::A.OTWB.Hidden(); } }
        public static string mainViewQuerySearchFilter { get { throw global::A.OTWB.Hidden(); } }
        public static string mainViewQueryDeletedFilter { get { throw global::A.OTWB.Hidden(); } }
        public static string BOOL_FALSE { get { return "0"; } }

        /// <summary>
        /// The messages that CRUD.HealthInsuranceHospital-InsuranceBenefits.cs takes by coded name (Utils.Error.NoResult ...), hidden strings of the program:
        /// declared only so that their callers compile; they are not decoded or written here, so each throws when read.
        /// </summary>
        public static class Error
        {
            public static string NoResult { get { throw global::A.OTWB.Hidden(); } }
            public static string Concurrency { get { throw global::A.OTWB.Hidden(); } }
            public static string LinkingError { get { throw global::A.OTWB.Hidden(); } }
        }

        /// <summary>
        /// A hidden-string accessor of the program: CRUD.EmployeeNetpay.cs takes its messages by session key and language
        /// (GetSessionErrorValue(Sessions.X, Defaults.Lang)). Declared only so that its callers compile; the strings are
        /// not decoded here and no decoder is written, so it throws when called (as A.OTWB does).
        /// </summary>
        public static string GetSessionErrorValue(string key, string lang) { throw global::A.OTWB.Hidden(); }

        /// <summary>
        /// A hidden string of the program that CRUD.SchoolFeesYear-HotelAttachment.cs compares the answer of its permission check with
        /// (Utils.SpecialValues.NULL). Declared only so that its callers compile; the string is not decoded or written
        /// here, so it throws when read (as A.OTWB does).
        /// </summary>
        public static class SpecialValues
        {
            public static string NULL { get { throw global::A.OTWB.Hidden(); } }
        }
    }
}
