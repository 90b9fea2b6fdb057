using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBankEnquiryOut_Search
    {
        #region LoadingFromControler [yX]

        #region SearchWhere [sX]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Status;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _WsRmtBankEnquiryHdrFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _WsRmtBankEnquiryHdrFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedOn_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedOn_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        private string _SysDataSP = "dbo.sp_WsRmtBankEnquiryOut_Search";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in WsRmtBankEnquiryOut_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                        + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                        + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                        + (EntryID_1 == null ? "" : ",@EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2 == null ? "" : ",@EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true))
                        + (WsRmtBankEnquiryHdrFK_1 == null ? "" : ",@WsRmtBankEnquiryHdrFK_1= " + Utils.valNull(WsRmtBankEnquiryHdrFK_1.ToString(), true))
                        + (WsRmtBankEnquiryHdrFK_2 == null ? "" : ",@WsRmtBankEnquiryHdrFK_2= " + Utils.valNull(WsRmtBankEnquiryHdrFK_2.ToString(), true))
                        + (BankCode == null ? "" : ",@BankCode= " + Utils.valNull(BankCode, false))
                        + (BankName == null ? "" : ",@BankName= " + Utils.valNull(BankName, false))
                        + (BankType == null ? "" : ",@BankType= " + Utils.valNull(BankType, false))
                        + (ResponseId == null ? "" : ",@ResponseId= " + Utils.valNull(ResponseId, false))
                        + (ResponseCode == null ? "" : ",@ResponseCode= " + Utils.valNull(ResponseCode, false))
                        + (Status == null ? "" : ",@Status= " + Utils.valNull(Status, false))
                        + (ResponseDescription == null ? "" : ",@ResponseDescription= " + Utils.valNull(ResponseDescription, false));
        }
        #endif

        #endregion SearchWhere [sX]

        #endregion LoadingFromControler [yX]
    }
}

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtBulkSendPaymentReqHdr", Schema = "dbo")]
    public partial class WsRmtBulkSendPaymentReqHdr
    {
        #region FieldNamesInDatabase [fX]

        #region DatabaseColumns [fX]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsRmtGatewayFunctionsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MERCHANT_ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_TS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SenderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _IcePaymentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _DateConfirmed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CustomerMandateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _IppFundingAccountFK;
        [Key]
        [Required]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [ForeignKey("WsRmtGatewayFunctionsFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqHdrWsRmtGatewayFunctionsFKs")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
        {
            get
            {
                if (WsRmtGatewayFunctionsFK < 1) return null;
                _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
                 = _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
                    ?? DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID=" + WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault();
                return _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
            }
        }
        private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;

        [Required]
        public int WsRmtGatewayFunctionsFK
        {
            get { return _WsRmtGatewayFunctionsFK; }
            set { _WsRmtGatewayFunctionsFK = value; }
        }

        public string REQUEST_ID
        {
            get { return _REQUEST_ID; }
            set { _REQUEST_ID = value; }
        }

        public string MERCHANT_ID
        {
            get { return _MERCHANT_ID; }
            set { _MERCHANT_ID = value; }
        }

        public string REQUEST_TS
        {
            get { return _REQUEST_TS; }
            set { _REQUEST_TS = value; }
        }

        public string REQUEST_HASH
        {
            get { return _REQUEST_HASH; }
            set { _REQUEST_HASH = value; }
        }

        public string SenderName
        {
            get { return _SenderName; }
            set { _SenderName = value; }
        }

        public string SenderId
        {
            get { return _SenderId; }
            set { _SenderId = value; }
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                if (SenderFK < 1) return null;
                _CustomerBankAccountSenderFK
                 = _CustomerBankAccountSenderFK
                    ?? DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK.ToString()).FirstOrDefault();
                return _CustomerBankAccountSenderFK;
            }
        }
        private CustomerBankAccount _CustomerBankAccountSenderFK;

        [Required]
        public int SenderFK
        {
            get { return _SenderFK; }
            set { _SenderFK = value; }
        }

        public System.Nullable<int> CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public System.Nullable<System.DateTime> CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public System.Nullable<int> UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        public System.Nullable<System.DateTime> UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [Required]
        [Column(TypeName = "bigint")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqHdrIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                if (IcePaymentFK == null) return null;
                _IcePaymentIcePaymentFK
                 = _IcePaymentIcePaymentFK
                    ?? DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK.ToString()).FirstOrDefault();
                return _IcePaymentIcePaymentFK;
            }
        }
        private IcePayment _IcePaymentIcePaymentFK;

        public System.Nullable<int> IcePaymentFK
        {
            get { return _IcePaymentFK; }
            set { _IcePaymentFK = value; }
        }

        public System.Nullable<System.DateTime> DateConfirmed
        {
            get { return _DateConfirmed; }
            set { _DateConfirmed = value; }
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqHdrCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                if (CustomerMandateFK == null) return null;
                _CustomerMandateCustomerMandateFK
                 = _CustomerMandateCustomerMandateFK
                    ?? DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK.ToString()).FirstOrDefault();
                return _CustomerMandateCustomerMandateFK;
            }
        }
        private CustomerMandate _CustomerMandateCustomerMandateFK;

        public System.Nullable<int> CustomerMandateFK
        {
            get { return _CustomerMandateFK; }
            set { _CustomerMandateFK = value; }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqHdrIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                if (IppFundingAccountFK == null) return null;
                _IppFundingAccountIppFundingAccountFK
                 = _IppFundingAccountIppFundingAccountFK
                    ?? DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK.ToString()).FirstOrDefault();
                return _IppFundingAccountIppFundingAccountFK;
            }
        }
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;

        public System.Nullable<int> IppFundingAccountFK
        {
            get { return _IppFundingAccountIppFundingAccountFK == null ? _IppFundingAccountFK : _IppFundingAccountIppFundingAccountFK.EntryID; }
            set { if (_IppFundingAccountFK != value) _IppFundingAccountIppFundingAccountFK = null; _IppFundingAccountFK = value; }
        }
        #endregion DatabaseColumns [fX]
        #endregion FieldNamesInDatabase [fX]

        #region AuxilliaryMethods [mX]


        #region SummaryPrimaryKey [kX]

        private static string _SysDataSP = "dbo.sp_WsRmtBulkSendPaymentReqHdr_DML";

        public string _ModelName { get { return "WsRmtBulkSendPaymentReqHdr"; } }

        public string _TableName { get { return "dbo.tbWsRmtBulkSendPaymentReqHdr"; } }

        public string _SelectSQL { get { return "select * from vwWsRmtBulkSendPaymentReqHdr"; } }
        #endregion SummaryPrimaryKey [kX]

        #region ToString [kX]
        /// <summary>
        /// to be Json format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters()
            .Replace(@"""Klasifikasi"":[""", @"""Klasifikasi"":""")
            .Replace(@"""App"":[""", @"?")
            .Replace(@"&", "");

        }
        /// <summary>
        /// to be Json format
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
            .Replace(@"""Klasifikasi"":[""", @"""Klasifikasi"":""")
            .Replace(@"""App"":[""", @"?")
            .Replace(@"""]", @"""")
            .Replace(@",""",@",""")
            .Replace(@"{JSON_FROM}", @"{JSON_TO}");


        }

        /// <summary>
        /// /... added string urlParameters... for fix GET URL
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + ((EntryID >= 1) ? @"EntryID=" + EntryID.ToString() + @"&" : "")
            + (WsRmtGatewayFunctionsFK < 1 ? "" : (withParents ? @"""WsRmtGatewayFunctionsFK"":[" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + @"]&" : @"""WsRmtGatewayFunctionsFK"":" + WsRmtGatewayFunctionsFK.ToString() + @"&"))
            + (string.IsNullOrEmpty(REQUEST_ID) ? @"REQUEST_ID=&" : @"REQUEST_ID=" + REQUEST_ID + @"&")
            + (string.IsNullOrEmpty(MERCHANT_ID) ? @"MERCHANT_ID=&" : @"MERCHANT_ID=" + MERCHANT_ID + @"&")
            + (string.IsNullOrEmpty(REQUEST_TS) ? @"REQUEST_TS=&" : @"REQUEST_TS=" + REQUEST_TS + @"&")
            + (string.IsNullOrEmpty(REQUEST_HASH) ? @"REQUEST_HASH=&" : @"REQUEST_HASH=" + REQUEST_HASH + @"&")
            + (string.IsNullOrEmpty(SenderName) ? @"SenderName=&" : @"SenderName=" + SenderName + @"&")
            + (string.IsNullOrEmpty(SenderId) ? @"SenderId=&" : @"SenderId=" + SenderId + @"&")
            + (SenderFK < 1 ? "" : (withParents ? @"""SenderFK"":[" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + @"]&" : @"""SenderFK"":" + SenderFK.ToString() + @"&"))
            + (CreatedBy == null ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + @"&")
            + (CreatedOn == null ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + @"&")
            + (UpdatedBy == null ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&")
            + (UpdatedOn == null ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&")
            + @"&" + IsDeleted.ToString()
            + @"&" + SysRowVersion.ToString()
            + @"&"
            + (string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + @"&")
            + (IcePaymentFK == null ? "" : (withParents ? @"""IcePaymentFK"":[" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + @"]&" : @"""IcePaymentFK"":" + IcePaymentFK.ToString() + @"&"))
            + (DateConfirmed == null ? @"DateConfirmed=&" : @"DateConfirmed=" + DateConfirmed.ToString() + @"&")
            + (CustomerMandateFK == null ? "" : (withParents ? @"""CustomerMandateFK"":[" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + @"]&" : @"""CustomerMandateFK"":" + CustomerMandateFK.ToString() + @"&"))
            + (IppFundingAccountFK == null ? "" : (withParents ? @"""IppFundingAccountFK"":[" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + @"]" : @"""IppFundingAccountFK"":" + IppFundingAccountFK.ToString() + @"&"))
            + @"&";
        }
        /// <summary>
        /// /... added string urlParameters... for fix GET URL
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
            .Replace(@"?", "")
            .Replace(@"&", "")
            .Replace(@"&", "");
        }
        #endregion ToString [kX]


        #region FromParent [pX]
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsRmtBulkSendPaymentReqHdrFKs(string sqlFilter = "")
        {
            return DTO.CustomerMandateApproval_X(@"where _parentTable_._pkFieldName_ = " + EntryID.ToString() + " " + sqlFilter);
        }

        public virtual async Task<ICollection<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqHdrFKs(string sqlFilter = "")
        {
            return await DTO.WsRmtBulkSendPaymentReqIn("SELECT * FROM tbWsRmtBulkSendPaymentReqIn WHERE WsRmtBulkSendPaymentReqHdrFK = " + EntryID.ToString() + " " + sqlFilter);
        }

        public virtual async Task<ICollection<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOutWsRmtBulkSendPaymentReqHdrFKs(string sqlFilter = "")
        {
            return await DTO.WsRmtBulkSendPaymentReqOut(@"where _parentTable_._pkFieldName_ = " + EntryID.ToString() + " " + sqlFilter);
        }
        #endregion FromParent [pX]


      
        #endregion AuxilliaryMethods [mX]
        #region LoadingFromControler [yX]
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @R_=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize="
                + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
               + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @R_=" + Utils.valNull(search)
                + ", @Id1 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @R_=" + Utils.valNull(search)
                + ", @Id2 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @R_=" + Utils.valNull(search)
                + ", @Id3 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @R_=" + Utils.valNull(search)
                + ", @Id4 = " + id.ToString(CultureInfo.InvariantCulture);
        }


        #endregion LoadingFromControler [yX]
    }
}
