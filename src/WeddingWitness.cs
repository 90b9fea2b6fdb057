using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Class representing WeddingWitness db Model.
  /// </summary>
  [System.ComponentModel.DataAnnotations.Schema.Table("tbWeddingWitness", Schema = "dbo")]
  public partial class WeddingWitness {
      // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
      public enum Field
      {
          EntryID,
          WeddingFK,
          Witness,
          IsForBride,
          IsForGroom,
          IsOfficial,
          CreatedBy,
          CreatedOn,
          UpdatedBy,
          UpdatedOn,
          IsDeleted,
          SysRowVersion,
          SysRef
      }

    // PK
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __entryID;
    
    // FKs
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __weddingFK;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __witness;
    
    // Fields
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool __isForBride;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool __isForGroom;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool __isOfficial;
    
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _createdBy;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.DateTime? _createdOn;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _updatedBy;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.DateTime? _updatedOn;
    
    // SysColumns
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool __isDeleted;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    long __sysRowVersion;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string __sysRef;
    
    static string _sysDataSP = "";

    /// <summary>
    /// Get name of Model
    /// </summary>
    /// <return>string</return>
    public string _ModelName {
      get { return "WeddingWitness"; }
    }
    
    /// <summary>
    /// Get name of db Table associated with the Model
    /// </summary>
    /// <return>string</return>
    public const string TABLE_NAME = "tbWeddingWitness";
    public string _TableName {
      get { return "tbWeddingWitness"; }
    }
    
    /// <summary>
    /// Get SQL of Q , list some fields as User Presentation
    /// </summary>
    /// <return>string</return>
    public string _SelectSQL {
      get { return "SELECT TOP 25 CONVERT(nvarchar(28), wedding_witness.created_on, 113) AS CreatedOn_, business_application_default_user.sys_ref AS CreatedBy_, CONVERT(nvarchar(28), wedding_witness.updated_on, 113) AS UpdatedOn_, business_application_default_user_c.sys_ref AS UpdatedBy_, wedding_witness.entry_id, [Witness].sys_ref AS Witness_, [WeddingFK].sys_ref AS WeddingFK_, wedding_witness.is_for_bride, wedding_witness.is_for_groom, wedding_witness.is_official FROM wedding_witness LEFT OUTER JOIN noncorporate AS [Witness] ON wedding_witness.witness = [Witness].entry_id LEFT OUTER JOIN client AS business_application_default_user ON wedding_witness.created_by = business_application_default_user.entry_id LEFT OUTER JOIN client AS business_application_default_user_c ON wedding_witness.updated_by = business_application_default_user_c.entry_id LEFT OUTER JOIN wedding AS [WeddingFK] ON wedding_witness.wedding_fk = [WeddingFK].entry_id "; }
    }
    
    /// <summary>
    /// Return json equivalent of the current object.
    /// </summary>
    /// <return>string</return>
    public override string ToString()
    {
      return ToStringUrlParameters(false).Replace(@"""", "'").Replace(@"\\", @"\").Replace(",null", "");
    }

    /// <summary>
    /// Return json equivalent of the current object with parents expanded.
    /// </summary>
    /// <param name="withParents">bool</param>
    /// <return>string</return>
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"\\", @"\").Replace("True", "true").Replace("False", "false").Replace("\t", "");
    }

	/// <summary>
	/// Return json equivalent of the current object.
	/// </summary>
	/// <return>string</return>
	public string ToStringUrlParameters(bool withParents = false)
	{
      
      return 
        "{" + 
        "\"EntryID\":" + (EntryID < 1 ? "null" : EntryID.ToString() + "") + 
        (WeddingFK < 1 ? "" : (!withParents ? ",\"WeddingFK\":" + WeddingFK.ToString() + "" : ",\"WeddingWeddingFK\":" + WeddingWeddingFK.ToStringUrlParameters(withParents) + "")) +
        (Witness < 1 ? "" : (!withParents ? ",\"Witness\":" + Witness.ToString() + "" : ",\"NoncorporateWitness\":" + NoncorporateWitness.ToStringUrlParameters(withParents) + "")) +
        ",\"IsForBride\":\"" + IsForBride.ToString() + "\"" + 
        ",\"IsForGroom\":\"" + IsForGroom.ToString() + "\"" + 
        ",\"IsOfficial\":\"" + IsOfficial.ToString() + "\"" + 
        (!CreatedBy.HasValue ? "" : ",\"CreatedBy\":" + CreatedBy.ToString() + "") + 
        (!CreatedOn.HasValue ? "" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"") + 
        (!UpdatedBy.HasValue ? "" : ",\"UpdatedBy\":" + UpdatedBy.ToString() + "") + 
        (!UpdatedOn.HasValue ? "" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"") + 
        ",\"IsDeleted\":\"" + IsDeleted.ToString() + "\"" + 
        ",\"SysRowVersion\":" + SysRowVersion.ToString() + "" +
        (string.IsNullOrEmpty(SysRef) ? "" : ",\"SysRef\":\"" + SysRef + "\"") + "}"; 
	}

	/// <summary>
	/// Return url parameter equivalent of the current object.
	/// </summary>
	/// <return>string</return>
	public string ToStringUrl() { 
	  return ToStringUrlParameters(false).Replace("\"", "").Replace("}", "").Replace(",null", "");
	}

    /// <summary>
    /// Get instance of parent Wedding with an FK relationship to this instance.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WeddingWitnessWeddingFKs")]
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WeddingFK")]
    public virtual Wedding WeddingWeddingFK {
      get {
        if (WeddingFK < 1) return null;
		if (_weddingWeddingFK != null) return _weddingWeddingFK;
        return _weddingWeddingFK = DTO.Wedding_X("SELECT TOP 1 * FROM Wedding WHERE Wedding.EntryID = " + WeddingFK.ToString()).FirstOrDefault(); 
      }
    }
    Wedding _weddingWeddingFK;

    /// <summary>
    /// Get instance of parent Noncorporate with an FK relationship to this instance.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WeddingWitnessWitnesss")]
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("Witness")]
    public virtual Noncorporate NoncorporateWitness {
      get {
        if (Witness < 1) return null;
		if (_noncorporateWitness != null) return _noncorporateWitness;
        return _noncorporateWitness = DTO.Noncorporate_X("SELECT TOP 1 * FROM Noncorporate WHERE Noncorporate.EntryID = " + Witness.ToString()).FirstOrDefault(); 
      }
    }
    Noncorporate _noncorporateWitness;

    /// <summary>
    /// List returning an SQL query for listing WeddingWitness.
    /// </summary>
    /// <param name="search">string</param>
    /// <param name="pageNo">int</param>
    /// <param name="pageSize">int</param>
    /// <return>string</return>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
      return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " LIMIT " + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
	}

  /// <summary>
  /// Get first WeddingWitness.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowFirst(int id, string search = "")
  {
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID >= " + id.ToString(CultureInfo.InvariantCulture);
  }
 
  /// <summary>
  /// Get last WeddingWitness.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowLast(int id, string search = "")
  {
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID <= " + id.ToString(CultureInfo.InvariantCulture);
  }
 
  /// <summary>
  /// Get previous WeddingWitness.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowPrevious(int id, string search = "")
  {
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID < " + id.ToString(CultureInfo.InvariantCulture);
  }
 
  /// <summary>
  /// Get next WeddingWitness.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowNext(int id, string search = "")
  {
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID > " + id.ToString(CultureInfo.InvariantCulture);
  }

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      public bool IsForBride { get; set; }
      public bool IsForGroom { get; set; }
      public bool IsOfficial { get; set; }
      public string SysRef { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      public int WeddingFK { get; set; }
      public int Witness { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public static string SysDataSP { get; set; }
  }
  /// <summary>
  /// Searching helper class.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class WeddingWitness_Search {
  
    /// <summary>
    /// EntryID To be compared with field EntryID
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _entryid1;
    /// <summary>
    /// EntryID To be compared with field EntryID
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _entryid2;
    /// <summary>
    /// WeddingFK To be compared with field WeddingFK
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _weddingfk1;
    /// <summary>
    /// WeddingFK To be compared with field WeddingFK
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _weddingfk2;
    /// <summary>
    /// Witness To be compared with field Witness
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _witness1;
    /// <summary>
    /// Witness To be compared with field Witness
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _witness2;
    /// <summary>
    /// IsForBride To be compared with field IsForBride
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _isforbride1;
    /// <summary>
    /// IsForBride To be compared with field IsForBride
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _isforbride2;
    /// <summary>
    /// IsForGroom To be compared with field IsForGroom
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _isforgroom1;
    /// <summary>
    /// IsForGroom To be compared with field IsForGroom
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _isforgroom2;
    /// <summary>
    /// IsOfficial To be compared with field IsOfficial
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _isofficial1;
    /// <summary>
    /// IsOfficial To be compared with field IsOfficial
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _isofficial2;

    string _sysDataSP = "";
  
    /// <summary>
    /// Get a Search SQL to be used for query.
    /// </summary>
    /// <return>string</return>
    public string Search()
    {
      return 
        @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + (EntryID_1.HasValue ? "" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) + "" : "") +
        (!EntryID_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) + "") +
        (!WeddingFK_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(WeddingFK_1.ToString(),true) + "") +
        (!WeddingFK_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(WeddingFK_2.ToString(),true) + "") +
        (!Witness_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(Witness_1.ToString(),true) + "") +
        (!Witness_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(Witness_2.ToString(),true) + "") +
        (!IsForBride_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(IsForBride_1.ToString(),true) + "") +
        (!IsForGroom_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(IsForGroom_1.ToString(),true) + "") +
        (!IsOfficial_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(IsOfficial_1.ToString(),true) + "")
        + "";
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? EntryID_1 { get; set; }
      public int? EntryID_2 { get; set; }
      public bool? IsForBride_1 { get; set; }
      public bool? IsForGroom_1 { get; set; }
      public bool? IsOfficial_1 { get; set; }
      public int? WeddingFK_1 { get; set; }
      public int? WeddingFK_2 { get; set; }
      public int? Witness_1 { get; set; }
      public int? Witness_2 { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string SysDataSP { get; set; }
  }
}
