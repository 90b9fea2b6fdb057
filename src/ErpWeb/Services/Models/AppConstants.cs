using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Pieces of the SQL texts and the column names of SubscriptionServiceFeatures (CRUD.SubscriptionService.cs), and settings of the
    /// notifications (BusinessLogic.BalanceCheck-BankAccountBalance.cs).
    /// </summary>
    public static class AppConstants
    {
        public const string NULL = "null";
        public const string Zero = "0";
        public new const string Equals = " = ";

        public const string SubscriptionServiceFK = "SubscriptionServiceFK";
        public const string SubscriptionFeaturesFK = "SubscriptionFeaturesFK";
        public const string ConfigMinValue = "ConfigMinValue";
        public const string ConfigMaxValue = "ConfigMaxValue";
        public const string Notes = "Notes";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
        public const string IsDeleted = "IsDeleted";

        /// <summary>The sender code of the text messages (appSettings key DefaultSmsCode).</summary>
        public static string DefaultSmsCode
        {
            get { return Utils.GetConfigValue("DefaultSmsCode"); }
        }

        /// <summary>The virtual folder under which the files of the records are kept (appSettings key ServerBaseFolder).</summary>
        public static string ServerBaseFolder
        {
            get { return Utils.GetConfigValue("ServerBaseFolder"); }
        }
    }
}
