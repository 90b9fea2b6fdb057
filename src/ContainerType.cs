using static ErpWeb.Services.Models.DTO;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  #if REPEAT // built in ContainerType.Mapped.cs
  [Table("tbContainerType", Schema = "dbo")]
  #endif
  public partial class ContainerType
  {

		#region Database Model
		#if REPEAT // built in ContainerType.Mapped.cs
		static string SysDataSP = "dbo.spContainerType_SysData";
		#endif

		#if REPEAT // built in ContainerType.Mapped.cs
		[JsonIgnore]
		public string _ModelName { get { return "ContainerType";  }}
		#endif
		
		#if REPEAT // built in ContainerType.Mapped.cs
		[JsonIgnore]
		public string _TableName { get { return "tbContainerType"; } }
		#endif

		[JsonIgnore]
		public string _SelectSQL
		{
			get
			{
				string txt = " ";
				txt += " " + _TableName + "." + "EntryID";
				txt += ", " + _TableName + "." + "ContainerTypeName";
				txt += ", " + _TableName + "." + "HeightInCm";
				txt += ", " + _TableName + "." + "WidthInCm";
				txt += ", " + _TableName + "." + "LengthInCm";
				txt += ", " + _TableName + "." + "CreatedBy";
				txt += ", " + _TableName + "." + "CreatedOn";
				txt += ", " + _TableName + "." + "UpdatedBy";
				txt += ", " + _TableName + "." + "UpdatedOn";
				txt += ", " + _TableName + "." + "IsDeleted";
				txt += ", " + _TableName + "." + "SysRowVersion";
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
    string _ContainerTypeName_DP;
    [JsonProperty("ContainerTypeName")]
    [DataType(DataType.Text)]
    [Display(Name = "ContainerTypeName")]
    public string ContainerTypeName
    {
			get { return _ContainerTypeName_DP; }
      set { _ContainerTypeName_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _HeightInCm_DP = 0;
    [JsonProperty("HeightInCm")]
    [DataType(DataType.Text)]
    [Display(Name = "HeightInCm")]
    public int HeightInCm
    {
			get { return _HeightInCm_DP; }
      set { _HeightInCm_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _WidthInCm_DP = 0;
    [JsonProperty("WidthInCm")]
    [DataType(DataType.Text)]
    [Display(Name = "WidthInCm")]
    public int WidthInCm
    {
			get { return _WidthInCm_DP; }
      set { _WidthInCm_DP = value; }
    }

    [JsonIgnore]
	  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _LengthInCm_DP = 0;
    [JsonProperty("LengthInCm")]
    [DataType(DataType.Text)]
    [Display(Name = "LengthInCm")]
    public int LengthInCm
    {
			get { return _LengthInCm_DP; }
      set { _LengthInCm_DP = value; }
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
    #endregion

    #region Converters
    #if REPEAT // built in ContainerType.Mapped.cs
    public override string ToString()
    {
      return this.ToStringUrlParameters().Replace("','", "").Replace("?", "").Replace("&", "");      
    }
    #endif

    #if REPEAT // built in ContainerType.Mapped.cs
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("','", "").Replace("?", "").Replace("&", "<>").Replace("=", "&:").Replace("<>", ",");
    }
    #endif

    #if REPEAT // built in ContainerType.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
    {      
      return "?"
        + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "&")
        + (String.IsNullOrEmpty(ContainerTypeName) ? "" : "&ContainerTypeName=" + ContainerTypeName + "&")
        + (HeightInCm < 1 ? "" : "&HeightInCm=" + HeightInCm + "&")
        + (WidthInCm < 1 ? "" : "&WidthInCm=" + WidthInCm + "&")
        + (LengthInCm < 1 ? "" : "&LengthInCm=" + LengthInCm + "&")
        + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "&")        
        + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "&")        
        + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "&")        
        + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "&")        
        + "&IsDeleted=" + IsDeleted + "&"
        + "&SysRowVersion=" + SysRowVersion 
        + "&";
    }
    #endif

    #if REPEAT // built in ContainerType.Mapped.cs
    public string ToStringUrl()
    {
      return ToStringUrlParameters(false).Replace("?", "").Replace("&&", "").Replace("&", "");
    }
    #endif

    #if REPEAT // built in ContainerType.Mapped.cs
    public async virtual Task<ICollection<ContainerTypeAttachment>> ContainerTypeAttachmentContainerTypeFKs(string sqlFilter = "")
    {
      ICollection<ContainerTypeAttachment> Collection = await DTO.ContainerTypeAttachment.LiveCollection(sqlWhere:"ContainerTypeFK = " + EntryID.ToString(), sqlFilter: sqlFilter);
      return Collection;
    }
    #endif

    #if REPEAT // built in ContainerType.Mapped.cs
    public async virtual Task<ICollection<Shipment>> ShipmentContainerTypeFKs(string sqlFilter = "")
    {
      ICollection<Shipment> Collection = await DTO.Shipment.LiveCollection(sqlWhere:"ContainerTypeFK = " + EntryID.ToString(), sqlFilter: sqlFilter);
      return Collection;
    }
    #endif
    #endregion

    #region Static Methods
    #if REPEAT // built in ContainerType.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
    public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'FIRST', " + id.ToString(CultureInfo.InvariantCulture); }
    public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'LAST', " + id.ToString(CultureInfo.InvariantCulture); }
    public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'PREVIOUS', " + id.ToString(CultureInfo.InvariantCulture); }
    public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 'NEXT', " + id.ToString(CultureInfo.InvariantCulture); }
    #endif
    #endregion Static Methods
  }

}
