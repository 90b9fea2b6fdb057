using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TripTicket_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TripFK")]
        public int? TripFK_1 { get; set; }
        [Display(Name = "FareTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FareTypeFK_1 { get; set; }
        [Display(Name = "TicketTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTypeFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TicketTenorFK")]
        public int? TicketTenorFK_1 { get; set; }
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? AmountPaid_1 { get; set; }
        [Display(Name = "TransactionFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionFee_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TicketID")]
        public string TicketID_1 { get; set; }
        [Display(Name = "ChatLoginFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatLoginFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "TripFK")]
        [GenericCompare(CompareToPropertyName = "TripFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TripFK_2 { get; set; }
        [Display(Name = "FareTypeFK")]
        [GenericCompare(CompareToPropertyName = "FareTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FareTypeFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TicketTypeFK")]
        [GenericCompare(CompareToPropertyName = "TicketTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TicketTypeFK_2 { get; set; }
        [Display(Name = "TicketTenorFK")]
        [GenericCompare(CompareToPropertyName = "TicketTenorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TicketTenorFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountPaid")]
        public decimal? AmountPaid_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionFee")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TransactionFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TransactionFee_2 { get; set; }
        [Display(Name = "TicketID")]
        [MaxLength(50)]
        public string TicketID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ChatLoginFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChatLoginFK")]
        public int? ChatLoginFK_2 { get; set; }
        public string SysDataSP { private get; set; } = "App.mTripTicketsFiltered";
        #if REPEAT // built in TripTicket_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())) +
                    (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) +
                    (TripFK_1 == null ? "" : ", @TripFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TripFK_1.ToString())) +
                    (TripFK_2 == null ? "" : ", @TripFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TripFK_2.ToString())) +
                    (FareTypeFK_1 == null ? "" : ", @FareTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FareTypeFK_1.ToString())) +
                    (FareTypeFK_2 == null ? "" : ", @FareTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FareTypeFK_2.ToString())) +
                    (TicketTypeFK_1 == null ? "" : ", @TicketTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TicketTypeFK_1.ToString())) +
                    (TicketTypeFK_2 == null ? "" : ", @TicketTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TicketTypeFK_2.ToString())) +
                    (TicketTenorFK_1 == null ? "" : ", @TicketTenorFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TicketTenorFK_1.ToString())) +
                    (TicketTenorFK_2 == null ? "" : ", @TicketTenorFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TicketTenorFK_2.ToString())) +
                    (AmountPaid_1 == null ? "" : ", @AmountPaid_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1.ToString())) +
                    (AmountPaid_2 == null ? "" : ", @AmountPaid_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2.ToString())) +
                    (TransactionFee_1 == null ? "" : ", @TransactionFee_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransactionFee_1.ToString())) +
                    (TransactionFee_2 == null ? "" : ", @TransactionFee_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TransactionFee_2.ToString())) +
                    (TicketID_1 == null ? "" : ", @TicketID_1 = " + ToSqlStringLiteral(TicketID_1)) +
                    (ChatLoginFK_1 == null ? "" : ", @ChatLoginFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ChatLoginFK_1.ToString())) +
                    (ChatLoginFK_2 == null ? "" : ", @ChatLoginFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ChatLoginFK_2.ToString()));
        }
        #endif
        private static string ToSqlStringLiteral(string value)
        {
            return "N'" + value.Replace("'", "''") + "'";
        }
    }
}
