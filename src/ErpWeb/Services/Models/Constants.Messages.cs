/*
 * Collects the user-facing texts of the program into the partial Constants: exception messages,
 * the pieces of notification mail subjects and bodies, SMS senders, upload paths, and nested
 * groups of column and procedure names. Callers join these texts to runtime values by plain
 * concatenation, so any leading or trailing spaces and punctuation become part of the output. All
 * members are const, so their text is fixed in every caller at compile time.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Messages, notification texts and the grouped names (Column, SqlColumn, ...).</summary>
    public static partial class Constants
    {
        #region messages of exceptions

        /// <summary>
        /// Several messages share one text under different names: Record not found appears as
        /// RECORD_NOT_FOUND, er_recordsReturedUpdate, DTO_GetFailed and Errors.Recordnotfound.
        /// Editing one of them leaves the others unchanged.
        /// </summary>
        public const string ItemNumberMaxTooLong = "Item number is too long";
        public const string RECORD_NOT_FOUND = "Record not found";
        public const string CURRENT_RECORD_HAS_BEEN_CHANGED_BY_SOMEONE_ELSE = "The current record has been changed by someone else";
        public const string DATA_CONCURRENCY_ERROR = "The record has been changed by another user";
        public const string DATA_TAMPERING = "The record does not match the one read";
        public const string TAG_NOT_VALID = "The value is not valid";
        public const string __NoMatch = "No matching record";
        public const string __OutdatedData = "The record has been changed since it was read";
        public const string __PleaseLoginToContinue = "Please log in to continue";
        public const string ErrorInvalidParameter = "Invalid parameter";
        public const string InvalidOrderNo = "Order number must be an integer";
        public const string Error_DataOwnershipViolation = "You may not change a record of another user";
        public const string er_shipmentAttachmentTypeNameExceeded = "ShipmentAttachmentTypeName is too long";
        public const string er_recordsReturedUpdate = "Record not found";
        public const string er_recordModifiedByCurrentuser = "The record has been changed by another user";
        public const string errShipmentAttachmentTypeUpdatedByOtherUser = "You may not change a record of another user";
        public const string S5 = "DiagnosisName is too long";
        public const string S = "IsInfectious must be an integer";

        public static class ResourceFailureMessage
        {
            public const string DTO_GetFailed = "Record not found";
            public const string DTO_NotValidRowVersion = "The record has been changed by another user";
            public const string DTO_MaintenanceTypeUpdateNotAllowed = "You may not change this record";
            public const string DTO_ExceedCountLimit = "The value is too long";
        }

        public static class Message
        {
            public const string DataOverwritten = "The record has been changed by another user";
            public const string CantUpdateStaff = "You may not change a record of another user";
            public const string SearchTextLimit = "The search text is too long";
        }

        public static class Errors
        {
            public const string Recordnotfound = "Record not found";
            public const string RecordchangedbyanotherSession = "Record changed by another session";
            public const string Cannoteditentryascreatedbyotherusers = "Cannot edit entry as created by other users";
        }

        public static class ERROR_MESSAGES
        {
            public const string YOU_ARE_NOT_ALLOWED_TO_PERFORM_THIS_OPERATION = "You are not allowed to perform this operation";
        }

        #endregion

        #region notifications (mail subjects and bodies, SMS senders)

        /// <summary>
        /// The leading ERP texts end in a space so that a name can follow. For example,
        /// SUBJECT_CHANGE_NOTIFICATION + Courier + SUBJECT_CHANGE_NOTICE gives ERP Courier : CHANGE
        /// NOTIFICATION.
        /// </summary>
        public const string ERPName = "ERP ";
        public const string CONST_FROM_EMAIL_NAME = "ERP ";
        public const string ClientEmailHeader = "ERP Notification";
        public const string SUBJECT_CHANGE_NOTIFICATION = "ERP ";
        public const string SUBJECT_CHANGE_NOTICE = " : CHANGE NOTIFICATION";
        /// <summary>
        /// CHANGE_NOTIFICATION ends in a space for the user's name, and THANK_YOU begins with the
        /// full stop that closes the sentence: with admin, the line reads change notification by
        /// admin. Thank you.
        /// </summary>
        public const string CHANGE_NOTIFICATION = "change notification by ";
        public const string THANK_YOU = ". Thank you.";
        public const string SendMail_Saved = ": a record has been saved.";
        /// <summary>
        /// HtmlLineBreak must itself be a const string, since a const can only be built from
        /// constants. The three record texts are joined at compile time, so each already ends with
        /// the break.
        /// </summary>
        public const string RecordCreated = "Record created" + HtmlLineBreak;
        public const string RecordEdited = "Record modified" + HtmlLineBreak;
        public const string RecordDeleted = "Record deleted" + HtmlLineBreak;
        /// <summary>
        /// The report titles have a space on each side, so they can sit between other words without
        /// extra spacing.
        /// </summary>
        public const string CourierAgentReportTitle = " Courier Agent ";
        public const string CourierServiceTypeReportTitle = " Courier Service Type ";
        public const string CourierServiceProviderReportTitle = " Courier Service Provider ";
        public const string CourierAddressReportTitle = " Courier Address ";

        /// <summary>The sender of the notices' SMS.</summary>
        public const string DefaultPhoneNumber = "ERP";
        /// <summary>
        /// Every SMS sender name below holds the same ERP text, but they are separate constants, so
        /// changing one does not change the others.
        /// </summary>
        public const string GSMSIssuer = "ERP";
        public const string MY_MOBILE = "ERP";
        public const string SME_ERP_SHORT_CODE = "ERP";
        public const string ServiceProviderCode = "ERP";
        public const string AlertTypeApp = "ERP";
        public const string CONST_SMS_COUNTRYCODE_WITHOUT_PLUS = "ERP";

        /// <summary>
        /// UploadPath ends in a slash and UploadFolder does not, so UploadPath + a.pdf gives
        /// ~/Uploads/a.pdf, while UploadFolder needs a separator added. The ~ marks a path relative
        /// to the web application root, which has to be mapped to a server path before any file
        /// access.
        /// </summary>
        public const string UploadPath = "~/Uploads/";
        public const string UploadFolder = "~/Uploads";
        public const string AttachmentPath = "~/Attachments/";

        public static class Icon
        {
            /// <summary>
            /// The icon is raw markup using the Font Awesome classes fa and fa-circle-o. Its
            /// attributes use single quotes, so the whole tag fits in one C# string without
            /// escapes.
            /// </summary>
            public const string CircleBlueOpen = "<i class='fa fa-circle-o text-blue'></i>";
        }

        #endregion

        #region grouped names

        public static class Symbols
        {
            public const string AstrixChar = "*";
        }

        public static class CommonVariables
        {
            /// <summary>
            /// CommonVariables.Zero and Int._0 both hold the text 0, not the number, so they are
            /// used for joining into text.
            /// </summary>
            public const string Zero = "0";
        }

        public static class Int
        {
            public const string _0 = "0";
        }

        /// <summary>Column names of LicenseApplicationProcessing.</summary>
        public static class Column
        {
            /// <summary>
            /// Column lists the columns of LicenseApplicationProcessing with EntryID first, and
            /// every name is bare, with no table prefix or brackets.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string LicenseApplicationFK = "LicenseApplicationFK";
            public const string LicenseApplicationProcessingActionFK = "LicenseApplicationProcessingActionFK";
            public const string ActionBy = "ActionBy";
            public const string DateStarted = "DateStarted";
            public const string DateCompleted = "DateCompleted";
            public const string Notes = "Notes";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }

        public static class Procedures
        {
            public static class ProcedureNames
            {
                public const string LicenseApplicationProcessing = "LicenseApplicationProcessing";
                /// <summary>
                /// LicenseApplicationOfficersByID ends at the equals sign, so the key goes straight
                /// after it: with 42, it reads SELECT * FROM LicenseApplicationProcessing WHERE
                /// EntryID=42. LicenseApplicationOfficersByFilter ends in a space so the
                /// procedure's arguments can follow.
                /// </summary>
                public const string LicenseApplicationOfficersByID = "SELECT * FROM LicenseApplicationProcessing WHERE EntryID=";
                public const string LicenseApplicationOfficersByFilter = "EXEC LicenseApplicationOfficersByFilter ";
            }
        }

        /// <summary>Column names of Category, as listed in an insert.</summary>
        public static class SqlColumn
        {
            /// <summary>
            /// SqlColumn has no EntryID, unlike CommonColumn below, so an insert built from it does
            /// not supply EntryID. CommonColumn's xEntryID serves as the key in an update or a
            /// where clause.
            /// </summary>
            public const string ParentFK = "ParentFK";
            public const string CategoryName = "CategoryName";
            public const string IsHidden = "IsHidden";
            public const string IsDashboard = "IsDashboard";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }

        /// <summary>Column names of Category, as set in an update or compared in a where clause.</summary>
        public static class CommonColumn
        {
            public const string xEntryID = "EntryID";
            public const string xParentFK = "ParentFK";
            public const string xCategoryName = "CategoryName";
            public const string xIsHidden = "IsHidden";
            public const string xIsDashboard = "IsDashboard";
            public const string xCreatedBy = "CreatedBy";
            public const string xCreatedOn = "CreatedOn";
            public const string xUpdatedBy = "UpdatedBy";
            public const string xUpdatedOn = "UpdatedOn";
            public const string xIsDeleted = "IsDeleted";
        }

        #endregion
    }
}
