namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD.PaymentMethod.cs).</summary>
    public static class DatabaseTables
    {
        public const string PaymentMethod = "tbPaymentMethod";
    }
}
