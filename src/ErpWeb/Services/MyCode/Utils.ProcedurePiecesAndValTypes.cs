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
        /// (CRUD.Frequency.cs).
        /// </summary>
        public const string optSep = " AND EntryID=";

        /// <summary>The separator between the values of a list of columns; the callers cut its first two characters (CRUD.CorporateGroup-BroadcastMessages.cs).</summary>
        public const string SepComa2Space = ", ";

        /// <summary>
        /// Hidden strings of the program taken by coded name: the subjects, header, footer and sender of the notices of
        /// BusinessLogic.BankGroupMembers-DeploymentPayrollApproval.cs, the messages of CRUD.ParkingLocationAttachment.cs, CRUD_PlotEncumberanceAttachmentType.cs and CRUD.PlotEncumberanceAttachmentType.cs,
        /// the SQL pieces and messages of CRUD.ApplicationSubmittedAttachmentType-ApplicationSubmittedItems.cs and CRUD.NqrApplication-EtcCard.cs, the title of BusinessLogic.ShopLocation-WsElvedorPayMerchant.cs, the
        /// separator of CRUD.SchoolRating.cs and the SMS sender of BusinessLogic.BillReminderCall-BillPayment.cs. Declared only so that their callers
        /// compile: the strings are not in this repository and are not decoded here, so each throws when read.
        /// </summary>
        public static string @DataAccessError { get { throw A.OTWB.Hidden(); } }
        public static string @SystemID { get { throw A.OTWB.Hidden(); } }
        public static string @UserHasNoPermission { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_ACTIVE_AND_IS_NOT_DELETED { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_ADD_PARAMETER { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_CAREER_ORGANIZATIONAL_POSITION_MAX1 { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_EQUAL { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_FROM { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_WHERE { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_WHERE_CONFIGID { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_WHERE_ENTRYID { get { throw A.OTWB.Hidden(); } }
        public static string @COMMAND_WHERE_USERID_OP { get { throw A.OTWB.Hidden(); } }
        public static string @ERROR_RECORD_ALREADY_SAVED { get { throw A.OTWB.Hidden(); } }
        public static string @ERROR_RECORD_BELONGS_TO_OTHER_USER { get { throw A.OTWB.Hidden(); } }
        public static string @ERROR_RECORD_NO_LONGER_EXISTS { get { throw A.OTWB.Hidden(); } }
        public static string @GLOBAL_FALSE { get { throw A.OTWB.Hidden(); } }
        public static string @SELECT_FROM { get { throw A.OTWB.Hidden(); } }
        public static string @SELECT_STRUCTURE_ORGANIZATIONAL_TREE { get { throw A.OTWB.Hidden(); } }
        public static string @SELECT_TOP_WITH_COLUMNS { get { throw A.OTWB.Hidden(); } }
        public static string @TABLENAME_V_ERS_APPSUBMITTEDITEMS { get { throw A.OTWB.Hidden(); } }
        public static string @ErrRowsMustBeNumber { get { throw A.OTWB.Hidden(); } }
        public static string @ErrSortByTooLong { get { throw A.OTWB.Hidden(); } }
        public static string @ErrSortTypeTooLong { get { throw A.OTWB.Hidden(); } }
        public static string @TitleEmailAndSMS { get { throw A.OTWB.Hidden(); } }
        public static string @token { get { throw A.OTWB.Hidden(); } }
        public static string @EnterValidPlotEncumberanceAttachmentTypeName { get { throw A.OTWB.Hidden(); } }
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

        /// <summary>
        /// A hidden-string accessor of the program: the string of the number (CRUD.WsSynenexFundTransfer.cs), as A.OTWB.B. Declared only so
        /// that its callers compile; the strings are not decoded here, so it throws when called.
        /// </summary>
        public static string V1(this int id)
        {
            throw A.OTWB.Hidden();
        }

        /// <summary>The table of the model class of the name (its _TableName), e.g. "Diagnosis" (CRUD.DefendantCounsel-Diagnosis.cs).</summary>
        public static string GetDynamicObject(string modelName)
        {
            Type type = typeof(Utils).Assembly.GetType("ErpWeb.Services.Models." + modelName, true);
            object model = Activator.CreateInstance(type);
            return (string)type.GetProperty("_TableName").GetValue(model, null);
        }

        /// <summary>The tables of the CRUD procedures, named by ToString() (CRUD.PlotEncumberanceAttachmentType.cs): the entity's [Table].</summary>
        public static class CRUD
        {
            public const string PLOTENCUMBERANCEATTACHMENTTYPE = "tbPlotEncumberanceAttachmentType";
        }

        /// <summary>
        /// The pieces of the SQL of the PlotEncumberanceAttachmentType procedures (CRUD.PlotEncumberanceAttachmentType.cs,
        /// CRUD_PlotEncumberanceAttachmentType.cs): Param names the columns (its names are the column names, which the
        /// callers take with ToString()); the punctuation is plain; the other pieces are hidden strings of the program,
        /// declared only so that their callers compile, and throw when read.
        /// </summary>
        public static class Procedure
        {
            public enum Param
            {
                ENTRYID,
                PLOTENCUMBERANCEATTACHMENTTYPENAME,
                ISREQUIRED,
                CREATEDBY,
                CREATEDON,
                UPDATEDBY,
                UPDATEDON,
                ISDELETED
            }

            public static class Predicate
            {
                public const string Space = " ";
                public const string comma = ",";
                public const string Bracket_Close = ")";
                public static string @AND_REPORTINGTO { get { throw A.OTWB.Hidden(); } }
                public static string @IsActive_1_IsDeleted_0 { get { throw A.OTWB.Hidden(); } }
            }

            public static class Paging
            {
                public static string @ORDERBY_0 { get { throw A.OTWB.Hidden(); } }
                public static string @WHERE_CONFIGID_0 { get { throw A.OTWB.Hidden(); } }
                public static string @WHERE_ENTRYID0_AND_SESSIONID0 { get { throw A.OTWB.Hidden(); } }
                public static string @WHERE_ENTRYID_EQUALTO_0 { get { throw A.OTWB.Hidden(); } }
                public static string @WHERE_PLOTENCUMBERANCEATTACHMENTTYPENAME_LIKE { get { throw A.OTWB.Hidden(); } }
            }

            public static class Table
            {
                public static string @CONFIG { get { throw A.OTWB.Hidden(); } }
                public static string @USERDATA { get { throw A.OTWB.Hidden(); } }
            }

            public static class Function
            {
                public static string @CAN_CHANGE_PARENT { get { throw A.OTWB.Hidden(); } }
            }

            public static class Value
            {
                public static string @FALSE { get { throw A.OTWB.Hidden(); } }
            }
        }

        /// <summary>The SQL null written for a number whose value is missing (SqlChangeDelete_Search.cs).</summary>
        public static string GetDBNullForNumbers()
        {
            return "null";
        }

        /// <summary>Default values by type, given to GetSessionValue when the key is not set (WsWrittenApi_Search.Criteria.cs, ComplianceVisitingTeam_Search.cs).</summary>
        public static class ValType
        {
            public const string Long = "0";
            public const string Int = "0";
            /// <summary>An empty SQL text literal (CaseWitness_Search.cs, whose search procedure takes the user and session as text).</summary>
            public const string String = "''";
        }

        /// <summary>
        /// The row-version pair of a list of column=value pairs, taken out of it before it is used as a condition
        /// (CRUD.LicenseApplication.cs).
        /// </summary>
        public static string SysRowVersionClause()
        {
            return ", SysRowVersion=";
        }

        /// <summary>The database of the signed-in user, put in place of [UserDBAlias] (CRUD.VehicleModel.cs).</summary>
        public static string getSessionUserAndDB()
        {
            return GetSessionValue(ErpWeb.Services.Models.Sessions.UserDataBase);
        }

        /// <summary>The text with its {0}, {1}... replaced by the values, as string.Format (CRUD.ApplicationItem-AnniversaryType.cs).</summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// The select of page pageNo (from 1) of pageSize rows of the table or view, with the condition (which
        /// starts with its WHERE, or is empty), in the order of EntryID (CRUD.ComplianceReportAttachmentType.cs).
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
