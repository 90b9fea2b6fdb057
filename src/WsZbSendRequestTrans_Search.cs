using System.Globalization;
using System;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class WsZbSendRequestTrans_Search
    {
        public WsZbSendRequestTrans_Search()
        {   }

        private string _SysDataSP = "stp_Srv_WsZbSendRequestTrans_Auto";
        #if REPEAT // built in WsZbSendRequestTrans_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

		 private int? _EntryID_1 = null;
        public int? EntryID_1
        {
            private get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
 		 private int? _EntryID_2 = null;
        public int? EntryID_2
        {
            private get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
 		 private int? _WsZbSendRequestUserFK_1 = null;
        public int? WsZbSendRequestUserFK_1
        {
            private get { return _WsZbSendRequestUserFK_1; }
            set { _WsZbSendRequestUserFK_1 = value; }
        }
 		 private int? _WsZbSendRequestUserFK_2 = null;
        public int? WsZbSendRequestUserFK_2
        {
            private get { return _WsZbSendRequestUserFK_2; }
            set { _WsZbSendRequestUserFK_2 = value; }
        }
 		 private decimal? _Amount_1 = null;
        public decimal? Amount_1
        {
            private get { return _Amount_1; }
            set { _Amount_1 = value; }
        }
 		 private decimal? _Amount_2 = null;
        #if REPEAT // built in WsZbSendRequestTrans_Search.Criteria.cs
        public decimal? Amount_2
        {
            private get { return _Amount_2; }
            set { _Amount_2 = value; }
        }
        #endif
 		 private string _BeneficiaryAccount_1 = null;
        public string BeneficiaryAccount_1
        {
            private get { return _BeneficiaryAccount_1; }
            set { _BeneficiaryAccount_1 = value; }
        }
 		 private string _BeneficiaryAddress_1 = null;
        public string BeneficiaryAddress_1
        {
            private get { return _BeneficiaryAddress_1; }
            set { _BeneficiaryAddress_1 = value; }
        }
 		 private string _BeneficiaryBankCode_1 = null;
        public string BeneficiaryBankCode_1
        {
            private get { return _BeneficiaryBankCode_1; }
            set { _BeneficiaryBankCode_1 = value; }
        }
 		 private string _BeneficiaryBankSortCode_1 = null;
        public string BeneficiaryBankSortCode_1
        {
            private get { return _BeneficiaryBankSortCode_1; }
            set { _BeneficiaryBankSortCode_1 = value; }
        }
 		 private string _BeneficiaryCategory_1 = null;
        public string BeneficiaryCategory_1
        {
            private get { return _BeneficiaryCategory_1; }
            set { _BeneficiaryCategory_1 = value; }
        }
 		 private string _BeneficiaryCode_1 = null;
        public string BeneficiaryCode_1
        {
            private get { return _BeneficiaryCode_1; }
            set { _BeneficiaryCode_1 = value; }
        }
 		 private string _BeneficiaryEmail_1 = null;
        public string BeneficiaryEmail_1
        {
            private get { return _BeneficiaryEmail_1; }
            set { _BeneficiaryEmail_1 = value; }
        }
 		 private string _BeneficiaryName_1 = null;
        public string BeneficiaryName_1
        {
            private get { return _BeneficiaryName_1; }
            set { _BeneficiaryName_1 = value; }
        }
 		 private string _BeneficiaryPhone_1 = null;
        public string BeneficiaryPhone_1
        {
            private get { return _BeneficiaryPhone_1; }
            set { _BeneficiaryPhone_1 = value; }
        }
 		 private string _DebitAccount_1 = null;
        public string DebitAccount_1
        {
            private get { return _DebitAccount_1; }
            set { _DebitAccount_1 = value; }
        }
 		 private string _DebitAccountName_1 = null;
        public string DebitAccountName_1
        {
            private get { return _DebitAccountName_1; }
            set { _DebitAccountName_1 = value; }
        }
 		 private string _DebitCurrency_1 = null;
        public string DebitCurrency_1
        {
            private get { return _DebitCurrency_1; }
            set { _DebitCurrency_1 = value; }
        }
 		 private string _TransactionRef_1 = null;
        public string TransactionRef_1
        {
            private get { return _TransactionRef_1; }
            set { _TransactionRef_1 = value; }
        }
 		 private DateTime? _Payment_Due_date_1 = null;
        public DateTime? Payment_Due_date_1
        {
            private get { return _Payment_Due_date_1; }
            set { _Payment_Due_date_1 = value; }
        }
 		 private DateTime? _Payment_Due_date_2 = null;
        #if REPEAT // built in WsZbSendRequestTrans_Search.Criteria.cs
        public DateTime? Payment_Due_date_2
        {
            private get { return _Payment_Due_date_2; }
            set { _Payment_Due_date_2 = value; }
        }
        #endif
 		 private string _PaymentType_1 = null;
        public string PaymentType_1
        {
            private get { return _PaymentType_1; }
            set { _PaymentType_1 = value; }
        }
 		 private string _ContractNo_1 = null;
        public string ContractNo_1
        {
            private get { return _ContractNo_1; }
            set { _ContractNo_1 = value; }
        }
 		 private string _ResponseDescription_1 = null;
        public string ResponseDescription_1
        {
            private get { return _ResponseDescription_1; }
            set { _ResponseDescription_1 = value; }
        }
 		 private string _ResponseCode_1 = null;
        public string ResponseCode_1
        {
            private get { return _ResponseCode_1; }
            set { _ResponseCode_1 = value; }
        }
 		 private string _ResponseTransactionRef_1 = null;
        public string ResponseTransactionRef_1
        {
            private get { return _ResponseTransactionRef_1; }
            set { _ResponseTransactionRef_1 = value; }
        }
 		 private int? _BeneficiaryFK_1 = null;
        public int? BeneficiaryFK_1
        {
            private get { return _BeneficiaryFK_1; }
            set { _BeneficiaryFK_1 = value; }
        }
 		 private int? _BeneficiaryFK_2 = null;
        public int? BeneficiaryFK_2
        {
            private get { return _BeneficiaryFK_2; }
            set { _BeneficiaryFK_2 = value; }
        }

        public string Search()
        {
        	return @"Exec  "
            + SysDataSP 
                
                + @" @UserID = N'" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @"'" + @", @Key = N'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                
					+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
					+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
					+ (WsZbSendRequestUserFK_1 == null ? "" : ", @WsZbSendRequestUserFK_1 = " + Utils.valNull(WsZbSendRequestUserFK_1.ToString(), true))
					+ (WsZbSendRequestUserFK_2 == null ? "" : ", @WsZbSendRequestUserFK_2 = " + Utils.valNull(WsZbSendRequestUserFK_2.ToString(), true))
					+ (Amount_1 == null ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (Amount_2 == null ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (BeneficiaryAccount_1 == null ? "" : ", @BeneficiaryAccount_1 = " + Utils.valNull(BeneficiaryAccount_1, false))
					+ (BeneficiaryAddress_1 == null ? "" : ", @BeneficiaryAddress_1 = " + Utils.valNull(BeneficiaryAddress_1, false))
					+ (BeneficiaryBankCode_1 == null ? "" : ", @BeneficiaryBankCode_1 = " + Utils.valNull(BeneficiaryBankCode_1, false))
					+ (BeneficiaryBankSortCode_1 == null ? "" : ", @BeneficiaryBankSortCode_1 = " + Utils.valNull(BeneficiaryBankSortCode_1, false))
					+ (BeneficiaryCategory_1 == null ? "" : ", @BeneficiaryCategory_1 = " + Utils.valNull(BeneficiaryCategory_1, false))
					+ (BeneficiaryCode_1 == null ? "" : ", @BeneficiaryCode_1 = " + Utils.valNull(BeneficiaryCode_1, false))
					+ (BeneficiaryEmail_1 == null ? "" : ", @BeneficiaryEmail_1 = " + Utils.valNull(BeneficiaryEmail_1, false))
					+ (BeneficiaryName_1 == null ? "" : ", @BeneficiaryName_1 = " + Utils.valNull(BeneficiaryName_1, false))
					+ (BeneficiaryPhone_1 == null ? "" : ", @BeneficiaryPhone_1 = " + Utils.valNull(BeneficiaryPhone_1, false))
					+ (DebitAccount_1 == null ? "" : ", @DebitAccount_1 = " + Utils.valNull(DebitAccount_1, false))
					+ (DebitAccountName_1 == null ? "" : ", @DebitAccountName_1 = " + Utils.valNull(DebitAccountName_1, false))
					+ (DebitCurrency_1 == null ? "" : ", @DebitCurrency_1 = " + Utils.valNull(DebitCurrency_1, false))
					+ (TransactionRef_1 == null ? "" : ", @TransactionRef_1 = " + Utils.valNull(TransactionRef_1, false))
					+ (Payment_Due_date_1 == null ? "" : ", @Payment_Due_date_1 = " + Utils.valNull(Utils.ToDateString(Payment_Due_date_1)))
					+ (Payment_Due_date_2 == null ? "" : ", @Payment_Due_date_2 = " + Utils.valNull(Utils.ToDateString(Payment_Due_date_2)))
					+ (PaymentType_1 == null ? "" : ", @PaymentType_1 = " + Utils.valNull(PaymentType_1, false))
					+ (ContractNo_1 == null ? "" : ", @ContractNo_1 = " + Utils.valNull(ContractNo_1, false))
					+ (ResponseDescription_1 == null ? "" : ", @ResponseDescription_1 = " + Utils.valNull(ResponseDescription_1, false))
					+ (ResponseCode_1 == null ? "" : ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false))
					+ (ResponseTransactionRef_1 == null ? "" : ", @ResponseTransactionRef_1 = " + Utils.valNull(ResponseTransactionRef_1, false))
					+ (BeneficiaryFK_1 == null ? "" : ", @BeneficiaryFK_1 = " + Utils.valNull(BeneficiaryFK_1.ToString(), true))
					+ (BeneficiaryFK_2 == null ? "" : ", @BeneficiaryFK_2 = " + Utils.valNull(BeneficiaryFK_2.ToString(), true))
				;
        }

    }

}
