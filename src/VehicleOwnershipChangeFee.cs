/*
 * Maps one row of tbVehicleOwnershipChangeFee, which holds a fee amount with vehicle class,
 * currency, frequency, start and expiry dates and posting chart keys, and builds text commands
 * that read such rows. Each of the four foreign keys has a getter that loads the parent row
 * through DTO on first use and keeps it in a private field. ToStringUrlParameters writes the
 * columns as query-string-like text. When withParents is true, it embeds each parent's own text in
 * place of its key, which ToStringJson does by default. The static exec builders use the stored
 * procedure named in SysDataSP and the session's user and session IDs.
 */
using System.Linq;
using System;
using System.Web;
using System.Collections.Generic;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	// -----------------------------------------------------------------------
	/// <summary>
	/// Model class for VehicleOwnershipChangeFee.
	/// 
	/// Represents the tbVehicleOwnershipChangeFee table in the database.
	/// 
	/// </summary>

	[Table("tbVehicleOwnershipChangeFee", Schema = "dbo")]
	public partial class VehicleOwnershipChangeFee
	{
		/// <summary>
		/// Primary key; any value below 1 is written as -1 in the parameter text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		/// <summary>
		/// Non-nullable key; a value below 1 means no vehicle class, so the getter returns null and
		/// the parameter text omits the column.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VehicleClassFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _OwnershipChangeFee;
		/// <summary>
		/// Optional key; null means no currency, and the column is omitted from the parameter text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK;
		/// <summary>
		/// Treated like VehicleClassFK: a value below 1 means no frequency, so it is not loaded and
		/// not written.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _FeeFrequencyFK;
		/// <summary>
		/// Non-nullable; written through DateTime.ToString, so its form follows the current
		/// culture.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _StartDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _ExpiryDate;
		/// <summary>
		/// Optional key; null skips both the posting chart query and the column in the parameter
		/// text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostingChartFK;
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
		/// <summary>
		/// A null or empty value is written as ~ in the parameter text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		/// <summary>
		/// Cache for the vehicle class loaded by VehicleClassVehicleClassFK. The VehicleClassFK
		/// setter does not clear it, so changing the key after a read keeps the earlier object.
		/// </summary>
		private VehicleClass _VehicleClassVehicleClassFK;
		/// <summary>
		/// Caches currency, frequency and posting chart the same way as the vehicle class above.
		/// </summary>
		private Currency _CurrencyCurrencyFK;
		private Frequency _FrequencyFeeFrequencyFK;
		private PostingChart _PostingChartPostingChartFK;

		[NotMapped()]
		public string _ModelName { get { return "VehicleOwnershipChangeFee"; } }

		[NotMapped()]
		public string _TableName { get { return "tbVehicleOwnershipChangeFee"; } }

		/// <summary>
		/// Not mapped; always returns an empty string.
		/// </summary>
		[NotMapped()]
		public string _SelectSQL { get { return ""; } }


		/// <summary>
		/// Calls ToStringUrlParameters with withParents false, so no parent getter or query is
		/// triggered.
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", Utils.SplitCard1)
				.Replace("=", Utils.SplitCard2);
		}

		/// <summary>
		/// Defaults withParents to true, so every set parent key calls its getter and may run a
		/// query. Backslashes are doubled before CR and LF are rewritten, so the escapes added last
		/// keep a single backslash.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("&", Utils.SplitCard1)
				.Replace("=", Utils.SplitCard2)
				.Replace("\"", "'")
				.Replace("\\", "\\\\")
				.Replace("\r", "\\r")
				.Replace("\n", "\\n");
		}

		/// <summary>
		/// Keys that are null or below 1 are left out entirely, unlike audit columns, which show ~.
		/// With withParents false, a set key is written as VehicleClassFK=7&amp;. With true, it
		/// becomes &amp;VehicleClassVehicleClassFK= followed by the parent's own parameter text and
		/// a closing ~, and withParents is passed on to that parent. For example, EntryID 2,
		/// VehicleClassFK 7 and fee 15.50 begin
		/// ?&amp;EntryID=2&amp;VehicleClassFK=7&amp;&amp;OwnershipChangeFee=15.50&amp;, with the
		/// decimal formatted in the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				((EntryID < 1) ? "&EntryID=-1" : ("&EntryID=" + EntryID.ToString() + "&")) +
				((VehicleClassFK < 1)  ? "" : 
					(withParents ? ("&VehicleClassVehicleClassFK=" + VehicleClassVehicleClassFK.ToStringUrlParameters(withParents) + "~") : ("VehicleClassFK=" + VehicleClassFK.ToString() + "&"))) +
				("&OwnershipChangeFee=" + OwnershipChangeFee.ToString() + "&") +
				((CurrencyFK == null) ? "" : 
					(withParents ? ("&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "~") : ("CurrencyFK=" + CurrencyFK.ToString() + "&"))) +
				((FeeFrequencyFK < 1)  ? "" : 
					(withParents ? ("&FrequencyFeeFrequencyFK=" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + "~") : ("FeeFrequencyFK=" + FeeFrequencyFK.ToString() + "&"))) +
				"&StartDate=" + StartDate + "&" +
				"&ExpiryDate=" + ExpiryDate + "&" +
				((PostingChartFK == null) ? "" : 
					(withParents ? ("&PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "~") : ("PostingChartFK=" + PostingChartFK.ToString() + "&"))) +
				((CreatedBy == null) ? "CreatedBy=~&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
				((CreatedOn == null) ? "CreatedOn=~&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
				((UpdatedBy == null) ? "UpdatedBy=~&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
				((UpdatedOn == null) ? "UpdatedOn=~&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
				"&IsDeleted=" + IsDeleted +
				"&SysRowVersion=" + SysRowVersion + "&" +
				((string.IsNullOrEmpty(SysRef)) ? "SysRef=~&" : ("SysRef=" + SysRef + "&")) +
				"&";
		}

		/// <summary>
		/// Removes the ? and every &amp;, so the name=value pairs run together without separators.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "");
		}
		//----------------------------------------------------------------------------------------------------
		// VehicleClass --> VehicleOwnershipChangeFees -> VehicleClassFK
		[InverseProperty("VehicleOwnershipChangeFeeVehicleClassFKs")]
		[ForeignKey("VehicleClassFK")]
		public virtual VehicleClass VehicleClassVehicleClassFK
		{
			get
			{
				// A key below 1 returns null at once, without querying.
				if (this.VehicleClassFK < 1) return null;
				// Loads the first row with that EntryID and stores it. Because ?? tests the field,
				// a missing row leaves it null, and the next read queries again.
				return (_VehicleClassVehicleClassFK ?? (_VehicleClassVehicleClassFK = (DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE [EntryID]=" + this.VehicleClassFK.ToString())).FirstOrDefault()));
			}
		}
		//----------------------------------------------------------------------------------------------------
		// Currency --> VehicleOwnershipChangeFees -> CurrencyFK
		[InverseProperty("VehicleOwnershipChangeFeeCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				// A null key returns null without querying.
				if (this.CurrencyFK == null) return null;
				// Cached the same way as the vehicle class, so a missing currency row is looked up
				// again on every read.
				return (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = (DTO.Currency_X("SELECT * FROM tbCurrency WHERE [EntryID]=" + this.CurrencyFK.ToString())).FirstOrDefault()));
			}
		}
		//----------------------------------------------------------------------------------------------------
		// Frequency --> VehicleOwnershipChangeFees -> FeeFrequencyFK
		[InverseProperty("VehicleOwnershipChangeFeeFeeFrequencyFKs")]
		[ForeignKey("FeeFrequencyFK")]
		public virtual Frequency FrequencyFeeFrequencyFK
		{
			get
			{
				// A key below 1 returns null without querying.
				if (this.FeeFrequencyFK < 1) return null;
				// Cached like the other parents; the FeeFrequencyFK setter does not reset the
				// stored frequency.
				return (_FrequencyFeeFrequencyFK ?? (_FrequencyFeeFrequencyFK = (DTO.Frequency_X("SELECT * FROM tbFrequency WHERE [EntryID]=" + this.FeeFrequencyFK.ToString())).FirstOrDefault()));
			}
		}
		//----------------------------------------------------------------------------------------------------
		// PostingChart --> VehicleOwnershipChangeFees -> PostingChartFK
		[InverseProperty("VehicleOwnershipChangeFeePostingChartFKs")]
		[ForeignKey("PostingChartFK")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
				// A null key returns null without querying.
				if (this.PostingChartFK == null) return null;
				// Cached like the other parents, so later reads after a successful load run no
				// query.
				return (_PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = (DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE [EntryID]=" + this.PostingChartFK.ToString())).FirstOrDefault()));
			}
		}
		//----------------------------------------------------------------------------------------------------

		//==========================================
		// List functions
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Returns an exec statement without running it. It carries the session IDs, the search
			// text through Utils.valNull, and the page number and size in invariant-culture
			// digits; the defaults ask for page 1 with 25 rows.
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @FirstID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @NextID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// Null here makes CurrencyCurrencyFK return null and drops the currency from the parameter
		/// text.
		/// </summary>
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public DateTime ExpiryDate { get { return _ExpiryDate; } set { _ExpiryDate = value; } }
		public int FeeFrequencyFK { get { return _FeeFrequencyFK; } set { _FeeFrequencyFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		/// <summary>
		/// Written with decimal.ToString in the current culture, so the decimal separator depends
		/// on the culture.
		/// </summary>
		public decimal OwnershipChangeFee { get { return _OwnershipChangeFee; } set { _OwnershipChangeFee = value; } }
		public int? PostingChartFK { get { return _PostingChartFK; } set { _PostingChartFK = value; } }
		public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Setting this does not reset the vehicle class already cached by
		/// VehicleClassVehicleClassFK.
		/// </summary>
		public int VehicleClassFK { get { return _VehicleClassFK; } set { _VehicleClassFK = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

}
