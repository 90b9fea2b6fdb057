/*
 * Maps a row of tbPickupDetailsExtra and builds text forms of it, plus EXEC strings for its
 * SysData stored procedure. Three foreign keys, PickupDetailsFK, WeightRangeFK and UrgencyFK, each
 * back a navigation property. That property loads the referenced row through DTO on first read and
 * keeps it in a private cache field. ToStringUrlParameters writes every column as marked-up
 * &Name=value pairs. When withParents is true, it nests each parent's own pairs in place of that
 * parent's key; ToStringJson asks for this nesting by default, while ToString and ToStringUrl do
 * not.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    

    [Table("tbPickupDetailsExtra", Schema = "dbo")]
    public partial class PickupDetailsExtra
    {
		public string _ModelName
		{
			get { return "PickupDetailsExtra"; }
		}
		public string _TableName
		{
			get { return "tbPickupDetailsExtra"; }
		}
		public string _SelectSQL
		{
			get { return "SELECT * FROM vPickupDetailsExtras WHERE 1=1"; }
		}

		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("|underscore|", "_").Replace("|AND|", "&").Replace("|null|", "");
		}
		/// <summary>
		/// Defaults to withParents = true, so unlike ToString it reads each set foreign key's
		/// parent, querying the database for any parent not yet loaded. It then swaps -2147483648
		/// and 01/01/1900 00:00:00 for null.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("|underscore|", "_").Replace("|AND|", "&").Replace("-2147483648", "null").Replace("|null|", "").Replace("01/01/1900 00:00:00","null");
		}
		/// <summary>
		/// Key columns follow two rules: an EntryID below 1 is written as &amp;EntryID=null, but a
		/// PickupDetailsFK below 1 or an unset WeightRangeFK or UrgencyFK leaves no pair at all.
		/// With withParents false a key appears as &amp;PickupDetailsFK=12. With true, the pair
		/// name is the literal PickupDetailsFK.ToString() and its value is the parent's own
		/// parameter text ended by |underscore|, which ToStringJson turns into _. If a key's lookup
		/// finds no row, the parent is null and calling its serializer throws
		/// NullReferenceException.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "|AND|"
			+ ((this.EntryID < 1) ? "&EntryID=null" : ("&EntryID=" + this.EntryID.ToString() + "|null|")) + ""
			+ ((this.PickupDetailsFK >= 1) ? (!withParents ? ("&PickupDetailsFK=" + this.PickupDetailsFK.ToString() + "|null|") : ("&PickupDetailsFK.ToString()=" + this.PickupDetailsPickupDetailsFK.ToStringUrlParameters(withParents) + "|underscore|")) : "") + ""
			+ (!this.WeightRangeFK.HasValue ? "" : (withParents ? ("&WeightRangeFK.ToString()=" + this.WeightRangeWeightRangeFK.ToStringUrlParameters(withParents) + "|underscore|") : ("&WeightRangeFK=" + this.WeightRangeFK.ToString() + "|null|"))) + "&IsFragile=" + this.IsFragile + "|null|"
			+ "&IsPerishable=" + this.IsPerishable + "|null|"
			+ (!this.UrgencyFK.HasValue ? "" : (withParents ? ("&UrgencyFK.ToString()=" + this.CourierServiceTypeUrgencyFK.ToStringUrlParameters(withParents) + "|underscore|") : ("&UrgencyFK=" + this.UrgencyFK.ToString() + "|null|"))) + ""
			+ (!this.CreatedBy.HasValue ? "&CreatedBy=null" : ("&CreatedBy=" + this.CreatedBy.ToString() + "|null|")) + ""
			+ (!this.CreatedOn.HasValue ? "&CreatedOn=null" : ("&CreatedOn=" + this.CreatedOn.ToString() + "|null|")) + ""
			+ (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : ("&UpdatedBy=" + this.UpdatedBy.ToString() + "|null|")) + ""
			+ (!this.UpdatedOn.HasValue ? "&UpdatedOn=null" : ("&UpdatedOn=" + this.UpdatedOn.ToString() + "|null|")) + ""
			+ "&IsDeleted=" + this.IsDeleted + "|null|"
			+ "&SysRowVersion=" + this.SysRowVersion + "|null|"
			+ (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=null" : ("&SysRef=" + this.SysRef + "|null|")) + ""
			+ (!this.PackageVolumeCm3.HasValue ? "&PackageVolumeCm3=null" : ("&PackageVolumeCm3=" + this.PackageVolumeCm3.ToString() + "|null|")) + ""
			+ "|null|";

		}
		/// <summary>
		/// Uses withParents false, so no |underscore| markers occur and the output starts with
		/// &amp;EntryID=.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("|AND|", "").Replace("|null|", "").Replace("|null|", "");
		}

        /// <summary>
        /// The trailing space separates the procedure name from the '' argument the builders append
        /// next.
        /// </summary>
        private static string SysDataSP = "spPickupDetailsExtra_SysData ";

		/// <summary>
		/// Each navigation getter returns null without a query when its key is unset or below 1.
		/// Otherwise it returns the cached object, or selects the parent row by EntryID and caches
		/// the first match. FirstOrDefault gives null when no row matches, and since the cache is
		/// tested with ??, a missing parent is queried again on every read. Changing the key does
		/// not clear the cache, so the old parent is returned while the new key is still set.
		/// </summary>
		[ForeignKey(@"PickupDetailsFK"), InverseProperty("PickupDetailsExtraPickupDetailsFKs")] 
		public virtual PickupDetails PickupDetailsPickupDetailsFK
		{
			get { return this.PickupDetailsFK < 1 ? null : (this._PickupDetailsPickupDetailsFK ?? (this._PickupDetailsPickupDetailsFK = DTO.PickupDetails_X("SELECT * FROM tbPickupDetails WHERE EntryID = " + this.PickupDetailsFK.ToString()).FirstOrDefault())); }
		}
		[ForeignKey(@"WeightRangeFK"), InverseProperty("PickupDetailsExtraWeightRangeFKs")] 
		public virtual WeightRange WeightRangeWeightRangeFK
		{
			get { return !this.WeightRangeFK.HasValue ? null : (this._WeightRangeWeightRangeFK ?? (this._WeightRangeWeightRangeFK = DTO.WeightRange_X("SELECT * FROM tbWeightRange WHERE EntryID = " + this.WeightRangeFK.ToString()).FirstOrDefault())); }
		}
		/// <summary>
		/// UrgencyFK is looked up in tbCourierServiceType, and this is the object
		/// ToStringUrlParameters nests for UrgencyFK.
		/// </summary>
		[ForeignKey(@"UrgencyFK"), InverseProperty("PickupDetailsExtraUrgencyFKs")] 
		public virtual Models.CourierServiceType CourierServiceTypeUrgencyFK
		{
			get { return !this.UrgencyFK.HasValue ? null : (this._CourierServiceTypeUrgencyFK ?? (this._CourierServiceTypeUrgencyFK = DTO.CourierServiceType_X("SELECT * FROM tbCourierServiceType WHERE EntryID = " + this.UrgencyFK.ToString()).FirstOrDefault())); }
		}
 
		/// <summary>
		/// Builds the same positional EXEC text as the other SysData models: an empty string, the
		/// session user and session ids, the search text through valNull, then the page number and
		/// size in invariant culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		/// <summary>
		/// Row lookups replace the page pair with a repeated sentinel and add the id: -1 here, -2
		/// in RowLast, -3 in RowPrevious and -4 in RowNext. For example, RowFirst(9) ends with ,
		/// -1, -1, 9.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-1, "
				+ "-1, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		public static string RowLast(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-2, "
				+ "-2, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		public static string RowPrevious(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-3, "
				+ "-3, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		public static string RowNext(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-4, "
				+ "-4, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _PickupDetailsFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WeightRangeFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsFragile;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsPerishable;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UrgencyFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PackageVolumeCm3;

		/// <summary>
		/// These are caches for the navigation getters. Null means not loaded or not found, and
		/// they are never reset when the matching key changes.
		/// </summary>
		private PickupDetails _PickupDetailsPickupDetailsFK;

		private WeightRange _WeightRangeWeightRangeFK;

		private Models.CourierServiceType _CourierServiceTypeUrgencyFK;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public bool IsFragile { get { return _IsFragile; } set { _IsFragile = value; } }
		public bool IsPerishable { get { return _IsPerishable; } set { _IsPerishable = value; } }
		public int? PackageVolumeCm3 { get { return _PackageVolumeCm3; } set { _PackageVolumeCm3 = value; } }
		/// <summary>
		/// PickupDetailsFK is a plain int, so 0 stands for no parent, and both the getter and the
		/// serializer treat values below 1 as unset.
		/// </summary>
		public int PickupDetailsFK { get { return _PickupDetailsFK; } set { _PickupDetailsFK = value; } }
		public int? UrgencyFK { get { return _UrgencyFK; } set { _UrgencyFK = value; } }
		public int? WeightRangeFK { get { return _WeightRangeFK; } set { _WeightRangeFK = value; } }
		/// <summary>
		/// Name is an auto-property with no backing field and is left out of every serialized form.
		/// </summary>
		public string Name { get; set; }
	}
}
