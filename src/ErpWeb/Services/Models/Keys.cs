using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>Keys of the messaging services, from the appSettings of Web.config (BusinessLogic.WsRmtSinglePaymentReqHdr-WsRmtValidateLinkAccountReqIn.cs).</summary>
    public static class Keys
    {
        /// <summary>The short code the SMS of the mobile money notices are sent from (appSettings key SolnerelShortCode).</summary>
        public static string SolnerelShortCode
        {
            get { return ConfigurationManager.AppSettings["SolnerelShortCode"] ?? ""; }
        }
    }
}
