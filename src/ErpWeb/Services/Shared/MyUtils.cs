using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    /// <summary>Helpers of the diagnostic output, read by XSysClient.cs.</summary>
    public static class MyUtils
    {
        /// <summary>The caller's file and line, to start a diagnostic message.</summary>
        public static string LINENUMBER([CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            return System.IO.Path.GetFileName(file) + "(" + line.ToString(System.Globalization.CultureInfo.InvariantCulture) + "): ";
        }
    }
}
