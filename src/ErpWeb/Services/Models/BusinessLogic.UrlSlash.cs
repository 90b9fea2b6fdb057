namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The "/" between the parts of a URL (BusinessLogic.CaseHearingType-CaseInvitationAttachment.cs).</summary>
        internal const string httpForwardSlashString = "/";
    }
}
