using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The model name of the TaxAuditAttachment search (TaxAuditAttachment_Search.cs), as TaxAuditAttachment._ModelName.</summary>
        public const string sTableTaxAuditAttachment = "TaxAuditAttachment";

        /// <summary>The CSS colour of the headings of the notification mails (BusinessLogic.AssignedTaskDetails-WsCalrariaGetBalance.cs).</summary>
        public const string Blue = "blue";

        /// <summary>A single quote, and the two quotes it is written as inside an SQL text literal (CRUD.Title-TicketType.cs).</summary>
        public const string SingleChar = "'";
        public const string DblSingleChar = "''";

        /// <summary>A yes/no flag as the bit columns store it (CRUD.TaxPaymentTrendMonthly-Pdf.cs).</summary>
        public enum AdvYN
        {
            No = 0,
            Yes = 1
        }

        /// <summary>Results the access-check procedures return in their first cell (CRUD.TaxPaymentTrendMonthly-Pdf.cs).</summary>
        public static class AppMessage
        {
            /// <summary>No right: the access-check cell is 0, as the other row checks compare it.</summary>
            public const string Failure = "0";
        }

        /// <summary>The tables the save helpers (Utils.I) write the posted models into (CRUD.ProbateAssetsEquipment.cs).</summary>
        public static class PostObj
        {
            public static string ProbateAssetsEquipmentDistribution()
            {
                return "tbProbateAssetsEquipmentDistribution";
            }
        }
            /// <summary>The table of CacMeetingType (CacMeetingType._TableName), written by CRUD.CacMeetingType-CacCompanyLienHolders.cs.</summary>
        public const string qCacMeetingType = "tbCacMeetingType";

        /// <summary>
        /// Hidden strings of the program: the SQL pieces CRUD.CacMeetingType-CacCompanyLienHolders.cs builds its statements from, taken by coded name.
        /// Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static string @onlynameandactualdatasep { get { throw A.OTWB.Hidden(); } }
        public static string @onlynameandactualdatasep1 { get { throw A.OTWB.Hidden(); } }
        public static string @qAndBodMeetingTypeName { get { throw A.OTWB.Hidden(); } }
        public static string @qAndSessionID { get { throw A.OTWB.Hidden(); } }
        public static string @qAndUserID { get { throw A.OTWB.Hidden(); } }
        public static string @qCacMeetingTypeByEntryID { get { throw A.OTWB.Hidden(); } }
        public static string @qComma { get { throw A.OTWB.Hidden(); } }
        public static string @qCommaBodMeetingTypeName { get { throw A.OTWB.Hidden(); } }
        public static string @qCommaUpdatedOn { get { throw A.OTWB.Hidden(); } }
        public static string @qCommaUpdatedby { get { throw A.OTWB.Hidden(); } }
        public static string @qCommacreatedby { get { throw A.OTWB.Hidden(); } }
        public static string @qCommacreatedon { get { throw A.OTWB.Hidden(); } }
        public static string @qCommaisdeleted { get { throw A.OTWB.Hidden(); } }
        public static string @qConfigCompanyContacts { get { throw A.OTWB.Hidden(); } }
        public static string @qConfigIsRestricted { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData1 { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData2 { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData3 { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData4 { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData5 { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData6 { get { throw A.OTWB.Hidden(); } }
        public static string @qUserData7 { get { throw A.OTWB.Hidden(); } }
        public static string @q_EntryID_Output { get { throw A.OTWB.Hidden(); } }
        public static string @qcolBodMeetingTypeName { get { throw A.OTWB.Hidden(); } }
        public static string @qcolCreatedBy { get { throw A.OTWB.Hidden(); } }
        public static string @qcolCreatedOn { get { throw A.OTWB.Hidden(); } }
        public static string @qcolIsDeleted { get { throw A.OTWB.Hidden(); } }
        public static string @qcolUpdatedBy { get { throw A.OTWB.Hidden(); } }
        public static string @qcolUpdatedOn { get { throw A.OTWB.Hidden(); } }
        public static string @qnull { get { throw A.OTWB.Hidden(); } }
            /// <summary>
        /// Hidden strings of the program: the SQL pieces CRUD.CourtFilingFeePayments-CourtFilingType.cs builds the CourtFilingType statements from, taken by
        /// coded name. Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static string @A_CourtFilingFeePayments { get { throw A.OTWB.Hidden(); } }
        public static string @A_CreatedBy { get { throw A.OTWB.Hidden(); } }
        public static string @A_CreatedFromMachine { get { throw A.OTWB.Hidden(); } }
        public static string @A_CreatedFromRemoteLocation { get { throw A.OTWB.Hidden(); } }
        public static string @A_CreatedOn { get { throw A.OTWB.Hidden(); } }
        public static string @A_CurrencyFK { get { throw A.OTWB.Hidden(); } }
        public static string @A_EndDate { get { throw A.OTWB.Hidden(); } }
        public static string @A_EntryID { get { throw A.OTWB.Hidden(); } }
        public static string @A_FeeFrequencyFK { get { throw A.OTWB.Hidden(); } }
        public static string @A_FilingFee { get { throw A.OTWB.Hidden(); } }
        public static string @A_FilingTypeFK { get { throw A.OTWB.Hidden(); } }
        public static string @A_IsActive { get { throw A.OTWB.Hidden(); } }
        public static string @A_IsRestrictedToLawyers { get { throw A.OTWB.Hidden(); } }
        public static string @A_PostingChartFK { get { throw A.OTWB.Hidden(); } }
        public static string @A_RevenueFK { get { throw A.OTWB.Hidden(); } }
        public static string @A_StartDate { get { throw A.OTWB.Hidden(); } }
        public static string @I_CourtFilingType { get { throw A.OTWB.Hidden(); } }
        public static string @V_CreatedBy { get { throw A.OTWB.Hidden(); } }
        public static string @V_CreatedFromMachine { get { throw A.OTWB.Hidden(); } }
        public static string @V_CreatedFromRemoteLocation { get { throw A.OTWB.Hidden(); } }
        public static string @V_CreatedOn { get { throw A.OTWB.Hidden(); } }
        public static string @V_CurrencyFK { get { throw A.OTWB.Hidden(); } }
        public static string @V_EndDate { get { throw A.OTWB.Hidden(); } }
        public static string @V_EntryID { get { throw A.OTWB.Hidden(); } }
        public static string @V_FeeFrequencyFK { get { throw A.OTWB.Hidden(); } }
        public static string @V_FilingFee { get { throw A.OTWB.Hidden(); } }
        public static string @V_FilingTypeFK { get { throw A.OTWB.Hidden(); } }
        public static string @V_IsActive { get { throw A.OTWB.Hidden(); } }
        public static string @V_IsRestrictedToLawyers { get { throw A.OTWB.Hidden(); } }
        public static string @V_PostingChartFK { get { throw A.OTWB.Hidden(); } }
        public static string @V_RevenueFK { get { throw A.OTWB.Hidden(); } }
        public static string @V_StartDate { get { throw A.OTWB.Hidden(); } }
    }
}
