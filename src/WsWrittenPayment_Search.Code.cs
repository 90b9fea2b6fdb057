/*
 * Builds the opening T-SQL text for a written-payment search from this object's filter properties.
 * It switches to the database named by SysDataSP, declares the current user and session from
 * session values, then declares one variable for each paired _1/_2 filter property that has a
 * value. SysDataSP must be set before Search is called, because its value goes straight into the
 * USE statement. Search only returns the text; it does not run it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsWrittenPayment_Search
    {
        /// <summary>
        /// Backing field for SysDataSP; it stays null until the setter runs.
        /// </summary>
        private string _SysDataSP;
        /// <summary>
        /// Excluded from MVC model binding by the class attribute, so only server code can set it;
        /// the private getter means only this class reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns a batch made only of USE and DECLARE statements. Whatever receives it must
        /// append the query that reads these variables.
        /// </summary>
        public string Search()
        {
            // Each filter adds its DECLARE only when the property is non-null, so an unset filter
            // leaves no variable behind. Keys and money values pass true to Utils.valNull, while
            // the two text filters pass false. Money values are formatted with the invariant
            // culture, so 12.5 becomes "12.5" rather than "12,5" under a comma-decimal server
            // culture. Dates go through Utils.ToDateString before valNull. The session lookups
            // pass "-1" as their fallback, and the session value is placed inside single quotes.
            string tsql =
                        " USE " + SysDataSP + 
                        " DECLARE @_UserID INT = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                        " DECLARE @SessionID UNIQUEIDENTIFIER = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
                        (EntryID_1 != null ? " DECLARE @EntryID_1 INT = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                        (EntryID_2 != null ? " DECLARE @EntryID_2 INT = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                        (WsWrittenApiFK_1 != null ? " DECLARE @WsWrittenApiFK_1 INT = " + Utils.valNull(WsWrittenApiFK_1.ToString(), true) : "") +
                        (WsWrittenApiFK_2 != null ? " DECLARE @WsWrittenApiFK_2 INT = " + Utils.valNull(WsWrittenApiFK_2.ToString(), true) : "") +
                        (BatchId_1 != null ? " DECLARE @BatchId_1 NVARCHAR(128) = " + Utils.valNull(BatchId_1, false) : "") +
                        (CustomerId_1 != null ? " DECLARE @CustomerId_1 NVARCHAR(22) = " + Utils.valNull(CustomerId_1, false) : "") +
                        (SenderFK_1 != null ? " DECLARE @SenderFK_1 INT = " + Utils.valNull(SenderFK_1.ToString(), true) : "") +
                        (SenderFK_2 != null ? " DECLARE @SenderFK_2 INT = " + Utils.valNull(SenderFK_2.ToString(), true) : "") +
                        (SelectionPurposeFK_1 != null ? " DECLARE @SelectionPurposeFK_1 INT = " + Utils.valNull(SelectionPurposeFK_1.ToString(), true) : "") +
                        (SelectionPurposeFK_2 != null ? " DECLARE @SelectionPurposeFK_2 INT = " + Utils.valNull(SelectionPurposeFK_2.ToString(), true) : "") +
                        (ProcessingCharge_1 != null ? " DECLARE @ProcessingCharge_1 MONEY = " + Utils.valNull(ProcessingCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (ProcessingCharge_2 != null ? " DECLARE @ProcessingCharge_2 MONEY = " + Utils.valNull(ProcessingCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (ProcessingBankAccountFK_1 != null ? " DECLARE @ProcessingBankAccountFK_1 INT = " + Utils.valNull(ProcessingBankAccountFK_1.ToString(), true) : "") +
                        (ProcessingBankAccountFK_2 != null ? " DECLARE @ProcessingBankAccountFK_2 INT = " + Utils.valNull(ProcessingBankAccountFK_2.ToString(), true) : "") +
                        (AggregatorCharge_1 != null ? " DECLARE @AggregatorCharge_1 MONEY = " + Utils.valNull(AggregatorCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (AggregatorCharge_2 != null ? " DECLARE @AggregatorCharge_2 MONEY = " + Utils.valNull(AggregatorCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                        (AggregatorBankAccountFK_1 != null ? " DECLARE @AggregatorBankAccountFK_1 INT = " + Utils.valNull(AggregatorBankAccountFK_1.ToString(), true) : "") +
                        (AggregatorBankAccountFK_2 != null ? " DECLARE @AggregatorBankAccountFK_2 INT = " + Utils.valNull(AggregatorBankAccountFK_2.ToString(), true) : "") +
                        (IppFundingAccountFK_1 != null ? " DECLARE @IppFundingAccountFK_1 INT = " + Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "") +
                        (IppFundingAccountFK_2 != null ? " DECLARE @IppFundingAccountFK_2 INT = " + Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "") +
                        (IceCheckFK_1 != null ? " DECLARE @IceCheckFK_1 INT = " + Utils.valNull(IceCheckFK_1.ToString(), true) : "") +
                        (IceCheckFK_2 != null ? " DECLARE @IceCheckFK_2 INT = " + Utils.valNull(IceCheckFK_2.ToString(), true) : "") +
                        (IcePaymentFK_1 != null ? " DECLARE @IcePaymentFK_1 INT = " + Utils.valNull(IcePaymentFK_1.ToString(), true) : "") +
                        (IcePaymentFK_2 != null ? " DECLARE @IcePaymentFK_2 INT = " + Utils.valNull(IcePaymentFK_2.ToString(), true) : "") +
                        (DateConfirmed_1 != null ? " DECLARE @DateConfirmed_1 DATETIME = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "") +
                        (DateConfirmed_2 != null ? " DECLARE @DateConfirmed_2 DATETIME = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "") +
                        (CustomerMandateFK_1 != null ? " DECLARE @CustomerMandateFK_1 INT = " + Utils.valNull(CustomerMandateFK_1.ToString(), true) : "") +
                        (CustomerMandateFK_2 != null ? " DECLARE @CustomerMandateFK_2 INT = " + Utils.valNull(CustomerMandateFK_2.ToString(), true) : "") +
                        (PaymentGatewayFK_1 != null ? " DECLARE @PaymentGatewayFK_1 INT = " + Utils.valNull(PaymentGatewayFK_1.ToString(), true) : "") +
                        (PaymentGatewayFK_2 != null ? " DECLARE @PaymentGatewayFK_2 INT = " + Utils.valNull(PaymentGatewayFK_2.ToString(), true) : "");

            // The result always starts with the USE and the two session DECLAREs, even when every
            // filter is null.
            return tsql;
        }
    }
}
