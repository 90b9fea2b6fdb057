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
        /// <summary>The start of the subjects of the housekeeping alerts of BusinessLogic.TopUpGloTransDetails-TellerValidation.cs, a hidden string of the program.</summary>
        public static string sMailKey2 { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>A message of the program by number, in the given culture (CRUD.ProbateAttachment.cs): a hidden string, so it throws (as A.OTWB does).</summary>
        public static string M(int id, System.Globalization.CultureInfo culture) { throw global::A.OTWB.Hidden(); }
        // Hidden strings of the program taken by coded name (CRUD.TelecomMastAttachmentType-ParkingAttendant.cs, CRUD.OverTimeProcessingException.cs, CRUD.WsRmtBankEnquiryIn-WsRmtBankEnquiryOut.cs): SQL pieces and messages
        // whose text no file shows. Declared so that their callers compile, they throw when read (as A.OTWB does).
        public static string @ASG { get { throw global::A.OTWB.Hidden(); } }
        public static string @CO01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @CO02 { get { throw global::A.OTWB.Hidden(); } }
        public static string @CO03 { get { throw global::A.OTWB.Hidden(); } }
        public static string @CO05 { get { throw global::A.OTWB.Hidden(); } }
        public static string @CR01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @CR02 { get { throw global::A.OTWB.Hidden(); } }
        public static string @CR03 { get { throw global::A.OTWB.Hidden(); } }
        public static string @DE { get { throw global::A.OTWB.Hidden(); } }
        public static string @DE01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @DEI { get { throw global::A.OTWB.Hidden(); } }
        public static string @DT02 { get { throw global::A.OTWB.Hidden(); } }
        public static string @EIC { get { throw global::A.OTWB.Hidden(); } }
        public static string @ENT { get { throw global::A.OTWB.Hidden(); } }
        public static string @ESRV { get { throw global::A.OTWB.Hidden(); } }
        public static string @GFD { get { throw global::A.OTWB.Hidden(); } }
        public static string @IPA { get { throw global::A.OTWB.Hidden(); } }
        public static string @MasterSp { get { throw global::A.OTWB.Hidden(); } }
        public static string @MasterSpLang { get { throw global::A.OTWB.Hidden(); } }
        public static string @MasterSpLang2 { get { throw global::A.OTWB.Hidden(); } }
        public static string @N { get { throw global::A.OTWB.Hidden(); } }
        public static string @NQ { get { throw global::A.OTWB.Hidden(); } }
        public static string @NQM { get { throw global::A.OTWB.Hidden(); } }
        public static string @PA01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PA05 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PE04 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PS01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PS02 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PSC { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV02 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV03 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV04 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV05 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV06 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV07 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV08 { get { throw global::A.OTWB.Hidden(); } }
        public static string @PV09 { get { throw global::A.OTWB.Hidden(); } }
        public static string @QM { get { throw global::A.OTWB.Hidden(); } }
        public static string @QP { get { throw global::A.OTWB.Hidden(); } }
        public static string @RTM { get { throw global::A.OTWB.Hidden(); } }
        public static string @TI01 { get { throw global::A.OTWB.Hidden(); } }
        public static string @TOPR { get { throw global::A.OTWB.Hidden(); } }
        public static string @UL { get { throw global::A.OTWB.Hidden(); } }
        public static string @UNA { get { throw global::A.OTWB.Hidden(); } }
        public static string @UNU { get { throw global::A.OTWB.Hidden(); } }
        public static string @UPA { get { throw global::A.OTWB.Hidden(); } }
        public static string @UPD { get { throw global::A.OTWB.Hidden(); } }
        public static string @WFD { get { throw global::A.OTWB.Hidden(); } }
        public static string @WFER { get { throw global::A.OTWB.Hidden(); } }
        public static string @WHE { get { throw global::A.OTWB.Hidden(); } }
        public static string @WNE { get { throw global::A.OTWB.Hidden(); } }
        public static string @WPE { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// Runs the stored procedure with the parameters given as name, value pairs ("list_code", codelist, ...) and returns
        /// its rows (DTO.SchoolTimetable-ReportDownloadDuplicate.cs).
        /// </summary>
        public static Task<SqlDataReader> cmd_dt(string procedure, params object[] nameValuePairs)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            List<string> arguments = new List<string>();
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                string name = "@" + Convert.ToString(nameValuePairs[i], System.Globalization.CultureInfo.InvariantCulture);
                arguments.Add(name + " = " + name);
                parameters.Add(new SqlParameter(name, nameValuePairs[i + 1] ?? DBNull.Value));
            }
            return V("EXEC " + procedure + (arguments.Count == 0 ? "" : " " + string.Join(", ", arguments)), parameters.ToArray());
        }
        /// <summary>The format of amounts in the notices, two decimals with grouping like Constants.DecimalFormat (BusinessLogic.AffidavitPayment-DeathRegistrationPayment.cs).</summary>
        public const string CURRENCY_FORMAT = "N2";
        /// <summary>The table of the NfcCollection commands of CRUD.ExpectedFunding-NfcCollection.cs, a hidden string of the program.</summary>
        public static string val_logTable { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>A single quote and the doubled quote that stands for it in SQL text (CRUD.RewardPointRedeemed-RewardPointExchange.cs).</summary>
        public const string cSingleQuote = "'";
        public const string cDoubleQuote = "''";

        /// <summary>Messages of the RewardPoint CRUD checks, by what they tell (CRUD.RewardPointRedeemed-RewardPointExchange.cs).</summary>
        public const string cRowDeleted = "The row was deleted.";
        public const string cAlttRecordChanged = "The record was changed by another user, please refresh.";
        public const string cAlttYouDontHaveAccess = "You do not have access to this record.";
        /// <summary>The appSettings value of key as a bool (false when not set or not a bool) (BusinessLogic.AlertType-BankReconcilingItems.cs).</summary>
        public static bool GetBoolValue(string key)
        {
            bool value;
            return bool.TryParse(GetConfigValue(key), out value) && value;
        }

        /// <summary>The appSettings value of key as an int (0 when not set or not a number) (BusinessLogic.AlertType-BankReconcilingItems.cs).</summary>
        public static int GetIntValue(string key)
        {
            int value;
            return int.TryParse(GetConfigValue(key), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }
        /// <summary>The sender id of the SMS notices, from the appSettings key SenderID ("" when not set) (BusinessLogic.LandSizeUnit-LeaveSchedule.cs).</summary>
        public static string SenderID
        {
            get { return GetConfigValue("SenderID") ?? ""; }
        }
        /// <summary>The SQL value of a false (no) bit column, as written into [deleted] on insert (CRUD.ProbateAssetsLand-ProbateAssetsLandDistribution.cs).</summary>
        public const string No = "0";
        /// <summary>A field value as HTML-encoded text for a mail body ("" for null) (BusinessLogic.PayRun.cs).</summary>
        public static string HtmlEncodeField(object value)
        {
            return System.Web.HttpUtility.HtmlEncode(Convert.ToString(value));
        }
        /// <summary>A parameter passed with the current request (query string, form...), "" when not passed (BusinessLogic.BankDeposit-BankAccountSignatory.cs).</summary>
        public static string GetPassedParameter(string name)
        {
            return ErpWeb.Services.Models.CS.Params[name] ?? "";
        }
        /// <summary>The text made safe to put in an HTML mail body: HTML-encoded (BusinessLogic.Correspondence.cs, BusinessLogic.Course-CourseAttendance.cs).</summary>
        public static string InternetSafe(string text)
        {
            return System.Web.HttpUtility.HtmlEncode(text);
        }
    }
}
