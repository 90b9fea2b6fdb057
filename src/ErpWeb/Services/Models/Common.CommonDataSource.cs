namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>The data source of the models (ConfidentialReportAttachment.cs).</summary>
        public static class CommonDataSource
        {
            public const string SysDataSP = ErpWeb.Services.MyCode.Consts.SysDataSP;
        }
    }
}
