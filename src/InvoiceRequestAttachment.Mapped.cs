using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    
    
    [Table("tbInvoiceRequestAttachment", Schema="dbo")]
    public partial class InvoiceRequestAttachment
    {
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _EntryID;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _InvoiceRequestFK;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _FileSize;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _MimeType;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _Notes;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _Filename;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _AttachmentType;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
    
    	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _SysRef;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _base64data;

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get
            {
                return _EntryID;
            }
            set
            {
                _EntryID = value;
            }
        }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Invoice Request")]
        [ForeignKey("InvoiceRequestInvoiceRequestFK")]
        public int InvoiceRequestFK
        {
            get
            {
                return _InvoiceRequestFK;
            }
            set
            {
                _InvoiceRequestFK = value;
            }
        }

        [MaxLength(250)]
        [Display(Name="Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename
        {
            get
            {
                return _Filename;
            }
            set
            {
                _Filename = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="File Size")]
        public System.Nullable<int> FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
            }
        }

        [MaxLength(150)]
        [Display(Name="Mime Type")]
        public string MimeType
        {
            get
            {
                return _MimeType;
            }
            set
            {
                _MimeType = value;
            }
        }

        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Attachment Type")]
        public System.Nullable<int> AttachmentType
        {
            get
            {
                return _AttachmentType;
            }
            set
            {
                _AttachmentType = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public System.Nullable<int> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
            }
        }

        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public System.Nullable<System.DateTime> CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                _CreatedOn = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public System.Nullable<int> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                _UpdatedBy = value;
            }
        }

        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public System.Nullable<System.DateTime> UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                _UpdatedOn = value;
            }
        }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                _IsDeleted = value;
            }
        }

        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get
            {
                return _SysRowVersion;
            }
            set
            {
                _SysRowVersion = value;
            }
        }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef
        {
            get
            {
                return _SysRef;
            }
            set
            {
                _SysRef = value;
            }
        }

        public string Base64Data
        {
            get
            {
                return _base64data;
            }
            set
            {
                _base64data = value;
            }
        }

        #region Public Properties
        [ForeignKey("InvoiceRequestFK")]
        [InverseProperty("InvoiceRequestAttachmentInvoiceRequestFKs")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            get
            {
                if (InvoiceRequestFK >= 1)
                {
                    if (_InvoiceRequestInvoiceRequestFK == null)
                    {
                        _InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryID=" + InvoiceRequestFK).FirstOrDefault();
                    }
                    return _InvoiceRequestInvoiceRequestFK;
                }
                else
                    return null;
            }
        }
        private InvoiceRequest _InvoiceRequestInvoiceRequestFK;

        [ForeignKey("AttachmentType")]
        [InverseProperty("InvoiceRequestAttachmentAttachmentTypes")]
        public virtual InvoiceRequestAttachmentType InvoiceRequestAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType != null)
                {
                    if (_InvoiceRequestAttachmentTypeAttachmentType == null)
                    {
                        _InvoiceRequestAttachmentTypeAttachmentType = DTO.InvoiceRequestAttachmentType_X("SELECT * FROM tbInvoiceRequestAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault();
                    }
                    return _InvoiceRequestAttachmentTypeAttachmentType;
                }
                else
                    return null;
            }
        }
        private InvoiceRequestAttachmentType _InvoiceRequestAttachmentTypeAttachmentType;

        #endregion Public Properties

        #region Public Functions
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?EntryID=", "").Replace("&amp;InvoiceRequestFK=", "/").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?EntryID=", "").Replace("&amp;InvoiceRequestFK=", "/").Replace("/&IsDeleted=", "/IsDeleted=").Replace("&UpdatedBy=","/UpdatedBy=").Replace("&UpdatedOn=","/UpdatedOn");
        }

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
                (InvoiceRequestFK >= 1 ? "InvoiceRequestFK=" + (withParents ? InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) : InvoiceRequestFK.ToString()) + "&" : "") +
                "Filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename) + "&" +
                "FileSize=" + (FileSize == null ? "" : FileSize.ToString()) + "&" +
                "MimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType) + "&" +
                "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&" +
                (AttachmentType == null ? "" : "AttachmentType=" + (withParents ? InvoiceRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : AttachmentType.ToString()) + "&") +
                "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted=" +  IsDeleted + 
                "SysRowVersion=" +  SysRowVersion + "&" +
                "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") + 
                "OtherInfo=";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?EntryID=","").Replace("OtherInfo=","").Replace("&","");
        }

        #endregion Public Functions

        #region Static Database Functions
        public string _ModelName { get { return "_InvoiceRequestAttachment.Model"; } }
        public string _TableName { get { return "tbInvoiceRequestAttachment"; } }
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID],[InvoiceRequestFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],OtherInfo=Convert(varchar(20),[EntryID])+'/'+COALESCE(CAST([InvoiceRequestFK] as VARCHAR),'') FROM [tbInvoiceRequestAttachment]";
            }
        }
        public static string SysDataSP { private get; set; } = "usp__tbInvoiceRequestAttachment";

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + // to cascade-authorise programmatically
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  // to cascade-authorise programmatically
                ", @Search = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + // to cascade-authorise programmatically
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  // to cascade-authorise programmatically
                ", @Search = " + Utils.valNull(search) +
                ", @RowFirstInvoiceRequestAttachmentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + // to cascade-authorise programmatically
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  // to cascade-authorise programmatically
                ", @Search = " + Utils.valNull(search) +
                ", @RowLastInvoiceRequestAttachmentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + // to cascade-authorise programmatically
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  // to cascade-authorise programmatically
                ", @Search = " + Utils.valNull(search) +
                ", @RowPreviousInvoiceRequestAttachmentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + // to cascade-authorise programmatically
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  // to cascade-authorise programmatically
                ", @Search = " + Utils.valNull(search) +
                ", @RowNextInvoiceRequestAttachmentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion Static Database Functions

    }
}
