/*
 * Maps rows of dbo.tbDataPlan to DataPlan objects and turns them into text. One hand-built
 * key/value string is reworked by ToString, ToStringJson and ToStringUrl. SQL command strings are
 * also built for a list procedure that handles paging, row-by-row moves and filtered search. The
 * mobile network parent is fetched through DTO once and cached, while child recharge transactions
 * are queried on every call. Every command reads the current user and session from
 * Utils.GetSessionValue at the moment it is built.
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
	// DataPlan Class
  [Table("tbDataPlan", Schema = "dbo")]
  public partial class DataPlan
  {
    public DataPlan()
    {
    }

    /// <summary>
    /// Fixed metadata naming the model, the table and the base SELECT; none of these depend on any
    /// property value.
    /// </summary>
    public string _ModelName {
      get { return @"DataPlan"; }
    }

    public string _TableName {
      get { return @"tbDataPlan"; }
    }

    public string _SelectSQL {
      get {
        return @"SELECT * FROM dbo.tbDataPlan";
      }
    }

    public override string ToString()
    {
      // Keeps the default withParents false, so the network appears only as its id; the entity
      // markers become real characters and "&nbsp;" is dropped.
      return ToStringUrlParameters().Replace("&amp;", "&").Replace("&quot;", @"""").Replace("&nbsp;", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // Wraps the body in braces to form a JSON-like object. Here withParents defaults to true, so
      // the network is nested as an object, which reads MobileNetworkMobileNetworkFK and may run
      // its lookup query.
      return "{" + ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&quot;", @"""").Replace("&comma", ",").Replace("&apos;", "'").Replace("&quote;", @"""") + "}";
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // The leading "&quot;" supplies the opening quote of the EntryID key, because both EntryID
      // branches start without one; callers turn it into a quote or strip it. An EntryID below 1
      // and a Price of 0 are written as null, and a MobileNetworkFK below 1 leaves out the key
      // entirely. Empty strings become null and IsDeleted is an unquoted true or false. Other
      // values are quoted and use the current culture. SysRef comes last with no trailing comma.
      return ""
      + "&quot;"
      + (EntryID < 1 ? @"EntryID"":null,"
			: @"EntryID"":"""+ EntryID.ToString() + @"""," )
      + (MobileNetworkFK < 1 ? ""
      : withParents ? @"""MobileNetworkFK"":{" + MobileNetworkMobileNetworkFK.ToStringUrlParameters(withParents) + @"},"
			: @"""MobileNetworkFK"":""" + MobileNetworkFK.ToString() + @""",")

      + (string.IsNullOrEmpty(DataPlanName)
      ? @"""DataPlanName"":null,"
      : @"""DataPlanName"":""" + DataPlanName + @""",")

      + (Price == 0
      ? @"""Price"":null,"
			: @"""Price"":""" + Price.ToString() + @""",")

      + (string.IsNullOrEmpty(Notes)
      ? @"""Notes"":null,"
      : @"""Notes"":""" + Notes + @""",")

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
      // Strips every double quote along with the marker, so EntryID 5 and DataPlanName "Basic"
      // come out as EntryID:5,DataPlanName:Basic,...
      return ToStringUrlParameters().Replace("&quot;", "").Replace("&quot;", "").Replace(@"""", "");
    }

		// Child WsRechargeTransDataPlanFKReferences
    public async virtual Task<ICollection<WsRechargeTrans>> WsRechargeTransDataPlanFKs(string sqlFilter = "")
    {
      // Runs a fresh query on every call, with no caching. sqlFilter is appended directly after
      // the id, so it must start with its own connector, such as " AND IsDeleted = 0".
      return DTO.WsRechargeTrans_X(@"Select * from dbo.tbWsRechargeTrans where DataPlanFK = " + EntryID.ToString() + sqlFilter);
    }

		// FK Lookup MobileNetworkMobileNetworkFK
    [ForeignKey("MobileNetworkFK")]
    [InverseProperty("DataPlanMobileNetworkFKs")]
    public virtual MobileNetwork MobileNetworkMobileNetworkFK
    {
      get {
        // A MobileNetworkFK of 0 or below means there is no parent: no query is made and null is
        // returned.
        if (MobileNetworkFK < 1) return null;
        // The first read queries tbMobileNetwork by id and keeps the first row. If no row matches,
        // the field stays null and the next read queries again.
        if (_MobileNetworkMobileNetworkFK == null) {
        _MobileNetworkMobileNetworkFK =
						DTO.MobileNetwork_X(@"SELECT * FROM dbo.tbMobileNetwork WHERE EntryID = " + MobileNetworkFK.ToString()).FirstOrDefault();
				}
        return _MobileNetworkMobileNetworkFK;
      }
    }

    private MobileNetwork _MobileNetworkMobileNetworkFK = null;

    // Generate String for a LIST / ALL stored procedure
    private static string _SysDataSP = "spSys_DataPlan_ALL";

    /// <summary>
    /// Static, so setting it changes the procedure for every later DataPlan command in the process;
    /// the private getter lets outside code replace the name but not read it.
    /// </summary>
    public static string SysDataSP
    {
      private get { return _SysDataSP; } set { _SysDataSP = value; }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Builds EXEC <procedure> <user id>, <quoted session id>, <search>, '', <pageNo>,
      // <pageSize>; with the defaults the command ends with '', 1, 25.
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "'', " +
        pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
        pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Same leading arguments as ALL, then '' and a fixed 0 where ALL puts the page number,
    /// followed by the id; RowFirst(42) ends with '',0,42.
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
    /// Differs from RowFirst only in the fixed value: RowLast(7) ends with '',-1,7.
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
    /// Backing fields hidden from the debugger's variable view; the public properties below read
    /// and write them with no checks.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MobileNetworkFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DataPlanName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _Price;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;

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

    /// <summary>
    /// Pass-through properties. An EntryID, MobileNetworkFK or Price of 0 still matters downstream,
    /// because serialization writes it as null or leaves it out, and the parent lookup skips it.
    /// </summary>
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public string DataPlanName { get { return _DataPlanName; } set { _DataPlanName = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public int MobileNetworkFK { get { return _MobileNetworkFK; } set { _MobileNetworkFK = value; } }
    public string Notes { get { return _Notes; } set { _Notes = value; } }
    public decimal Price { get { return _Price; } set { _Price = value; } }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class DataPlan_Search
  {
    public DataPlan_Search()
    {
    }

    /// <summary>
    /// An instance field, unlike DataPlan's static name. The Bind(Exclude) attribute on the class
    /// stops MVC model binding from filling SysDataSP from request data.
    /// </summary>
    private string _SysDataSP = "spSys_DataPlan_ALL";

    public string SysDataSP
    {
      private get { return _SysDataSP; } set { _SysDataSP = value; }
    }

    public string Search()
    {
      // Each filter that has a value adds a segment: a lower bound starts with "*Field >= = ", its
      // upper bound follows as " <= = ", and text filters add "*Field = ", each value passed
      // through Utils.valNull. For example, EntryID_1 10 and EntryID_2 20 give "*EntryID >= = " +
      // valNull("10", true) + " <= = " + valNull("20", true). Price bounds use the invariant
      // culture, so 9.5 is written with a dot. With no filter set, the command has only the user
      // and session arguments.
      return "EXEC " + SysDataSP + " " +
        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + SearchArg(
        (EntryID_1.HasValue
          ? @"*EntryID >= = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)
         : "")
        + (EntryID_2.HasValue
          ? @" <= = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)
          : "")
        + (MobileNetworkFK_1.HasValue
          ? @"*MobileNetworkFK >= = " + ErpWeb.Services.MyCode.Utils.valNull(MobileNetworkFK_1.ToString(), true)
        : "")
        + (MobileNetworkFK_2.HasValue
          ? @" <= 			 = " + ErpWeb.Services.MyCode.Utils.valNull(MobileNetworkFK_2.ToString(), true)
        : "")
        + (DataPlanName_1 != null
          ? @"*DataPlanName = " + ErpWeb.Services.MyCode.Utils.valNull(DataPlanName_1)
        : "")
        + (Price_1.HasValue
          ? @"*Price >= = " + ErpWeb.Services.MyCode.Utils.valNull(Price_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
        : "")
        + (Price_2.HasValue
          ? @" <= = " + ErpWeb.Services.MyCode.Utils.valNull(Price_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
        : "")
        + (Notes_1 != null
          ? @"*Notes = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)
          : ""));
    }

    private static string SearchArg(string criteria)
    {
      // An empty criteria string adds nothing. Otherwise the criteria is prefixed with a comma and
      // single-quoted, with each inner quote doubled, so O'Neil becomes 'O''Neil'.
      return criteria.Length == 0 ? "" : ", '" + criteria.Replace("'", "''") + "'";
    }

    /// <summary>
    /// Lower (_1) and upper (_2) bounds for searchable columns; a null bound adds nothing to the
    /// criteria.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _MobileNetworkFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _MobileNetworkFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DataPlanName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DataPlanName_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _Price_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _Price_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_2;

    /// <summary>
    /// Filled by MVC binding. An empty-string name or note still counts as set, because Search
    /// tests only for null.
    /// </summary>
    public string DataPlanName_1 { get { return _DataPlanName_1; } set { _DataPlanName_1 = value; } }
    public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    public int? MobileNetworkFK_1 { get { return _MobileNetworkFK_1; } set { _MobileNetworkFK_1 = value; } }
    public int? MobileNetworkFK_2 { get { return _MobileNetworkFK_2; } set { _MobileNetworkFK_2 = value; } }
    public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
    public decimal? Price_1 { get { return _Price_1; } set { _Price_1 = value; } }
    public decimal? Price_2 { get { return _Price_2; } set { _Price_2 = value; } }
  }
}
