namespace ErpMvcJQueryVb
{
    /// <summary>
    /// Text pieces of the models' URL-parameter text (ProjectReportingAttachmentType.cs).
    /// </summary>
    public static class Utils
    {
        /// <summary>Separator between the name=value pairs of the URL parameters (ToStringJson puts "," in its place).</summary>
        public const string sApp = "&";
    }
}
