using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>Messages of the row checks before an update.</summary>
        public const string MsgUpdateCheckError = "The record was not found.";
        public const string MsgDBVersionConflict = "The record was changed by another user. Please reload it.";

        /// <summary>
        /// Whether the text holds a digit.
        /// </summary>
        public static bool HasNumeric(string value)
        {
            return value != null && value.Any(char.IsDigit);
        }

        /// <summary>
        /// The program's hidden string of this code. Declared only so that its callers compile: the strings are not in
        /// this repository and are not decoded here, so it throws when called.
        /// </summary>
        public static string I(string code)
        {
            throw A.OTWB.Hidden();
        }

        /// <summary>
        /// Hidden strings of the program that callers take by coded name (Utils.U, Utils.fl). Declared only so that
        /// their callers compile: each throws when read.
        /// </summary>
        public static string U { get { throw A.OTWB.Hidden(); } }
        public static string fl { get { throw A.OTWB.Hidden(); } }

        /// <summary>
        /// The culture in which numbers go into SQL text.
        /// </summary>
        public static readonly System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Query of the Config entries of a user: ServerConfigPrefix + user's EntryID + ServerConfigPostfix.
        /// </summary>
        public static string ServerConfigPrefix = "SELECT * FROM [dbo].[vwConfig] WHERE EntryID = ";
        public static string ServerConfigPostfix = " AND IsDeleted = 0";

        /// <summary>
        /// The web-services database, as the queries of WsUniversalRequestTrans name it.
        /// </summary>
        public static string ERPDB1()
        {
            return "[$Prefix$_WebServices]";
        }

        /// <summary>
        /// The action whose right the user-rights check looks up (its number goes into the query).
        /// </summary>
        public enum CheckPointAction
        {
            Create = 1
        }

        /// <summary>
        /// Whose data a right covers (its number goes into the user-rights query).
        /// </summary>
        public enum AuthorizationType
        {
            OwnerData = 1
        }
    }
}
