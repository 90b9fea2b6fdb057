namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the database tables (CRUD.1155.cs).</summary>
    public static class Tables
    {
        public const string PgPayment = "tbPgPayment";
    }
}
