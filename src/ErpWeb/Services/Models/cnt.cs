/*
 * Holds caption texts as compile-time constants, each formed from its identifier by turning every
 * underscore into a space, so Entry_ID reads "Entry ID" and Licensed_Activity_Attachment_Type_Name
 * reads "Licensed Activity Attachment Type Name".
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Captions of the rows of the notification mails (BusinessLogic.LicenseRevocation.cs, BusinessLogic.LicenseFeePayments.cs, BusinessLogic.LicensedActivityAttachmentType.cs):
    /// each is the name it stands for, written out in words.
    /// </summary>
    public static class cnt
    {
        /// <summary>
        /// Because each value is const, it is copied into every calling assembly at compile time,
        /// so editing a caption here takes effect elsewhere only after those callers are rebuilt.
        /// </summary>
        public const string Amount = "Amount";
        public const string Bank_Account = "Bank Account";
        public const string Created_By = "Created By";
        public const string Credit_Payment = "Credit Payment";
        public const string Currency = "Currency";
        public const string Date_Reinstated = "Date Reinstated";
        public const string Date_Revoked = "Date Revoked";
        public const string Deleted_By = "Deleted By";
        public const string Entry_ID = "Entry ID";
        public const string Is_Required = "Is Required";
        public const string License_Application = "License Application";
        public const string License_Fee = "License Fee";
        public const string Licensed_Activity_Attachment_Type_Name = "Licensed Activity Attachment Type Name";
        public const string Paid_By = "Paid By";
        public const string Payment_Reference = "Payment Reference";
        public const string Revocation_Reason = "Revocation Reason";
        public const string Sys_Ref = "Sys Ref";
        public const string Trans_Date = "Trans Date";
        public const string Updated_By = "Updated By";
        public const string Value_Date = "Value Date";
    }
}
