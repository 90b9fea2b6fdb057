using System;

namespace ErpWeb.Services.Models
{
    public static class GeneralHelpers
    {
        /// <summary>A validation failure whose message is shown to the user.</summary>
        public class ExceptionHandler : Exception
        {
            public ExceptionHandler(string message) : base(message)
            {
            }
        }
    }
}
