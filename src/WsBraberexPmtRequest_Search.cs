using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBraberexPmtRequest_Search
    {
        public string SysDataSP
    	{
		    private get { return _SysDataSP; }
		    set { _SysDataSP = value; }
	    }

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? EntryID_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? EntryID_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? WsBraberexApiFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? WsBraberexApiFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string ReqDirection_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string ReqAction_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string ReqId_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string terminalId_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string transactionID_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string companyName_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string EncryptedPin_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public decimal? Amount_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public decimal? Amount_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string ReferenceId_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string SenderName_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string EndPoint_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string Terminalcard_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? SenderFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? SenderFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? totalFailed_1 {get; set;}

	    public int? totalFailed_2 {get; set;}

	    public int? totalSuccess_1 {get; set;}

	    public int? totalSuccess_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string error_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public string message_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public DateTime? DateConfirmed_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public DateTime? DateConfirmed_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? CustomerMandateFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? CustomerMandateFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public decimal? ProcessingCharge_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public decimal? ProcessingCharge_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? ProcessingBankAccountFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? ProcessingBankAccountFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public decimal? AggregatorCharge_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public decimal? AggregatorCharge_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? AggregatorBankAccountFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? AggregatorBankAccountFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? IppFundingAccountFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? IppFundingAccountFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? IceCheckFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? IceCheckFK_2 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? IcePaymentFK_1 {get; set;}
	    #endif

	    #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
	    public int? IcePaymentFK_2 {get; set;}
	    #endif

        #if REPEAT // built in WsBraberexPmtRequest_Search.Criteria.cs
        private string _SysDataSP = "sysdata.spSearchSubEtransactpmt";
        public string Search() {
            string search = string.Empty;
            search += $"call {SysDataSP}(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                           + Utils.GetSessionValue(Sessions.SessionID, "0")
                           + (EntryID_1 != null ? ",'" + Utils.valNull(EntryID_1.ToString(), true) : "")
                           + (EntryID_2 != null ? "','" + Utils.valNull(EntryID_2.ToString(), true) : "")
                           + (WsBraberexApiFK_1 != null ? "'," + Utils.valNull(WsBraberexApiFK_1.ToString(), true) : "")
                           + (WsBraberexApiFK_2 != null ? "," + Utils.valNull(WsBraberexApiFK_2.ToString(), true) : "")
                           + (ReqDirection_1 != null ? ",'" + Utils.valNull(ReqDirection_1) : "")
                           + (ReqAction_1 != null ? "','" + Utils.valNull(ReqAction_1) : "")
                           + (ReqId_1 != null ? "','" + Utils.valNull(ReqId_1) : "")
                           + (terminalId_1 != null ? "','" + Utils.valNull(terminalId_1) : "")
                           + (transactionID_1 != null ? "','" + Utils.valNull(transactionID_1) : "")
                           + (companyName_1 != null ? "','" + Utils.valNull(companyName_1) : "")
                           + (EncryptedPin_1 != null ? "','" + Utils.valNull(EncryptedPin_1) : "")
                           + (Amount_1 != null ? "'," + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (Amount_2 != null ? ",'" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (ReferenceId_1 != null ? "','" + Utils.valNull(ReferenceId_1) : "")
                           + (SenderName_1 != null ? "','" + Utils.valNull(SenderName_1) : "")
                           + (EndPoint_1 != null ? "','" + Utils.valNull(EndPoint_1) : "")
                           + (Terminalcard_1 != null ? "','" + Utils.valNull(Terminalcard_1) : "")
                           + (SenderFK_1 != null ? "'," + Utils.valNull(SenderFK_1.ToString(), true) : "")
                           + (SenderFK_2 != null ? ",'" + Utils.valNull(SenderFK_2.ToString(), true) : "")
                           + (totalFailed_1 != null ? "'," + Utils.valNull(totalFailed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (totalFailed_2 != null ? ",'" + Utils.valNull(totalFailed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (totalSuccess_1 != null ? "'," + Utils.valNull(totalSuccess_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (totalSuccess_2 != null ? "," + Utils.valNull(totalSuccess_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (error_1 != null ? ",'" + Utils.valNull(error_1) : "")
                           + (message_1 != null ? "','" + Utils.valNull(message_1) : "")
                           + (DateConfirmed_1 != null ? "','" + Utils.valNull(Utils.ToDateString((DateTime)DateConfirmed_1)) : "")
                           + (DateConfirmed_2 != null ? "','" + Utils.valNull(Utils.ToDateString((DateTime)DateConfirmed_2)) : "")
                           + (CustomerMandateFK_1 != null ? "'," + Utils.valNull(CustomerMandateFK_1.ToString(), true) : "")
                           + (CustomerMandateFK_2 != null ? ",'" + Utils.valNull(CustomerMandateFK_2.ToString(), true) : "")
                           + (ProcessingCharge_1 != null ? "'," + Utils.valNull(ProcessingCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (ProcessingCharge_2 != null ? ",'" + Utils.valNull(ProcessingCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (ProcessingBankAccountFK_1 != null ? "'," + Utils.valNull(ProcessingBankAccountFK_1.ToString(), true) : "")
                           + (ProcessingBankAccountFK_2 != null ? ",'" + Utils.valNull(ProcessingBankAccountFK_2.ToString(), true) : "")
                           + (AggregatorCharge_1 != null ? "'," + Utils.valNull(AggregatorCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (AggregatorCharge_2 != null ? ",'" + Utils.valNull(AggregatorCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                           + (AggregatorBankAccountFK_1 != null ? "'," + Utils.valNull(AggregatorBankAccountFK_1.ToString(), true) : "")
                           + (AggregatorBankAccountFK_2 != null ? ",'" + Utils.valNull(AggregatorBankAccountFK_2.ToString(), true) : "")
                           + (IppFundingAccountFK_1 != null ? "'," + Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")
                           + (IppFundingAccountFK_2 != null ? ",'" + Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")
                           + (IceCheckFK_1 != null ? "'," + Utils.valNull(IceCheckFK_1.ToString(), true) : "")
                           + (IceCheckFK_2 != null ? ",'" + Utils.valNull(IceCheckFK_2.ToString(), true) : "")
                           + (IcePaymentFK_1 != null ? "'," + Utils.valNull(IcePaymentFK_1.ToString(), true) : "")
                           + (IcePaymentFK_2 != null ? "," + Utils.valNull(IcePaymentFK_2.ToString(), true) : "");
    
            return search;
        }
        #endif
    }
}
