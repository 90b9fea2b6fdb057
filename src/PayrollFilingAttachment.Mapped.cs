using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbPayrollFilingAttachment", Schema = "dbo")]
    public partial class PayrollFilingAttachment
    {
        #if REPEAT // built in PayrollFilingAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _PayrollFilingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
        #endif

        private PayrollFiling _PayrollFilingPayrollFilingFK;
        private PayrollFilingAttachmentType _PayrollFilingAttachmentTypeAttachmentType;

        public PayrollFilingAttachment()
        {

        }

        private static string _SysDataSP = Constants.PayrollFilingAttachment_Data_SP; //Defaults

        //
        // EntryID - primary key
        //
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]

        [Display(Name = "Id")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        //
        //  String properties
        //

        // PayrollFilingFK ()

        [ForeignKey("PayrollFilingPayrollFilingFK")]
        [Display(Name = "Payroll Filing")]
        [Required]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int PayrollFilingFK { get { return _PayrollFilingFK; } set { _PayrollFilingFK = value; } }

        // Filename ()
        [Display(Name = "Filename")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get { return _Filename; } set { _Filename = value; } }

        // FileSize ()
        [Display(Name = "File Size")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get { return _FileSize; } set { _FileSize = value; } }

        // MimeType ()
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }

        // Notes ()
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get { return _Notes; } set { _Notes = value; } }

        // AttachmentType ()
        [Display(Name = "Attachment Type")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }

        // CreatedBy ()

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Created By")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        // CreatedOn (datetime)
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        // UpdatedBy ()

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Updated By")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        // UpdatedOn (datetime)
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        // IsDeleted (bit)
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        // SysRowVersion (timestamp)
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        // SysRef (varchar)
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        //Custom properties

        public string Base64Data { get; set; }

        public string _ModelName
        {
            get { return "PayrollFilingAttachment"; }
        }

        public string _TableName
        {
            get { return "tbPayrollFilingAttachment"; }
        }


        public string _SelectSQL
        {
            get { return "SELECT * FROM " + _TableName; }
        }


        // ToString - seialize
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",") + "}";
        }

        // ToString - Web
        #if REPEAT // built in PayrollFilingAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ":") + "}";
        }
        #endif


        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +

                    //Primary key

                    (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString()) +

                    (PayrollFilingFK < 1 ? "" : withParents == true ? "&PayrollFilingPayrollFilingFK=" + PayrollFilingPayrollFilingFK.ToStringUrlParameters(withParents: withParents) + "]" : "&PayrollFilingFK=" + PayrollFilingFK.ToString()) +
                    (string.IsNullOrEmpty(Filename) ? "&Filename=null" : "&Filename=" + Filename) +
                    (FileSize.HasValue == false ? "&FileSize=null" : "&FileSize=" + FileSize.ToString()) +
                    (string.IsNullOrEmpty(MimeType) ? "&MimeType=null" : "&MimeType=" + MimeType) +
                    (string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes) +
                    (AttachmentType.HasValue == false ? "" : withParents == true ? "&PayrollFilingAttachmentTypeAttachmentType=" + PayrollFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents: withParents) + "]" : "&AttachmentType=" + AttachmentType.ToString()) +
                    (CreatedBy.HasValue == false ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString()) +
                    (CreatedOn.HasValue == false ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString()) +
                    (UpdatedBy.HasValue == false ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString()) +
                    (UpdatedOn.HasValue == false ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString()) +
                   "&IsDeleted=" + IsDeleted.ToString() +
                   "&SysRowVersion=" + SysRowVersion.ToString() +
                    (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef) +
                    "";
        }

        // ToString - UrlPath
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }



        // Navigation properties
        #if REPEAT // built in PayrollFilingAttachment.cs
        [InverseProperty("PayrollFilingAttachmentPayrollFilingFKs")]
        [ForeignKey("PayrollFilingFK")]
        public virtual PayrollFiling PayrollFilingPayrollFilingFK
        {
            get { return PayrollFilingFK < 1 ? null : (_PayrollFilingPayrollFilingFK != null) ? _PayrollFilingPayrollFilingFK : _PayrollFilingPayrollFilingFK = DTO.PayrollFiling_X("SELECT * FROM tbPayrollFiling WHERE EntryID = " + PayrollFilingFK.ToString()).FirstOrDefault(); }
        }
        #endif

        #if REPEAT // built in PayrollFilingAttachment.cs
        [InverseProperty("PayrollFilingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PayrollFilingAttachmentType PayrollFilingAttachmentTypeAttachmentType
        {
            get { return AttachmentType.HasValue == false ? null : (_PayrollFilingAttachmentTypeAttachmentType != null) ? _PayrollFilingAttachmentTypeAttachmentType : _PayrollFilingAttachmentTypeAttachmentType = DTO.PayrollFilingAttachmentType_X("SELECT * FROM tbPayrollFilingAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault(); }
        }
        #endif



        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        // ALL parameter way
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        // Get the first row
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search = " + Utils.valNull(search) +
                ", @FirstRow = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        // Get the last row
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search = " + Utils.valNull(search) +
                ", @LastRow = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        // Get the previous row
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search = " + Utils.valNull(search) +
                ", @PreviousRow = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        // Get the next row
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @NextRow = " + id.ToString(CultureInfo.InvariantCulture) +
            "";
        }


    }
}
