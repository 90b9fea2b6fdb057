using System;

namespace ErpWeb.Services.Models
{
    /// <summary>An error of the ERP, with a message for the user.</summary>
    public class ErpException : Exception
    {
        public ErpException(string message) : base(message)
        {
        }
    }
}
