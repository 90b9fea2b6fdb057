using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BillingServiceAttachment.Generated.cs
    [Table("tbBillingServiceAttachment", Schema = "dbo")]
    #endif
    public partial class BillingServiceAttachment
    {
        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        public BillingServiceAttachment()
        {
        }
        #endif


        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        [InverseProperty("BillingServiceAttachmentBillingServiceFKs")]
        [ForeignKey("BillingServiceFK")] public virtual BillingService BillingServiceBillingServiceFK
        {
            get
            {
                if (this.BillingServiceFK < 1) return null;
                return _BillingServiceBillingServiceFK == null ? _BillingServiceBillingServiceFK = ErpWeb.Services.Models.DTO.BillingService_X($"SELECT * FROM tbBillingService WHERE EntryID = {this.BillingServiceFK}").FirstOrDefault() : _BillingServiceBillingServiceFK;
            }
        }
        private BillingService _BillingServiceBillingServiceFK;
        #endif

        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("BillingServiceAttachmentAttachmentTypes")] public virtual BillingServiceAttachmentType BillingServiceAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType == null) return null;
                return _BillingServiceAttachmentTypeAttachmentType == null ? _BillingServiceAttachmentTypeAttachmentType = ErpWeb.Services.Models.DTO.BillingServiceAttachmentType_X($"SELECT * FROM tbBillingServiceAttachmentType WHERE EntryID = {this.AttachmentType}").FirstOrDefault() : _BillingServiceAttachmentTypeAttachmentType;
            }
        }
        private BillingServiceAttachmentType _BillingServiceAttachmentTypeAttachmentType;
        #endif


        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&=", "");
        }
        #endif

        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("&=", "&").Replace("\"", "\\\"").Replace("%7b", "{").Replace("%7d", "}");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {

            return $"?"
                + (this.EntryID < 1 ? "" : $"&EntryID={this.EntryID.ToString()}")
                + (this.BillingServiceFK < 1 ? "" : (withParents ? $"&BillingServiceBillingServiceFK={this.BillingServiceBillingServiceFK.ToStringUrlParameters(withParents)}" : $"&BillingServiceFK={this.BillingServiceFK.ToString()}"))
                + (string.IsNullOrEmpty(this.Filename) ? "" : $"&Filename={this.Filename.ToString()}")
                + (this.FileSize == null ? "" : $"&FileSize={this.FileSize.ToString()}")
                + (string.IsNullOrEmpty(this.MimeType) ? "" : $"&MimeType={this.MimeType.ToString()}")
                + (string.IsNullOrEmpty(this.Notes) ? "" : $"&Notes={this.Notes.ToString()}")
                + (this.AttachmentType == null ? "" : (withParents ? $"&BillingServiceAttachmentTypeAttachmentType={this.BillingServiceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}" : $"&AttachmentType={this.AttachmentType.ToString()}"))
                + (this.CreatedBy == null ? "" : $"&CreatedBy={this.CreatedBy.ToString()}")
                + (this.CreatedOn == null ? "" : $"&CreatedOn={this.CreatedOn.ToString()}")
                + (this.UpdatedBy == null ? "" : $"&UpdatedBy={this.UpdatedBy.ToString()}")
                + (this.UpdatedOn == null ? "" : $"&UpdatedOn={this.UpdatedOn.ToString()}")
                + $"&IsDeleted={this.IsDeleted.ToString()}"
                + $"&SysRowVersion={this.SysRowVersion.ToString()}"
                + (string.IsNullOrEmpty(this.SysRef) ? "" : $"&SysRef={this.SysRef.ToString()}")
                ;
        }
        #endif

        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&=", "");
        }
        #endif


        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _EntryID; [NotMapped]public virtual int EntryID { get { return _EntryID; } set { _EntryID = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _BillingServiceFK; [NotMapped]public virtual int BillingServiceFK { get { return _BillingServiceFK; } set { _BillingServiceFK = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _Filename; [NotMapped]public virtual string Filename { get { return _Filename; } set { _Filename = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _FileSize; [NotMapped]public virtual int? FileSize { get { return _FileSize; } set { _FileSize = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _MimeType; [NotMapped]public virtual string MimeType { get { return _MimeType; } set { _MimeType = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _Notes; [NotMapped]public virtual string Notes { get { return _Notes; } set { _Notes = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AttachmentType; [NotMapped]public virtual int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _CreatedBy; [NotMapped]public virtual int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _CreatedOn; [NotMapped]public virtual DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _UpdatedBy; [NotMapped]public virtual int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _UpdatedOn; [NotMapped]public virtual DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _IsDeleted; [NotMapped]public virtual bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private long _SysRowVersion; [NotMapped]public virtual long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _SysRef; [NotMapped]public virtual string SysRef { get { return _SysRef; } set { _SysRef = value; Try_SetVisualDirty(); } }
        #endif
        /// <summary>Whether a property was set since the object was made.</summary>
        [NotMapped]public bool IsVisualDirty { get; private set; }
        /// <summary>Marks the object as changed (the property setters call it).</summary>
        private void Try_SetVisualDirty() { IsVisualDirty = true; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _SysLegacyGuid; [NotMapped]public virtual string SysLegacyGuid { get { return _SysLegacyGuid; } set { _SysLegacyGuid = value; Try_SetVisualDirty(); } }



        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        private static string _SysDataSP = "zSys_BillingServiceAttachment_sp";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public string _ModelName { get { return "BillingServiceAttachment"; } }
        public string _TableName { get { return "tbBillingServiceAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbBillingServiceAttachment"; } }
        #endif



        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @Skip = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @Take = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowFirst(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @BeforeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowLast(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @AfterEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowPrevious(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @SingleSkip = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowNext(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @SingleTake = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        #endif




    }



    // ----------------------------------- 
    // -----------------------------------
    // ---------------    Search Class
    // -----------------------------------
    // -----------------------------------
    // ---    Note: These fields are NULLABLE.
    // ---          Therefore this can be used for searching.
    // -----------------------------------
    public partial class BillingServiceAttachment_Search
    {
        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _EntryID_1; public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _EntryID_2; public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _BillingServiceFK_1; public int? BillingServiceFK_1 { get { return _BillingServiceFK_1; } set { _BillingServiceFK_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _BillingServiceFK_2; public int? BillingServiceFK_2 { get { return _BillingServiceFK_2; } set { _BillingServiceFK_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _Filename_1; public string Filename_1 { get { return _Filename_1; } set { _Filename_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _FileSize_1; public int? FileSize_1 { get { return _FileSize_1; } set { _FileSize_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _FileSize_2; public int? FileSize_2 { get { return _FileSize_2; } set { _FileSize_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _MimeType_1; public string MimeType_1 { get { return _MimeType_1; } set { _MimeType_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _Notes_1; public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _Notes_2; public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AttachmentType_1; public int? AttachmentType_1 { get { return _AttachmentType_1; } set { _AttachmentType_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AttachmentType_2; public int? AttachmentType_2 { get { return _AttachmentType_2; } set { _AttachmentType_2 = value; } }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _SysRef_1; public string SysRef_1 { get { return _SysRef_1; } set { _SysRef_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _SysRef_2; public string SysRef_2 { get { return _SysRef_2; } set { _SysRef_2 = value; } }



        #if REPEAT // built in BillingServiceAttachment.Generated.cs
        private string _SysDataSP = "zSys_BillingServiceAttachment_sp";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        public string Search()
        {
            return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                + (EntryID_1 == null ? "" : $", @EntryID_1 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $", @EntryID_2 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
                + (BillingServiceFK_1 == null ? "" : $", @BillingServiceFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_1.ToString(), true)}")
                + (BillingServiceFK_2 == null ? "" : $", @BillingServiceFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_2.ToString(), true)}")
                + (Filename_1 == null ? "" : $", @Filename_1 = {ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)}")
                + (FileSize_1 == null ? "" : $", @FileSize_1 = {ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)}")
                + (FileSize_2 == null ? "" : $", @FileSize_2 = {ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)}")
                + (MimeType_1 == null ? "" : $", @MimeType_1 = {ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)}")
                + (Notes_1 == null ? "" : $", @Notes_1 = {ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)}")
                + (AttachmentType_1 == null ? "" : $", @AttachmentType_1 = {ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)}")
                + (AttachmentType_2 == null ? "" : $", @AttachmentType_2 = {ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)}")
                ;
        }
    }
}
