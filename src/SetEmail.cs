/*
 * Holds one static email address shared by every caller in the process.
 */
namespace ErpWeb.Services.Models
{
    public static class SetEmail
    {
        public static string EmailAddress = "";
    }
}
