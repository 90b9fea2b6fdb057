namespace ErpWeb.Services.Models
{
    /// <summary>The separators of URL parameters, unencoded.</summary>
    public static class Sets
    {
        /// <summary>Between a parameter's name and its value.</summary>
        public const string MyUrlParameterEqualTo = "=";

        /// <summary>Between two parameters.</summary>
        public const string MyUrlParameterAnd = "&";
    }
}
