using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The start of the key condition of a row, before its EntryID value; the callers cut the leading " AND "
        /// (CRUD.1757.cs).
        /// </summary>
        public const string optSep = " AND EntryID=";

        /// <summary>The separator between the values of a list of columns; the callers cut its first two characters (CRUD.481.cs).</summary>
        public const string SepComa2Space = ", ";

        /// <summary>
        /// Hidden strings of the program that the notices of BusinessLogic.431.cs and the checks of CRUD.289.cs take by coded name (subjects, header,
        /// footer and sender of the mails and texts). Declared only so that their callers compile: the strings are not
        /// in this repository and are not decoded here, so each throws when read.
        /// </summary>
        public static string @DataAccessError { get { throw A.OTWB.Hidden(); } }
        public static string @BankGroupMembersEmailSubject { get { throw A.OTWB.Hidden(); } }
        public static string @BankGroupMembersSmsSubject { get { throw A.OTWB.Hidden(); } }
        public static string @DefaulSmsSender { get { throw A.OTWB.Hidden(); } }
        public static string @DeploymentPayrollApprovalEmailSubject { get { throw A.OTWB.Hidden(); } }
        public static string @DeploymentPayrollApprovalSmsSubject { get { throw A.OTWB.Hidden(); } }
        public static string @EmailHeader { get { throw A.OTWB.Hidden(); } }
        public static string @EmployeeSkillsEmailSubject { get { throw A.OTWB.Hidden(); } }
        public static string @EmployeeSkillsSmsSubject { get { throw A.OTWB.Hidden(); } }
        public static string @SkillsEmailSubject { get { throw A.OTWB.Hidden(); } }
        public static string @SkillsRankEmailSubject { get { throw A.OTWB.Hidden(); } }
        public static string @SkillsRankSmsSubject { get { throw A.OTWB.Hidden(); } }
        public static string @SkillsSmsSubject { get { throw A.OTWB.Hidden(); } }
        public static string @SmsFooter { get { throw A.OTWB.Hidden(); } }

        /// <summary>The SQL null written for a number whose value is missing (SqlChangeDelete_Search.cs).</summary>
        public static string GetDBNullForNumbers()
        {
            return "null";
        }

        /// <summary>Default values by type, given to GetSessionValue when the key is not set (WsWrittenApi_Search.2.cs, ComplianceVisitingTeam_Search.cs).</summary>
        public static class ValType
        {
            public const string Long = "0";
            public const string Int = "0";
        }

        /// <summary>
        /// The row-version pair of a list of column=value pairs, taken out of it before it is used as a condition
        /// (CRUD.1847.cs).
        /// </summary>
        public static string SysRowVersionClause()
        {
            return ", SysRowVersion=";
        }

        /// <summary>The database of the signed-in user, put in place of [UserDBAlias] (CRUD.2162.cs).</summary>
        public static string getSessionUserAndDB()
        {
            return GetSessionValue(ErpWeb.Services.Models.Sessions.UserDataBase);
        }

        /// <summary>The text with its {0}, {1}... replaced by the values, as string.Format (CRUD.1530.cs).</summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// The select of page pageNo (from 1) of pageSize rows of the table or view, with the condition (which
        /// starts with its WHERE, or is empty), in the order of EntryID (CRUD.218.cs).
        /// </summary>
        public static string PaginatedSqlQuery(string tableOrView, string where, int pageNo, int pageSize)
        {
            if (pageNo < 1) pageNo = 1;
            return "SELECT * FROM " + tableOrView + " " + where + " ORDER BY EntryID OFFSET "
                + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT "
                + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
    }
}
