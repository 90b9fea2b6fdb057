using System.Linq;
using static ErpWeb.Services.Models.DTO;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
  [Table("tbContainerTypeAttachment", Schema = "dbo")]
  #endif
  public partial class ContainerTypeAttachment
  {

		#region Database Model
		#if REPEAT // built in ContainerTypeAttachment.Mapped.cs
		static string SysDataSP = "dbo.spContainerTypeAttachment_SysData";
		#endif

		[JsonIgnore]
		public string _ModelName { get { return "ContainerTypeAttachment";  }}
		
		[JsonIgnore]
		public string _TableName { get { return "tbContainerTypeAttachment"; } }

		[JsonIgnore]
		public string _SelectSQL
		{
			get
			{
				string txt = " ";
				txt += " " + _TableName + "." + "EntryID";
				txt += ", " + _TableName + "." + "ContainerTypeFK";
				txt += ", " + _TableName + "." + "Filename";
				txt += ", " + _TableName + "." + "FileSize";
				txt += ", " + _TableName + "." + "MimeType";
				txt += ", " + _TableName + "." + "Notes";
				txt += ", " + _TableName + "." + "AttachmentType";
				txt += ", " + _TableName + "." + "CreatedBy";
				txt += ", " + _TableName + "." + "CreatedOn";
				txt += ", " + _TableName + "." + "UpdatedBy";
				txt += ", " + _TableName + "." + "UpdatedOn";
				txt += ", " + _TableName + "." + "IsDeleted";
				txt += ", " + _TableName + "." + "SysRowVersion";
        txt += ", " + _TableName + "." + "SysRef";
        return txt;
			} 
		}

    #endregion

    #region Properties
    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _EntryID_DP = 0;
    [JsonProperty("EntryID")]
    [DataType(DataType.Text)]
    [Display(Name = "EntryID")]
    public int EntryID
    {
			get { return _EntryID_DP; }
      set { _EntryID_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _ContainerTypeFK_DP = 0;
    [JsonProperty("ContainerTypeFK")]
    [DataType(DataType.Text)]
    [Display(Name = "ContainerTypeFK")]
    [ForeignKey("ContainerTypeContainerTypeFK")]
    [InverseProperty("ContainerTypeAttachmentContainerTypeFKs")]
    public int ContainerTypeFK
    {
			get { return _ContainerTypeFK_DP; }
      set { _ContainerTypeFK_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _Filename_DP;
    [JsonProperty("Filename",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "Filename")]
    public string Filename
    {
			get { return _Filename_DP; }
      set { _Filename_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _FileSize_DP = null;
    [JsonProperty("FileSize",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "FileSize")]
    public int? FileSize
    {
			get { return _FileSize_DP; }
      set { _FileSize_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _MimeType_DP;
    [JsonProperty("MimeType",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "MimeType")]
    public string MimeType
    {
			get { return _MimeType_DP; }
      set { _MimeType_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _Notes_DP;
    [JsonProperty("Notes",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "Notes")]
    public string Notes
    {
			get { return _Notes_DP; }
      set { _Notes_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _AttachmentType_DP = null;
    [JsonProperty("AttachmentType",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "AttachmentType")]
    [ForeignKey("ContainerTypeAttachmentTypeAttachmentType")]
    [InverseProperty("ContainerTypeAttachmentAttachmentTypes")]
    public int? AttachmentType
    {
			get { return _AttachmentType_DP; }
      set { _AttachmentType_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _CreatedBy_DP = null;
    [JsonProperty("CreatedBy",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "CreatedBy")]
    public int? CreatedBy
    {
			get { return _CreatedBy_DP; }
      set { _CreatedBy_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    DateTime? _CreatedOn_DP = null;
    [JsonProperty("CreatedOn",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "CreatedOn")]
    public DateTime? CreatedOn
    {
			get { return _CreatedOn_DP; }
      set { _CreatedOn_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _UpdatedBy_DP = null;
    [JsonProperty("UpdatedBy",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "UpdatedBy")]
    public int? UpdatedBy
    {
			get { return _UpdatedBy_DP; }
      set { _UpdatedBy_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    DateTime? _UpdatedOn_DP = null;
    [JsonProperty("UpdatedOn",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "UpdatedOn")]
    public DateTime? UpdatedOn
    {
			get { return _UpdatedOn_DP; }
      set { _UpdatedOn_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    bool _IsDeleted_DP = false;
    [JsonProperty("IsDeleted")]
    [DataType(DataType.Text)]
    [Display(Name = "IsDeleted")]
    public bool IsDeleted
    {
			get { return _IsDeleted_DP; }
      set { _IsDeleted_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    long _SysRowVersion_DP = 0;
    [JsonProperty("SysRowVersion")]
    [DataType(DataType.Text)]
    [Display(Name = "SysRowVersion", Description = "SysRowVersion")]
    public long SysRowVersion
    {
			get { return _SysRowVersion_DP; }
      set { _SysRowVersion_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _SysRef_DP;
    [JsonProperty("SysRef",NullValueHandling = NullValueHandling.Ignore)]
    [DataType(DataType.Text)]
    [Display(Name = "SysRef")]
    public string SysRef
    {
      get { return _SysRef_DP; }
      set { _SysRef_DP = value; }
    }
    #endregion

    #region Converters

    #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
    private ContainerType _ContainerTypeContainerTypeFK = null;
    [ForeignKey("ContainerTypeFK")]
    [InverseProperty("ContainerTypeAttachmentContainerTypeFKs")]
    public virtual ContainerType ContainerTypeContainerTypeFK
    {
      get
      {
        return ContainerTypeFK< 1 ? null : _ContainerTypeContainerTypeFK ?? (_ContainerTypeContainerTypeFK = DTO.ContainerType_X("SELECT * FROM tbContainerType WHERE EntryID = " + ContainerTypeFK.ToString()).FirstOrDefault());
      }
    }
    #endif

		#if REPEAT // built in ContainerTypeAttachment.Mapped.cs
		private ContainerTypeAttachmentType _ContainerTypeAttachmentTypeAttachmentType = null;
    [ForeignKey("AttachmentType")]
    [InverseProperty("ContainerTypeAttachmentAttachmentTypes")]
    public virtual ContainerTypeAttachmentType ContainerTypeAttachmentTypeAttachmentType
    {
      get
      {
        return AttachmentType== null ? null : _ContainerTypeAttachmentTypeAttachmentType ?? (_ContainerTypeAttachmentTypeAttachmentType = DTO.ContainerTypeAttachmentType_X("SELECT * FROM tbContainerTypeAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
      }
    }
    public override string ToString()
    {
      return this.ToStringUrlParameters().Replace("','", "").Replace("?", "").Replace("&", "");      
    }
		#endif

    #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("','", "").Replace("?", "").Replace("&", "<>").Replace("=", "&:").Replace("<>", ",");
    }
    #endif

    #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
    {      
      return "?"
        + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "&")
        + (ContainerTypeFK < 1 ? "" : !withParents ? "&ContainerTypeFK=" + ContainerTypeFK + "&" : "&ContainerTypeFK=" + ContainerTypeContainerTypeFK.ToStringUrlParameters(withParents) + "&")
        + (String.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&")
        + (FileSize == null ? "" : "&FileSize=" + FileSize + "&")
        + (String.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&")
        + (String.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")
        + (AttachmentType == null ? "" : 
                                    withParents ? "&AttachmentType=" + ContainerTypeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : 
                                                  "&AttachmentType=" + AttachmentType + "&")
        + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "&")        
        + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "&")        
        + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "&")        
        + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "&")        
        + "&IsDeleted=" + IsDeleted + "&"
        + "&SysRowVersion=" + SysRowVersion 
        + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
        + "&";
    }
    #endif

    #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
    public string ToStringUrl()
    {
      return ToStringUrlParameters(false).Replace("?", "").Replace("&&", "").Replace("&", "");
    }
    #endif

    #endregion

    #region Static Methods
    #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
    public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'FIRST', " + id.ToString(CultureInfo.InvariantCulture); }
    public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'LAST', " + id.ToString(CultureInfo.InvariantCulture); }
    public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'PREVIOUS', " + id.ToString(CultureInfo.InvariantCulture); }
    public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'NEXT', " + id.ToString(CultureInfo.InvariantCulture); }
    #endif
    #endregion Static Methods
  }

}
