using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>Whether the RCM process (EBS RCM e-mail) is switched on for the client (appSettings key UseEbsRcmEmailForAbcClient,
        /// true/false or 1/0; off when missing) (BusinessLogic.StaffActivityReport.cs, BusinessLogic.InvoiceRequest-InvoiceRequestAttachmentType.cs).</summary>
        public static bool UseEbsRcmEmailForAbcClient()
        {
            return Utils.GetDBBool(Utils.GetConfigValue("UseEbsRcmEmailForAbcClient"));
        }

        /// <summary>Settings of the application in Web.config appSettings (BusinessLogic.HotelAmenity-MedicalHospitalFee.cs).</summary>
        public static class AppSetting
        {
            /// <summary>The virtual folder of the documents (appSettings key DocumentsRelativePath), ending in '/'.</summary>
            public static string DocumentsRelativePath
            {
                get { return Utils.GetConfigValue("DocumentsRelativePath"); }
            }
        }
    }
}
