/*
 * Fixed English texts held as public constants. The first group gives the text shown for an absent
 * value, the second the messages for bad input, missing records, concurrent changes and denied
 * access, and the third the labels and headings that notification text is built from. Several
 * names share one text, so the message alone does not show which constant was used. Being const,
 * every value is compiled into each caller.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Messages of the CRUD classes' exceptions and the texts of their notifications.</summary>
    public static class Messages
    {
        #region values

        /// <summary>The text of a parameter that is not given.</summary>
        public const string T_0 = "null";
        /// <summary>
        /// Like T_0, this is the four-letter text null, not a null reference. string.IsNullOrEmpty
        /// returns false for it, and a real null does not compare equal to it.
        /// </summary>
        public const string NotApplicable = "null";

        #endregion

        #region exceptions

        public const string InvalidInputParameter = "Invalid input parameter";
        public const string INVALID_VALUE = "Invalid value";
        public const string APPLICATION_NUMBER_MUST_BE_INTEGER = "Application number must be an integer";
        public const string APPLICATION_ENTRY_NO_MUST_BE_INTEGER = "Application entry number must be an integer";
        public const string APPLICATION_DATE_IS_NOT_CORRECT = "Application date is not correct";
        public const string EmailExceedsMaxSize = "Email is too long";
        public const string MSG0575 = "Module is too long";
        public const string PatientProfileAttachmentType_NameMaxLengthOver = "PatientProfileAttachmentTypeName is too long";
        public const string Data_not_found = "Data not found";
        public const string RecordnotExists = "Record does not exist";
        /// <summary>
        /// E_NOENTRY and MSG0045 hold the same text, so a message reading "Record not found" cannot
        /// tell them apart. Each is its own constant, so editing one leaves the other unchanged.
        /// </summary>
        public const string E_NOENTRY = "Record not found";
        public const string MSG0045 = "Record not found";
        public const string CommError = "Record not found";
        public const string RecordAlreadyDeleted = "Record has already been deleted";
        public const string DataHasBeenModifiedOrDeleted = "Data has been modified or deleted by another user";
        public const string RecordAlreadyModified = "Record has already been modified by another user";
        public const string DataHasBeenModified = "Data has been modified by another user";
        public const string Data_has_been_updated_by_other_user = "Data has been updated by another user";
        public const string DataChanged = "Data has been changed by another user";
        public const string Editedbyanotheruser = "Edited by another user";
        /// <summary>
        /// OldVersionChanged and MSG0174 hold identical text as separate constants, so each must be
        /// edited on its own to keep them alike.
        /// </summary>
        public const string OldVersionChanged = "The record has been changed since it was read";
        public const string MSG0174 = "The record has been changed since it was read";
        public const string RecordIsLocked = "Record is locked";
        /// <summary>
        /// RecordOfTheUserCantUpdate and NoEditByOtherusers are identical, and so are AccessDenied
        /// and MSG0085. Changing one constant of such a pair does not change its twin.
        /// </summary>
        public const string RecordOfTheUserCantUpdate = "You may not change a record of another user";
        public const string NoEditByOtherusers = "You may not change a record of another user";
        public const string User_not_allowed_to_update = "User not allowed to update";
        public const string NoPrivileges = "No privileges";
        public const string AccessDenied = "Access denied";
        public const string MSG0085 = "Access denied";
        public const string E_NOTGROUPMANAGER = "You are not the manager of the group";
        public const string X_POSTED_REJECTED = "Posted records may not be changed";

        #endregion

        #region notifications

        /// <summary>
        /// WeldafenMsg ends with a space while YesStatusMsg does not, so text appended to
        /// WeldafenMsg is already separated: WeldafenMsg + "x" gives "ERP x".
        /// </summary>
        public const string WeldafenMsg = "ERP ";
        /// <summary>The sender of the notices' SMS.</summary>
        public const string YesStatusMsg = "ERP";
        /// <summary>
        /// The note texts begin with a space, so YesStatusMsg + PaymentNoteMsg gives "ERP : payment
        /// notification".
        /// </summary>
        public const string AuthorizationNoteMsg = " : authorization notification";
        public const string ItemNoteMsg = " : item notification";
        public const string PaymentNoteMsg = " : payment notification";
        /// <summary>
        /// Each label ends in a colon and a space, so a value can follow it directly: EntryIDMsg +
        /// 42 gives "Entry ID: 42".
        /// </summary>
        public const string EntryIDMsg = "Entry ID: ";
        public const string CreatedByIDMsg = "Created by: ";
        public const string ModifiedByIDMsg = "Modified by: ";
        public const string DeletedByMsg = "Deleted by: ";
        public const string SysRefMsg = "System ref: ";
        public const string NotesMsg = "Notes: ";
        public const string FormqFKMsg = "Form Q: ";
        public const string FormqDutyAssessmentFKMsg = "Form Q duty assessment: ";
        public const string DestinationPortFKMsg = "Destination port: ";
        public const string ClearanceDateMsg = "Clearance date: ";
        public const string CarrierFKMsg = "Carrier: ";
        public const string ClearingAgentFKMsg = "Clearing agent: ";
        public const string DutyAssessedMsg = "Duty assessed: ";
        public const string DateAssessedMsg = "Date assessed: ";
        public const string ExpectedPaymentDateMsg = "Expected payment date: ";
        public const string AmountPaidMsg = "Amount paid: ";
        public const string DatePaidMsg = "Date paid: ";
        public const string PayerBankAccountFKMsg = "Payer bank account: ";
        public const string PayeeBankAccountFKMsg = "Payee bank account: ";
        public const string ItemDescriptionMsg = "Item description: ";
        public const string QuantityMsg = "Quantity: ";
        public const string UnitsOfMeasureFKMsg = "Units of measure: ";
        public const string UnitCostMsg = "Unit cost: ";
        /// <summary>
        /// This label is plain text like the others. Appending a bool uses bool.ToString, so
        /// IsDiscountMsg + true gives "Discount: True".
        /// </summary>
        public const string IsDiscountMsg = "Discount: ";

        #endregion
    }
}
