using System.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The semicolon that ends each value of the notification texts and each added condition (BusinessLogic.ReversalRequestProcessing-AddressLocationUsage.cs).</summary>
        public const string Semic = ";";

        /// <summary>The address mailed when a record has no e-mail address of its own (appSettings key DefaultEmail) (BusinessLogic.ReversalRequestProcessing-AddressLocationUsage.cs).</summary>
        public static string DefaultEmail
        {
            get { return ConfigurationManager.AppSettings["DefaultEmail"]; }
        }
    }
}
