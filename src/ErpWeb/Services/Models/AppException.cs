using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// An error the application reports to the user (e.g. a posted name that matches no row), thrown by BusinessLogic.ValidateBeforePost.
    /// </summary>
    public class AppException : Exception
    {
        public AppException(string message) : base(message)
        {
        }
    }
}
