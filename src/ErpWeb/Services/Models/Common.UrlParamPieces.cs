/*
 * Defines an attribute that makes a member required with a message the caller supplies, and the
 * text pieces used to build URL parameter strings and to escape them in JSON form.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>A required value, with the message given.</summary>
        [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
        public class IsRequiredAttribute : RequiredAttribute
        {
            public IsRequiredAttribute(string errorMessage)
            {
                // Sets the inherited ErrorMessage, so a failed required check reports this text
                // instead of the default RequiredAttribute message.
                ErrorMessage = errorMessage;
            }
        }

        #region pieces of URL parameters (ToStringUrlParameters) and of their JSON form

        public const string UrlParamBegin = "?";
        public const string UrlParamQuote = "'";
        public const string UrlParamSeparator = ",";
        public const string UrlParamQuoteNoSeparator = "'";
        /// <summary>
        /// Joined at compile time into 'null', that is, a quoted null followed by the comma
        /// separator.
        /// </summary>
        public const string UrlParamQuoteAndNullAndSeparator = UrlParamQuote + "null" + UrlParamQuote + UrlParamSeparator;
        public const string SLASH = "/";
        public const string ESCAPED_SLASH = "\\/";
        public const string BACK_SLASH = "\\";
        public const string ESCAPED_BACK_SLASH = "\\\\";
        public const string JSON_QUOTE = "\"";
        public const string JSON_QUOTE_SUBSTITUTION = "\\\"";
        public const string SINGLE_QUOTE = "'";
        public const string WHITE_SPACE = " ";

        #endregion
    }
}
