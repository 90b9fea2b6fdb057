namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table and column names of the tables written by the CRUD classes (CRUD.PublicEventPermit-PublicEventPermitAttachment.cs): each column holder holds the column it names.
    /// </summary>
    public static class TablesLogic
    {
        public static class tPublicEventPermitAttachment
        {
            public const string TableName = "tbPublicEventPermitAttachment";
            public const string AttachmentType = "AttachmentType";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string EntryID = "EntryID";
            public const string FileSize = "FileSize";
            public const string Filename = "Filename";
            public const string IsDeleted = "IsDeleted";
            public const string MimeType = "MimeType";
            public const string Notes = "Notes";
            public const string PublicEventPermitFK = "PublicEventPermitFK";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
        }
    }
}
