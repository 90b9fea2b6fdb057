using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>Names of the databases that the SQL texts qualify their tables with (CRUD.WsBraberexPmtRequest.cs).</summary>
    public static class DBCodes
    {
        /// <summary>The database of the HR host (appSettings key HrHOST).</summary>
        public static string HrHOST
        {
            get { return Utils.GetConfigValue("HrHOST"); }
        }
    }
}
