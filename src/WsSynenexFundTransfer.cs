using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Collections;
using Newtonsoft.Json.Serialization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    // These may look excessive but is in fact a twist on the DNORM approach

    // 1. Code first DB models: POCO Entities for scaffolding DB Schema through Code First Approach
    // 2. Entity to Table Mapping / bindings are done through EntityMap
    // 3. Each Entity (also) has a DataTransferObject (DTO) that is used for database operations
    // Anything related to a DB Entity is prefixed by the name of that Entity

    #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
    [Table("tbWsSynenexFundTransfer", Schema = "dbo")]
    #endif
    public partial class WsSynenexFundTransfer // Entity
    {
        /// <summary>
        /// This is the default procedure for all the DataTransferObject queries below. It can be
        /// replaced at runtime through SysDataSP.
        /// </summary>
        private static string SP = "PR_1WsSynenexFundTransferXPages";

        /// <summary>
        /// This name is used for duplicate checks, so it must match the class name.
        /// </summary>
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        public string _ModelName => "WsSynenexFundTransfer"; //for DupChk
        public string _TableName => "tbWsSynenexFundTransfer";
        public string _SelectSQL => "SELECT * FROM tbWsSynenexFundTransfer WHERE "; //don't ever use this directly due to CQ
        #endif

        #region DefaultData
        public WsSynenexFundTransfer()
        {
        }
        #endregion

        #region Identifiers
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pEntryID;
        #endregion

        #region Parameters
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pWsNibssppApiFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pRequestID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pUsername;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime pRequestDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pHashedPassword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pWsSynenexChannelCodeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pDebitAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pDebitInstitutionCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pDebitAccountName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pDebitAccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pDebitBankVerificationNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pDebitKYCLevel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pCreditAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pCreditInstitutionCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pCreditAccountName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pCreditAccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pCreditBankVerificationNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pCreditKYCLevel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? pTransactionLocationLat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? pTransactionLocationLng;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pNarration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pPaymentReference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? pTransactionFee;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal pAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? pResponseDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pCreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? pCreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pUpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? pUpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pIsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pSysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pSysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pIcePaymentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? pDateConfirmed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pCustomerMandateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pIppFundingAccountFK;
        #endregion

        #region Associations (internal pattern)
        /// <summary>
        /// These fields hold the lazily loaded parents. Null means the parent is not loaded yet,
        /// and nothing here resets a field once it is set.
        /// </summary>
        private WsNibssppApi pWsNibssppApiWsNibssppApiFK;
        private WsSynenexChannelCode pWsSynenexChannelCodeWsSynenexChannelCodeFK;
        private CustomerBankAccount pCustomerBankAccountDebitAccountFK;
        private CustomerBankAccount pCustomerBankAccountCreditAccountFK;
        private IcePayment pIcePaymentIcePaymentFK;
        private CustomerMandate pCustomerMandateCustomerMandateFK;
        private IppFundingAccount pIppFundingAccountIppFundingAccountFK;
        #endregion

        // our equivalent of the service.asmx.ToString()
        public override string ToString()
        {
            // This is meant for HTML display. Each parameter goes on its own line through the
            // '<br/>' break, and the leading '?' is removed. It always uses the form without
            // parents, so calling it never loads linked records.
            return ToStringUrlParameters().Replace("&", "<br/>").Replace("=", " = ").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The JSON form is made by plain text substitution on the query-string output, so
            // every '&', '=', '?' and ']' inside a field value is rewritten along with the
            // separators. Nested parents come from their own query strings, which start with '?',
            // and that '?' is what turns into the opening '{'. withParents defaults to true here,
            // so each set foreign key loads its parent record.
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("[]", "null").Replace("?", "{").Replace("]", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Foreign keys that are unset (below 1, or null for the nullable ones) are left out
            // entirely. Other empty fields are written as the literal text null. With withParents
            // true, a set key is replaced by the parent's own query string, which triggers the
            // lazy load below for each parent, and for that parent's parents in turn.
            return "?"
                 + (EntryID < 1 ? "xid=null" : $"xid={EntryID}")
                 + (WsNibssppApiFK < 1 ? "" : (withParents == false ? $"&xWsNibssppApiFK={WsNibssppApiFK}" : $"&xWsNibssppApiFK={WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents)}"))
                 + (string.IsNullOrEmpty(RequestID) ? "&xRequestID=null" : $"&xRequestID={RequestID}")
                 + (string.IsNullOrEmpty(Username) ? "&xUsername=null" : $"&xUsername={Username}")
                 + ($"&xRequestDate=")
                 + $"{RequestDate}"
                 + ""
                 + (string.IsNullOrEmpty(HashedPassword) ? "&xHashedPassword=null" : $"&xHashedPassword=******")
                 + (WsSynenexChannelCodeFK.HasValue == false ? "" : (withParents == false ? $"&xWsSynenexChannelCodeFK={WsSynenexChannelCodeFK}" : $"&xWsSynenexChannelCodeFK={WsSynenexChannelCodeWsSynenexChannelCodeFK.ToStringUrlParameters(withParents)}"))
                 + (DebitAccountFK < 1 ? "" : (withParents == false ? $"&xDebitAccountFK={DebitAccountFK}" : $"&xDebitAccountFK={CustomerBankAccountDebitAccountFK.ToStringUrlParameters(withParents)}"))
                 + (string.IsNullOrEmpty(DebitInstitutionCode) ? "&xDebitInstitutionCode=null" : $"&xDebitInstitutionCode={DebitInstitutionCode}")
                 + (string.IsNullOrEmpty(DebitAccountName) ? "&xDebitAccountName=null" : $"&xDebitAccountName={DebitAccountName}")
                 + (string.IsNullOrEmpty(DebitAccountNumber) ? "&xDebitAccountNumber=null" : $"&xDebitAccountNumber={DebitAccountNumber}")
                 + (string.IsNullOrEmpty(DebitBankVerificationNumber) ? "&xDebitBankVerificationNumber=null" : $"&xDebitBankVerificationNumber={DebitBankVerificationNumber}")
                 + (string.IsNullOrEmpty(DebitKYCLevel) ? "&xDebitKYCLevel=null" : $"&xDebitKYCLevel={DebitKYCLevel}")
                 + (CreditAccountFK < 1 ? "" : (withParents == false ? $"&xCreditAccountFK={CreditAccountFK}" : $"&xCreditAccountFK={CustomerBankAccountCreditAccountFK.ToStringUrlParameters(withParents)}"))
                 + (string.IsNullOrEmpty(CreditInstitutionCode) ? "&xCreditInstitutionCode=null" : $"&xCreditInstitutionCode={CreditInstitutionCode}")
                 + (string.IsNullOrEmpty(CreditAccountName) ? "&xCreditAccountName=null" : $"&xCreditAccountName={CreditAccountName}")
                 + (string.IsNullOrEmpty(CreditAccountNumber) ? "&xCreditAccountNumber=null" : $"&xCreditAccountNumber={CreditAccountNumber}")
                 + (string.IsNullOrEmpty(CreditBankVerificationNumber) ? "&xCreditBankVerificationNumber=null" : $"&xCreditBankVerificationNumber={CreditBankVerificationNumber}")
                 + (string.IsNullOrEmpty(CreditKYCLevel) ? "&xCreditKYCLevel=null" : $"&xCreditKYCLevel={CreditKYCLevel}")
                 + (TransactionLocationLat.HasValue == false ? "&xTransactionLocationLat=null" : $"&xTransactionLocationLat={TransactionLocationLat}")
                 + (TransactionLocationLng.HasValue == false ? "&xTransactionLocationLng=null" : $"&xTransactionLocationLng={TransactionLocationLng}")
                 + (string.IsNullOrEmpty(Narration) ? "&xNarration=null" : $"&xNarration={Narration}")
                 + (string.IsNullOrEmpty(PaymentReference) ? "&xPaymentReference=null" : $"&xPaymentReference={PaymentReference}")
                 + (TransactionFee.HasValue == false ? "&xTransactionFee=null" : $"&xTransactionFee={TransactionFee}")
                 + (Amount == 0 ? "&xAmount=null" : $"&xAmount={Amount}")
                 + (string.IsNullOrEmpty(ResponseCode) ? "&xResponseCode=null" : $"&xResponseCode={ResponseCode}")
                 + (ResponseDate.HasValue == false ? "&xResponseDate=null" : $"&xResponseDate={ResponseDate}")
                 + (CreatedBy.HasValue == false ? "&xCreatedBy=null" : $"&xCreatedBy={CreatedBy}")
                 + (CreatedOn.HasValue == false ? "&xCreatedOn=null" : $"&xCreatedOn={CreatedOn}")
                 + (UpdatedBy.HasValue == false ? "&xUpdatedBy=null" : $"&xUpdatedBy={UpdatedBy}")
                 + (UpdatedOn.HasValue == false ? "&xUpdatedOn=null" : $"&xUpdatedOn={UpdatedOn}")
                 + ($"&xIsDeleted=")
                 + $"{IsDeleted}"
                 + ($"&xSysRowVersion=")
                 + $"{SysRowVersion}"
                 + ""
                 + (string.IsNullOrEmpty(SysRef) ? "&xSysRef=null" : $"&xSysRef={SysRef}")
                 + (IcePaymentFK.HasValue == false ? "" : (withParents == false ? $"&xIcePaymentFK={IcePaymentFK}" : $"&xIcePaymentFK={IcePaymentIcePaymentFK.ToStringUrlParameters(withParents)}"))
                 + (DateConfirmed.HasValue == false ? "&xDateConfirmed=null" : $"&xDateConfirmed={DateConfirmed}")
                 + (CustomerMandateFK.HasValue == false ? "" : (withParents == false ? $"&xCustomerMandateFK={CustomerMandateFK}" : $"&xCustomerMandateFK={CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents)}"))
                 + (IppFundingAccountFK.HasValue == false ? "" : (withParents == false ? $"&xIppFundingAccountFK={IppFundingAccountFK}" : $"&xIppFundingAccountFK={IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents)}"))
                 + "";
        }

        public string ToStringUrl()
        {
            // Both '?' and '&' are removed, so the fields run together with no separator, giving
            // text like xid=5xRequestID=....
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region Foreign Keys

        // FK Names: NoPrefix (Parent-Side) 
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsSynenexFundTransferFKs(string sqlFilter = "")
        { // use GET to invoke use OCL (or ADO GET method) - instance level
            // Child approvals are fetched by this record's EntryID on every call. The result is
            // not cached, and an unsaved record with EntryID 0 queries with 0.
            return DTO.CustomerMandateApproval_X("?xWsSynenexFundTransferFK=" + EntryID);
        }

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("WsNibssppApiFK")] [InverseProperty("WsSynenexFundTransferWsNibssppApiFKs")]
        public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK => (WsNibssppApiFK >= 1) ? (pWsNibssppApiWsNibssppApiFK ?? (pWsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID = " + WsNibssppApiFK).FirstOrDefault())) : null;
        #endif

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("WsSynenexChannelCodeFK")] [InverseProperty("WsSynenexFundTransferWsSynenexChannelCodeFKs")]
        public virtual WsSynenexChannelCode WsSynenexChannelCodeWsSynenexChannelCodeFK => (WsSynenexChannelCodeFK.HasValue) ? (pWsSynenexChannelCodeWsSynenexChannelCodeFK ?? (pWsSynenexChannelCodeWsSynenexChannelCodeFK = DTO.WsSynenexChannelCode_X("SELECT * FROM tbWsSynenexChannelCode WHERE EntryID = " + WsSynenexChannelCodeFK).FirstOrDefault())) : null;
        #endif

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("DebitAccountFK")] [InverseProperty("WsSynenexFundTransferDebitAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDebitAccountFK => (DebitAccountFK >= 1) ? (pCustomerBankAccountDebitAccountFK ?? (pCustomerBankAccountDebitAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + DebitAccountFK).FirstOrDefault())) : null;
        #endif

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("CreditAccountFK")] [InverseProperty("WsSynenexFundTransferCreditAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCreditAccountFK => (CreditAccountFK >= 1) ? (pCustomerBankAccountCreditAccountFK ?? (pCustomerBankAccountCreditAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CreditAccountFK).FirstOrDefault())) : null;
        #endif

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("IcePaymentFK")] [InverseProperty("WsSynenexFundTransferIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK => (IcePaymentFK.HasValue) ? (pIcePaymentIcePaymentFK ?? (pIcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK).FirstOrDefault())) : null;
        #endif

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("CustomerMandateFK")] [InverseProperty("WsSynenexFundTransferCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK => (CustomerMandateFK.HasValue) ? (pCustomerMandateCustomerMandateFK ?? (pCustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK).FirstOrDefault())) : null;
        #endif

        // FK Names: WithPrefix (Child-Side) - Single Parent per Gender - 13 April 2023
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        [ForeignKey("IppFundingAccountFK")] [InverseProperty("WsSynenexFundTransferIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK => (IppFundingAccountFK.HasValue) ? (pIppFundingAccountIppFundingAccountFK ?? (pIppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK).FirstOrDefault())) : null;
        #endif

        #endregion

        #region DataTransferObjects
        /// <summary>
        /// The stored procedure name is static, so setting it changes the paging queries for every
        /// caller in the process, not for one instance. Only the setter is public.
        /// </summary>
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        public static string SysDataSP { private get { return SP; } set { SP = value; } }
        #endif
        /// <summary>
        /// This builds the query string for a paged list through the stored procedure. The user and
        /// session ids are read from the current session and fall back to "0" when they are absent.
        /// Page numbers use the invariant culture so the digits stay plain; for example, page 2
        /// with the default size gives &amp;xpageNo=2&amp;xpageSize=25.
        /// </summary>
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?Exec=" + SysDataSP + $"&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&seid={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&xsearch={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}" + $"&xpageNo={pageNo.ToString(CultureInfo.InvariantCulture)}" + $"&xpageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
        public static string RowFirst(int id, string search = "")
        {
            // This carries the current row id and the search text for stepping from one row to
            // another. The query string it builds is the same for First, Last, Previous and Next,
            // so any difference in direction is not part of this text.
            return "?Exec=" + SysDataSP + $"&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&seid={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&xsearch={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}" + $"&xcurrentId={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #if REPEAT // built in WsSynenexFundTransfer.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "?Exec=" + SysDataSP + $"&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&seid={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&xsearch={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}" + $"&xcurrentId={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "?Exec=" + SysDataSP + $"&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&seid={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&xsearch={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}" + $"&xcurrentId={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return "?Exec=" + SysDataSP + $"&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}&seid={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&xsearch={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}" + $"&xcurrentId={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
        #endregion
    }
}
