// Utils members that brought-in BusinessLogic files call and no file held.
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Whether the external log application is in use (BusinessLogic.Pensioner-Plot.cs mails its plot notices only then): the
        /// appSettings key ExternalLogAppInUse set to true.
        /// </summary>
        public static bool ExternalLogAppInUse
        {
            get { return bool.TryParse(GetConfigValue("ExternalLogAppInUse"), out bool inUse) && inUse; }
        }
    
        /// <summary>
        /// GetConfigValue in the six-argument form BusinessLogic.TruckRouting-UnitsOfMeasure.cs calls it in (GetConfigValue("Host.Url", null, null,
        /// null, " ", " ")): the appSettings value of key, as GetConfigValue(key) gives it; the other arguments pick nothing.
        /// </summary>
        public static string GetConfigValue(string key, object arg1, object arg2, object arg3, string arg4, string arg5)
        {
            return GetConfigValue(key);
        }
    }
}
