namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Application-wide state read by BusinessLogic: Shop, the data context of the shop's tables.
    /// </summary>
    public static class AppState
    {
        /// <summary>A new context over the application's database (one per use, as EF contexts are not shared between threads).</summary>
        public static ShopDb Shop => new ShopDb();
    }
}
