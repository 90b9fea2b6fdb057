using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // PartialClassWsElvedorApiUploadFile
    [Table("tbWsElvedorApiUploadFile", Schema = "dbo")]
    public partial class WsElvedorApiUploadFile
    {
        private WsElvedorApi _wsElvedorApiWsElvedorApiFK;
        private CustomerBankAccount _customerBankAccountSenderFK;
        private CustomerMandate _customerMandateCustomerMandateFK;
        private IppFundingAccount _ippFundingAccountIppFundingAccountFK;
        private IceCheck _iceCheckIceCheckFK;
        private IcePayment _icePaymentIcePaymentFK;

        public string _ModelName { get { return "WsElvedorApiUploadFile"; } }

        public string _TableName { get { return "tbWsElvedorApiUploadFile"; } }

        public string _SelectSQL { get { return "SELECT * FROM dbo.tbWsElvedorApiUploadFile"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("WsElvedorApiUploadFile", "").Replace("&EntryID=-1", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("WsElvedorApiUploadFile", "").Replace("&EntryID=-1", "").Replace("WsElvedorApiFK", "WsElvedorApi").Replace("&", ",\n").Replace("{,", "{");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "&EntryID=-1") + "" +
                (WsElvedorApiFK < 1 ? "" : (!withParents ? "&WsElvedorApiFK=" + WsElvedorApiFK.ToString() + "" : "&"+ WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + "")) + "" +
                (string.IsNullOrEmpty(Filename) ? "&Filename=null" : "&Filename=" + Filename + "") + "" +
                "&IsBinary=" + IsBinary.ToString() + "" + "" +
                (string.IsNullOrEmpty(CustomerId) ? "&CustomerId=null" : "&CustomerId=" + CustomerId + "") + "" +
                (string.IsNullOrEmpty(Username) ? "&Username=null" : "&Username=" + Username + "") + "" +
                (string.IsNullOrEmpty(Password) ? "&Password=null" : "&Password=******") + "" +
                (!UploadFileResult.HasValue ? "&UploadFileResult=null" : "&UploadFileResult=" + UploadFileResult.ToString() + "") + "" +
                (SenderFK < 1 ? "" : (!withParents ? "&SenderFK=" + SenderFK.ToString() + "" : "&" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "")) + "" +
                (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") + "" +
                (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") + "" +
                (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + "" +
                (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + "" +
                "&IsDeleted=" + IsDeleted.ToString() + "" + "" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "" + "" +
                (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "") + "" +
                (!CustomerMandateFK.HasValue ? "" : (!withParents ? "&CustomerMandateFK=" + CustomerMandateFK.ToString() + "" : "&" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "")) + "" +
                (!IppFundingAccountFK.HasValue ? "" : (!withParents ? "&IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "" : "&" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "")) + "" +
                (!IceCheckFK.HasValue ? "" : (!withParents ? "&IceCheckFK=" + IceCheckFK.ToString() + "" : "&" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "")) + "" +
                (!DateConfirmed.HasValue ? "&DateConfirmed=null" : "&DateConfirmed=" + DateConfirmed.ToString() + "") + "" +
                (!IcePaymentFK.HasValue ? "" : (!withParents ? "&IcePaymentFK=" + IcePaymentFK.ToString() + "" : "&" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "")) + "" +
                "&";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("WsElvedorApiUploadFile", "").Replace("&", "");
        }

        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsElvedorApiUploadFileFKs(string sqlFilter = "")
        {
            return null;
        }

        public virtual async Task<ICollection<WsElvedorApiUploadTrans>> WsElvedorApiUploadTransWsElvedorApiUploadFileFKs(string sqlFilter = "")
        {
            return null;
        }

        //Foreign Keys

        [ForeignKey("WsElvedorApiFK")]
        [InverseProperty("WsElvedorApiUploadFileWsElvedorApiFKs")]
        public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
        {
            get { return (WsElvedorApiFK < 1 ? null : _wsElvedorApiWsElvedorApiFK ?? (_wsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault())); }
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsElvedorApiUploadFileSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get { return (SenderFK < 1 ? null : _customerBankAccountSenderFK ?? (_customerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault())); }
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsElvedorApiUploadFileCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get { return (!CustomerMandateFK.HasValue ? null : _customerMandateCustomerMandateFK ?? (_customerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault())); }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsElvedorApiUploadFileIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get { return (!IppFundingAccountFK.HasValue ? null : _ippFundingAccountIppFundingAccountFK ?? (_ippFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK.ToString()).FirstOrDefault())); }
        }

        [ForeignKey("IceCheckFK")]
        [InverseProperty("WsElvedorApiUploadFileIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            get { return (!IceCheckFK.HasValue ? null : _iceCheckIceCheckFK ?? (_iceCheckIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + IceCheckFK.ToString()).FirstOrDefault())); }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsElvedorApiUploadFileIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get { return (!IcePaymentFK.HasValue ? null : _icePaymentIcePaymentFK ?? (_icePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault())); }
        }

        public static string SysDataSP { private get; set; } = "dbo.api_WsElvedorApiUploadFile_Select";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) //SPCall tbWsElvedorApiUploadFile
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",  @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") //SPCall tbWsElvedorApiUploadFile Finds First With Search Term
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_1=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") //SPCall tbWsElvedorApiUploadFile Finds Last With Search Term
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_2=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") //SPCall tbWsElvedorApiUploadFile Finds Previous Specified RowID With Search Term
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_1_PREVIOUS=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") //SPCall tbWsElvedorApiUploadFile Finds Next Specified RowID With Search Term
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_2_NEXT=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerId { get; set; }
        public int? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public int EntryID { get; set; }
        public string Filename { get; set; }
        public int? IceCheckFK { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public bool IsBinary { get; set; }
        public bool IsDeleted { get; set; }
        public string Password { get; set; }
        public int SenderFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? UploadFileResult { get; set; }
        public string Username { get; set; }
        public int WsElvedorApiFK { get; set; }
    }

    // PartialClassWsElvedorApiUploadFile_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorApiUploadFile_Search
    {
        public string SysDataSP { private get; set; } = "dbo.api_WsElvedorApiUploadFile_Select";

        #if REPEAT // built in WsElvedorApiUploadFile_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
                (!WsElvedorApiFK_1.HasValue ? "" : ", @WsElvedorApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true) + "") +
                (!WsElvedorApiFK_2.HasValue ? "" : ", @WsElvedorApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true) + "") +
                (Filename_1 == null ? "" : ", @Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) + "") +
                (!IsBinary_1.HasValue ? "" : ", @IsBinary_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsBinary_1.ToString(), true) + "") +
                (CustomerId_1 == null ? "" : ", @CustomerId_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1) + "") +
                (Username_1 == null ? "" : ", @Username_1=" + ErpWeb.Services.MyCode.Utils.valNull(Username_1) + "") +
                (Password_1 == null ? "" : ", @Password_1=" + ErpWeb.Services.MyCode.Utils.valNull(Password_1) + "") +
                (!UploadFileResult_1.HasValue ? "" : ", @UploadFileResult_1=" + ErpWeb.Services.MyCode.Utils.valNull(UploadFileResult_1.ToString(), true) + "") +
                (!UploadFileResult_2.HasValue ? "" : ", @UploadFileResult_2=" + ErpWeb.Services.MyCode.Utils.valNull(UploadFileResult_2.ToString(), true) + "") +
                (!SenderFK_1.HasValue ? "" : ", @SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true) + "") +
                (!SenderFK_2.HasValue ? "" : ", @SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true) + "") +
                (!CustomerMandateFK_1.HasValue ? "" : ", @CustomerMandateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true) + "") +
                (!CustomerMandateFK_2.HasValue ? "" : ", @CustomerMandateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true) + "") +
                (!IppFundingAccountFK_1.HasValue ? "" : ", @IppFundingAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) + "") +
                (!IppFundingAccountFK_2.HasValue ? "" : ", @IppFundingAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) + "") +
                (!IceCheckFK_1.HasValue ? "" : ", @IceCheckFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(), true) + "") +
                (!IceCheckFK_2.HasValue ? "" : ", @IceCheckFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(), true) + "") +
                (!DateConfirmed_1.HasValue ? "" : ", @DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) + "") +
                (!DateConfirmed_2.HasValue ? "" : ", @DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) + "") +
                (!IcePaymentFK_1.HasValue ? "" : ", @IcePaymentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) + "") +
                (!IcePaymentFK_2.HasValue ? "" : ", @IcePaymentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) + "");
        }
        #endif
    }
}
