namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the database objects of the schema Sys read by the entity classes, and the exception log.</summary>
    public static class Sys
    {
        /// <summary>Start of a stored procedure call.</summary>
        public const string SqlScripObt = "EXEC ";

        /// <summary>The SQL values of a zero number and of a false bit (CRUD.SchoolAdmissions.cs).</summary>
        public const string Zero = "0";
        public const string False = "0";

        /// <summary>A page size that takes every row (CRUD.VesselNameAppnProcessingAction-VesselNameAppnProcessingException.cs).</summary>
        public const int MaxRecords = int.MaxValue;

        public const string InsuranceSubscription_Sel = "Sys.InsuranceSubscription_Sel";
        public const string InsuranceRatingItem_Search = "Sys.InsuranceRatingItem_Search";

        /// <summary>The configuration table, the document security procedure and its parameters (CRUD.Wedding-WeddingAttachment.cs).</summary>
        public const string Config = "Sys.Config";
        public const string DocSecurityGet = "Sys.DocSecurityGet";
        public const string UserEntryID = "@UserEntryID";
        public const string sp_Session_ID = "@sp_Session_ID";
        public const string UserSecurityID = "@UserSecurityID";

        /// <summary>The data procedure (its name as a string) and the data procedures of single entities.</summary>
        public static readonly DataSPNames DataSP = new DataSPNames();

        public sealed class DataSPNames
        {
            public readonly string TaxTransTaxNuban = "sys_DataSP_TaxTransTaxNuban";
            public readonly string TaxTransTaxDetails = "sys_DataSP_TaxTransTaxDetails";

            public override string ToString() { return ErpWeb.Services.MyCode.Consts.SysDataSP; }

            public static implicit operator string(DataSPNames names) { return names == null ? null : names.ToString(); }
        }

        /// <summary>Tables of the schema System (read with nameof).</summary>
        public static class System
        {
            public const string tbReminderPhone_PERI = "tbReminderPhone_PERI";
            public const string tbSchoolManager_PERI = "tbSchoolManager_PERI";
        }

        /// <summary>The SQL markers and messages of CRUD.PensionerVerificationAttachment.cs, named by their text.</summary>
        public const string AndClause = " AND ";
        public const string EqualsOperator = " = ";
        public const string InvalidSearchText = "Invalid search text.";
        public const string PleaseEnterUpTo250CharactersInTheSearchText = "Please enter up to 250 characters in the search text.";
        public const string RecordNotFound = "Record not found.";
        public const string TheRecordHasBeenModifiedRefreshAndTryAgain = "The record has been modified. Refresh and try again.";
        public const string NonCreatorOrNonAdminCannotEditIfCreatorIsActive = "Non-creator or non-admin cannot edit if creator is active.";

        /// <summary>
        /// The key marker and the SQL pieces of the pensioner verification attachments that CRUD.PensionerVerificationAttachment.cs builds its
        /// statements from. Hidden strings of the program: declared only so that their callers compile; they are not
        /// in this repository, so each throws when read.
        /// </summary>
        public static string EntryId { get { throw global::A.OTWB.Hidden(); } }

        public static class PensionerVerificationAttachment
        {
            public static string EntryId { get { throw global::A.OTWB.Hidden(); } }
            public static string PensionerVerificationFk { get { throw global::A.OTWB.Hidden(); } }
            public static string Filename { get { throw global::A.OTWB.Hidden(); } }
            public static string FileSize { get { throw global::A.OTWB.Hidden(); } }
            public static string MimeType { get { throw global::A.OTWB.Hidden(); } }
            public static string Notes { get { throw global::A.OTWB.Hidden(); } }
            public static string AttachmentType { get { throw global::A.OTWB.Hidden(); } }
            public static string UpdatedBy { get { throw global::A.OTWB.Hidden(); } }
            public static string UpdatedOn { get { throw global::A.OTWB.Hidden(); } }
            public static string IsDeleted { get { throw global::A.OTWB.Hidden(); } }
            public static string SysRowVersion { get { throw global::A.OTWB.Hidden(); } }
        }

        /// <summary>
        /// Writes an exception report of a module to the log.
        /// </summary>
        public static void Exception_Add(string module, string title, string exceptionReport, int userEntryID)
        {
            Utils.LogError(null, module + ": " + title + " (user " + userEntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + ")" + global::System.Environment.NewLine + exceptionReport);
        }
    }
}
