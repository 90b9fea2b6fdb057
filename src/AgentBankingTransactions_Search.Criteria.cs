/*
 * Collects the criteria a user posts for searching agent banking transactions and turns them into
 * one text command for the SysData procedure. Each search column has a pair of nullable
 * properties, the _1 value as the start of a range and the _2 value as its end, checked by
 * validation attributes before use. Search reads SysDataSP and the current session's user and
 * session IDs, then appends a named argument only for criteria that hold a value. The result is a
 * string; running it is left to the caller.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AgentBankingTransactions_Search
    {
        /// <summary>
        /// Ends in a comma because Search places the quoted user ID right after it; a value set
        /// here must keep that trailing comma or the first two arguments run together.
        /// </summary>
        private string _SysDataSP = Constants.ModelID + ",";

        public string SysDataSP
        {
            // The getter is private so only Search reads the value, and the Bind attribute keeps
            // model binding from filling it from a posted form.
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }

        /// <summary>
        /// The pattern accepts digits only, so a posted minus sign or decimal point fails
        /// validation and never reaches the command.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value lower than EntryID_1, so a valid pair always
        /// describes a non-empty range; the same rule holds for every _2 property below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1",
                        ErrorMessage="End value must be greater than or equal to start value",
                        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AgentBankingFK")]
        public int? AgentBankingFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AgentBankingFK")]
        [GenericCompare(CompareToPropertyName="AgentBankingFK_1",
                        ErrorMessage="End value must be greater than or equal to start value",
                        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AgentBankingFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IceCheckFK")]
        public int? IceCheckFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IceCheckFK")]
        [GenericCompare(CompareToPropertyName="IceCheckFK_1",
                        ErrorMessage="End value must be greater than or equal to start value",
                        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IceCheckFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        [GenericCompare(CompareToPropertyName="IcePaymentFK_1",
                        ErrorMessage="End value must be greater than or equal to start value",
                        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 { get; set; }

        /// <summary>
        /// Currency values use two decimal places on display and in edit mode, so 12.5 shows as
        /// 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "CommissionDue")]
        public decimal? CommissionDue_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "CommissionDue")]
        [GenericCompare(CompareToPropertyName="CommissionDue_1",
                        ErrorMessage="End value must be greater than or equal to start value",
                        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CommissionDue_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CommissionPaymentFK")]
        public int? CommissionPaymentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CommissionPaymentFK")]
        [GenericCompare(CompareToPropertyName="CommissionPaymentFK_1",
                        ErrorMessage="End value must be greater than or equal to start value",
                        OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CommissionPaymentFK_2 { get; set; }

        public string Search()
        {
            return "" +
            "exec SysData " + SysDataSP +
            "'" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "'," +
            "'" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'" +
            (EntryID_1.HasValue? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true): "") +
            (EntryID_2.HasValue? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true): "") +
            (AgentBankingFK_1.HasValue? ",@AgentBankingFK_1=" + Utils.valNull(AgentBankingFK_1.ToString(), true): "") +
            (AgentBankingFK_2.HasValue? ",@AgentBankingFK_2=" + Utils.valNull(AgentBankingFK_2.ToString(), true): "") +
            (IceCheckFK_1.HasValue? ",@IceCheckFK_1=" + Utils.valNull(IceCheckFK_1.ToString(), true): "") +
            (IceCheckFK_2.HasValue? ",@IceCheckFK_2=" + Utils.valNull(IceCheckFK_2.ToString(), true): "") +
            (IcePaymentFK_1.HasValue? ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true): "") +
            (IcePaymentFK_2.HasValue? ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true): "") +
            (CommissionDue_1.HasValue? ",@CommissionDue_1=" + Utils.valNull(CommissionDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
            (CommissionDue_2.HasValue? ",@CommissionDue_2=" + Utils.valNull(CommissionDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
            (CommissionPaymentFK_1.HasValue? ",@CommissionPaymentFK_1=" + Utils.valNull(CommissionPaymentFK_1.ToString(), true): "") +
            (CommissionPaymentFK_2.HasValue? ",@CommissionPaymentFK_2=" + Utils.valNull(CommissionPaymentFK_2.ToString(), true): "");
        }
    }
}
