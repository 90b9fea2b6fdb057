/*
 * Defines the IppFundingAccount record mapped to dbo.tbIppFundingAccount: plain column properties,
 * three parent records loaded lazily through their foreign keys, and async methods that fetch
 * child rows from tables pointing back through IppFundingAccountFK. Each parent getter checks that
 * its key is at least 1, queries through a DTO helper once and keeps the result in a private cache
 * field. Child methods build a new SELECT from EntryID on every call and return the helper's
 * collection without caching it. EntryID must therefore be set before any child method is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [global::System.ComponentModel.DataAnnotations.Schema.Table("tbIppFundingAccount",Schema = "dbo")]
    public partial class IppFundingAccount
    {

        /// <summary>
        /// Leaves every column at its default, so all keys are 0 and the parent getters return null
        /// until keys are assigned.
        /// </summary>
        public IppFundingAccount() { }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int customerFK = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bankFK = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int customerBankAccountFK = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy = default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn = default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy = default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn = default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted = default(bool);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion = 0L;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes = null;
        /// <summary>
        /// Caches for the three parent getters; null means not loaded yet, and a lookup that finds
        /// no row leaves it null, so the next read queries again. Changing a foreign key does not
        /// clear its cache, so the getter keeps returning the parent loaded earlier.
        /// </summary>
        private ErpWeb.Services.Models.Customer customerCustomerFK = null;
        private ErpWeb.Services.Models.Bank bankBankFK = null;
        private ErpWeb.Services.Models.CustomerBankAccount customerBankAccountCustomerBankAccountFK = null;


        /// <summary>
        /// Child rows are found by matching IppFundingAccountFK to this EntryID. sqlFilter is
        /// appended straight after the number, so it must start with a space, e.g. EntryID 5 and "
        /// AND IsDeleted=0" give ...=5 AND IsDeleted=0. With EntryID 0 the query matches rows whose
        /// key is 0.
        /// </summary>
        public virtual async Task<ICollection<ErpWeb.Services.Models.IceCheck> > IceCheckIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbIceCheck] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.IceCheck(sql);

        }

        /// <summary>
        /// The attributes pair CustomerFK with the IppFundingAccountCustomerFKs collection on
        /// Customer for the entity mapping; the getter does its own loading.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("IppFundingAccountCustomerFKs")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerFK")]
        public virtual ErpWeb.Services.Models.Customer CustomerCustomerFK
        {
            get
            {
                // A key below 1 returns null without a query; otherwise the first row Customer_X
                // gives for that EntryID is stored in customerCustomerFK and reused on later
                // reads.
                return this.CustomerFK >= 1 ? (this.customerCustomerFK ?? (this.customerCustomerFK = ErpWeb.Services.Models.DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID="+this.CustomerFK.ToString()).FirstOrDefault())) : null;
            }
        }


        /// <summary>
        /// Same lookup pattern as IceCheckIppFundingAccountFKs, run against tbIcePayment.
        /// </summary>
        public virtual async Task<ICollection<ErpWeb.Services.Models.IcePayment> > IcePaymentIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbIcePayment] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.IcePayment(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.PaymentGateway> > PaymentGatewayIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbPaymentGateway] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.PaymentGateway(sql);

        }

        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("IppFundingAccountBankFKs")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("BankFK")]
        public virtual ErpWeb.Services.Models.Bank BankBankFK
        {
            get
            {
                // Same lazy, cached lookup as CustomerCustomerFK, keyed by BankFK against tbBank.
                return this.BankFK >= 1 ? (this.bankBankFK ?? (this.bankBankFK = ErpWeb.Services.Models.DTO.Bank_X(@"SELECT * FROM tbBank WHERE EntryID="+this.BankFK.ToString()).FirstOrDefault())) : null;
            }
        }


        /// <summary>
        /// Each remaining collection method differs only in the table it queries and the DTO helper
        /// that turns the SQL into records; none caches, so every call runs a new query.
        /// </summary>
        public virtual async Task<ICollection<ErpWeb.Services.Models.WsCalrariaBulkTransfer> > WsCalrariaBulkTransferIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsCalrariaBulkTransfer] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsCalrariaBulkTransfer(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsElvedorApiUploadFile> > WsElvedorApiUploadFileIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsElvedorApiUploadFile] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsElvedorApiUploadFile(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsElvedorUploadFileJson> > WsElvedorUploadFileJsonIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsElvedorUploadFileJson] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsElvedorUploadFileJson(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsElvedorUploadFileToken> > WsElvedorUploadFileTokenIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsElvedorUploadFileToken] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsElvedorUploadFileToken(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsElvedorUploadFileXml> > WsElvedorUploadFileXmlIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsElvedorUploadFileXml] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsElvedorUploadFileXml(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsSynenexFundTransfer> > WsSynenexFundTransferIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsSynenexFundTransfer] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsSynenexFundTransfer(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsSynenexUploadDocumentHdr> > WsSynenexUploadDocumentHdrIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsSynenexUploadDocumentHdr] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsSynenexUploadDocumentHdr(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsSynenexUploadPmtSchHdr> > WsSynenexUploadPmtSchHdrIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsSynenexUploadPmtSchHdr] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsSynenexUploadPmtSchHdr(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsRmtBulkSendPaymentReqHdr> > WsRmtBulkSendPaymentReqHdrIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsRmtBulkSendPaymentReqHdr] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsRmtBulkSendPaymentReqHdr(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsRmtFirsPmtHdr> > WsRmtFirsPmtHdrIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsRmtFirsPmtHdr] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsRmtFirsPmtHdr(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsRmtSinglePaymentReqHdr> > WsRmtSinglePaymentReqHdrIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsRmtSinglePaymentReqHdr] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsRmtSinglePaymentReqHdr(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsBrarerexApiPaymentRequest> > WsBrarerexApiPaymentRequestIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsBrarerexApiPaymentRequest] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsBrarerexApiPaymentRequest(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsWrittenPayment> > WsWrittenPaymentIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsWrittenPayment] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            // Unlike its siblings, this awaits Utils.V on the SQL and passes that result to
            // DTO.WsWrittenPayment, rather than handing the SQL string to the DTO helper.
            return DTO.WsWrittenPayment(await ErpWeb.Services.MyCode.Utils.V(sql));

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsZbCibUploadService> > WsZbCibUploadServiceIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsZbCibUploadService] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsZbCibUploadService(sql);

        }


        public virtual async Task<ICollection<ErpWeb.Services.Models.WsZbSendRequestUser> > WsZbSendRequestUserIppFundingAccountFKs(string sqlFilter = "") 
        {
            string sql = @"SELECT * FROM [tbWsZbSendRequestUser] WHERE [IppFundingAccountFK]=" + this.EntryID.ToString() + sqlFilter;
            return await DTO.WsZbSendRequestUser(sql);

        }

        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("IppFundingAccountCustomerBankAccountFKs")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerBankAccountFK")]
        public virtual ErpWeb.Services.Models.CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Keyed by CustomerBankAccountFK and cached in
                // customerBankAccountCustomerBankAccountFK, like the other two parent getters.
                return this.CustomerBankAccountFK >= 1 ? (this.customerBankAccountCustomerBankAccountFK ?? (this.customerBankAccountCustomerBankAccountFK = ErpWeb.Services.Models.DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE EntryID="+this.CustomerBankAccountFK.ToString()).FirstOrDefault())) : null;
            }
        }


        /// <summary>
        /// A foreign key counts as set only when it is 1 or more; the parent getters and
        /// ToStringUrlParameters both test for that.
        /// </summary>
        public int BankFK { get; set; }
        /// <summary>
        /// The audit fields are nullable, and ToStringUrlParameters leaves out each one that has no
        /// value.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public int CustomerFK { get; set; }
        /// <summary>
        /// The primary key used by every child query; ToStringUrlParameters writes no value for it
        /// while it is below 1.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Notes and SysRef are left out of the text form when null or empty.
        /// </summary>
        public string Notes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, whatever its value.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
