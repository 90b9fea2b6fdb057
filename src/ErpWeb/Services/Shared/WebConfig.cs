using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Settings read from the appSettings of Web.config (BusinessLogic.Noncorporate*.cs, BusinessLogic.NoticeType.cs, BusinessLogic.629.cs, BusinessLogic.591.cs, BusinessLogic.147.cs, BusinessLogic.317.cs).
    /// </summary>
    public static class WebConfig
    {
        /// <summary>The sender id the SMS notifications go out with (appSettings key SmsSenderId).</summary>
        public static string SmsSenderId => ConfigurationManager.AppSettings["SmsSenderId"];
    }
}
