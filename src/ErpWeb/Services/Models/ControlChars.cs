namespace ErpWeb.Services.Models
{
    /// <summary>Single characters as strings, read by BiometricIrisAttachmentType.cs.</summary>
    public static class ControlChars
    {
        public const string Quote = "\"";
        public const string Lbrace = "{";
        public const string Rbrace = "}";
        public const string Lt = "<";
    }
}
