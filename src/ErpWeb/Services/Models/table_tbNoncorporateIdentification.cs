namespace ErpWeb.Services.Models
{
    /// <summary>The table tbNoncorporateIdentification and its select, read by NoncorporateIdentificationBASE.cs.</summary>
    public static class table_tbNoncorporateIdentification
    {
        public const string TableName = "tbNoncorporateIdentification";
        public const string SelectSQL = "SELECT * FROM " + TableName;
    }
}
