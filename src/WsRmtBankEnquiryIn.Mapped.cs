using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtBankEnquiryIn", Schema = "dbo")]
    public partial class WsRmtBankEnquiryIn
    {
        int _EntryID;
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value;  }
		}

        int _WsRmtBankEnquiryHdrFK;
		[Display(Name = "Ws Rmt Bank Enquiry Hdr")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK")]
		public int WsRmtBankEnquiryHdrFK
		{
			get { return _WsRmtBankEnquiryHdrFK; }
			set { _WsRmtBankEnquiryHdrFK = value;  }
		}

		Nullable<System.DateTime> _DatePosted;
		[Display(Name = "Date Posted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> DatePosted
		{
			get { return _DatePosted; }
			set { _DatePosted = value;  }
		}

		Nullable<int> _CreatedBy;
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value;  }
		}

		Nullable<System.DateTime> _CreatedOn;
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value;  }
		}

		Nullable<int> _UpdatedBy;
		// Names of the users who created and last updated the row (set before a save; not columns).
		public string CreatedByName { get; set; }
		public string UpdatedByName { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value;  }
		}

		Nullable<System.DateTime> _UpdatedOn;
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value;  }
		}

        Boolean _IsDeleted;
		[Display(Name = "Deleted?")]
		[Required]
		public  Boolean IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value;  }
		}

        System.Int64 _SysRowVersion;
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public  System.Int64 SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value;  }
		}

        System.String _SysRef;
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public System.String SysRef
		{
			get { return _SysRef; }
			set { _SysRef = value;  }
		}

        System.String _TransactionId;
		[Display(Name = "Transaction Id")]
		[MaxLength(50)]
		public System.String TransactionId
		{
			get { return _TransactionId; }
			set { _TransactionId = value;  }
		}

        WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK;

        private static String _SysDataSP = "dbo.WsRmtBankEnquiryIn";
        #if REPEAT // built in WsRmtBankEnquiryIn.cs
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryIn.cs
        public string _ModelName { get { return "app.WsRmtBankEnquiryIn"; } }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryIn.cs
        public string _TableName { get { return "dbo.WsRmtBankEnquiryIn"; } }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryIn.cs
        public string _SelectSQL { get { return "SELECT TOP(101) * FROM dbo.tbWsRmtBankEnquiryIn"; } }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryIn.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(":=", "=").Replace("@", "").Replace(",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(":=", "=").Replace("@", "")
                .Replace(",", "&").Replace("'", "%27").Replace("_fld_EntryID", "_fld_Id");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                ",@EntryID:=" + ((EntryID >= 1) ? (EntryID.ToString()) : "NULL") +
                ((WsRmtBankEnquiryHdrFK < 1) ? "" : withParents ? ",@WsRmtBankEnquiryHdrFK:=" + WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK.ToStringUrlParameters(withParents) : ",@WsRmtBankEnquiryHdrFK:=" + (WsRmtBankEnquiryHdrFK.ToString())) +
                ",@DatePosted:=" + ((DatePosted == null) ? "NULL" : $"'{DatePosted.ToString()}'") +
                ",@CreatedBy:=" + ((CreatedBy == null) ? "NULL" : $"{CreatedBy.ToString()}") +
                ",@CreatedOn:=" + ((CreatedOn == null) ? "NULL" : $"'{CreatedOn.ToString()}'") +
                ",@UpdatedBy:=" + ((UpdatedBy == null) ? "NULL" : $"{UpdatedBy.ToString()}") +
                ",@UpdatedOn:=" + ((UpdatedOn == null) ? "NULL" : $"'{UpdatedOn.ToString()}'") +
                ",@IsDeleted:=" + $"{IsDeleted.ToString()}" +
                ",@SysRowVersion:=" + $"{SysRowVersion.ToString()}" +
                ",@SysRef:=" + ((String.IsNullOrEmpty(SysRef)) ? "NULL" : $"'{SysRef}'") +
                ",@TransactionId:=" + ((String.IsNullOrEmpty(TransactionId)) ? "NULL" : $"'{TransactionId}'") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("@", "").Replace("''", "").Replace(",", "");
        }

		#if REPEAT // built in WsRmtBankEnquiryIn.cs
		[ForeignKey("WsRmtBankEnquiryHdrFK")]
		[InverseProperty("WsRmtBankEnquiryInWsRmtBankEnquiryHdrFKs")]
		public virtual WsRmtBankEnquiryHdr WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK
		{
		    get { return (WsRmtBankEnquiryHdrFK >= 1) ? _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK ?? (_WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK = (DTO.WsRmtBankEnquiryHdr_X("SELECT * FROM tbWsRmtBankEnquiryHdr WHERE EntryID = " + WsRmtBankEnquiryHdrFK.ToString())).FirstOrDefault() ) : null; }
		}
		#endif

        #region Static methods
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "" +
                "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @search=" + Utils.valNull(search) + 
                ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "" +
                "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @search=" + Utils.valNull(search) + 
                ", @first_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "" +
                "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @search=" + Utils.valNull(search) + 
                ", @last_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "" +
                "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @search=" + Utils.valNull(search) + 
                ", @previous_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "" +
                "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @search=" + Utils.valNull(search) + 
                ", @next_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
