namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>
        /// Menu names of the model classes (the prefix "ti_" + menu + "_" of their item names).
        /// </summary>
        public static partial class Config
        {
            public const string Menu_ComplianceReportAttachmentType = "ComplianceReportAttachmentType";
        }
    }
}
