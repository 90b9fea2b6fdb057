/*
 * Maps rows of dbo.tbMobileNetwork to MobileNetwork objects, in the same way as DataPlan. A
 * key/value string is reworked by ToString, ToStringJson and ToStringUrl. The optional
 * AddressCountry parent is looked up once and cached, and child DataPlan rows are queried on each
 * call. EXEC strings are built for a list procedure. MobileNetwork keeps the procedure name in a
 * static field shared by all its commands, and MobileNetwork_Search keeps it in a per-instance
 * one. Both read the user and session from Utils.GetSessionValue whenever a command is built.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// MobileNetwork Class
  [Table("tbMobileNetwork", Schema = "dbo")]
  public partial class MobileNetwork
  {
    public MobileNetwork()
    {
    }

    public string _ModelName {
      get { return @"MobileNetwork"; }
    }

    public string _TableName {
      get { return @"tbMobileNetwork"; }
    }

    public string _SelectSQL {
      get {
        return @"SELECT * FROM dbo.tbMobileNetwork";
      }
    }

    public override string ToString()
    {
      // Uses withParents false, so the country appears only as its id; entity markers become real
      // characters and "&nbsp;" is dropped.
      return ToStringUrlParameters().Replace("&amp;", "&").Replace("&quot;", @"""").Replace("&nbsp;", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // With withParents true, the country is nested by calling
      // AddressCountryAddressCountryFK.ToStringUrlParameters, which may run its lookup query
      // first.
      return "{" + ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&quot;", @"""").Replace("&comma", ",").Replace("&apos;", "'").Replace("&quote;", @"""") + "}";
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // Here the EntryID key carries its own quotes, so no leading marker is needed, and an
      // EntryID below 1 becomes null. Only a null AddressCountryFK leaves out its key. For
      // example, EntryID 3, name "Net", no country and code "N1" start
      // "EntryID":"3","MobileNetworkName":"Net","NetworkCode":"N1", and the string ends with
      // SysRef and no trailing comma.
      return ""
      + ""
      + (EntryID >= 1
      ? @"""EntryID"":""" + EntryID.ToString() + @""","
			: @"""EntryID"":null,")
      + (string.IsNullOrEmpty(MobileNetworkName)
      ? @"""MobileNetworkName"":null,"
      : @"""MobileNetworkName"":""" + MobileNetworkName + @""",")
      + (!AddressCountryFK.HasValue ? ""
      : withParents ? @"""AddressCountryFK"":{" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + @"},"
			: @"""AddressCountryFK"":""" + AddressCountryFK.ToString() + @""",")
      + (string.IsNullOrEmpty(NetworkCode)
      ? @"""NetworkCode"":null,"
      : @"""NetworkCode"":""" + NetworkCode + @""",")
      + (!CreatedBy.HasValue
      ? @"""CreatedBy"":null,"
			: @"""CreatedBy"":""" + CreatedBy.ToString() + @"""," )
      + (!CreatedOn.HasValue
      ? @"""CreatedOn"":null,"
			: @"""CreatedOn"":""" + CreatedOn.ToString() + @"""," )
      + (!UpdatedBy.HasValue
      ? @"""UpdatedBy"":null,"
			: @"""UpdatedBy"":""" + UpdatedBy.ToString() + @"""," )
      + (!UpdatedOn.HasValue
      ? @"""UpdatedOn"":null,"
			: @"""UpdatedOn"":""" + UpdatedOn.ToString() + @"""," )

      + @"""IsDeleted"":" + (IsDeleted ? "true" : "false") + @","
      + @"""SysRowVersion"":""" + SysRowVersion.ToString() + @"""" + ","
      + (string.IsNullOrEmpty(SysRef)
        ? @"""SysRef"":null"
        : @"""SysRef"":""" + SysRef + @"""")
      + "";
    }

    public string ToStringUrl()
    {
      // Strips every double quote, so the example above becomes
      // EntryID:3,MobileNetworkName:Net,...
      return ToStringUrlParameters().Replace("&quot;", "").Replace("&quot;", "").Replace(@"""", "");
    }

		// Child DataPlanMobileNetworkFKReferences
    public async virtual Task<ICollection<DataPlan>> DataPlanMobileNetworkFKs(string sqlFilter = "")
    {
      // Queried fresh on each call. sqlFilter is appended right after the id, so it must start
      // with its own connector, such as " AND IsDeleted = 0".
      return DTO.DataPlan_X(@"Select * from dbo.tbDataPlan where MobileNetworkFK = " + EntryID.ToString() + sqlFilter);
    }

		// FK Lookup AddressCountryAddressCountryFK
    [ForeignKey("AddressCountryFK")]
    [InverseProperty("MobileNetworkAddressCountryFKs")]
    public virtual AddressCountry AddressCountryAddressCountryFK
    {
      get {
        // Only a null AddressCountryFK skips the query; any id value, including 0, is looked up.
        if (AddressCountryFK == null) return null;
        // The first read keeps the first matching row. If nothing matches, the field stays null
        // and the next read queries again.
        if (_AddressCountryAddressCountryFK == null) {
        _AddressCountryAddressCountryFK =
						DTO.AddressCountry_X(@"SELECT * FROM dbo.tbAddressCountry WHERE EntryID = " + AddressCountryFK.ToString()).FirstOrDefault();
				}
        return _AddressCountryAddressCountryFK;
      }
    }

    private AddressCountry _AddressCountryAddressCountryFK = null;

    // Generate String for a LIST / ALL stored procedure
    private static string _SysDataSP = "spSys_MobileNetwork_ALL";

    /// <summary>
    /// Static, so setting it changes the procedure for all later MobileNetwork commands; the
    /// private getter hides the current name from other code.
    /// </summary>
    public static string SysDataSP
    {
      private get { return _SysDataSP; } set { _SysDataSP = value; }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Same argument order as DataPlan.ALL: user id, quoted session id, search, '', then page
      // number and page size, so the defaults end with '', 1, 25.
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "'', " +
        pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
        pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Puts a fixed 0 where ALL puts the page number, then the id; RowFirst(42) ends with '',0,42.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "'',0," +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Fixed value -1: RowLast(7) ends with '',-1,7.
    /// </summary>
    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "'',-1," +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Fixed value -2: RowPrevious(7) ends with '',-2,7.
    /// </summary>
    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "'',-2," +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Fixed value 2: RowNext(7) ends with '',2,7.
    /// </summary>
    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "'',2," +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Backing fields hidden from the debugger; the properties below read and write them with no
    /// checks.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _MobileNetworkName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AddressCountryFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _NetworkCode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? AddressCountryFK { get { return _AddressCountryFK; } set { _AddressCountryFK = value; } }
      public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
      public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
      /// <summary>
      /// An EntryID of 0 or below is written as null by ToStringUrlParameters, and child DataPlan
      /// queries use it as the MobileNetworkFK value.
      /// </summary>
      public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
      public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
      public string MobileNetworkName { get { return _MobileNetworkName; } set { _MobileNetworkName = value; } }
      public string NetworkCode { get { return _NetworkCode; } set { _NetworkCode = value; } }
      public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
      public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
      public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
      public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class MobileNetwork_Search
  {
    public MobileNetwork_Search()
    {
    }

    /// <summary>
    /// An instance field, so each search object can name its own procedure. Bind(Exclude) on the
    /// class stops request data from setting it.
    /// </summary>
    private string _SysDataSP = "spSys_MobileNetwork_ALL";

    public string SysDataSP
    {
      private get { return _SysDataSP; } set { _SysDataSP = value; }
    }

    public string Search()
    {
      // Filters with a value add segments in a fixed order: EntryID bounds, MobileNetworkName,
      // AddressCountryFK bounds, then NetworkCode. Lower bounds start with "*Field >= = " and
      // upper bounds with " <= = ". With none set, the command ends after the session argument.
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
        (EntryID_1.HasValue
          ? @"*EntryID >= = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)
         : "")
        + (EntryID_2.HasValue
          ? @" <= = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)
          : "")
        + (MobileNetworkName_1 != null
          ? @"*MobileNetworkName = " + ErpWeb.Services.MyCode.Utils.valNull(MobileNetworkName_1)
        : "")
        + (AddressCountryFK_1.HasValue
          ? @"*AddressCountryFK >= = " + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_1.ToString(), true)
        : "")
        + (AddressCountryFK_2.HasValue
          ? @" <= = " + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_2.ToString(), true)
        : "")
        + (NetworkCode_1 != null
          ? @"*NetworkCode = " + ErpWeb.Services.MyCode.Utils.valNull(NetworkCode_1)
          : "");
    }

    /// <summary>
    /// Lower (_1) and upper (_2) bounds for searchable columns; a null bound adds nothing to
    /// Search.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _MobileNetworkName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _MobileNetworkName_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AddressCountryFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AddressCountryFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _NetworkCode_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _NetworkCode_2;

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? AddressCountryFK_1 { get { return _AddressCountryFK_1; } set { _AddressCountryFK_1 = value; } }
      /// <summary>
      /// Filled by MVC binding. An empty-string name or code still counts as set, because Search
      /// tests only for null.
      /// </summary>
      public int? AddressCountryFK_2 { get { return _AddressCountryFK_2; } set { _AddressCountryFK_2 = value; } }
      public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
      public string MobileNetworkName_1 { get { return _MobileNetworkName_1; } set { _MobileNetworkName_1 = value; } }
      public string NetworkCode_1 { get { return _NetworkCode_1; } set { _NetworkCode_1 = value; } }
  }
}
