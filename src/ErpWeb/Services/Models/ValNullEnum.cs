namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Values that stand in for a missing session value in the SQL the models build.
    /// </summary>
    public static class ValNullEnum
    {
        /// <summary>
        /// An entry id no record has (Utils.INVALID_INT_POSITIVE as text).
        /// </summary>
        public const string InIEntryIDError = "-1";
    }
}
