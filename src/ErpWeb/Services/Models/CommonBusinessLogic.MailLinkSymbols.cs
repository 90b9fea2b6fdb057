namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>The line break between the lines of a mail body (BusinessLogic.CaseHearingType-CaseInvitationAttachment.cs writes "&lt;br&gt;" around it).</summary>
        public const string HTML_LINE_BREAK = "<br>";

        /// <summary>What stands between a URL's scheme and its host (BusinessLogic.CaseHearingType-CaseInvitationAttachment.cs).</summary>
        public const string symmbolsFragmentIdentifier = "://";

        /// <summary>The separator of a physical folder path, turned into "/" when the path becomes a URL (BusinessLogic.CaseHearingType-CaseInvitationAttachment.cs).</summary>
        public const string UPLOAD_PHYSICAL_LANDING_FOLDER_BACKLASH_PATH_FORMAT = @"\";
    }
}
