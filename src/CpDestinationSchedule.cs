/*
 * Maps one row of the dbo.tbCpDestinationSchedule table and builds the SQL text used to read it.
 * Four integer keys link the row to a destination, two pickup schedule rows and a days-of-week
 * row. Each linked object is fetched by its own query on first access and cached in a private
 * field. The text methods all start from ToStringUrlParameters and differ only in the
 * substitutions applied afterwards. The static ALL and Row methods build EXEC statements for one
 * shared stored procedure name, and the two async methods query child driver rows by this row's
 * EntryID.
 */
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  [Table("tbCpDestinationSchedule", Schema = "dbo")]
  public partial class CpDestinationSchedule
  {
    /// <summary>
    /// Caches for the lazy parent lookups below; each stays null until its getter first finds a
    /// row.
    /// </summary>
    private CpDestination _CpDestinationDestinationFK;
    private PickupSchedule _PickupScheduleResumptionTime;
    private PickupSchedule _PickupScheduleClosingTime;
    private DaysOfWeek _DaysOfWeekDaysOfWeekFK;
    public CpDestinationSchedule()  {}

    /// <summary>
    /// Shared by every instance and by all static query builders, so assigning SysDataSP changes
    /// the procedure for every later call.
    /// </summary>
    private static string sysDataSP = "Cp_DestinationSchedule_GetData";

    public string _ModelName
    {
      get
      {
        return "CpDestinationSchedule";
      }
    }

    public string _TableName
    {
      get
      {
        return "tbCpDestinationSchedule";
      }
    }

    public string _SelectSQL
    {
      get
      {
        return "SELECT * FROM dbo.tbCpDestinationSchedule";
      }
    }

    /// <summary>
    /// Passes false, so no parent row is loaded; the result is the key/value list with every
    /// question mark removed, including any inside values.
    /// </summary>
    public override string ToString()
    {
      return
        this.ToStringUrlParameters(false)
        .Replace("&amp;", "&")
        .Replace("&lt;", "<")
        .Replace("?", "");
    }

    /// <summary>
    /// Backslashes are doubled before quotes are escaped; in the reverse order the backslash added
    /// in front of each quote would itself be doubled. With the default true, every parent whose
    /// key is 1 or more is loaded from the database and its own parameter string is nested in.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return
        this.ToStringUrlParameters(withParents)
        .Replace("&amp;", "&")
        .Replace("&lt;", "<")
        .Replace("\\", "\\\\")
        .Replace("\"", "\\\"")
        .Replace("?", "");
    }

    /// <summary>
    /// Emits name=value pairs, each followed by the separator "&amp;;", skipping keys below 1 and
    /// null or empty optional values; IsDeleted and SysRowVersion are always written. Example:
    /// EntryID 5, all keys 0, optional values null, IsDeleted false and SysRowVersion 3 give
    /// ?EntryID=5&amp;;IsDeleted=False&amp;;SysRowVersion=3&amp;;. With withParents a parent's own
    /// string, leading question mark included, replaces the bare key.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "?"
        + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&;" : "")
        + (DestinationFK < 1 ? "" : withParents ? "DestinationFK=" + CpDestinationDestinationFK.ToStringUrlParameters(withParents) + "&;" : "DestinationFK=" + DestinationFK.ToString() + "&;")
        + (ResumptionTime < 1 ? "" : withParents ? "ResumptionTime=" + PickupScheduleResumptionTime.ToStringUrlParameters(withParents) + "&;" : "ResumptionTime=" + ResumptionTime.ToString() + "&;")
        + (ClosingTime < 1 ? "" : withParents ? "ClosingTime=" + PickupScheduleClosingTime.ToStringUrlParameters(withParents) + "&;" : "ClosingTime=" + ClosingTime.ToString() + "&;")
        + (DaysOfWeekFK < 1 ? "" : withParents ? "DaysOfWeekFK=" + DaysOfWeekDaysOfWeekFK.ToStringUrlParameters(withParents) + "&;" : "DaysOfWeekFK=" + DaysOfWeekFK.ToString() + "&;")
        + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&;")
        + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&;")
        + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&;")
        + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&;")
        + "IsDeleted=" + IsDeleted.ToString() + "&;"
        + "SysRowVersion=" + SysRowVersion.ToString() + "&;"
        + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&;")
      ;
    }

    /// <summary>
    /// Strips the leading question mark and every separator, so the example above becomes
    /// EntryID=5IsDeleted=FalseSysRowVersion=3.
    /// </summary>
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(false)
      .Replace("?", "")
      .Replace("&;", "")
      .Replace("&amp;", "");
    }

    /// <summary>
    /// Readable only inside this class; the public setter redirects ALL and every Row method at
    /// once.
    /// </summary>
    public static string SysDataSP
    {
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }

    /// <summary>
    /// Builds the paging call: the session user and session ID come first, then search, page number
    /// and page size. The numbers are formatted with the invariant culture so the digits do not
    /// depend on the server culture. The defaults request page 1 of 25 rows.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
         + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
         + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
         + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The four Row methods share the prefix built by ALL and differ only in which named parameter
    /// carries id.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
         + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
         + ", @Row_First_ID = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
         + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
         + ", @Row_Last_ID = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
         + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
         + ", @Row_Previous_ID = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
         + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
         + ", @Row_Next_ID = " + id.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Returns null without a query when DestinationFK is below 1. Otherwise the first access runs
    /// one query and keeps the first row. The cached object is kept even if DestinationFK changes
    /// later, and when no row is found the cache stays null, so each access queries again.
    /// </summary>
    [InverseProperty("CpDestinationScheduleDestinationFKs")]
    [ForeignKey("DestinationFK")]
    public virtual CpDestination CpDestinationDestinationFK
    {
      get
      {
        return
          DestinationFK < 1 ? null : (_CpDestinationDestinationFK = _CpDestinationDestinationFK ?? DTO.CpDestination_X("SELECT * FROM tbCpDestination WHERE EntryID = " + DestinationFK).FirstOrDefault());
      }
    }

    /// <summary>
    /// Same lazy lookup as the destination, keyed by ResumptionTime in the pickup schedule table.
    /// </summary>
    [InverseProperty("CpDestinationScheduleResumptionTimes")]
    [ForeignKey("ResumptionTime")]
    public virtual PickupSchedule PickupScheduleResumptionTime
    {
      get
      {
        return
          ResumptionTime < 1 ? null : (_PickupScheduleResumptionTime = _PickupScheduleResumptionTime ?? DTO.PickupSchedule_X("SELECT * FROM tbPickupSchedule WHERE [EntryID] = " + ResumptionTime).FirstOrDefault());
      }
    }

    /// <summary>
    /// Cached apart from ResumptionTime, so when both keys hold the same value each getter loads
    /// and keeps its own object.
    /// </summary>
    [InverseProperty("CpDestinationScheduleClosingTimes")]
    [ForeignKey("ClosingTime")]
    public virtual PickupSchedule PickupScheduleClosingTime
    {
      get
      {
        return
          ClosingTime < 1 ? null : (_PickupScheduleClosingTime = _PickupScheduleClosingTime ?? DTO.PickupSchedule_X("SELECT * FROM tbPickupSchedule WHERE [EntryID] = " + ClosingTime).FirstOrDefault());
      }
    }

    /// <summary>
    /// Keyed by DaysOfWeekFK; values below 1 yield null with no query.
    /// </summary>
    [InverseProperty("CpDestinationScheduleDaysOfWeekFKs")]
    [ForeignKey("DaysOfWeekFK")]
    public virtual DaysOfWeek DaysOfWeekDaysOfWeekFK
    {
      get
      {
        return
          DaysOfWeekFK < 1 ? null : (_DaysOfWeekDaysOfWeekFK = _DaysOfWeekDaysOfWeekFK ?? DTO.DaysOfWeek_X("SELECT * FROM tbDaysOfWeek WHERE [EntryID] = " + DaysOfWeekFK).FirstOrDefault());
      }
    }

    public virtual async Task<ICollection<CpDriverFromDestination>> CpDriverFromDestinationDestinationScheduleFKs(string sqlFilter = "")
    {
      ICollection<CpDriverFromDestination> CpDriverFromDestinationDestinationScheduleFKs = DTO.CpDriverFromDestination(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCpDriverFromDestination] WHERE " + (sqlFilter.Length > 0 ? sqlFilter : "[DestinationScheduleFK] = @EntryID"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

      return CpDriverFromDestinationDestinationScheduleFKs;
    }

    /// <summary>
    /// Same filter rules as the method above, against the driver-to-destination table.
    /// </summary>
    public virtual async Task<ICollection<CpDriverToDestination>> CpDriverToDestinationDestinationScheduleFKs(string sqlFilter = "")
    {
      ICollection<CpDriverToDestination> CpDriverToDestinationDestinationScheduleFKs = DTO.CpDriverToDestination(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCpDriverToDestination] WHERE " + (sqlFilter.Length > 0 ? sqlFilter : "[DestinationScheduleFK] = @EntryID"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

      return CpDriverToDestinationDestinationScheduleFKs;
    }
    /// <summary>
    /// The four int keys ClosingTime, DaysOfWeekFK, DestinationFK and ResumptionTime count as unset
    /// when below 1: they are left out of the parameter string and their parent getters return
    /// null.
    /// </summary>
    public int ClosingTime { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int DaysOfWeekFK { get; set; }
    public int DestinationFK { get; set; }
    /// <summary>
    /// Written to the parameter string only when 1 or more; the child queries bind it as is.
    /// </summary>
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public int ResumptionTime { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
  }
}
