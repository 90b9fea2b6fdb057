using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOwnershipChangeAttachment", Schema = "dbo")]
    public partial class VehicleOwnershipChangeAttachment
    {
        public VehicleOwnershipChangeAttachment() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _VehicleOwnershipChangeFK = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _MimeType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;

        /// <summary>SysRowVersion</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        /// <summary>SysRef</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        VehicleOwnershipChange _VehicleOwnershipChangeVehicleOwnershipChangeFK;
        VehicleOwnershipChangeAttachmentType _VehicleOwnershipChangeAttachmentTypeAttachmentType;

        public string Base64Data { get; set; }

        public string _ModelName { get { return nameof(VehicleOwnershipChangeAttachment); } }
        public string _TableName { get { return "tbVehicleOwnershipChangeAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbvehicleownershipchangeattachment] WITH (NOLOCK)"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("True", "true").Replace("False", "false");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (VehicleOwnershipChangeFK < 1 ? "" : (!withParents ? "VehicleOwnershipChangeFK=" + VehicleOwnershipChangeFK.ToString() + "&" : VehicleOwnershipChangeVehicleOwnershipChangeFK.ToStringUrlParameters(withParents)))
                + (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
                + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
                + (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
                + (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                + (!AttachmentType.HasValue ? "" : (withParents ? VehicleOwnershipChangeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&"))
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString()
                + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        #if REPEAT // built in VehicleOwnershipChangeBL.cs
        [InverseProperty("VehicleOwnershipChangeAttachmentVehicleOwnershipChangeFKs")]
        [ForeignKey("VehicleOwnershipChangeFK")]
        public virtual VehicleOwnershipChange VehicleOwnershipChangeVehicleOwnershipChangeFK
        {
            get
            {
                return _VehicleOwnershipChangeFK >= 1 ? (_VehicleOwnershipChangeVehicleOwnershipChangeFK ?? (_VehicleOwnershipChangeVehicleOwnershipChangeFK = DTO.VehicleOwnershipChange_X("SELECT * FROM tbVehicleOwnershipChange WHERE EntryID = " + _VehicleOwnershipChangeFK.ToString()).FirstOrDefault())) : null;
            }
        }
        #endif

        #if REPEAT // built in VehicleOwnershipChangeBL.cs
        [InverseProperty("VehicleOwnershipChangeAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual VehicleOwnershipChangeAttachmentType VehicleOwnershipChangeAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? (_VehicleOwnershipChangeAttachmentTypeAttachmentType ?? (_VehicleOwnershipChangeAttachmentTypeAttachmentType = DTO.VehicleOwnershipChangeAttachmentType_X("SELECT * FROM tbVehicleOwnershipChangeAttachmentType WHERE EntryID = " + _AttachmentType.ToString()).FirstOrDefault())) : null;
            }
        }
        #endif

        static string _SysDataSP = "tbVehicleOwnershipChangeAttachment_Search";
        /// <summary>SysDataSP</summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowLastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pretoID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @nextoID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>EntryID</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        /// <summary>VehicleOwnershipChangeFK</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehicleOwnershipChangeVehicleOwnershipChangeFK")]
        [Required()]
        [Display(Name = "Vehicle Ownership Change")]
        public int VehicleOwnershipChangeFK { get { return _VehicleOwnershipChangeFK; } set { _VehicleOwnershipChangeFK = value; } }

        /// <summary>Filename</summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required()]
        [Display(Name = "Filename")]
        public string Filename { get { return _Filename; } set { _Filename = value; } }

        /// <summary>FileSize</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get { return _FileSize; } set { _FileSize = value; } }

        /// <summary>MimeType</summary>
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }

        /// <summary>Notes</summary>
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get { return _Notes; } set { _Notes = value; } }

        /// <summary>AttachmentType</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }

        /// <summary>CreatedBy</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        /// <summary>CreatedOn</summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        /// <summary>UpdatedBy</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        /// <summary>UpdatedOn</summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        /// <summary>IsDeleted</summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        /// <summary>SysRowVersion</summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>SysRef</summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    }
}
