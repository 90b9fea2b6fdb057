using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ErpWeb.Services.Models.cs
    [Table("tbWsRmtSinglePaymentReqStatusIn", Schema = "dbo")]
    #endif
    public partial class WsRmtSinglePaymentReqStatusIn
    {
        public WsRmtSinglePaymentReqStatusIn()
        {
        }

        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }


        [Display(Name = "Ws Rmt Single Payment Req Status Hdr")]
        [ForeignKey("WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int WsRmtSinglePaymentReqStatusHdrFK { get; set; }


        [DataType(DataType.MultilineText)]
        [Display(Name = "trans Ref")]
        [MaxLength(400)]
        [Required]
        public string transRef { get; set; }


        [Display(Name = "Date Posted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePosted { get; set; }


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
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        [Display(Name = "Transaction Id")]
        [MaxLength(50)]
        public string TransactionId { get; set; }



        public string _ModelName
        {
            get { return "WsRmtSinglePaymentReqStatusIn"; }
        }

        public string _TableName
        {
            get { return "tbWsRmtSinglePaymentReqStatusIn"; }
        }

        public string _SelectSQL
        {
            get { return "select tbWsRmtSinglePaymentReqStatusIn.* from tbWsRmtSinglePaymentReqStatusIn "; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(", ", ",")
                .Replace("? ", "")
                .Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(", ", ",")
                .Replace("? ", "")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n")
                .Replace("\r", "\\r");
        }

        #if REPEAT // built in ErpWeb.Services.Models.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return (""
                + "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (WsRmtSinglePaymentReqStatusHdrFK < 1 ? "" : withParents ? "WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK=" + WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK.ToStringUrlParameters(withParents) + "&" : "WsRmtSinglePaymentReqStatusHdrFK=" + WsRmtSinglePaymentReqStatusHdrFK.ToString() + "&")
                + (string.IsNullOrEmpty(transRef) ? "" : "transRef=" + transRef + "&")
                + (DatePosted == null ? "" : "DatePosted=" + DatePosted.ToString() + "&")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + (string.IsNullOrEmpty(TransactionId) ? "" : "TransactionId=" + TransactionId + "&")
                + "");
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("? ", "")
                .Replace("&", "");
        }



        WsRmtSinglePaymentReqStatusHdr _WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK;
        [InverseProperty("WsRmtSinglePaymentReqStatusInWsRmtSinglePaymentReqStatusHdrFKs")]
        [ForeignKey("WsRmtSinglePaymentReqStatusHdrFK")]
        public virtual WsRmtSinglePaymentReqStatusHdr WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK
        {
            get
            {
                if (WsRmtSinglePaymentReqStatusHdrFK < 1) { return null; }
                else
                {
                    if (_WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK == null)
                        _WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK = DTO.WsRmtSinglePaymentReqStatusHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqStatusHdr WHERE EntryID = " + WsRmtSinglePaymentReqStatusHdrFK.ToString()).FirstOrDefault();
                    return _WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK;
                }
            }
        }


        static string _SysDataSP = "pWsRmtSinglePaymentReqStatusIn_X";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in ErpWeb.Services.Models.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 1975, " + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sys_Row_ID = " + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @Page_No = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @Page_Size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 3040, " + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sys_Row_ID = " + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 2720, " + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sys_Row_ID = " + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 4741, " + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sys_Row_ID = " + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 6206, " + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sys_Row_ID = " + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

    }

}
