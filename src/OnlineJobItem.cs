/*
 * Represents one row of the table named in its Table attribute: plain column properties, related
 * records loaded on demand, and builders for text and search commands. ToString, ToStringJson and
 * ToStringUrl all start from ToStringUrlParameters and then rewrite its output with Replace calls.
 * The OnlineJob, WorkItem and parent lookups go through DTO query methods and keep the first
 * non-null result in private fields. The static search builders combine the shared SysDataSP
 * value, the current session's user and session values, the search text and a paging or
 * row-position argument.
 */
using System.Linq;
using System;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

using A;

namespace ErpWeb.Services.Models
{
	/// <summary>
	///
	/// OnlineJobItem Model.
	///
	/// </summary>
  [Table("tbOnlineJobItem", Schema = "dbo")]
	public partial class OnlineJobItem
	{
    /// <summary>
    /// Cache for OnlineJobOnlineJobFK. Once it holds a record, that record is returned without a
    /// new query for the life of the instance, even if OnlineJobFK is later changed.
    /// </summary>
    private OnlineJob _onlineJob;

    /// <summary>
    /// Cache for WorkItemWorkItemFK, kept under the same rule as _onlineJob.
    /// </summary>
    private WorkItem _workItem;

    /// <summary>
    /// Cache for OnlineJobItemParentFK, kept under the same rule as _onlineJob.
    /// </summary>
    private OnlineJobItem _parent;

    /// <summary>
    /// Static, so one value is shared by every instance and by all the static search builders.
    /// </summary>
    private static string _sysDataSP = OTWB.B(1334361);

		public OnlineJobItem() : base()
		{
		}

		#region ## Public methods.

		public string _ModelName
		{
			get => OTWB.B(1333601);
		}

		public string _TableName
		{
			get => OTWB.B(1333628);
		}

		public string _SelectSQL
		{
			get => OTWB.B(1333659);
		}

    /// <summary>
    /// Uses ToStringUrlParameters without parents, so related records appear only as key values.
    /// The three Replace calls run in order, and each one sees the output of the previous one.
    /// </summary>
    public override string ToString() => this.ToStringUrlParameters(false)
      .Replace(OTWB.B(10112), OTWB.B(4394))
      .Replace(OTWB.B(15062), OTWB.B(8419))
      .Replace(OTWB.B(6461), "");

    /// <summary>
    /// withParents defaults to true, so each related record that has a key is loaded and embedded
    /// recursively. The five Replace calls run in sequence on the combined text.
    /// </summary>
    public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents)
      .Replace(OTWB.B(10112), OTWB.B(4394))
      .Replace(OTWB.B(15062), OTWB.B(8419))
      .Replace(OTWB.B(3788), OTWB.B(11900))
      .Replace(OTWB.B(15067), OTWB.B(3604))
      .Replace(OTWB.B(15074), OTWB.B(15079));

		/// <summary>
		/// Builds one fragment per column between an opening and a closing fragment. EntryID 0
		/// gives a fixed fragment, while EntryID 5 gives B(15084) + "5" + B(6461). Key columns
		/// below 1, or a null ParentFK, add nothing. When withParents is true, the related record's
		/// own output is nested in place of the key. That requires the related row to exist,
		/// because the navigation returns null for a missing row. IsDeleted and SysRowVersion are
		/// always written, and dates use the current culture's ToString.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => OTWB.B(8419) + (this.EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461)) + (this.OnlineJobFK < 1 ? "" : withParents ? OTWB.B(1333761) + this.OnlineJobOnlineJobFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1333728) + this.OnlineJobFK.ToString() + OTWB.B(6461)) + (this.WorkItemFK < 1 ? "" : withParents ? OTWB.B(1333825) + this.WorkItemWorkItemFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1333794) + this.WorkItemFK.ToString() + OTWB.B(6461)) + (this.ExpectedDurationHours < 1 ? OTWB.B(1333909) : OTWB.B(1333856) + this.ExpectedDurationHours.ToString() + OTWB.B(6461)) + (!this.ActualDurationHours.HasValue ? OTWB.B(1334013) : OTWB.B(1333964) + this.ActualDurationHours.ToString() + OTWB.B(6461)) + (string.IsNullOrEmpty(this.Notes) ? OTWB.B(15845) : OTWB.B(15824) + this.Notes + OTWB.B(6461)) + (!this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461)) + (!this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461)) + (!this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461)) + (!this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + this.IsDeleted.ToString() + OTWB.B(16137) + this.SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : OTWB.B(16176) + this.SysRef + OTWB.B(6461)) + (!this.DateStarted.HasValue ? OTWB.B(373343) : OTWB.B(177704) + this.DateStarted.ToString() + OTWB.B(6461)) + (!this.DateCompleted.HasValue ? OTWB.B(191925) : OTWB.B(191888) + this.DateCompleted.ToString() + OTWB.B(6461)) + (!this.ParentFK.HasValue ? "" : withParents ? OTWB.B(196864) + this.OnlineJobItemParentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(196837) + this.ParentFK.ToString() + OTWB.B(6461)) + OTWB.B(16224);

		/// <summary>
		/// Removes the opening fragment, the closing fragment and every B(6461) separator from the
		/// parent-free output.
		/// </summary>
		public string ToStringUrl() => this.ToStringUrlParameters(false)
      .Replace(OTWB.B(8419), "")
      .Replace(OTWB.B(16224), "")
      .Replace(OTWB.B(6461), "");

		#endregion

		#region ## Single records.

    /// <summary>
    /// Returns null without a query when OnlineJobFK is below 1. Otherwise it returns the cached
    /// record or runs DTO.OnlineJob_X with a filter ending in the key and keeps the first row. A
    /// null result is not stored, so the next access queries again.
    /// </summary>
    [InverseProperty("OnlineJobItemOnlineJobFKs")]
    [ForeignKey("OnlineJobFK")]
    public virtual OnlineJob OnlineJobOnlineJobFK => this.OnlineJobFK >= 1 ? (this._onlineJob = this._onlineJob) ?? (this._onlineJob = DTO.OnlineJob_X(OTWB.B(1334064) + this.OnlineJobFK.ToString()).FirstOrDefault()) : (OnlineJob) null;

    [InverseProperty("OnlineJobItemWorkItemFKs")]
    [ForeignKey("WorkItemFK")]
    public virtual WorkItem WorkItemWorkItemFK => this.WorkItemFK >= 1 ? (this._workItem = this._workItem) ?? (this._workItem = DTO.WorkItem_X(OTWB.B(1334161) + this.WorkItemFK.ToString()).FirstOrDefault()) : (WorkItem) null;

    /// <summary>
    /// Checks only ParentFK.HasValue, so a ParentFK of 0 still runs a lookup, unlike the two
    /// navigations above, which need a key of at least 1.
    /// </summary>
    [InverseProperty("OnlineJobItemParentFKs")]
    [ForeignKey("ParentFK")]
    public virtual OnlineJobItem OnlineJobItemParentFK => this.ParentFK.HasValue ? (this._parent = this._parent) ?? (this._parent = DTO.OnlineJobItem_X(OTWB.B(1334256) + this.ParentFK.ToString()).FirstOrDefault()) : (OnlineJobItem) null;

		#endregion

    #region ## searching

    /// <summary>
    ///
    /// SysDataSP Stored Procedure Name.
    ///
    /// </summary>
    public static string SysDataSP
    {
      // Only code inside the class can read the value; callers outside can only assign it.
      private get => OnlineJobItem._sysDataSP;
      // Assigning here changes the command text of ALL and every Row builder for all later calls
      // in the process.
      set => OnlineJobItem._sysDataSP = value;
    }

    /// <summary>
    ///
    /// Search OnlineJobItem ALL.
    ///
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => OTWB.B(5722) + OnlineJobItem.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    ///
    /// Search OnlineJobItem ROW() FIRST.
    ///
    /// </summary>
    public static string RowFirst(int id, string search = "") => OTWB.B(5722) + OnlineJobItem.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    ///
    /// Search OnlineJobItem ROW() LAST.
    ///
    /// </summary>
    public static string RowLast(int id, string search = "") => OTWB.B(5722) + OnlineJobItem.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    ///
    /// Search OnlineJobItem ROW() PREVIOUS.
    ///
    /// </summary>
    public static string RowPrevious(int id, string search = "") => OTWB.B(5722) + OnlineJobItem.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    ///
    /// Search OnlineJobItem ROW() NEXT.
    ///
    /// </summary>
    public static string RowNext(int id, string search = "") => OTWB.B(5722) + OnlineJobItem.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

    #endregion
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? ActualDurationHours { get; set; }
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public DateTime? DateCompleted { get; set; }
	    public DateTime? DateStarted { get; set; }
	    /// <summary>
	    /// A value below 1 makes ToStringUrlParameters write a fixed fragment instead of the
	    /// number.
	    /// </summary>
	    public int EntryID { get; set; }
	    /// <summary>
	    /// A value below 1 is written as a fixed fragment, so 0 and negative durations look the
	    /// same in the output.
	    /// </summary>
	    public int ExpectedDurationHours { get; set; }
	    public bool IsDeleted { get; set; }
	    public string Notes { get; set; }
	    /// <summary>
	    /// A value below 1 means no related job: the navigation returns null and the string omits
	    /// the field.
	    /// </summary>
	    public int OnlineJobFK { get; set; }
	    /// <summary>
	    /// Null means no parent. Any value, including 0, triggers a lookup and, with parents
	    /// enabled, recursion through the parent's own ToStringUrlParameters.
	    /// </summary>
	    public int? ParentFK { get; set; }
	    public string SysRef { get; set; }
	    /// <summary>
	    /// Always written by ToStringUrlParameters, with no empty or default case.
	    /// </summary>
	    public long SysRowVersion { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	    /// <summary>
	    /// Same rule as OnlineJobFK: a value below 1 gives a null WorkItemWorkItemFK and no
	    /// fragment in the string.
	    /// </summary>
	    public int WorkItemFK { get; set; }
	}
}
