/*
 * Two string extensions: a negated null-or-empty test, and long.Parse, which throws on bad input.
 */
namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        public static bool IfNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static long ToLongI(this string value)
        {
            return long.Parse(value);
        }
    }
}
