/*
 * Maps one scheduled task row to an object and turns it into text and into command strings.
 * ToStringUrlParameters walks every column in a fixed order into one string. ToString,
 * ToStringJson and ToStringUrl only rewrite that string with chained replacements, so a new column
 * must be added there to reach all four. FrequencyFrequencyFK loads and caches the linked
 * frequency, and ToStringUrlParameters embeds it when withParents is true. The static ALL and Row
 * methods build command strings from the shared SysDataSP name, the caller's session values and a
 * search term.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[global::System.ComponentModel.DataAnnotations.Schema.Table("tbScheduledTask", Schema = "dbo")]
	public partial class ScheduledTask
	{
		/// <summary>
		/// Holds the frequency after its first successful load. It is not cleared when FrequencyFK
		/// changes, so a later read still returns the earlier row.
		/// </summary>
		private Frequency _frequency;
		private static string _sysDataSP = global::A.OTWB.B(578810);
		public string _ModelName => global::A.OTWB.B(578571);
		public string _TableName => global::A.OTWB.B(578598);
		public string _SelectSQL => global::A.OTWB.B(578629);
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
		}

		/// <summary>
		/// Defaults withParents to true, unlike ToString, so it embeds the frequency and can
		/// trigger a query to load it.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID of zero or below, a null or empty string, and a missing nullable value
			// each write a fixed fallback fragment, while a FrequencyFK below 1 adds nothing at
			// all. With withParents true, the frequency's own ToStringUrlParameters output is
			// nested in place of its key.
			return global::A.OTWB.B(8419) + ((EntryID < 1) ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))) + (string.IsNullOrEmpty(TaskName) ? global::A.OTWB.B(578725) : (global::A.OTWB.B(578698) + TaskName + global::A.OTWB.B(6461))) + ((FrequencyFK < 1) ? "" : (withParents ? (global::A.OTWB.B(194830) + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(194797) + FrequencyFK.ToString() + global::A.OTWB.B(6461)))) + (string.IsNullOrEmpty(Interval) ? global::A.OTWB.B(578781) : (global::A.OTWB.B(578754) + Interval + global::A.OTWB.B(6461))) + (string.IsNullOrEmpty(Notes) ? global::A.OTWB.B(15845) : (global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461))) + global::A.OTWB.B(576973) + IsEnabled.ToString() + global::A.OTWB.B(577002) + IsStopOnError.ToString() + global::A.OTWB.B(6461) + ((!LastStartDate.HasValue) ? global::A.OTWB.B(577078) : (global::A.OTWB.B(577041) + LastStartDate.ToString() + global::A.OTWB.B(6461))) + ((!LastEndDate.HasValue) ? global::A.OTWB.B(577150) : (global::A.OTWB.B(577117) + LastEndDate.ToString() + global::A.OTWB.B(6461))) + ((!CreatedBy.HasValue) ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))) + ((!CreatedOn.HasValue) ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))) + ((!UpdatedBy.HasValue) ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))) + ((!UpdatedOn.HasValue) ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))) + global::A.OTWB.B(16224);
		}

		public string ToStringUrl()
		{
			// Removes the fragment that opens the string, the one that closes it and the one
			// written after each value, leaving only the field pairs.
			return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
		}

		public virtual async Task<global::System.Collections.Generic.ICollection<ScheduledTaskHistory>> ScheduledTaskHistoryScheduledTaskFKs(string sqlFilter = "")
		{
			// sqlFilter is appended directly after EntryID, so it must continue that condition
			// rather than start a new one. Unlike FrequencyFrequencyFK, this runs a fresh query on
			// every call and caches nothing.
			return DTO.ScheduledTaskHistory_X(global::A.OTWB.B(194927) + EntryID.ToString() + sqlFilter);
		}

		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("FrequencyFK")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("ScheduledTaskFrequencyFKs")]
		public virtual Frequency FrequencyFrequencyFK => (FrequencyFK < 1) ? null : (_frequency ?? (_frequency = DTO.Frequency_X(global::A.OTWB.B(194944) + FrequencyFK.ToString()).FirstOrDefault()));

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// search goes through valNull first, and both session values are read again on every
			// call. pageNo and pageSize use InvariantCulture, so pageNo 2 and pageSize 25 are
			// written as 2 and 25 whatever the thread culture is.
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL. They differ
		/// only in the fragment written before id, and id takes the place of the page values.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// An EntryID below 1 makes ToStringUrlParameters write its fallback fragment. The same
		/// value is the key that ScheduledTaskHistoryScheduledTaskFKs filters on.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// A value below 1 means no frequency both in ToStringUrlParameters and in
		/// FrequencyFrequencyFK.
		/// </summary>
		public int FrequencyFK { get; set; }
		public string Interval { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsEnabled { get; set; }
		public bool IsStopOnError { get; set; }
		public DateTime? LastEndDate { get; set; }
		public DateTime? LastStartDate { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Static, so setting it changes the command built by every later ALL or Row call in the
		/// process, for every instance.
		/// </summary>
		public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public string TaskName { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns read by BusinessLogic.RouteFare-ScheduledTask.cs that no file declared.
		public string Parameters { get; set; }
		public int? GroupRecipientFK { get; set; }
	}
}
