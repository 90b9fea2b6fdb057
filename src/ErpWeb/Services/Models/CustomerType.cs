namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Types of customer records (Customer Type column).
    /// </summary>
    public enum CustomerType
    {
        MWVA
    }

    public static class CustomerTypeExtensions
    {
        /// <summary>The text the database stores for the type.</summary>
        public static string DatabaseValue(this CustomerType type)
        {
            return type.ToString();
        }
    }
}
