namespace ErpWeb.Services.Models
{
    /// <summary>Default texts of the CRUD classes: SQL pieces, the "no value" text and display names (CRUD.CorporateLocationAttachmentType.cs, CRUD.StaffReportIssues-StampDuty.cs, CRUD.VehicleAttachment.cs, CRUD.EmployeeNetpay.cs).</summary>
    public static class Defaults
    {
        public const string SqlAnd = " AND ";
        public const string sqlComa = ", ";
        /// <summary>The text of a filter argument that is not set.</summary>
        public const string Value = "null";
        public const string PK_DisplayName = "EntryID";
        public const string _DisplayNameFKPrefix = "";
        /// <summary>The language of the messages.</summary>
        public const string Lang = "en";
    }
}
