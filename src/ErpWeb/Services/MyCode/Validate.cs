namespace ErpWeb.Services.MyCode
{
    /// <summary>Checks of values before they are used, read by PgPayment.cs.</summary>
    public static class Validate
    {
        /// <summary>Whether id is the id of a stored record (1 or more).</summary>
        public static bool IDARR(int id)
        {
            return id >= 1;
        }
    }
}
