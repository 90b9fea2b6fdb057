using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtAccountEnquiryIn", Schema = "dbo")]
    public partial class WsRmtAccountEnquiryIn
    {
        public WsRmtAccountEnquiryIn()
        {
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key, Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Ws Rmt Account Enquiry Hdr")]
        [ForeignKey("WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK")]
        public int WsRmtAccountEnquiryHdrFK { get; set; }

		[Required]
		[Display(Name = "account No")]
        [MaxLength(400)]
        [DataType(DataType.MultilineText)]
        public string accountNo { get; set; }

		[Display(Name = "bank Code")]
        [MaxLength(50)]
        [Required]
        public string bankCode { get; set; }
		
		[Display(Name = "Date Posted")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        
        public DateTime? DatePosted { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
        
        public int?  CreatedBy { get; set; }

        
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
        
        public DateTime?  CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
        
        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public int?  UpdatedBy { get; set; }

        
		[Display(Name = "Updated On")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        
        public DateTime?  UpdatedOn { get; set; }

        
		[Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
		[Display(Name = "Sys Row Version")]
        
        public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
        [MaxLength(150)]
        
        public string SysRef { get; set; }

		[Display(Name = "Transaction Id")]
        [MaxLength(50)]
        
        public string TransactionId { get; set; }

        

        #if REPEAT // built in WsRmtAccountEnquiryIn.cs
        public String _ModelName => "WsRmtAccountEnquiryIn";
        public String _TableName => "tbWsRmtAccountEnquiryIn";
        #endif




        #if REPEAT // built in WsRmtAccountEnquiryIn.cs
        public String _SelectSQL => " SELECT [tbWsRmtAccountEnquiryIn].[EntryID],[tbWsRmtAccountEnquiryIn].[WsRmtAccountEnquiryHdrFK],[tbWsRmtAccountEnquiryIn].[accountNo],[tbWsRmtAccountEnquiryIn].[bankCode],[tbWsRmtAccountEnquiryIn].[DatePosted],[tbWsRmtAccountEnquiryIn].[CreatedBy],[tbWsRmtAccountEnquiryIn].[CreatedOn],[tbWsRmtAccountEnquiryIn].[UpdatedBy],[tbWsRmtAccountEnquiryIn].[UpdatedOn],[tbWsRmtAccountEnquiryIn].[IsDeleted],[tbWsRmtAccountEnquiryIn].[SysRowVersion],[tbWsRmtAccountEnquiryIn].[SysRef],[tbWsRmtAccountEnquiryIn].[TransactionId] FROM [dbo].[tbWsRmtAccountEnquiryIn]";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "/").Replace("=", "/").Replace("?","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "/").Replace("=", "/").Replace("?", "").Replace("\"", "\\\"").Replace("/WsRmt", "WsRmt");
        }
        #if REPEAT // built in WsRmtAccountEnquiryIn.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return   "?"
+ (EntryID < 1?"" : "&EntryID=" + EntryID + "")

+ (WsRmtAccountEnquiryHdrFK < 1 ? "" : withParents? "&WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK="+ WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK.ToStringUrlParameters(withParents)+"" : "&WsRmtAccountEnquiryHdrFK=" + WsRmtAccountEnquiryHdrFK + "")

+ ((string.IsNullOrEmpty(accountNo))?"" : "&accountNo="+accountNo+"")

+ ((string.IsNullOrEmpty(bankCode))?"" : "&bankCode="+bankCode+"")

+ (!DatePosted.HasValue ? "" : "&DatePosted=" + DatePosted + "")

+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "")

+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "")

+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "")

+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "")

+ "&IsDeleted=" + IsDeleted + ""

+ "&SysRowVersion=" + SysRowVersion + ""

+ ((string.IsNullOrEmpty(SysRef))?"" : "&SysRef="+SysRef+"")

+ ((string.IsNullOrEmpty(TransactionId))?"" : "&TransactionId="+TransactionId+"")
;
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("=", "/").Replace("&","/").Replace(" ", "%20");
        }


        #region parents

        [ForeignKey("WsRmtAccountEnquiryHdrFK")]
        [InverseProperty("WsRmtAccountEnquiryInWsRmtAccountEnquiryHdrFKs")]
        public virtual WsRmtAccountEnquiryHdr WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK
        {
            get
            {
                if(WsRmtAccountEnquiryHdrFK>0)
                    return _WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK ?? (_WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK = DTO.WsRmtAccountEnquiryHdr_X("SELECT * FROM tbWsRmtAccountEnquiryHdr WHERE EntryID=" +WsRmtAccountEnquiryHdrFK).FirstOrDefault());
                else
                    return null;

            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private WsRmtAccountEnquiryHdr _WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK;

        #endregion


        #region customize procedure
        static string _SysDataSP = "[dbo].[spReadOnlyData]";
        #if REPEAT // built in WsRmtAccountEnquiryIn.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @EntryID=48,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Keywords=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @EntryID=48,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Keywords=" + Utils.valNull(search) + ",@last=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @EntryID=48,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Keywords=" + Utils.valNull(search) + ",@first=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @EntryID=48,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Keywords=" + Utils.valNull(search) + ",@next=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @EntryID=48,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Keywords=" + Utils.valNull(search) + ",@previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }

    
    public partial class WsRmtAccountEnquiryIn_Search
    {
        #if REPEAT // built in WsRmtAccountEnquiryIn_Search.cs
        public string SysDataSP { private get; set; } = "[dbo].[spReadOnlyData]";
        public string Search()
        {
            return "Exec " + SysDataSP + " @EntryID=48,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (WsRmtAccountEnquiryHdrFK_1.HasValue ? ",@WsRmtAccountEnquiryHdrFK_1=" + Utils.valNull(WsRmtAccountEnquiryHdrFK_1.ToString(), true) : "")
            + (WsRmtAccountEnquiryHdrFK_2.HasValue ? ",@WsRmtAccountEnquiryHdrFK_2=" + Utils.valNull(WsRmtAccountEnquiryHdrFK_2.ToString(), true) : "")
            + (accountNo_1 != null ? ",@accountNo_1=" + Utils.valNull(accountNo_1, false) : "")
            + (bankCode_1 != null ? ",@bankCode_1=" + Utils.valNull(bankCode_1, false) : "")
            + (DatePosted_1.HasValue? ",@DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)) : "")
            + (DatePosted_2.HasValue? ",@DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)) : "")
            + (TransactionId_1 != null ? ",@TransactionId_1=" + Utils.valNull(TransactionId_1, false) : "")
            ;
        }
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int?  EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int?  EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "WsRmtAccountEnquiryHdrFK")]
        public int?  WsRmtAccountEnquiryHdrFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "WsRmtAccountEnquiryHdrFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsRmtAccountEnquiryHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int?  WsRmtAccountEnquiryHdrFK_2 { get; set; }

        [MaxLength(400), Display(Name = "accountNo")]
        public string accountNo_1 { get; set; }
        [MaxLength(400), Display(Name = "accountNo")]
        public string accountNo_2 { get; set; }
        [MaxLength(50), Display(Name = "bankCode")]
        public string bankCode_1 { get; set; }
        [MaxLength(50), Display(Name = "bankCode")]
        public string bankCode_2 { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DatePosted")]
        public DateTime?  DatePosted_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DatePosted")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime?  DatePosted_2 { get; set; }

        [MaxLength(50), Display(Name = "TransactionId")]
        public string TransactionId_1 { get; set; }
        [MaxLength(50), Display(Name = "TransactionId")]
        public string TransactionId_2 { get; set; }

    }
}
