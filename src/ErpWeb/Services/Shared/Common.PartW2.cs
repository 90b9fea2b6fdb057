namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>The search procedure of the _Search models (ApplicationSubmittedProcessingException_Search.2.cs).</summary>
        public static class Search
        {
            public static string SysDataSP()
            {
                return ErpWeb.Services.MyCode.Consts.SysDataSP;
            }
        }
    }
}
