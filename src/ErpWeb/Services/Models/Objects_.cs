namespace ErpWeb.Services.Models
{
    /// <summary>SQL of tbObjects, read by DataChangeRequest.cs.</summary>
    public static class Objects_
    {
        /// <summary>The SELECT of the row of tbObjects whose EntryID is written after it.</summary>
        public const string SQL_ = "SELECT * FROM [dbo].[tbObjects] WHERE EntryID = ";
    }
}
