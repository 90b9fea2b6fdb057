namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        // The column names of VehicleLicenseFeeAttachment as CRUD.VehicleLicenseFee.cs lists them (", Filename", the list cut off with
        // Substring(2)), their assignments (", Filename=") and " ORDER BY ".
        public const string SQLcolumnAttachmentType = ", AttachmentType";
        public const string SQLcolumnCreatedBy = ", CreatedBy";
        public const string SQLcolumnCreatedOn = ", CreatedOn";
        public const string SQLcolumnFileSize = ", FileSize";
        public const string SQLcolumnFilename = ", Filename";
        public const string SQLcolumnMimeType = ", MimeType";
        public const string SQLcolumnNotes = ", Notes";
        public const string SQLcolumnSysRowVersion = ", SysRowVersion";
        public const string SQLcolumnUpdatedBy = ", UpdatedBy";
        public const string SQLcolumnUpdatedOn = ", UpdatedOn";
        public const string SQLcolumnVehicleLicenseFeeFK = ", VehicleLicenseFeeFK";
        public const string SQLorderBy = " ORDER BY ";
        public const string SQLvalueAttachmentType = ", AttachmentType=";
        public const string SQLvalueCreatedBy = ", CreatedBy=";
        public const string SQLvalueCreatedOn = ", CreatedOn=";
        public const string SQLvalueFileSize = ", FileSize=";
        public const string SQLvalueFilename = ", Filename=";
        public const string SQLvalueMimeType = ", MimeType=";
        public const string SQLvalueNotes = ", Notes=";
        public const string SQLvalueSysRowVersion = ", SysRowVersion=";
        public const string SQLvalueUpdatedBy = ", UpdatedBy=";
        public const string SQLvalueUpdatedOn = ", UpdatedOn=";
        public const string SQLvalueVehicleLicenseFeeFK = ", VehicleLicenseFeeFK=";

        // The SQL pieces that CRUD.VehicleTestFee-VehicleTestAttachmentType.cs takes from Constants: "null" (what an argument is compared with, lower-cased,
        // and the value of an empty column), the ", " between list items (cut off with Substring(2)) and the quote.
        public const string NL = "null";
        public const string SC = ", ";
        public const string QT = "'";
    }
}
