using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>Settings of the application in Web.config appSettings (BusinessLogic.215.cs).</summary>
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
