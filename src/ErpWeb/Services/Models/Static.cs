namespace ErpWeb.Services.Models
{
    /// <summary>Fixed texts of the models' URL parameters and JSON (MeetingAttachment.Mapped.cs).</summary>
    public static class Static
    {
        public static class System
        {
            public const string QuestionMark = "?";
            public const string Ampersand = "&";
            public new const string Equals = "=";
            public const string EqualsUrlEncoded = "%3D";

            /// <summary>A quote and the braces of JSON, and their escaped forms.</summary>
            public const string Q = "\"";
            public const string Esc_Q = "\\\"";
            public const string L = "{";
            public const string Esc_L = "\\{";
            public const string R = "}";
            public const string Esc_R = "\\}";

            /// <summary>The parameter of a field without a value: none.</summary>
            public const string NullEntryID = "";
            public const string NullFilename = "";
            public const string NullFileSize = "";
            public const string NullMimeType = "";
            public const string NullNotes = "";
            public const string NullCreatedBy = "";
            public const string NullCreatedOn = "";
            public const string NullUpdatedBy = "";
            public const string NullUpdatedOn = "";
            public const string NullSysRef = "";
        }
    }
}
