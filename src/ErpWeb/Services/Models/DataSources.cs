namespace ErpWeb.Services.Models
{
    /// <summary>Where the user's texts come from (BusinessLogic.LicensedActivity.cs): the culture of the current user.</summary>
    public static class DataSources
    {
        public static string UserCulture => System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
    }
}
