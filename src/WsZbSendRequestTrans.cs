using System;
using System.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// WsSendRequestTrans: Class that represents a record in [dbo].[tbWsZbSendRequestTrans].
    /// </summary>
    #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsZbSendRequestTrans", Schema = "dbo")]
    #endif
    public partial class WsZbSendRequestTrans 
    {
        #region //C'TOR Handle the Initialization of this object

        /// <summary>
        /// WsSendRequestTrans: Class that represents a record in [dbo].[tbWsZbSendRequestTrans].
        /// </summary>
        public WsZbSendRequestTrans()
        {
        }
        #endregion


        #region //Public::Properties

        #region //Map data to dbms field

        private static string sysDataSP = "[dbo].[ws_SendRequestTrans_x]";

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string _ModelName
        {
            get { return "WsSendRequestTrans"; }
        }
        public string _TableName
        {
            get { return "tbWsZbSendRequestTrans"; }
        }
        public string _SelectSQL
        {
            get { return "select [pr1].[Id] as [EntryID], [pr1].[WsZbSendRequestUserFK] as [WsZbSendRequestUserFK], [pr1].[Amount] as [Amount], [pr1].[BeneficiaryAccount] as [BeneficiaryAccount], [pr1].[BeneficiaryAddress] as [BeneficiaryAddress], [pr1].[BeneficiaryBankCode] as [BeneficiaryBankCode], [pr1].[BeneficiaryBankSortCode] as [BeneficiaryBankSortCode], [pr1].[BeneficiaryCategory] as [BeneficiaryCategory], [pr1].[BeneficiaryCode] as [BeneficiaryCode], [pr1].[BeneficiaryEmail] as [BeneficiaryEmail], [pr1].[BeneficiaryName] as [BeneficiaryName], [pr1].[BeneficiaryPhone] as [BeneficiaryPhone], [pr1].[DebitAccount] as [DebitAccount], [pr1].[DebitAccountName] as [DebitAccountName], [pr1].[DebitCurrency] as [DebitCurrency], [pr1].[TransactionRef] as [TransactionRef], [pr1].[Payment_Due_date] as [Payment_Due_date], [pr1].[PaymentType] as [PaymentType], [pr1].[ContractNo] as [ContractNo], [pr1].[ResponseDescription] as [ResponseDescription], [pr1].[ResponseCode] as [ResponseCode], [pr1].[ResponseTransactionRef] as [ResponseTransactionRef], [pr1].[BeneficiaryFK] as [BeneficiaryFK], [pr1].[CreatedBy] as [CreatedBy], [pr1].[CreatedOn] as [CreatedOn], [pr1].[UpdatedBy] as [UpdatedBy], [pr1].[UpdatedOn] as [UpdatedOn], (case when (pr1.[IsDeleted]=1) then cast(1 as bit) else cast(0 as bit) end) as [IsDeleted], pr1.[SysRowVersion], pr1.[SysRef] from [dbo].[tbWsZbSendRequestTrans] as pr1"; }
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        private WsZbSendRequestUser _WsZbSendRequestUserWsZbSendRequestUserFK;
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;
        #endif
        #endregion

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Int32 EntryID{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Int32 WsZbSendRequestUserFK{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Decimal Amount{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryAccount{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryAddress{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryBankCode{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryBankSortCode{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryCategory{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryCode{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryEmail{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryName{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string BeneficiaryPhone{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string DebitAccount{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string DebitAccountName{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string DebitCurrency{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string TransactionRef{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.DateTime Payment_Due_date{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string PaymentType{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ContractNo{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ResponseDescription{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ResponseCode{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ResponseTransactionRef{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Int32 BeneficiaryFK{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Nullable<System.Int32> CreatedBy{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Nullable<System.DateTime> CreatedOn{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Nullable<System.Int32> UpdatedBy{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Nullable<System.DateTime> UpdatedOn{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Boolean IsDeleted{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public System.Int64 SysRowVersion{get; set;}
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string SysRef{get; set;}
        #endif

        /// <summary>
        /// Returns a URL parameter string that could be used within a URL (GET).
        /// </summary>
        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("</span>", "").Replace("\"", "");
        }
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsZbSendRequestTransWsZbSendRequestUserFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsZbSendRequestUserFK")]
        public virtual WsZbSendRequestUser WsZbSendRequestUserWsZbSendRequestUserFK
        {
            get
            {
                return this.WsZbSendRequestUserFK < 1 ? null : _WsZbSendRequestUserWsZbSendRequestUserFK != null ? _WsZbSendRequestUserWsZbSendRequestUserFK : _WsZbSendRequestUserWsZbSendRequestUserFK = DTO.WsZbSendRequestUser_X("SELECT * FROM tbWsZbSendRequestUser WHERE EntryID=" + this.WsZbSendRequestUserFK.ToString()).FirstOrDefault();
            }
        }
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BeneficiaryFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsZbSendRequestTransBeneficiaryFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK
        {
            get
            {
                return this.BeneficiaryFK < 1 ? null : _CustomerBankAccountBeneficiaryFK != null ? _CustomerBankAccountBeneficiaryFK : _CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.BeneficiaryFK.ToString()).FirstOrDefault();
            }
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        #endregion
        #region //Public Methods

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "").Replace("</span>", "").Replace("\"", "'").Replace("\\\\", "\\").Replace("\t", "");
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
             
            return
            "&" + "EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString() + "") + "" +
            (this.WsZbSendRequestUserFK < 1 ? "" : !withParents ? "&" + "WsZbSendRequestUserFK=" + this.WsZbSendRequestUserFK.ToString() + "" : "&" + "WsZbSendRequestUserFK=" + this.WsZbSendRequestUserWsZbSendRequestUserFK.ToStringUrlParameters(withParents) + "") + "" +
            "&" + "Amount=" + (this.Amount == 0 ? "null" : this.Amount.ToString() + "") + "" +
            "&" + "BeneficiaryAccount=" + (string.IsNullOrEmpty(this.BeneficiaryAccount) ? "null" : this.BeneficiaryAccount + "") + "" +
            "&" + "BeneficiaryAddress=" + (string.IsNullOrEmpty(this.BeneficiaryAddress) ? "null" : this.BeneficiaryAddress + "") + "" +
            "&" + "BeneficiaryBankCode=" + (string.IsNullOrEmpty(this.BeneficiaryBankCode) ? "null" : this.BeneficiaryBankCode + "") + "" +
            "&" + "BeneficiaryBankSortCode=" + (string.IsNullOrEmpty(this.BeneficiaryBankSortCode) ? "null" : this.BeneficiaryBankSortCode + "") + "" +
            "&" + "BeneficiaryCategory=" + (string.IsNullOrEmpty(this.BeneficiaryCategory) ? "null" : this.BeneficiaryCategory + "") + "" +
            "&" + "BeneficiaryCode=" + (string.IsNullOrEmpty(this.BeneficiaryCode) ? "null" : this.BeneficiaryCode + "") + "" +
            "&" + "BeneficiaryEmail=" + (string.IsNullOrEmpty(this.BeneficiaryEmail) ? "null" : this.BeneficiaryEmail + "") + "" +
            "&" + "BeneficiaryName=" + (string.IsNullOrEmpty(this.BeneficiaryName) ? "null" : this.BeneficiaryName + "") + "" +
            "&" + "BeneficiaryPhone=" + (string.IsNullOrEmpty(this.BeneficiaryPhone) ? "null" : this.BeneficiaryPhone + "") + "" +
            "&" + "DebitAccount=" + (string.IsNullOrEmpty(this.DebitAccount) ? "null" : this.DebitAccount + "") + "" +
            "&" + "DebitAccountName=" + (string.IsNullOrEmpty(this.DebitAccountName) ? "null" : this.DebitAccountName + "") + "" +
            "&" + "DebitCurrency=" + (string.IsNullOrEmpty(this.DebitCurrency) ? "null" : this.DebitCurrency + "") + "" +
            "&" + "TransactionRef=" + (string.IsNullOrEmpty(this.TransactionRef) ? "null" : this.TransactionRef + "") + "" +
            "&" + "Payment_Due_date=" + (this.Payment_Due_date + "") + "" +
            "&" + "PaymentType=" + (string.IsNullOrEmpty(this.PaymentType) ? "null" : this.PaymentType + "") + "" +
            "&" + "ContractNo=" + (string.IsNullOrEmpty(this.ContractNo) ? "null" : this.ContractNo + "") + "" +
            "&" + "ResponseDescription=" + (string.IsNullOrEmpty(this.ResponseDescription) ? "null" : this.ResponseDescription + "") + "" +
            "&" + "ResponseCode=" + (string.IsNullOrEmpty(this.ResponseCode) ? "null" : this.ResponseCode + "") + "" +
            "&" + "ResponseTransactionRef=" + (string.IsNullOrEmpty(this.ResponseTransactionRef) ? "null" : this.ResponseTransactionRef + "") + "" +
            (this.BeneficiaryFK < 1 ? "" : !withParents ? "&" + "BeneficiaryFK=" + this.BeneficiaryFK.ToString() + "" : "&" + "BeneficiaryFK=" + this.CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) + "") + "" +
            "&" + "CreatedBy=" + (!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString() + "") + "" +
            "&" + "CreatedOn=" + (!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString() + "") + "" +
            "&" + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString() + "") + "" +
            "&" + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString() + "") + "" +
            "&" + "IsDeleted=" + (this.IsDeleted + "") + "" +
            "&" + "SysRowVersion=" + (this.SysRowVersion + "") + "" +
            "&" + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef + "") + "" +
            "";
        }
        #endif


        /// <summary>
        /// Returns a URL parameter string that could be used within a URL (GET).
        /// </summary>
        #if REPEAT // built in WsZbSendRequestTrans.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("</span>", "").Replace("\"", "");
        }
        #endif
        #endregion

        #region //Public functions that perform necessary operations for this class

        private static string SearchLiteral(string search)
        {
            return (search ?? "").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string SP =
                "exec " + SysDataSP + " " +
                "@userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@sessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "@search='" + SearchLiteral(search) + "'," +
                "@withParents=0," +//select with Parents(native objects)
                "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +//
                "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + //
                "";
            
            return SP;
        }
        public static string RowFirst(int id, string search = "")
        {
            string SP =
                "exec " + SysDataSP + " " +
                "@userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@sessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "@search='" + SearchLiteral(search) + "'," +
                "@withParents=0," +//select with Parents(native objects)
                "@rowIndex=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +//
                "";
            
            return SP;
        }
        public static string RowLast(int id, string search = "")
        {
            string SP =
                "exec " + SysDataSP + " " +
                "@userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@sessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "@search='" + SearchLiteral(search) + "'," +
                "@withParents=0," +//select with Parents(native objects)
                "@rowIndex=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +//
                "";
            
            return SP;
        }
        public static string RowPrevious(int id, string search = "")
        {
            string SP =
                "exec " + SysDataSP + " " +
                "@userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@sessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "@search='" + SearchLiteral(search) + "'," +
                "@withParents=0," +//select with Parents(native objects)
                "@rowIndex=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +//
                "";
            
            return SP;
        }
        public static string RowNext(int id, string search = "")
        {
            string SP =
                "exec " + SysDataSP + " " +
                "@userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@sessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "@search='" + SearchLiteral(search) + "'," +
                "@withParents=0," +//select with Parents(native objects)
                "@rowIndex=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +//
                "";
            
            return SP;
        }
        #endregion


    }//EOC
}
