namespace ErpWeb.Services.MyCode
{
    public static class defaultExtensions
    {
        /// <summary>
        /// The text of a value; null gives empty text.
        /// </summary>
        public static string ToSafeString(this object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
