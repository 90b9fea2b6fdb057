namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SQL pieces of the table classes: the search procedure of ScheduledPayments_Search.cs and the start of the
    /// select by condition of WsSynenexUploadPmtSchHdr (CRUD.WsSynenexUploadPmtSchHdr-WsSynenexUploadPmtSchIn.cs).
    /// </summary>
    public static class SQLs
    {
        public const string SP_ScheduledPayments_List = "ScheduledPayments_List";
        public const string Start = "SELECT * FROM dbo.tbWsSynenexUploadPmtSchHdr WHERE";
    }
}
