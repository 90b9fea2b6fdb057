/*
 * Builds the text of a stored-procedure call that searches hotel expense records, using the filter
 * values held in this class. Search starts with the procedure name in SysDataSP and a fixed SEARCH
 * action. It then adds the user and session taken from session state, followed by one named
 * parameter for each filter property, each passed through Utils helpers. The method only returns
 * the command text; running it is up to the caller.
 */
using System.Globalization;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region HotelExpense_Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HotelExpense_Search
    {

        public string _ModelName { get { return "HotelExpense"; } }


        public string Search()
        {
            // Calling ToString on an unset int? gives an empty string, so a missing numeric filter
            // reaches valNull as "". The true flag goes with every numeric filter and is left off
            // for the two text filters, SupplierRef_1 and Notes_1.
            var B = "EXEC " + SysDataSP + " @DataAction = 'SEARCH'"
                   + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                   + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                   + ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)
                   + ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)
                   + ",@GLTransFK_1 = " + MyCode.Utils.valNull(GLTransFK_1.ToString(), true)
                   + ",@GLTransFK_2 = " + MyCode.Utils.valNull(GLTransFK_2.ToString(), true)
                   + ",@Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                   + ",@Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                   + ",@CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)
                   + ",@CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)
                   + ",@EmployeeFK_1 = " + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)
                   + ",@EmployeeFK_2 = " + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)
                   + ",@Duration_1 = " + MyCode.Utils.valNull(Duration_1.ToString(), true)
                   + ",@Duration_2 = " + MyCode.Utils.valNull(Duration_2.ToString(), true)
                   + ",@SupplierFK_1 = " + MyCode.Utils.valNull(SupplierFK_1.ToString(), true)
                   + ",@SupplierFK_2 = " + MyCode.Utils.valNull(SupplierFK_2.ToString(), true)
                   + ",@SupplierRef_1 = " + MyCode.Utils.valNull(SupplierRef_1)
                   + ",@JobFK_1 = " + MyCode.Utils.valNull(JobFK_1.ToString(), true)
                   + ",@JobFK_2 = " + MyCode.Utils.valNull(JobFK_2.ToString(), true)
                   + ",@Notes_1 = " + MyCode.Utils.valNull(Notes_1)
                   ;
            return B;
        }
        /// <summary>
        /// Search formats amounts with the invariant culture, so 12.5 becomes "12.5" even when the
        /// current culture writes "12,5". A null amount becomes an empty string.
        /// </summary>
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? Duration_1 { get; set; }
        public int? Duration_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GLTransFK_1 { get; set; }
        public int? GLTransFK_2 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? JobFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? SupplierFK_1 { get; set; }
        public int? SupplierFK_2 { get; set; }
        public string SupplierRef_1 { get; set; }
        /// <summary>
        /// This value is placed straight after EXEC as the procedure name. The Bind attribute stops
        /// MVC model binding from filling it, so server code must set it before Search is called.
        /// </summary>
        public string SysDataSP { get; set; }
    }
    #endregion

}
