namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexUploadPmtSchHdr_Search
    {
        #if REPEAT // built in WsSynenexUploadPmtSchHdr_Search.Criteria.cs
        string _SysDataSP = A.OTWB.B(1012209);
        #endif
	
		public string SysDataSP
		{
            private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}	
        #if REPEAT // built in WsSynenexUploadPmtSchHdr_Search.Criteria.cs
        public string Search()
        {
            return A.OTWB.B(5722)
                + SysDataSP 
                + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
				+ (EntryID_1==null?"": ", @Eid_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) )
				+ (EntryID_2==null?"": ", @Eid_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) )
				+ (WsNibssppApiFK_1==null?"": ", @WsNibssppApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(),true) )
				+ (WsNibssppApiFK_2==null?"": ", @WsNibssppApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(),true) )
				+ (HashValue_1==null?"": ", @HashValue=" + ErpWeb.Services.MyCode.Utils.valNull(HashValue_1) )
				+ (FileName_1==null?"": ", @FileName=" + ErpWeb.Services.MyCode.Utils.valNull(FileName_1) )
				+ (ScheduleId_1==null?"": ", @ScheduleId=" + ErpWeb.Services.MyCode.Utils.valNull(ScheduleId_1) )
				+ (DebitSortCode_1==null?"": ", @DebitSortCode=" + ErpWeb.Services.MyCode.Utils.valNull(DebitSortCode_1) )
				+ (DebitAccountNumber_1==null?"": ", @DebitAccountNumber=" + ErpWeb.Services.MyCode.Utils.valNull(DebitAccountNumber_1) )
				+ (ClientId_1==null?"": ", @ClientId=" + ErpWeb.Services.MyCode.Utils.valNull(ClientId_1) )
				+ (Status_1==null?"": ", @Status=" + ErpWeb.Services.MyCode.Utils.valNull(Status_1) )
				+ (SenderName_1==null?"": ", @SenderName=" + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1) )
				+ (SenderId_1==null?"": ", @SenderId=" + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1) )
				+ (SenderFK_1==null?"": ", @SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(),true) )
				+ (SenderFK_2==null?"": ", @SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(),true) )
				+ (DateConfirmed_1==null?"": ", @DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) )
				+ (DateConfirmed_2==null?"": ", @DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) )
				+ (CustomerMandateFK_1==null?"": ", @CustomerMandateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(),true) )
				+ (CustomerMandateFK_2==null?"": ", @CustomerMandateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(),true) )
				+ (ProcessingCharge_1==null?"": ", @ProcessingCharge_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingCharge_1.ToString(),true) )
				+ (ProcessingCharge_2==null?"": ", @ProcessingCharge_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingCharge_2.ToString(),true) )
				+ (ProcessingBankAccountFK_1==null?"": ", @ProcessingBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingBankAccountFK_1.ToString(),true) )
				+ (ProcessingBankAccountFK_2==null?"": ", @ProcessingBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingBankAccountFK_2.ToString(),true) )
				+ (AggregatorCharge_1==null?"": ", @AggregatorCharge_1=" + ErpWeb.Services.MyCode.Utils.valNull(AggregatorCharge_1.ToString(),true) )
				+ (AggregatorCharge_2==null?"": ", @AggregatorCharge_2=" + ErpWeb.Services.MyCode.Utils.valNull(AggregatorCharge_2.ToString(),true) )
				+ (AggregatorBankAccountFK_1==null?"": ", @AggregatorBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AggregatorBankAccountFK_1.ToString(),true) )
				+ (AggregatorBankAccountFK_2==null?"": ", @AggregatorBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AggregatorBankAccountFK_2.ToString(),true) )
				+ (IppFundingAccountFK_1==null?"": ", @IppFundingAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true) )
				+ (IppFundingAccountFK_2==null?"": ", @IppFundingAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true) )
				+ (IceCheckFK_1==null?"": ", @IceCheckFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(),true) )
				+ (IceCheckFK_2==null?"": ", @IceCheckFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(),true) )
				+ (IcePaymentFK_1==null?"": ", @IcePaymentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(),true) )
				+ (IcePaymentFK_2==null?"": ", @IcePaymentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(),true) )
				+ (ObjectsFK_1==null?"": ", @ObjectsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_1.ToString(),true) )
				+ (ObjectsFK_2==null?"": ", @ObjectsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_2.ToString(),true) )
				+ (Eid_1==null?"": A.OTWB.B(301108) + ErpWeb.Services.MyCode.Utils.valNull(Eid_1.ToString(),true) )
				+ (Eid_2==null?"": A.OTWB.B(301131) + ErpWeb.Services.MyCode.Utils.valNull(Eid_2.ToString(),true) )
            ;
        }
        #endif
    }
}
