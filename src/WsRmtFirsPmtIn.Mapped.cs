using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System;
using ErpWeb.Services.Models;

using System.Net.Http;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Globalization;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtFirsPmtIn", Schema = "dbo")]
    public partial class WsRmtFirsPmtIn
    {
        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public WsRmtFirsPmtIn() { } //Default Constructor
        #endif


        static string CB = "sp_WsRmtFirsPmtIn_SYS_Data";
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID { get; set; }

        [Display(Name = "Ws Rmt Firs Pmt Hdr")]
        [ForeignKey("WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 WsRmtFirsPmtHdrFK { get; set; }

        [Display(Name = "Merchant Id")]
        [Required()]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string MerchantId { get; set; }

        [Display(Name = "Service Type Id")]
        [MaxLength(50)]
        public string ServiceTypeId { get; set; }

        [Display(Name = "Amount")]
        [Required()]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        [Display(Name = "Order Id")]
        [Required()]
        [MaxLength(50)]
        public string OrderId { get; set; }

        [Display(Name = "Payer Name")]
        [Required()]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string PayerName { get; set; }

        [Display(Name = "Payer Email")]
        [Required()]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [MaxLength(150)]
        [DataType(DataType.EmailAddress)]

        public string PayerEmail { get; set; }

        [Display(Name = "Payer Phone")]
        [Required()]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.}")]

        public decimal PayerPhone { get; set; }

        [Display(Name = "Description")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string Description { get; set; }

        [Display(Name = "Tin")]
        [Required()]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.}")]
        public decimal Tin { get; set; }

        [Display(Name = "Tax Period")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? TaxPeriod { get; set; }

        [Display(Name = "Contract Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? ContractDate { get; set; }

        [Display(Name = "Status Code")]
        [MaxLength(50)]
        public string StatusCode { get; set; }

        [Display(Name = "RRR")]
        [MaxLength(50)]
        public string RRR { get; set; }

        [Display(Name = "status")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string status { get; set; }

        [Display(Name = "Payment Ref")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string PaymentRef { get; set; }

        [Display(Name = "Notification Ref")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string NotificationRef { get; set; }

        [Display(Name = "Customer Bank Account")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 CustomerBankAccountFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Required()]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName => "Pmt"; // Alias
        public string _TableName => "WsRmtFirsPmtIn";
        public string _SelectSQL => "SELECT * FROM tbWsRmtFirsPmtIn";


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", " ").Replace("&", ",").Replace("model", "");
        }

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", " ").Replace("&", ",").Replace("model", "").Replace("%20", " ").Replace("EntryID", "Id").Replace("=", ":");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "?" +
            ((EntryID < 1 ? "" : "&model.EntryID=" + EntryID.ToString())) +
            (WsRmtFirsPmtHdrFK < 1 ? "" : withParents ? "&" + WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK.ToStringUrlParameters(withParents) + "&parent=true" :
            ("&model.WsRmtFirsPmtHdrFK=" + WsRmtFirsPmtHdrFK.ToString())) +
            (string.IsNullOrEmpty(MerchantId) ? "" : ("&model.MerchantId=" + MerchantId)) +
            (string.IsNullOrEmpty(ServiceTypeId) ? "" : ("&model.ServiceTypeId=" + ServiceTypeId)) +
            ((Amount == 0 ? "" : "&model.Amount=" + Amount.ToString())) +
            (string.IsNullOrEmpty(OrderId) ? "" : ("&model.OrderId=" + OrderId)) +
            (string.IsNullOrEmpty(PayerName) ? "" : ("&model.PayerName=" + PayerName)) +
            (string.IsNullOrEmpty(PayerEmail) ? "" : ("&model.PayerEmail=" + PayerEmail)) +
            ((PayerPhone < 1 ? "" : "&model.PayerPhone=" + PayerPhone.ToString())) +
            (string.IsNullOrEmpty(Description) ? "" : ("&model.Description=" + Description)) +
            ((Tin < 1 ? "" : "&model.Tin=" + Tin.ToString())) +
            (TaxPeriod == null ? "" : ("&model.TaxPeriod=" + TaxPeriod.ToString())) +
            (ContractDate == null ? "" : ("&model.ContractDate=" + ContractDate.ToString())) +
            (string.IsNullOrEmpty(StatusCode) ? "" : ("&model.StatusCode=" + StatusCode)) +
            (string.IsNullOrEmpty(RRR) ? "" : ("&model.RRR=" + RRR)) +
            (string.IsNullOrEmpty(status) ? "" : ("&model.status=" + status)) +
            (string.IsNullOrEmpty(PaymentRef) ? "" : ("&model.PaymentRef=" + PaymentRef)) +
            (string.IsNullOrEmpty(NotificationRef) ? "" : ("&model.NotificationRef=" + NotificationRef)) +
            (CustomerBankAccountFK < 1 ? "" : withParents ? "&" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&parent=true" :
            ("&model.CustomerBankAccountFK=" + CustomerBankAccountFK.ToString())) +
            ((CreatedBy == null ? "" : ("&model.CreatedBy=" + CreatedBy.ToString()))) +
            ((CreatedOn == null ? "" : ("&model.CreatedOn=" + CreatedOn.ToString()))) +
            ((UpdatedBy == null ? "" : ("&model.UpdatedBy=" + UpdatedBy.ToString()))) +
            ((UpdatedOn == null ? "" : ("&model.UpdatedOn=" + UpdatedOn.ToString()))) +
            "&model.IsDeleted=" + IsDeleted +
            "&model.SysRowVersion=" + SysRowVersion +
            ((string.IsNullOrEmpty(SysRef) ? "" : ("&model.SysRef=" + SysRef))) +
            ""
            ;
        }

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("model", "");
        }
        #endif

        #region Parent Tables

        [InverseProperty("WsRmtFirsPmtInWsRmtFirsPmtHdrFKs")]
        [ForeignKey("WsRmtFirsPmtHdrFK")]

        public virtual WsRmtFirsPmtHdr WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK
        {
            get
            {
                WsRmtFirsPmtHdr parent = null;
                if (WsRmtFirsPmtHdrFK >= 1)
                {
                    parent = _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK;
                    if (parent == null)
                    {
                        parent = _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK = DTO.WsRmtFirsPmtHdr_X("SELECT * FROM tbWsRmtFirsPmtHdr WHERE EntryID = " + WsRmtFirsPmtHdrFK.ToString()).FirstOrDefault();
                    }
                }
                return parent;
            }
        }
        private WsRmtFirsPmtHdr _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK;

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsRmtFirsPmtInCustomerBankAccountFKs")]

        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                CustomerBankAccount parent = null;
                if (CustomerBankAccountFK >= 1)
                {
                    parent = _CustomerBankAccountCustomerBankAccountFK;
                    if (parent == null)
                    {
                        parent = _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault();
                    }
                }
                return parent;
            }
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        #endregion


        public static string SysDataSP { private get { return CB; } set { CB = value; } }

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {SysDataSP} @LastUpdateBy={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @LoginSessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, " +
       $" @Search={MyCode.Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public static string RowFirst(int id, string search = "") => $"EXEC {SysDataSP} @LastUpdateBy={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @LoginSessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search ={MyCode.Utils.valNull(search)}, @modeStatus='first', @currentIndex={id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public static string RowLast(int id, string search = "") => $"EXEC {SysDataSP} @LastUpdateBy={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @LoginSessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search ={MyCode.Utils.valNull(search)}, @modeStatus='last', @currentIndex={id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public static string RowPrevious(int id, string search = "") => $"EXEC {SysDataSP} @LastUpdateBy={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @LoginSessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search ={MyCode.Utils.valNull(search)}, @modeStatus='previous', @currentIndex={id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in WsRmtFirsPmtIn.cs
        public static string RowNext(int id, string search = "") => $"EXEC {SysDataSP} @LastUpdateBy={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @LoginSessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search ={MyCode.Utils.valNull(search)}, @modeStatus='next', @currentIndex={id.ToString(CultureInfo.InvariantCulture)}";
        #endif
    }
}
