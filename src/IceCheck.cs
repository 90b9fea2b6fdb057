using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Collections;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in IceCheck.Mapped.cs
    [Table("tbIceCheck", Schema = "dbo")]
    #endif
    public partial class IceCheck
    {
        #region Properties
        #if REPEAT // built in IceCheck.Mapped.cs
        public int EntryID { get; set; }
        public int PaymentModeFK { get; set; }
        public DateTime PaymentDate { get; set; }
        public decimal AmountPaid { get; set; }
        public int? CurrencyFK { get; set; }
        public int BankPaidIntoFK { get; set; }
        public string PaymentReference { get; set; }
        public int? PayerAccountFK { get; set; }
        public int? PayerFK { get; set; }
        public DateTime? ApiCheckDate { get; set; }
        public DateTime? ApiConfirmedDate { get; set; }
        public string BankUniqueID { get; set; }
        public int AccountPaidIntoFK { get; set; }
        public int ObjectsFK { get; set; }
        public int Eid { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public int? IcePaymentFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public int? CustomerMandateFK { get; set; }
        public bool IsWithdrawal { get; set; }
        public int? PostedBy { get; set; }
        public string ipAddress { get; set; }
        public decimal? BalanceFromBank { get; set; }
        public string Clientname { get; set; }
        #endif

        private PaymentChannel _PaymentChannelPaymentModeFK;
        private Currency _CurrencyCurrencyFK;
        private Bank _BankBankPaidIntoFK;
        private CustomerBankAccount _CustomerBankAccountPayerAccountFK;
        private Customer _CustomerPayerFK;
        private CustomerBankAccount _CustomerBankAccountAccountPaidIntoFK;
        private Objects _ObjectsObjectsFK;
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
        private IcePayment _IcePaymentIcePaymentFK;
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        private Noncorporate _NoncorporatePostedBy;
        #endregion

        //Empty Constructor.
        #if REPEAT // built in IceCheck.Mapped.cs
        public IceCheck()
        {
        }
        #endif

        #if REPEAT // built in IceCheck.Mapped.cs
        public string _ModelName { get => "IceCheck"; }
        public string _TableName { get => "tbIceCheck"; }
        public string _SelectSQL { get => "Select * from tbIceCheck"; }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("\"EntryID\":0,", "")
                .Replace("\"EntryID\":null,", "")
                .Replace("&amp;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("\"EntryID\":0,", "")
                .Replace("\"EntryID\":null,", "")
                .Replace(";,", ";")
                .Replace(";&", "&")
                .Replace("\"", "\\\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID < 1 ? @"""EntryID"":null," : @"""EntryID"":" + EntryID.ToString() + ",")

                + (PaymentModeFK < 1 ? "" :
                      (withParents ? @"""PaymentChannelPaymentModeFK"":" + PaymentChannelPaymentModeFK.ToStringUrlParameters(withParents) + "," :
                          @"""PaymentModeFK"":" + PaymentModeFK.ToString() + ",")
                  )

                + @"""PaymentDate"":""" + PaymentDate.ToString() + @""","

                + (AmountPaid == 0M ? @"""AmountPaid"":null," : @"""AmountPaid"":" + AmountPaid.ToString() + ",")

                + (!(CurrencyFK.HasValue) ? "" :
                      (withParents ? @"""CurrencyCurrencyFK"":" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "," :
                          @"""CurrencyFK"":" + CurrencyFK.ToString() + ",")
                  )

                + (BankPaidIntoFK < 1 ? "" :
                      (withParents ? @"""BankBankPaidIntoFK"":" + BankBankPaidIntoFK.ToStringUrlParameters(withParents) + "," :
                          @"""BankPaidIntoFK"":" + BankPaidIntoFK.ToString() + ",")
                  )

                + (String.IsNullOrEmpty(PaymentReference) ? @"""PaymentReference"":null," : @"""PaymentReference"":""" + PaymentReference + @""",")

                + (!(PayerAccountFK.HasValue) ? "" :
                      (withParents ? @"""CustomerBankAccountPayerAccountFK"":" + CustomerBankAccountPayerAccountFK.ToStringUrlParameters(withParents) + "," :
                          @"""PayerAccountFK"":" + PayerAccountFK.ToString() + ",")
                  )

                + (!(PayerFK.HasValue) ? "" :
                      (withParents ? @"""CustomerPayerFK"":" + CustomerPayerFK.ToStringUrlParameters(withParents) + "," :
                          @"""PayerFK"":" + PayerFK.ToString() + ",")
                  )

                + (!(ApiCheckDate.HasValue) ? @"""ApiCheckDate"":null," : @"""ApiCheckDate"":""" + ApiCheckDate.ToString() + @""",")

                + (!(ApiConfirmedDate.HasValue) ? @"""ApiConfirmedDate"":null," : @"""ApiConfirmedDate"":""" + ApiConfirmedDate.ToString() + @""",")

                + (String.IsNullOrEmpty(BankUniqueID) ? @"""BankUniqueID"":null," : @"""BankUniqueID"":""" + BankUniqueID + @""",")

                + (AccountPaidIntoFK < 1 ? "" :
                      (withParents ? @"""CustomerBankAccountAccountPaidIntoFK"":" + CustomerBankAccountAccountPaidIntoFK.ToStringUrlParameters(withParents) + "," :
                          @"""AccountPaidIntoFK"":" + AccountPaidIntoFK.ToString() + ",")
                  )

                + (ObjectsFK < 1 ? "" :
                      (withParents ? @"""ObjectsObjectsFK"":" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "," :
                          @"""ObjectsFK"":" + ObjectsFK.ToString() + ",")
                  )

                + (Eid < 1 ? @"""Eid"":null," : @"""Eid"":" + Eid.ToString() + ",")

                + (!(CreatedBy.HasValue) ? @"""CreatedBy"":null," : @"""CreatedBy"":" + CreatedBy.ToString() + ",")

                + (!(CreatedOn.HasValue) ? @"""CreatedOn"":null," : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",")

                + (!(UpdatedBy.HasValue) ? @"""UpdatedBy"":null," : @"""UpdatedBy"":" + UpdatedBy.ToString() + ",")

                + (!(UpdatedOn.HasValue) ? @"""UpdatedOn"":null," : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",")

                + @"""IsDeleted"":""" + IsDeleted.ToString() + @""","

                + @"""SysRowVersion"":""" + SysRowVersion.ToString() + @""","

                + (String.IsNullOrEmpty(SysRef) ? @"""SysRef"":null," : @"""SysRef"":""" + SysRef + @""",")

                + (!(IppFundingAccountFK.HasValue) ? "" :
                      (withParents ? @"""IppFundingAccountIppFundingAccountFK"":" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "," :
                          @"""IppFundingAccountFK"":" + IppFundingAccountFK.ToString() + ",")
                  )

                + (!(IcePaymentFK.HasValue) ? "" :
                      (withParents ? @"""IcePaymentIcePaymentFK"":" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "," :
                          @"""IcePaymentFK"":" + IcePaymentFK.ToString() + ",")
                  )

                + (!(DateConfirmed.HasValue) ? @"""DateConfirmed"":null," : @"""DateConfirmed"":""" + DateConfirmed.ToString() + @""",")

                + (!(CustomerMandateFK.HasValue) ? "" :
                      (withParents ? @"""CustomerMandateCustomerMandateFK"":" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "," :
                          @"""CustomerMandateFK"":" + CustomerMandateFK.ToString() + ",")
                  )

                + @"""IsWithdrawal"":""" + IsWithdrawal.ToString() + @""","

                + (!(PostedBy.HasValue) ? "" :
                      (withParents ? @"""NoncorporatePostedBy"":" + NoncorporatePostedBy.ToStringUrlParameters(withParents) + "," :
                          @"""PostedBy"":" + PostedBy.ToString() + ",")
                  )

                + (String.IsNullOrEmpty(ipAddress) ? @"""ipAddress"":null," : @"""ipAddress"":""" + ipAddress + @""",")

                + (!(BalanceFromBank.HasValue) ? @"""BalanceFromBank"":null," : @"""BalanceFromBank"":""" + BalanceFromBank.ToString() + @""",")

                + (String.IsNullOrEmpty(Clientname) ? @"""Clientname"":null," : @"""Clientname"":""" + Clientname + @""",")

                + @"}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("\"EntryID\":", "")
                .Replace(",}", "")
                .Replace("\"", "");
        }

        #region Parent Object(s) 
        [ForeignKey(nameof(PaymentModeFK))]
        [InverseProperty("IceCheckPaymentModeFKs")]
        public virtual PaymentChannel PaymentChannelPaymentModeFK
        {
            get
            {
                if (PaymentModeFK < 1) return null;
                if(_PaymentChannelPaymentModeFK == null)
                    _PaymentChannelPaymentModeFK = DTO.PaymentChannel_X("SELECT * FROM tbPaymentChannel WHERE EntryID = " + PaymentModeFK.ToString() ).FirstOrDefault();
                return _PaymentChannelPaymentModeFK;
            }
        }
        [ForeignKey(nameof(CurrencyFK))]
        [InverseProperty("IceCheckCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyFK == null) return null;
                if(_CurrencyCurrencyFK == null)
                    _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString() ).FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }
        [ForeignKey(nameof(BankPaidIntoFK))]
        [InverseProperty("IceCheckBankPaidIntoFKs")]
        public virtual Bank BankBankPaidIntoFK
        {
            get
            {
                if (BankPaidIntoFK < 1) return null;
                if(_BankBankPaidIntoFK == null)
                    _BankBankPaidIntoFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + BankPaidIntoFK.ToString() ).FirstOrDefault();
                return _BankBankPaidIntoFK;
            }
        }
        [ForeignKey(nameof(PayerAccountFK))]
        [InverseProperty("IceCheckPayerAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayerAccountFK
        {
            get
            {
                if (PayerAccountFK == null) return null;
                if(_CustomerBankAccountPayerAccountFK == null)
                    _CustomerBankAccountPayerAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PayerAccountFK.ToString() ).FirstOrDefault();
                return _CustomerBankAccountPayerAccountFK;
            }
        }
        [ForeignKey(nameof(PayerFK))]
        [InverseProperty("IceCheckPayerFKs")]
        public virtual Customer CustomerPayerFK
        {
            get
            {
                if (PayerFK == null) return null;
                if(_CustomerPayerFK == null)
                    _CustomerPayerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + PayerFK.ToString() ).FirstOrDefault();
                return _CustomerPayerFK;
            }
        }
        [ForeignKey(nameof(AccountPaidIntoFK))]
        [InverseProperty("IceCheckAccountPaidIntoFKs")]
        public virtual CustomerBankAccount CustomerBankAccountAccountPaidIntoFK
        {
            get
            {
                if (AccountPaidIntoFK < 1) return null;
                if(_CustomerBankAccountAccountPaidIntoFK == null)
                    _CustomerBankAccountAccountPaidIntoFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + AccountPaidIntoFK.ToString() ).FirstOrDefault();
                return _CustomerBankAccountAccountPaidIntoFK;
            }
        }
        [ForeignKey(nameof(ObjectsFK))]
        [InverseProperty("IceCheckObjectsFKs")]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                if (ObjectsFK < 1) return null;
                if(_ObjectsObjectsFK == null)
                    _ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + ObjectsFK.ToString() ).FirstOrDefault();
                return _ObjectsObjectsFK;
            }
        }
        [ForeignKey(nameof(IppFundingAccountFK))]
        [InverseProperty("IceCheckIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                if (IppFundingAccountFK == null) return null;
                if(_IppFundingAccountIppFundingAccountFK == null)
                    _IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID = " + IppFundingAccountFK.ToString() ).FirstOrDefault();
                return _IppFundingAccountIppFundingAccountFK;
            }
        }
        [ForeignKey(nameof(IcePaymentFK))]
        [InverseProperty("IceCheckIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                if (IcePaymentFK == null) return null;
                if(_IcePaymentIcePaymentFK == null)
                    _IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString() ).FirstOrDefault();
                return _IcePaymentIcePaymentFK;
            }
        }
        [ForeignKey(nameof(CustomerMandateFK))]
        [InverseProperty("IceCheckCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                if (CustomerMandateFK == null) return null;
                if(_CustomerMandateCustomerMandateFK == null)
                    _CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString() ).FirstOrDefault();
                return _CustomerMandateCustomerMandateFK;
            }
        }
        [ForeignKey(nameof(PostedBy))]
        [InverseProperty("IceCheckPostedBys")]
        public virtual Noncorporate NoncorporatePostedBy
        {
            get
            {
                if (PostedBy == null) return null;
                if(_NoncorporatePostedBy == null)
                    _NoncorporatePostedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + PostedBy.ToString() ).FirstOrDefault();
                return _NoncorporatePostedBy;
            }
        }
        #endregion

        #region Child Object(s)  
        #if REPEAT // built in IceCheck.Mapped.cs
        public virtual async Task<ICollection<AgentBankingTransactions>> AgentBankingTransactionsIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<AgentBankingTransactions>();
            return await AgentBankingTransactions.X("where " + nameof(AgentBankingTransactions.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<DirectLoanRepayment>> DirectLoanRepaymentIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<DirectLoanRepayment>();
            return await DirectLoanRepayment.X("where " + nameof(DirectLoanRepayment.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<ExpectedDeposit>();
            return await ExpectedDeposit.X("where " + nameof(ExpectedDeposit.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<IceCheckMandate>> IceCheckMandateIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<IceCheckMandate>();
            return await IceCheckMandate.X("where " + nameof(IceCheckMandate.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<IcePayment>> IcePaymentIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<IcePayment>();
            return await IcePayment.X("where " + nameof(IcePayment.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<IcePaymentEscrow>> IcePaymentEscrowIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<IcePaymentEscrow>();
            return await IcePaymentEscrow.X("where " + nameof(IcePaymentEscrow.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<VatIn>> VatInIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<VatIn>();
            return await VatIn.X("where " + nameof(VatIn.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsBraberexPmtRequest>();
            return await WsBraberexPmtRequest.X("where " + nameof(WsBraberexPmtRequest.iceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsElvedorApiUploadFile>();
            return await WsElvedorApiUploadFile.X("where " + nameof(WsElvedorApiUploadFile.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsElvedorUploadFileJson>();
            return await WsElvedorUploadFileJson.X("where " + nameof(WsElvedorUploadFileJson.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsElvedorUploadFileXml>();
            return await WsElvedorUploadFileXml.X("where " + nameof(WsElvedorUploadFileXml.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsSynenexUploadPmtSchHdr>();
            return await WsSynenexUploadPmtSchHdr.X("where " + nameof(WsSynenexUploadPmtSchHdr.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsTsaRcRequest>> WsTsaRcRequestIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsTsaRcRequest>();
            return await WsTsaRcRequest.X("where " + nameof(WsTsaRcRequest.iceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentIceCheckFKs(string sqlFilter = "")
        {
            if (EntryID <= 0) return new List<WsWrittenPayment>();
            return await WsWrittenPayment.X("where " + nameof(WsWrittenPayment.IceCheckFK) + " = " + EntryID.ToString() + sqlFilter);
        }
        #endif
        #endregion


        #region Sys
        #if REPEAT // built in IceCheck.Mapped.cs
        public static string SysDataSP { private get; set; } = "spa_SysData";
        #endif
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return @" exec " + SysDataSP + " " 
                + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " "
                + @" ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + " "
                + @" ,@SearchParameters = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + @" ,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " "
                + @" ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }//ALL

        public static string RowFirst(int id, string search = "")
        {
            return @" exec " + SysDataSP + " " 
                + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " "
                + @" ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + " "
                + @" ,@SearchParameters = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + @" ,@fn_Key1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }//First Row in the List

        public static string RowLast(int id, string search = "")
        {
            return @" exec " + SysDataSP + " " 
                + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " "
                + @" ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + " "
                + @" ,@SearchParameters = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + @" ,@fn_Key2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }//Last Row in the List

        public static string RowPrevious(int id, string search = "")
        {
            return @" exec " + SysDataSP + " " 
                + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " "
                + @" ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + " "
                + @" ,@SearchParameters = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + @" ,@fn_PreviousKey = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }//Previous Row in the List

        public static string RowNext(int id, string search = "")
        {
            return @" exec " + SysDataSP + " " 
                + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " "
                + @" ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + " "
                + @" ,@SearchParameters = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + @" ,@fn_NextKey = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }//Next Row in the List
        #endregion

    }
}
