using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsRmtGetMerchantsIn.cs
    [Table("tbWsRmtGetMerchantsIn", Schema = "dbo")]
    #endif
    public partial class WsRmtGetMerchantsIn
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID
        {
            get;
            set;
        }
        [Required]
        [Display(Name = "Ws Rmt Get Merchants Hdr")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK")]
        public int WsRmtGetMerchantsHdrFK
        {
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Posted")]
        public DateTime? DatePosted
        {
            get;
            set;
        }
        [MaxLength(50)]
        [Display(Name = "Transaction Id")]
        public string TransactionId
        {
            get;
            set;
        }
        [Required]
        [Display(Name = "Merchant")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int MerchantFK
        {
            get;
            set;
        }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get;
            set;
        }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get;
            set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get;
            set;
        }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get;
            set;
        }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get;
            set;
        }
        public string _ModelName { get { return "WsRmtGetMerchantsIn"; } }
        public string _TableName { get { return "tbWsRmtGetMerchantsIn"; } }
        public string _SelectSQL { get { return "select * from dbo.vWsRmtGetMerchantsIn"; } }

        #if REPEAT // built in WsRmtGetMerchantsIn.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&","/").Replace("=","/").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "/").Replace("=", "/").Replace(",", " ").Replace("{","").Replace("}","");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                    + (EntryID >= 1 ? $"EntryID={ EntryID }" : "")
                    + (WsRmtGetMerchantsHdrFK >= 1 ? ((withParents) ? $",WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK:{ WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK.ToStringUrlParameters(withParents) }" : $",WsRmtGetMerchantsHdrFK:{ WsRmtGetMerchantsHdrFK }") : "")
                    + (DatePosted != null ? $",DatePosted:{ DatePosted }" : null)
                    + (!string.IsNullOrEmpty(TransactionId) ? $",TransactionId:{ TransactionId }" : null)
                    + (MerchantFK >= 1 ? ((withParents) ? $",CustomerBankAccountMerchantFK:{ CustomerBankAccountMerchantFK.ToStringUrlParameters(withParents) }" : $",MerchantFK:{ MerchantFK }") : "")
                    + (CreatedBy != null ? $",CreatedBy:{ CreatedBy }" : null)
                    + (CreatedOn != null ? $",CreatedOn:{ CreatedOn }" : null)
                    + (UpdatedBy != null ? $",UpdatedBy:{ UpdatedBy }" : null)
                    + (UpdatedOn != null ? $",UpdatedOn:{ UpdatedOn }" : null)
                    + $",IsDeleted:{ IsDeleted }"
                    + $",SysRowVersion:{ SysRowVersion }"
                    + (!string.IsNullOrEmpty(SysRef) ? $",SysRef:{ SysRef }" : null)
                    + "&";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("\"", "");
        }
        private WsRmtGetMerchantsHdr _WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK;
        private CustomerBankAccount _CustomerBankAccountMerchantFK;

        #if REPEAT // built in WsRmtGetMerchantsIn.cs
        [ForeignKey("WsRmtGetMerchantsHdrFK")]        [InverseProperty("WsRmtGetMerchantsInWsRmtGetMerchantsHdrFKs")]
        public virtual WsRmtGetMerchantsHdr WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK
        {
            get
            {
                return (WsRmtGetMerchantsHdrFK >= 1) ? _WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK ?? (_WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK = DTO.WsRmtGetMerchantsHdr_X("SELECT * FROM tbWsRmtGetMerchantsHdr WHERE EntryID = " + WsRmtGetMerchantsHdrFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif

        #if REPEAT // built in WsRmtGetMerchantsIn.cs
        [ForeignKey("MerchantFK")]        [InverseProperty("WsRmtGetMerchantsInMerchantFKs")]
        public virtual CustomerBankAccount CustomerBankAccountMerchantFK
        {
            get
            {
                return (MerchantFK >= 1) ? _CustomerBankAccountMerchantFK ?? (_CustomerBankAccountMerchantFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + MerchantFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif
        private static string fSysDataSP = "pWsRmtGetMerchantsIn_X";
        public static string SysDataSP
        {
            private get
            {
                return fSysDataSP;
            }
            set
            {
                fSysDataSP = value;
            }
        }

        #if REPEAT // built in WsRmtGetMerchantsIn.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} '{Sessions.UserEntryID.GetSessionValue()}', '{Sessions.SessionID.GetSessionValue()}', @SearchDynamic = {search.valNull()}, @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Sessions.UserEntryID.GetSessionValue()}', '{Sessions.SessionID.GetSessionValue()}', @SearchDynamic = {search.valNull()}, @First = { id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Sessions.UserEntryID.GetSessionValue()}', '{Sessions.SessionID.GetSessionValue()}', @SearchDynamic = {search.valNull()}, @Last = { id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Sessions.UserEntryID.GetSessionValue()}', '{Sessions.SessionID.GetSessionValue()}', @SearchDynamic = {search.valNull()}, @Previous = { id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Sessions.UserEntryID.GetSessionValue()}', '{Sessions.SessionID.GetSessionValue()}', @SearchDynamic = {search.valNull()}, @Next = { id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
    }
}
