namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Utils' lookup of the program's hidden resource strings by class and key. Declared only so that its callers
    /// compile: the strings are not in this repository and are not decoded here, so it throws when called.
    /// </summary>
    public static partial class Utils
    {
        public static string GetRes(string resourceClass, string key)
        {
            throw A.OTWB.Hidden();
        }
    }
}
