using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Net.Mail;

namespace ErpWeb.Services.Models
{
    [Table("tbWsNqrResponseTrans", Schema = "dbo")]
    public partial class WsNqrResponseTrans
    {

        public WsNqrResponseTrans()
        {

        }

        #region < SysData >
        private static string sysDataSP = "dbo.spWsNqrResponseTransById";
        private WsNqrResponse _WsNqrResponseWsNqrResponseFK;

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("WsNqrResponseWsNqrResponseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Nqr Response")]
        [Required()]
        public int WsNqrResponseFK { get; set; }

        [Display(Name = "Row Cnt")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int RowCnt { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? Amount { get; set; }

        [Display(Name = "Emvco code")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        public string Emvco_code { get; set; }

        [Display(Name = "Institution Name")]
        [MaxLength(150)]
        public string InstitutionName { get; set; }

        [Display(Name = "M tin")]
        [MaxLength(50)]
        public string M_tin { get; set; }

        [Display(Name = "Mch no")]
        [MaxLength(50)]
        public string Mch_no { get; set; }

        [Display(Name = "Merchant Name")]
        [MaxLength(150)]
        public string MerchantName { get; set; }

        [Display(Name = "Name")]
        [MaxLength(150)]
        public string Name { get; set; }

        [Display(Name = "Order No")]
        [MaxLength(30)]
        public string OrderNo { get; set; }

        [Display(Name = "Order Sn")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string OrderSn { get; set; }

        [Display(Name = "Order Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? OrderType { get; set; }

        [Display(Name = "Remark")]
        [MaxLength(150)]
        public string Remark { get; set; }

        [Display(Name = "State")]
        [MaxLength(150)]
        public string State { get; set; }

        [Display(Name = "Sub Merchant Name")]
        [MaxLength(150)]
        public string SubMerchantName { get; set; }

        [Display(Name = "Sub mch no")]
        [MaxLength(50)]
        public string Sub_mch_no { get; set; }

        [Display(Name = "Sub name")]
        [MaxLength(150)]
        public string Sub_name { get; set; }

        [Display(Name = "Sub no")]
        [MaxLength(50)]
        public string Sub_no { get; set; }

        [Display(Name = "Time")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? Time { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "WsNqrResponseTrans"; } }
        public string _TableName { get { return "tbWsNqrResponseTrans"; } }
        public string _SelectSQL { get { return "SELECT tbWsNqrResponseTrans.EntryID FROM tbWsNqrResponseTrans with (nolock)"; } }

        #if REPEAT // built in WsNqrTransaction.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("Id=", "id=").Replace("&amp;", "&").Replace("&#39;", "");
        }
        #endif

        #if REPEAT // built in WsNqrTransaction.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Id=", "id=").Replace("&amp;", "&")
                .Replace("&lt;", "[").Replace("&gt;", "]").Replace("{", "[").Replace("}", "]");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            var x = "";
            x += $"EntryID={((EntryID < 1) ? "" : EntryID.ToString())}&";
            x += (WsNqrResponseFK < 1) ? "" : $"WsNqrResponseFK={((withParents) ? "&lt;WsNqrResponse&gt;" + WsNqrResponseWsNqrResponseFK.ToStringUrlParameters(withParents) + "&gt;" : "[" + WsNqrResponseFK.ToString() + "]")}&";
            x += $"RowCnt={((RowCnt < 1) ? "" : RowCnt.ToString())}&";
            x += $"Amount={((Amount == null) ? "" : Amount.ToString())}&";
            x += $"Emvco_code={((string.IsNullOrEmpty(Emvco_code)) ? "" : Emvco_code)}&";
            x += $"InstitutionName={((string.IsNullOrEmpty(InstitutionName)) ? "" : InstitutionName)}&";
            x += $"M_tin={((string.IsNullOrEmpty(M_tin)) ? "" : M_tin)}&";
            x += $"Mch_no={((string.IsNullOrEmpty(Mch_no)) ? "" : Mch_no)}&";
            x += $"MerchantName={((string.IsNullOrEmpty(MerchantName)) ? "" : MerchantName)}&";
            x += $"Name={((string.IsNullOrEmpty(Name)) ? "" : Name)}&";
            x += $"OrderNo={((string.IsNullOrEmpty(OrderNo)) ? "" : OrderNo)}&";
            x += $"OrderSn={((string.IsNullOrEmpty(OrderSn)) ? "" : OrderSn)}&";
            x += $"OrderType={((OrderType == null) ? "" : OrderType.ToString())}&";
            x += $"Remark={((string.IsNullOrEmpty(Remark)) ? "" : Remark)}&";
            x += $"State={((string.IsNullOrEmpty(State)) ? "" : State)}&";
            x += $"SubMerchantName={((string.IsNullOrEmpty(SubMerchantName)) ? "" : SubMerchantName)}&";
            x += $"Sub_mch_no={((string.IsNullOrEmpty(Sub_mch_no)) ? "" : Sub_mch_no)}&";
            x += $"Sub_name={((string.IsNullOrEmpty(Sub_name)) ? "" : Sub_name)}&";
            x += $"Sub_no={((string.IsNullOrEmpty(Sub_no)) ? "" : Sub_no)}&";
            x += $"Time={((Time == null) ? "" : Time.ToString())}&";
            x += $"CreatedBy={((CreatedBy == null) ? "" : CreatedBy.ToString())}&";
            x += $"CreatedOn={((CreatedOn == null) ? "" : CreatedOn.ToString())}&";
            x += $"UpdatedBy={((UpdatedBy == null) ? "" : UpdatedBy.ToString())}&";
            x += $"UpdatedOn={((UpdatedOn == null) ? "" : UpdatedOn.ToString())}&";
            x += $"IsDeleted=" + IsDeleted.ToString() + "&";
            x += $"SysRowVersion=" + SysRowVersion.ToString() + "&";
            x += $"SysRef={((string.IsNullOrEmpty(SysRef)) ? "" : SysRef)}&";
            return x;
        }

        #if REPEAT // built in WsNqrTransaction.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("EntryID=", "").Replace("&", "");
        }
        #endif

        [ForeignKey("WsNqrResponseFK")]
        [InverseProperty("WsNqrResponseTransWsNqrResponseFKs")]
        public virtual ErpWeb.Services.Models.WsNqrResponse WsNqrResponseWsNqrResponseFK
        {
            get { return (WsNqrResponseFK < 1) ? null : _WsNqrResponseWsNqrResponseFK ?? (_WsNqrResponseWsNqrResponseFK = DTO.WsNqrResponse_X("SELECT * FROM tbWsNqrResponse WHERE EntryID = " + WsNqrResponseFK.ToString()).FirstOrDefault()); }
        }

        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        #if REPEAT // built in WsNqrTransaction.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "0")} , {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))} , {Utils.valNull(search)} , {pageNo.ToString(CultureInfo.InvariantCulture)} , {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrTransaction.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "0")} , {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))} , {Utils.valNull(search)} , {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrTransaction.cs
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "0")} , {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))} , {Utils.valNull(search)} , {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrTransaction.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "0")} , {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))} , {Utils.valNull(search)} , {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrTransaction.cs
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "0")} , {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))} , {Utils.valNull(search)} , {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #endregion

    }
}
