using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Settings read from the appSettings of Web.config (BusinessLogic.Noncorporate*.cs, BusinessLogic.NoticeType.cs, BusinessLogic.CorrespondenceAttachment-CorrespondenceMode.cs, BusinessLogic.BoreHole-BoreHoleCriteria.cs, BusinessLogic.WsStanbicAccountStmtDetail-WsZbCibUploadService.cs, BusinessLogic.VacancyProcessing-VatIn.cs).
    /// </summary>
    public static class WebConfig
    {
        /// <summary>The sender id the SMS notifications go out with (appSettings key SmsSenderId).</summary>
        public static string SmsSenderId => ConfigurationManager.AppSettings["SmsSenderId"];
    }
}
