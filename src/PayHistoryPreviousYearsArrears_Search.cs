using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class PayHistoryPreviousYearsArrears_Search
    {
        /// <summary>
        /// Lower bounds of the filter pairs. Each property here pairs with the same-named _2
        /// property below, and each is passed as its own stored-procedure argument.
        /// </summary>
        #if REPEAT // built in PayHistoryPreviousYearsArrears_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? PayItemFK_1 { get; set; }
        public short? pYear_1 { get; set; }
        public byte? pMonth_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? DeductionBeneficiaryFK_1 { get; set; }
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }
        public int? PayItemDeductionBeneficiaryFK_1 { get; set; }
        public int? PayItemScheduleFK_1 { get; set; }
        #endif

        /// <summary>
        /// Upper bounds, the second half of each pair. Any of these may be set without its _1
        /// partner, since every one is checked for null on its own.
        /// </summary>
        #if REPEAT // built in PayHistoryPreviousYearsArrears_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? PayItemFK_2 { get; set; }
        public short? pYear_2 { get; set; }
        public byte? pMonth_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public int? DeductionBeneficiaryFK_2 { get; set; }
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }
        public int? PayItemDeductionBeneficiaryFK_2 { get; set; }
        public int? PayItemScheduleFK_2 { get; set; }
        #endif

        /// <summary>
        /// Builds an EXEC statement text instead of executing it. It reads the current user's entry
        /// ID and session ID from the session on every call, so it must run within a request that
        /// has them.
        /// </summary>
        #if REPEAT // built in PayHistoryPreviousYearsArrears_Search.Criteria.cs
        public string Search()
        {
           // Only non-null filters become named arguments, so an unset filter leaves the
           // procedure's own default in place. The two session arguments are always present, and
           // every added filter begins with a comma because of them. For example, with only
           // EmployeeFK_1 = 42, the text ends with a new line, a tab and ",@EmployeeFK_1= "
           // followed by valNull("42", true). The filters are listed as _1 then _2 per field, not
           // in declaration order.
           string SearchSql = @"
EXEC " + SysDataSP + @"
     @pUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @" 
    ,@pSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
    @"" +
    (EntryID_1 == null ? "" : "\n \t ,@EntryID_1= "+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
    (EntryID_2 == null ? "" : "\n \t ,@EntryID_2= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
    (EmployeeFK_1 == null ? "" : "\n \t ,@EmployeeFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
    (EmployeeFK_2 == null ? "" : "\n \t ,@EmployeeFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
    (PayItemFK_1 == null ? "" : "\n \t ,@PayItemFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(PayItemFK_1.ToString(), true)) +
    (PayItemFK_2 == null ? "" : "\n \t ,@PayItemFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(PayItemFK_2.ToString(), true)) +
    (pYear_1 == null ? "" : "\n \t ,@pYear_1= "+ ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true)) +
    (pYear_2 == null ? "" : "\n \t ,@pYear_2= " + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true)) +
    (pMonth_1 == null ? "" : "\n \t ,@pMonth_1= "+ ErpWeb.Services.MyCode.Utils.valNull(pMonth_1.ToString(), true)) +
    (pMonth_2 == null ? "" : "\n \t ,@pMonth_2= " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_2.ToString(), true)) +
    (Amount_1 == null ? "" : "\n \t ,@Amount_1= "+ ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (Amount_2 == null ? "" : "\n \t ,@Amount_2= " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (CurrencyFK_1 == null ? "" : "\n \t ,@CurrencyFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
    (CurrencyFK_2 == null ? "" : "\n \t ,@CurrencyFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
    (CustomerBankAccountFK_1 == null ? "" : "\n \t ,@CustomerBankAccountFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
    (CustomerBankAccountFK_2 == null ? "" : "\n \t ,@CustomerBankAccountFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
    (DeductionBeneficiaryFK_1 == null ? "" : "\n \t ,@DeductionBeneficiaryFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true)) +
    (DeductionBeneficiaryFK_2 == null ? "" : "\n \t ,@DeductionBeneficiaryFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true)) +
    (DeductionBeneficiaryAccountFK_1 == null ? "" : "\n \t ,@DeductionBeneficiaryAccountFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true)) +
    (DeductionBeneficiaryAccountFK_2 == null ? "" : "\n \t ,@DeductionBeneficiaryAccountFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true)) +
    (PayItemDeductionBeneficiaryFK_1 == null ? "" : "\n \t ,@PayItemDeductionBeneficiaryFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(PayItemDeductionBeneficiaryFK_1.ToString(), true)) +
    (PayItemDeductionBeneficiaryFK_2 == null ? "" : "\n \t ,@PayItemDeductionBeneficiaryFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(PayItemDeductionBeneficiaryFK_2.ToString(), true)) +
    (PayItemScheduleFK_1 == null ? "" : "\n \t ,@PayItemScheduleFK_1= "+ ErpWeb.Services.MyCode.Utils.valNull(PayItemScheduleFK_1.ToString(), true)) +
    (PayItemScheduleFK_2 == null ? "" : "\n \t ,@PayItemScheduleFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(PayItemScheduleFK_2.ToString(), true)) +
    "";

            // With no filters set, the text holds only the procedure name and the two session
            // arguments.
            return SearchSql;
        }
        #endif

    }
}
