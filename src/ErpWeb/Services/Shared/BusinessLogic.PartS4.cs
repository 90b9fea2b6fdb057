namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The "/" between the parts of a URL (BusinessLogic.529.cs).</summary>
        internal const string httpForwardSlashString = "/";
    }
}
