using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>Separators of the card text of a record: between fields and between name and value (VehicleOwnershipChange*.cs).</summary>
        public const string SplitCard1 = ", ";
        public const string SplitCard2 = ": ";

        /// <summary>The URL parameter separator and the braces around a parent's parameters (PrepaidParkingAttachmentType.cs).</summary>
        public const string AmpersandText = "&";
        public const string LeftCurlyBracket = "{";
        public const string RightCurlyBracket = "}";

        /// <summary>
        /// Pieces of the URL parameters of PayrollFilingConfig.cs / PensionEntitlement-PensionEntitlement_Search.cs: the start, the separator between
        /// name=value pairs, the quote around a text value and its escaped form, and the markers that ToString,
        /// ToStringJson and ToStringUrl replace (SetToSSO: "false", urlParamNull: "null", trueFalse: the end).
        /// </summary>
        public const string urlParamBool = "?";
        public const string Sep1 = "&";
        public const string Sep = "'";
        public const string _Sep = "\\'";
        public const string SetToSSO = "{SetToSSO}";
        public const string urlParamNull = "{null}";
        public const string trueFalse = "{trueFalse}";

        /// <summary>Model names (PayHistoryStaging.Mapped.cs).</summary>
        public enum Enm
        {
            PayHistoryStaging
        }

        /// <summary>The DataCure database, prefix of the data procedures (PayHistoryStaging.Mapped.cs).</summary>
        public const string DataCure = "DataCure";

        /// <summary>
        /// A hidden string of the program, taken by its code (WsRmtReqLinkAccountIn*.cs). Declared only so that its
        /// callers compile: the strings are not in this repository and are not decoded here, so it throws when called.
        /// </summary>
        public static string BOCO(string code)
        {
            throw A.OTWB.Hidden();
        }

        /// <summary>The text trimmed; null gives "" (DonationRequest.cs).</summary>
        public static string valTrim(string value)
        {
            return value == null ? "" : value.Trim();
        }

        /// <summary>The parts trimmed and joined with single spaces; null and empty parts are left out (SchoolCertificateIssued.Mapped.cs).</summary>
        public static string TrimJoin(this string[] parts)
        {
            return string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
        }

        /// <summary>
        /// The function run again after delayMilliseconds when it throws, at most retries times in all; the last
        /// exception is thrown (SkypeTopic.Mapped.cs).
        /// </summary>
        public static Func<Task<T>> RetryIfExceptionAsync<T>(this Func<T> func, int delayMilliseconds, int retries)
        {
            return async () =>
            {
                for (int attempt = 1; ; attempt++)
                {
                    try
                    {
                        return func();
                    }
                    catch (Exception) when (attempt < retries)
                    {
                        await Task.Delay(delayMilliseconds).ConfigureAwait(false);
                    }
                }
            };
        }
    }
}
