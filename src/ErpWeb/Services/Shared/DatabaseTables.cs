namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD.780.cs).</summary>
    public static class DatabaseTables
    {
        public const string PaymentMethod = "tbPaymentMethod";
    }
}
