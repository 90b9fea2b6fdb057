using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Hidden strings of the program that callers take by coded name (Utils.W1, Utils.P2, Utils.C0 ... in
        /// CRUD.AffidavitFee-AffidavitPayment.cs). Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static string @W0 { get { throw A.OTWB.Hidden(); } }
        public static string @W1 { get { throw A.OTWB.Hidden(); } }
        public static string @W3 { get { throw A.OTWB.Hidden(); } }
        public static string @W4 { get { throw A.OTWB.Hidden(); } }
        public static string @W5 { get { throw A.OTWB.Hidden(); } }
        public static string @W6 { get { throw A.OTWB.Hidden(); } }
        public static string @W7 { get { throw A.OTWB.Hidden(); } }
        public static string @W8 { get { throw A.OTWB.Hidden(); } }
        public static string @W9 { get { throw A.OTWB.Hidden(); } }
        public static string @W10 { get { throw A.OTWB.Hidden(); } }
        public static string @W11 { get { throw A.OTWB.Hidden(); } }
        public static string @P0 { get { throw A.OTWB.Hidden(); } }
        public static string @P1 { get { throw A.OTWB.Hidden(); } }
        public static string @P2 { get { throw A.OTWB.Hidden(); } }
        public static string @P3 { get { throw A.OTWB.Hidden(); } }
        public static string @P4 { get { throw A.OTWB.Hidden(); } }
        public static string @P5 { get { throw A.OTWB.Hidden(); } }
        public static string @P6 { get { throw A.OTWB.Hidden(); } }
        public static string @P7 { get { throw A.OTWB.Hidden(); } }
        public static string @P8 { get { throw A.OTWB.Hidden(); } }
        public static string @P9 { get { throw A.OTWB.Hidden(); } }
        public static string @P10 { get { throw A.OTWB.Hidden(); } }
        public static string @P11 { get { throw A.OTWB.Hidden(); } }
        public static string @C0 { get { throw A.OTWB.Hidden(); } }
        public static string @C1 { get { throw A.OTWB.Hidden(); } }
        public static string @C2 { get { throw A.OTWB.Hidden(); } }
        public static string @C3 { get { throw A.OTWB.Hidden(); } }
        public static string @C4 { get { throw A.OTWB.Hidden(); } }
        public static string @C5 { get { throw A.OTWB.Hidden(); } }
        public static string @C6 { get { throw A.OTWB.Hidden(); } }
        public static string @C7 { get { throw A.OTWB.Hidden(); } }
        public static string @C8 { get { throw A.OTWB.Hidden(); } }
        public static string @C9 { get { throw A.OTWB.Hidden(); } }
        public static string @C10 { get { throw A.OTWB.Hidden(); } }
        public static string @C11 { get { throw A.OTWB.Hidden(); } }
        public static string @C12 { get { throw A.OTWB.Hidden(); } }
        public static string @C13 { get { throw A.OTWB.Hidden(); } }
        public static string @R0 { get { throw A.OTWB.Hidden(); } }
        public static string @R1 { get { throw A.OTWB.Hidden(); } }
        public static string @R2 { get { throw A.OTWB.Hidden(); } }
        public static string @R3 { get { throw A.OTWB.Hidden(); } }
        public static string @R4 { get { throw A.OTWB.Hidden(); } }
        public static string @R5 { get { throw A.OTWB.Hidden(); } }
        public static string @R6 { get { throw A.OTWB.Hidden(); } }
        public static string @R7 { get { throw A.OTWB.Hidden(); } }
        public static string @R8 { get { throw A.OTWB.Hidden(); } }
        public static string @R9 { get { throw A.OTWB.Hidden(); } }
        public static string @S0 { get { throw A.OTWB.Hidden(); } }
        public static string @S1 { get { throw A.OTWB.Hidden(); } }
        public static string @S2 { get { throw A.OTWB.Hidden(); } }
        public static string @S3 { get { throw A.OTWB.Hidden(); } }
        public static string @T0 { get { throw A.OTWB.Hidden(); } }
        public static string @T1 { get { throw A.OTWB.Hidden(); } }
        public static string @T2 { get { throw A.OTWB.Hidden(); } }
        public static string @Q0 { get { throw A.OTWB.Hidden(); } }
        public static string @Q1 { get { throw A.OTWB.Hidden(); } }
        public static string @I2 { get { throw A.OTWB.Hidden(); } }
        public static string @I3 { get { throw A.OTWB.Hidden(); } }
        public static string @O { get { throw A.OTWB.Hidden(); } }
        public static string @Y { get { throw A.OTWB.Hidden(); } }
        public static string @False { get { throw A.OTWB.Hidden(); } }
        public static string @DBNullValue { get { throw A.OTWB.Hidden(); } }
        public static string @tagColumnValues { get { throw A.OTWB.Hidden(); } }
        public static string @tblAffidavitFee { get { throw A.OTWB.Hidden(); } }
        public static string @tblAffidavitPayment { get { throw A.OTWB.Hidden(); } }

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
