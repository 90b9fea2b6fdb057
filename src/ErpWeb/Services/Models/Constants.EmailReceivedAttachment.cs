/*
 * Extends the partial Constants with two partial nested classes: default texts for the Sys
 * columns, and select texts that read every column of every row of the two email-attachment
 * tables. The selects have no WHERE or ORDER BY, so the database decides the order of the rows.
 */
namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>Default values of the Sys columns (EmailReceivedAttachment*.cs).</summary>
        public static partial class Numbers
        {
            public const string SysDataDefaultValue = "";
            public const string SysRefDefaultValue = "";
        }

        /// <summary>The models' select SQL (EmailReceivedAttachment.cs, EmailReceivedAttachmentType.cs).</summary>
        public static partial class SQL
        {
            public const string SelectEmailReceivedAttachmentSQL = "SELECT * FROM tbEmailReceivedAttachment";
            public const string SelectEmailReceivedAttachmentTypeSQL = "SELECT * FROM tbEmailReceivedAttachmentType";
        }
    }
}
