using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema; //Table
using ErpWeb.Services.MyCode;
using System.Security.Policy;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPaymentCheckout", Schema = "dbo")]
    public partial class PaymentCheckout
    {
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("UserDataUserDataFK")]
        [Display(Name = "User Data")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int UserDataFK { get; set; }

        [MaxLength(50)]
        [Display(Name = "Order Id")]
        public string OrderId { get; set; }

        [Display(Name = "Payment Type")]
        [MaxLength(50)]
        public string PaymentType { get; set; }

        [Required()]
        [MaxLength(50)]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }

        [Display(Name = "Amount")]
        [Required()]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal Amount { get; set; }

        [MaxLength(500)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #if REPEAT // built in PaymentCheckout.cs
        public string _ModelName => "PaymentCheckout";
        public string _TableName => "tbPaymentCheckout";
        public string _SelectSQL => " SELECT * FROM dbo.vPaymentCheckout ";
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public override string ToString() => ToStringUrlParameters().Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "").Replace("TooltipClass1:", "\"TooltipClass1\":").Replace("TooltipClass2:", "\"TooltipClass2\":").Replace("TooltipMessage:", "\"TooltipMessage\":");
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public string ToStringUrlParameters(bool withParents = false) =>
             "?"
            + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
            + (this.UserDataFK < 1 ? "" : withParents ? "UserDataFK:{" + this.UserDataUserDataFK.ToStringUrlParameters(withParents) + "}&" : "UserDataFK=" + this.UserDataFK.ToString() + "&")
            + (string.IsNullOrEmpty(this.OrderId) ? "" : "OrderId=" + this.OrderId + "&")
            + (string.IsNullOrEmpty(this.PaymentType) ? "" : "PaymentType=" + this.PaymentType + "&")
            + (string.IsNullOrEmpty(this.PaymentRef) ? "" : "PaymentRef=" + this.PaymentRef + "&")
            + (this.Amount == 0M ? "" : "Amount=" + this.Amount.ToString() + "&")
            + (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&")
            + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
            + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
            + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
            + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            + "IsDeleted=" + this.IsDeleted.ToString() + "&"
            + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
            + "";
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public string ToStringUrl()
            => this.ToStringUrlParameters()
            .Replace("?", "")
            .Replace("&", "");
        #endif


        private UserData UserData_FK;

        #if REPEAT // built in PaymentCheckout.cs
        [ForeignKey("UserDataFK")]
        [InverseProperty("PaymentCheckoutUserDataFKs")]
        public virtual UserData UserDataUserDataFK
            => (UserDataFK < 1) ? null : (
            UserData_FK != null ? UserData_FK : (
            UserData_FK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + this.UserDataFK.ToString()).FirstOrDefault())
            );
        #endif




        private static string _sysDataSP = "sysDataTemplate";
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        #if REPEAT // built in PaymentCheckout.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP
            + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @pSearch = " + Utils.valNull(search)
            + ", @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP
            + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @pSearch = " + Utils.valNull(search)
            + ", @pEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP
            + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @pSearch = " + Utils.valNull(search)
            + ", @pLast_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP
            + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @pSearch = " + Utils.valNull(search)
            + ", @pLast_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PaymentCheckout.cs
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP
            + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @pSearch = " + Utils.valNull(search)
            + ", @pLast_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
    }
}
