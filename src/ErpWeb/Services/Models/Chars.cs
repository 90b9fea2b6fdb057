namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The marks that the ToString forms of the models put in place of URL punctuation.
    /// </summary>
    public static class Chars
    {
        public const string _sysTilda = "~";
        public const string _sysAmpersand = "&";
        public const string _sysEqual = "=";
        public const string _sysOpBraces = "{";
        public const string _sysClBraces = "}";
    }
}
