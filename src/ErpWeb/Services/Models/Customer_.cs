namespace ErpWeb.Services.Models
{
    /// <summary>SQL of tbCustomer, read by DataChangeRequest.cs.</summary>
    public static class Customer_
    {
        /// <summary>The SELECT of the row of tbCustomer whose EntryID is written after it.</summary>
        public const string SQL_ = "SELECT * FROM [dbo].[tbCustomer] WHERE EntryID = ";
    }
}
