namespace ErpWeb.Services.Models
{
    /// <summary>Names of the NewsComment table and of its columns, for the SQL the CRUD writes (CRUD.NewsComment-NewsAttachmentType.cs).</summary>
    public static class DbName
    {
        public const string CreateNewsComment = "[dbo].[tbNewsComment]";
        public const string Body = "Body";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string IsActive = "IsActive";
        public const string IsDeleted = "IsDeleted";
        public const string NewsFK = "NewsFK";
        public const string Title = "Title";
        public const string UserDataFK = "UserDataFK";
        public const string booIsLocked = "booIsLocked";
        public const string downVoteCount = "downVoteCount";
        public const string upVoteCount = "upVoteCount";
    }
}
