using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>Settings of the application in Web.config appSettings, as BusinessLogic.BillBoardBooking-BillComplaints.cs reads them.</summary>
    public static class AppSettingManager
    {
        /// <summary>The virtual root the attachment links are made relative to (appSettings key AttachmentPhysicalPath).</summary>
        public static string AttachmentPhysicalPath
        {
            get { return Utils.GetConfigValue("AttachmentPhysicalPath"); }
        }
    }
}
