using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
    [Table("tbDataChangeRequestAttachment", Schema = "dbo")]
    #endif
    public partial class DataChangeRequestAttachment
    {
        public DataChangeRequestAttachment() { }

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        public string _ModelName { get { return "DataChangeRequestAttachment"; } }
        public string _TableName { get { return "tbDataChangeRequestAttachment"; } }
        public string _SelectSQL { get { return "SELECT DataChangeRequestAttachment.* FROM tbDataChangeRequestAttachment AS DataChangeRequestAttachment"; } }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&ENTRYID=", ",ID:").Replace("&ENTRYNAME=", ",NAME:").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&ENTRYID=", ",ID:").Replace("&ENTRYNAME=", ",NAME:").Replace("=", ": ").Replace("&", ", ").Replace("'", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
            + (EntryID < 1 ? "ENTRYID=NULL" : "ENTRYID=" + EntryID.ToString() + "&")
            + (DataChangeRequestFK < 1 ? "" : withParents ? $"&DataChangeRequestDataChangeRequestFK=" + this.DataChangeRequestDataChangeRequestFK.ToStringUrlParameters(withParents) + "" : "&DataChangeRequestFK=" + DataChangeRequestFK.ToString() + "&")
            + (string.IsNullOrEmpty(Filename) ? "&Filename=NULL" : "&Filename=" + Filename + "&")
            + (FileSize == null ? "&FileSize=NULL" : "&FileSize=" + FileSize.ToString() + "&")
            + (string.IsNullOrEmpty(MimeType) ? "&MimeType=NULL" : "&MimeType=" + MimeType + "&")
            + (string.IsNullOrEmpty(Notes) ? "&Notes=NULL" : "&Notes=" + Notes + "&")
            + (AttachmentType == null ? "" : withParents ? $"&DataChangeRequestAttachmentTypeAttachmentType=" + this.DataChangeRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + "&")
            + (CreatedBy == null ? "&CreatedBy=NULL" : "&CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "&CreatedOn=NULL" : "&CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "&UpdatedBy=NULL" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "&UpdatedOn=NULL" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=NULL" : "&SysRef=" + SysRef + "&")
            + "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [Key]
        [Column("EntryID", TypeName = "int")]
        [JsonProperty("EntryID")]
        [Display(Name = "EntryID", Description = "DataChangeRequestAttachmentEntryID")]
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [Column("DataChangeRequestFK", TypeName = "int")]
        [JsonProperty("DataChangeRequestFK")]
        [Display(Name = "DataChangeRequestFK", Description = "DataChangeRequestAttachmentDataChangeRequestFK")]
        public int DataChangeRequestFK { get; set; }
        [ForeignKey(nameof(DataChangeRequestFK))]
        [InverseProperty("DataChangeRequestAttachmentDataChangeRequestFKs")]
        public virtual DataChangeRequest DataChangeRequestDataChangeRequestFK { get { return this.DataChangeRequestFK < 1 ? null : this.DataChangeRequestDataChangeRequestFK2__internal_field ?? (this.DataChangeRequestDataChangeRequestFK2__internal_field = DTO.DataChangeRequest_X(" AND DataChangeRequest.EntryID = " + DataChangeRequestFK.ToString()).FirstOrDefault()); } }
        #endif
        private DataChangeRequest DataChangeRequestDataChangeRequestFK2__internal_field;

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [StringLength(8000)]
        [Column("Filename", TypeName = "nvarchar(4000)")]
        [JsonProperty("Filename")]
        [Display(Name = "Filename", Description = "DataChangeRequestAttachmentFilename")]
        public string Filename { get; set; }
        #endif

        [Column("FileSize", TypeName = "int")]
        [JsonProperty("FileSize")]
        [Display(Name = "FileSize", Description = "DataChangeRequestAttachmentFileSize")]
        public int? FileSize { get; set; }

        [StringLength(8000)]
        [Column("MimeType", TypeName = "nvarchar(4000)")]
        [JsonProperty("MimeType")]
        [Display(Name = "MimeType", Description = "DataChangeRequestAttachmentMimeType")]
        public string MimeType { get; set; }

        [StringLength(8000)]
        [Column("Notes", TypeName = "nvarchar(4000)")]
        [JsonProperty("Notes")]
        [Display(Name = "Notes", Description = "DataChangeRequestAttachmentNotes")]
        public string Notes { get; set; }

        [Column("AttachmentType", TypeName = "int")]
        [JsonProperty("AttachmentType")]
        [Display(Name = "DataChangeRequestAttachmentType", Description = "DataChangeRequestAttachmentAttachmentType")]
        public int? AttachmentType { get; set; }
        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [ForeignKey(nameof(AttachmentType))]
        [InverseProperty("DataChangeRequestAttachmentAttachmentTypes")]
        public virtual DataChangeRequestAttachmentType DataChangeRequestAttachmentTypeAttachmentType { get { return !this.AttachmentType.HasValue ? null : this.DataChangeRequestAttachmentTypeAttachmentType2__internal_field ?? (this.DataChangeRequestAttachmentTypeAttachmentType2__internal_field = DTO.DataChangeRequestAttachmentType_X("SELECT * FROM tbDataChangeRequestAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); } }
        #endif
        private DataChangeRequestAttachmentType DataChangeRequestAttachmentTypeAttachmentType2__internal_field;

        [Column("CreatedBy", TypeName = "int")]
        [JsonProperty("CreatedBy")]
        [Display(Name = "CreatedBy", Description = "CreatedByEntryID")]
        public int? CreatedBy { get; set; }

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [Column("CreatedOn", TypeName = "smalldatetime")]
        [JsonProperty("CreatedOn")]
        [Display(Name = "CreatedOn", Description = "CreatedOn")]
        public DateTime? CreatedOn { get; set; }
        #endif

        [Column("UpdatedBy", TypeName = "int")]
        [JsonProperty("UpdatedBy")]
        [Display(Name = "UpdatedBy", Description = "UpdatedByEntryID")]
        public int? UpdatedBy { get; set; }

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [Column("UpdatedOn", TypeName = "smalldatetime")]
        [JsonProperty("UpdatedOn")]
        [Display(Name = "UpdatedOn", Description = "UpdatedOn")]
        public DateTime? UpdatedOn { get; set; }
        #endif

        [Column("IsDeleted", TypeName = "bit")]
        [JsonProperty("IsDeleted")]
        [Display(Name = "IsDeleted", Description = "IsDeleted")]
        public bool IsDeleted { get; set; }

        [Column("SysRowVersion", TypeName = "timestamp")]
        [JsonIgnore]
        [JsonProperty("SysRowVersion")]
        [Display(Name = "SysRowVersion", Description = "SysRowVersion")]
        public long SysRowVersion { get; set; }

        [StringLength(8000)]
        [Column("SysRef", TypeName = "nvarchar(4000)")]
        [JsonIgnore]
        [JsonProperty("SysRef")]
        [Display(Name = "SysRef", Description = "SysRef")]
        public string SysRef { get; set; }
        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "[api.sel_Data_tbDataChangeRequestAttachment]";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowFirst = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowLast = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif
    }
    public partial class DataChangeRequestAttachment_Search
    {
        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("EntryID_1")]
        [Display(Name = "EntryID -from-")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("EntryID_2")]
        [Display(Name = "EntryID -to-")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("DataChangeRequestFK_1")]
        [Display(Name = "DataChangeRequestFK -from-")]
        public int? DataChangeRequestFK_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("DataChangeRequestFK_2")]
        [Display(Name = "DataChangeRequestFK -to-")]
        public int? DataChangeRequestFK_2 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("Filename_1")]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("FileSize_1")]
        [Display(Name = "FileSize -from-")]
        public int? FileSize_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("FileSize_2")]
        [Display(Name = "FileSize -to-")]
        public int? FileSize_2 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("MimeType_1")]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("Notes_1")]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("AttachmentType_1")]
        [Display(Name = "AttachmentType -from-")]
        public int? AttachmentType_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestAttachment.Mapped.cs
        [JsonProperty("AttachmentType_2")]
        [Display(Name = "AttachmentType -to-")]
        public int? AttachmentType_2 { get; set; }
        public string SysDataSP { private get; set; } = "[api.sel_Data_tbDataChangeRequestAttachment]";
        #endif
        public string Search()
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
        + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
        + (DataChangeRequestFK_1 == null ? "" : ", @DataChangeRequestFK_1 = " + Utils.valNull(DataChangeRequestFK_1.ToString(), true))
        + (DataChangeRequestFK_2 == null ? "" : ", @DataChangeRequestFK_2 = " + Utils.valNull(DataChangeRequestFK_2.ToString(), true))
        + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false))
        + (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
        + (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
        + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false))
        + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
        + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
        + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
        + "";
        }
    }
}
