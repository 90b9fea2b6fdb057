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

        /// <summary>
        /// The value, or for null (and DBNull) the empty value of the type named (e.g. "System.String": "", a value
        /// type: its default), so that the caller's ToString() never fails (BusinessLogic_CourierAgent.cs).
        /// </summary>
        public static object NullVal(object value, string typeName)
        {
            if (value != null && !(value is System.DBNull))
                return value;
            System.Type type = System.Type.GetType(typeName);
            if (type == null || type == typeof(string))
                return string.Empty;
            return type.IsValueType ? System.Activator.CreateInstance(type) : string.Empty;
        }
    }
}
