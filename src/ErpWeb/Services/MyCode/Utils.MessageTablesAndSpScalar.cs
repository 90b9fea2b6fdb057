using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Hidden strings of the program: the messages of the row checks of CRUD.VM.cs (its row was not found / was changed
        /// since it was read) and of the argument checks of CRUD.Queue.cs (company longer than 150, arc not a number). No
        /// file shows their text; declared only so that their callers compile: each throws when read.
        /// </summary>
        public static string @DatabaseRowNotFound { get { throw A.OTWB.Hidden(); } }
        public static string @DatabaseUpdateConflictMsg { get { throw A.OTWB.Hidden(); } }
        public static string @RC { get { throw A.OTWB.Hidden(); } }
        public static string @RRT { get { throw A.OTWB.Hidden(); } }

        /// <summary>The text of an empty number in SQL (CRUD.BenefitType-BillBoardBooking.cs compares lower-cased input with it).</summary>
        public const string DbInt = "null";

        /// <summary>The SQL text of an empty value (CRUD.UserDevice-UserGroup.cs compares lower-cased input with it and writes it as a value).</summary>
        public const string NT = "null";

        /// <summary>
        /// Two more hidden strings of the table of Utils.AffidavitStringsAndUserRights.cs taken by coded name (Utils.W2, Utils.Q in
        /// CRUD.AffidavitFee-AffidavitPayment.cs). Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static string @W2 { get { throw A.OTWB.Hidden(); } }
        public static string @Q { get { throw A.OTWB.Hidden(); } }

        /// <summary>The SQL text of an empty value (CRUD.TripTicket-TripPassengers.cs compares lower-cased input with it and writes it as a value).</summary>
        public const string c_BLANKWHERE = "null";

        /// <summary>
        /// Hidden strings of the program taken by coded name (Utils.DBComma in CRUD.CourseVenue.cs, Utils.c_NA in CRUD.TripTicket-TripPassengers.cs, Utils.SPseperator in CRUD.StaffIssueProgress.cs,
        /// Utils.S.NoValue in CRUD.WasteBillingPayments-WasteBillingRate.cs). Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static string @DBComma { get { throw A.OTWB.Hidden(); } }
        public static string @c_NA { get { throw A.OTWB.Hidden(); } }
        public static string @SPseperator { get { throw A.OTWB.Hidden(); } }

        public static class S
        {
            public static string @NoValue { get { throw A.OTWB.Hidden(); } }
        }

        /// <summary>The text of a zero count as a DataTable cell gives it (CRUDMeetingVehiclePass.cs).</summary>
        public const string Zero = "0";

        /// <summary>
        /// Hidden-string tables of the program taken by number (Utils.ConstsValue.get(92), Utils.Msg.get(483) in
        /// CRUD.SupplierRating.cs). Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static class ConstsValue
        {
            public static string @get(int id) { throw A.OTWB.Hidden(); }
        }

        public static class Msg
        {
            public static string @get(int id) { throw A.OTWB.Hidden(); }
        }

        /// <summary>
        /// Hidden-string tables of the program taken by coded name (Utils.Result.MeetingVehiclePass,
        /// Utils.ResultMessage.not_found in CRUDMeetingVehiclePass.cs). Declared only so that their callers compile:
        /// each throws when read.
        /// </summary>
        public static class Result
        {
            public static string @MeetingVehiclePass { get { throw A.OTWB.Hidden(); } }
        }

        public static class ResultMessage
        {
            public static string @not_found { get { throw A.OTWB.Hidden(); } }
            public static string @recent_updates { get { throw A.OTWB.Hidden(); } }
            public static string @not_authorized { get { throw A.OTWB.Hidden(); } }
        }

        /// <summary>
        /// A hidden-string table of the program: messages taken by coded name (Utils.ErrorMessage.ErrorAtActionColon in
        /// CRUD.MedicalHospitalFee-ApplicantCounselLegalFees.cs, Utils.ErrorMessage.e2 in CRUD.WsRmtAddMerchantIn-WsRmtAddMerchantOut.cs). Declared only so that its callers compile: each throws when read.
        /// </summary>
        public static class ErrorMessage
        {
            public static string @ErrorAtActionColon { get { throw A.OTWB.Hidden(); } }
            public static string @Plusequals { get { throw A.OTWB.Hidden(); } }
            public static string @DatabaseRecordMissingOrDuplicated { get { throw A.OTWB.Hidden(); } }
            public static string @SorryTheRecordHasBeenChangedByAnotherUser { get { throw A.OTWB.Hidden(); } }
            public static string @e2 { get { throw A.OTWB.Hidden(); } }
        }

        /// <summary>
        /// Runs the stored procedure procedureName with value as its one argument and returns the first column of the
        /// first row it gives as an int (0 when it gives none).
        /// </summary>
        public static async Task<int> ExecSPScalarAsync(string procedureName, string value)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", procedureName)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("EXEC " + procedureName + " @p0", connection))
                {
                    command.CommandTimeout = 0;
                    command.Parameters.Add(new SqlParameter("@p0", (object)value ?? DBNull.Value));
                    object result = await command.ExecuteScalarAsync();
                    return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
