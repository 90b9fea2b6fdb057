/*
 * Holds one dividend withholding-tax row and builds the text this row is read and sent as. Column
 * values sit in private fields behind plain properties. The three parent records are loaded lazily
 * through DTO lookups keyed by the foreign-key columns and cached on the instance.
 * ToStringUrlParameters writes the fields as "&Name=value;" segments, which ToString, ToStringJson
 * and ToStringUrl then reshape by character replacement. The static builders return exec
 * statements for the procedure named in SysDataSP, passing the session user, the session id and
 * 'WhtOnDividend_BrowseSearch', so SysDataSP must be assigned before any of them is called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net.Http;
using System.Globalization;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWhtOnDividend", Schema = "dbo")]
	public partial class WhtOnDividend
	{

		#region Fields



		/// <summary>
		/// Backing field for EntryID; a value below 1 is written as an empty "&amp;EntryID=;" in
		/// the URL text.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _WhtDeductionFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _DividendDeclaredBy;

		/// <summary>
		/// Nullable column; null is written as the bare "&amp;Shareholding;" segment, with no
		/// equals sign.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _Shareholding;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _StartPeriod;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _EndPeriod;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal _DividendAmount;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _DividendPaymentDate;

		/// <summary>
		/// Nullable parent key; null suppresses both the parent lookup and the Registrar segment.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _Registrar;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal _WhtDeducted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _SysRef;



		/// <summary>
		/// Parent caches are filled on the first getter access and never cleared, so a cached
		/// parent is kept even if the key changes afterwards.
		/// </summary>
		private WhtDeduction _WhtDeductionWhtDeductionFK;

		private Corporate _CorporateDividendDeclaredBy;

		private Corporate _CorporateRegistrar;

		/// <summary>
		/// Uses the aliases _WhtDeductionFK, _DividendDeclaredBy and _Registrar, which only exist
		/// when this text is followed by joins under those names; the space before the table name
		/// must stay.
		/// </summary>
		private static string SelectStatement = @"Tr.*, 
				_WhtDeductionFK.LookupDescription As WhtDeductionFKSch, _DividendDeclaredBy.LookupDescription As DividendDeclaredBySch, _Registrar.LookupDescription As RegistrarSch FROM tbWhtOnDividend Tr"; // --Don't miss any space before table name

		#endregion
		#region Performance

		public string _ModelName => "WhtOnDividend";

		public string _TableName => "tbWhtOnDividend";

		/// <summary>
		/// Same text as SelectStatement; edit both together or the two will disagree.
		/// </summary>
		public string _SelectSQL => @"Tr.*, 
				_WhtDeductionFK.LookupDescription As WhtDeductionFKSch, _DividendDeclaredBy.LookupDescription As DividendDeclaredBySch, _Registrar.LookupDescription As RegistrarSch FROM tbWhtOnDividend Tr"; // --Don't miss any space before table name


		/// <summary>
		/// Strips braces and semicolons from the URL form, e.g.
		/// "&amp;EntryID=7;&amp;WhtDeductionFK=2;" becomes "&amp;EntryID=7&amp;WhtDeductionFK=2".
		/// </summary>
		public override string ToString()
		{
			// this method is used to list all properties in a single string separated by commas to act as parameters for list of objects
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(";", "");
		}

		/// <summary>
		/// Defaults to withParents true, so building the string runs the lazy parent lookups. Only
		/// "=" matches separators this class writes, because segments end in ";" with no space:
		/// "&amp;EntryID=7;" becomes "&amp;EntryID\":\"7;".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{

			return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("=", "\":\"").Replace(", ", "\", \"").Replace("; ", "\",");
		}

		/// <summary>
		/// A key below 1 drops its segment entirely, and a null nullable gives "&amp;Name;". A zero
		/// decimal is forced to "0", so 0.00 does not come out as "0.00". Dates use the current
		/// culture's ToString. With withParents, a parent whose lookup returns no row makes this
		/// throw NullReferenceException. The string always ends with the "&amp;SelectSQLList;"
		/// marker.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// this method is used to list all properties in a single string separated by & to act as parameters in a url

			return $"&EntryID={(EntryID < 1 ? "" : EntryID.ToString())};" 
				+ $"{(WhtDeductionFK < 1 ? "" : withParents ? "&WhtDeductionFKModel=" + WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents) + ";" : "&WhtDeductionFK=" + WhtDeductionFK.ToString() + ";")}" 
				+ $"{(DividendDeclaredBy < 1 ? "" : withParents ? "&DividendDeclaredByModel=" + CorporateDividendDeclaredBy.ToStringUrlParameters(withParents) + ";" : "&DividendDeclaredBy=" + DividendDeclaredBy.ToString() + ";")}" 
				+ $"{(Shareholding == null ? "&Shareholding;" : "&Shareholding=" + Shareholding.ToString() + ";")}" 
				+ $"&StartPeriod={StartPeriod.ToString()};" 
				+ $"&EndPeriod={EndPeriod.ToString()};" 
				+ $"{(DividendAmount == 0 ? "&DividendAmount=0;" : "&DividendAmount=" + DividendAmount.ToString() + ";")}" 
				+ $"&DividendPaymentDate={DividendPaymentDate.ToString()};" 
				+ $"{(Registrar == null ? "" : withParents ? "&RegistrarModel=" + CorporateRegistrar.ToStringUrlParameters(withParents) + ";" : "&Registrar=" + Registrar.ToString() + ";")}" 
				+ $"{(WhtDeducted == 0 ? "&WhtDeducted=0;" : "&WhtDeducted=" + WhtDeducted.ToString() + ";")}" 
				+ $"{(CreatedBy == null ? "&CreatedBy;" : "&CreatedBy=" + CreatedBy.ToString() + ";")}" 
				+ $"{(CreatedOn == null ? "&CreatedOn;" : "&CreatedOn=" + CreatedOn.ToString() + ";")}" 
				+ $"{(UpdatedBy == null ? "&UpdatedBy;" : "&UpdatedBy=" + UpdatedBy.ToString() + ";")}" 
				+ $"{(UpdatedOn == null ? "&UpdatedOn;" : "&UpdatedOn=" + UpdatedOn.ToString() + ";")}" 
				+ $"&IsDeleted={IsDeleted.ToString()};" 
				+ $"&SysRowVersion={SysRowVersion.ToString()};" 
				+ $"{(string.IsNullOrEmpty(SysRef) ? "&SysRef;" : "&SysRef=" + SysRef + ";")}" 
				+ "&SelectSQLList;";
		}

		/// <summary>
		/// Drops every "&amp;" and ";" along with the marker, so no separators remain:
		/// "&amp;EntryID=7;&amp;Shareholding;" becomes "EntryID=7Shareholding".
		/// </summary>
		public string ToStringUrl()
		{
			// this method is used to list only value properties in a single string separated by & to act as parameters in a url
			return this.ToStringUrlParameters().Replace("&", "").Replace("SelectSQLList", "").Replace(";", "");
		}
		#endregion

		#region Parents

		[InverseProperty("WhtOnDividendWhtDeductionFKs")]
		[ForeignKey("WhtDeductionFK")]
		public virtual WhtDeduction WhtDeductionWhtDeductionFK
		{
			get
			{
				// Checked before the cache so a missing key never queries.
				if (WhtDeductionFK < 1) { return null; }

				if (_WhtDeductionWhtDeductionFK == null)
				{
					// FirstOrDefault yields null when no row comes back; the cache then stays null
					// and the next access queries again.
					_WhtDeductionWhtDeductionFK = DTO.WhtDeduction_X($@"WhtDeduction_X {WhtDeductionFK}").FirstOrDefault();
				}

				return _WhtDeductionWhtDeductionFK;
			}
		}

		[ForeignKey("DividendDeclaredBy")]
		[InverseProperty("WhtOnDividendDividendDeclaredBys")]
		public virtual Corporate CorporateDividendDeclaredBy
		{
			get
			{
				// Same guard as the deduction parent: keys below 1 return null without a lookup.
				if (DividendDeclaredBy < 1) { return null; }

				if (_CorporateDividendDeclaredBy == null)
				{
					// The key is interpolated straight into the command text, e.g. "Corporate_X
					// 15".
					_CorporateDividendDeclaredBy = DTO.Corporate_X($@"Corporate_X {DividendDeclaredBy}").FirstOrDefault();
				}

				return _CorporateDividendDeclaredBy;
			}
		}

		[ForeignKey("Registrar")]
		[InverseProperty("WhtOnDividendRegistrars")]
		public virtual Corporate CorporateRegistrar
		{
			get
			{
				// Registrar is nullable, so the guard tests null rather than a value below 1.
				if (Registrar == null) { return null; }

				if (_CorporateRegistrar == null)
				{
					// Uses the same Corporate lookup as the declaring company; each getter keeps
					// its own cache, so equal keys still query twice.
					_CorporateRegistrar = DTO.Corporate_X($@"Corporate_X {Registrar}").FirstOrDefault();
				}

				return _CorporateRegistrar;
			}
		}
		#endregion


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnDividend_BrowseSearch', @Search={Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnDividend_BrowseSearch', @Search={Utils.valNull(search)}, @ToFirst={id.ToString(CultureInfo.InvariantCulture)}";

		}
		public static string RowLast(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnDividend_BrowseSearch', @Search={Utils.valNull(search)}, @ToLast={id.ToString(CultureInfo.InvariantCulture)}";

		}

		/// <summary>
		/// Passes the current row's id with the same search text, so the procedure gets both the
		/// position and the filter.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnDividend_BrowseSearch', @Search={Utils.valNull(search)}, @ToPrevious={id.ToString(CultureInfo.InvariantCulture)}";

		}
		/// <summary>
		/// Same shape as RowPrevious; keep the four builders' session and search arguments aligned
		/// when editing one.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnDividend_BrowseSearch', @Search={Utils.valNull(search)}, @ToNext={id.ToString(CultureInfo.InvariantCulture)}";
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public Decimal DividendAmount { get { return _DividendAmount; } set { _DividendAmount = value; } }
		/// <summary>
		/// Read by CorporateDividendDeclaredBy and ToStringUrlParameters, where a value below 1
		/// means no parent.
		/// </summary>
		public Int32 DividendDeclaredBy { get { return _DividendDeclaredBy; } set { _DividendDeclaredBy = value; } }
		public System.DateTime DividendPaymentDate { get { return _DividendPaymentDate; } set { _DividendPaymentDate = value; } }
		public System.DateTime EndPeriod { get { return _EndPeriod; } set { _EndPeriod = value; } }
		public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public Int32? Registrar { get { return _Registrar; } set { _Registrar = value; } }
		public Int32? Shareholding { get { return _Shareholding; } set { _Shareholding = value; } }
		public System.DateTime StartPeriod { get { return _StartPeriod; } set { _StartPeriod = value; } }
		public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public Decimal WhtDeducted { get { return _WhtDeducted; } set { _WhtDeducted = value; } }
		public Int32 WhtDeductionFK { get { return _WhtDeductionFK; } set { _WhtDeductionFK = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
