/*
 * Maps rows of the dbo.tbCorporateOfficers table to an entity whose public properties wrap private
 * backing fields. Three navigation properties load the linked Corporate, Customer and
 * OfficerDesignation on first read through DTO lookups, then cache them. ToStringUrlParameters
 * renders every column into one string, and ToString, ToStringJson and ToStringUrl reshape that
 * output by replacing or stripping fragments. The static ALL and Row* builders produce command
 * strings that begin with the shared SysDataSP value, then the user and session ids read through
 * GetSessionValue, each with OTWB.@Y as the fallback.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using global::A;

    [System.ComponentModel.DataAnnotations.Schema.Table("tbCorporateOfficers", Schema = "dbo")]
    public partial class CorporateOfficers
    {
        // =================== NullibleFields ====================

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// The navigation getter and ToStringUrlParameters treat values below 1 as "no corporate":
        /// the getter returns null without a lookup, and the string output leaves the field out
        /// entirely.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _CorporateFK;
        /// <summary>
        /// Links to a Customer through CustomerOfficer, and values below 1 are treated as absent,
        /// the same way as CorporateFK.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _Officer;
        /// <summary>
        /// Nullable, so absence is tested with null rather than "&lt; 1". A designation id of 0
        /// would therefore still trigger a lookup.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _OfficerDesignationFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime _DateAppointed;
        /// <summary>
        /// When null, ToStringUrlParameters writes the fixed fragment OTWB.cq instead of a value,
        /// so the column still appears in the output.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateTerminated;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes;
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
        /// <summary>
        /// Always written by ToStringUrlParameters, even when it is 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _SysRef;

        /// <summary>
        /// Cache for CorporateCorporateFK. If the lookup finds no row, it stays null, so every
        /// later read runs the query again.
        /// </summary>
        private ErpWeb.Services.Models.Corporate __CorporateCorporateFK;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CorporateFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CorporateOfficersCorporateFKs")]
        public virtual ErpWeb.Services.Models.Corporate CorporateCorporateFK { get { if (CorporateFK >= 1) { ErpWeb.Services.Models.Corporate w = __CorporateCorporateFK; if (w == null) { w = __CorporateCorporateFK = DTO.Corporate_X(OTWB.jD + CorporateFK.ToString()).FirstOrDefault(); } return w; } else { return null; } } }

        private ErpWeb.Services.Models.Customer __CustomerOfficer;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Officer")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CorporateOfficersOfficers")]
        public virtual ErpWeb.Services.Models.Customer CustomerOfficer { get { if (Officer >= 1) { ErpWeb.Services.Models.Customer w = __CustomerOfficer; if (w == null) { w = __CustomerOfficer = DTO.Customer_X(OTWB.iG + Officer.ToString()).FirstOrDefault(); } return w; } else { return null; } } }

        private ErpWeb.Services.Models.OfficerDesignation __OfficerDesignationOfficerDesignationFK;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("OfficerDesignationFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CorporateOfficersOfficerDesignationFKs")]
        public virtual ErpWeb.Services.Models.OfficerDesignation OfficerDesignationOfficerDesignationFK { get { if (OfficerDesignationFK != null) { ErpWeb.Services.Models.OfficerDesignation w = __OfficerDesignationOfficerDesignationFK; if (w == null) { w = __OfficerDesignationOfficerDesignationFK = DTO.OfficerDesignation_X(OTWB.bY + OfficerDesignationFK.ToString()).FirstOrDefault(); } return w; } else { return null; } } }

        /// <summary>
        /// Static, so one value is shared by every instance and by all the ALL and Row* builders.
        /// </summary>
        private static string _SysDataSP = OTWB.B(348975);

        public string _ModelName { get { return OTWB.bZ; } }

        public string _TableName { get { return OTWB.ca; } }

        public string _SelectSQL { get { return OTWB.cb; } }

        /// <summary>The columns of the rows (as the DTO reader reads them).</summary>
        public static string Fields { get { return "EntryID, CorporateFK, Officer, OfficerDesignationFK, DateAppointed, DateTerminated, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef"; } }

        /// <summary>
        /// Uses the flat form without parents, so reading ToString never loads a related row.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace(OTWB.cc, OTWB.A1).Replace(OTWB.cd, OTWB.C5).Replace(OTWB.D1, ""); }
        /// <summary>
        /// withParents defaults to true here. Each non-absent parent is then fetched and its own
        /// full string is nested inside, so one call can trigger up to three lookups.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(OTWB.cc, OTWB.A1).Replace(OTWB.cd, OTWB.C5).Replace(OTWB.ce, OTWB.rN).Replace(OTWB.cf, OTWB.iR).Replace(OTWB.cg, OTWB.ch); }
        /// <summary>
        /// Every column appears in a fixed order. Absent keys are dropped, while null or empty
        /// nullable columns are written with their own placeholder fragment, and Notes and SysRef
        /// treat an empty string the same as null. An EntryID below 1 writes OTWB.B(15109) instead
        /// of a value. Dates and numbers go through plain ToString, so they use the current
        /// culture, unlike the builders below, which use the invariant culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return OTWB.C5 + (EntryID < 1 ? OTWB.B(15109) : OTWB.ci + EntryID.ToString() + OTWB.D1) + (CorporateFK < 1 ? "" : (withParents ? OTWB.cj + CorporateCorporateFK.ToStringUrlParameters(withParents) + OTWB.hF : OTWB.ck + CorporateFK.ToString() + OTWB.D1)) + (Officer < 1 ? "" : (withParents ? OTWB.cl + CustomerOfficer.ToStringUrlParameters(withParents) + OTWB.hF : OTWB.cm + Officer.ToString() + OTWB.D1)) + (OfficerDesignationFK == null ? "" : (withParents ? OTWB.cn + OfficerDesignationOfficerDesignationFK.ToStringUrlParameters(withParents) + OTWB.hF : OTWB.co + OfficerDesignationFK.ToString() + OTWB.D1)) + OTWB.cp + DateAppointed.ToString() + OTWB.D1 + (DateTerminated == null ? OTWB.cq : OTWB.cr + DateTerminated.ToString() + OTWB.D1) + (string.IsNullOrEmpty(Notes) ? OTWB.cs : OTWB.ct + Notes + OTWB.D1) + (CreatedBy == null ? OTWB.cu : OTWB.cv + CreatedBy.ToString() + OTWB.D1) + (CreatedOn == null ? OTWB.cw : OTWB.cx + CreatedOn.ToString() + OTWB.D1) + (UpdatedBy == null ? OTWB.cy : OTWB.cz + UpdatedBy.ToString() + OTWB.D1) + (UpdatedOn == null ? OTWB.c0 : OTWB.c1 + UpdatedOn.ToString() + OTWB.D1) + OTWB.c2 + IsDeleted.ToString() + OTWB.c3 + SysRowVersion.ToString() + OTWB.D1 + (string.IsNullOrEmpty(SysRef) ? OTWB.c4 : OTWB.c5 + SysRef + OTWB.D1) + OTWB.c6; }

        /// <summary>
        /// Strips the opening OTWB.C5, the closing OTWB.c6 and every OTWB.D1 that follows a value,
        /// leaving only the fragments and raw values.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace(OTWB.C5, "").Replace(OTWB.c6, "").Replace(OTWB.D1, ""); }

        /// <summary>
        /// Passes the search text through valNull, then appends the page number and size in
        /// invariant form. With the defaults, that is search "", page 1 and 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Shares the ALL prefix and search step, but appends the OTWB.B(16506) fragment and the
        /// row id instead of paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same as RowFirst except for the OTWB.B(16535) fragment placed before the id.
        /// </summary>
        public static string RowLast(int id, string search = "") { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same as RowFirst except for the OTWB.B(16562) fragment placed before the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same as RowFirst except for the OTWB.B(16597) fragment placed before the id.
        /// </summary>
        public static string RowNext(int id, string search = "") { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public int CorporateFK { get { return _CorporateFK; } set { _CorporateFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateAppointed { get { return _DateAppointed; } set { _DateAppointed = value; } }
        public DateTime? DateTerminated { get { return _DateTerminated; } set { _DateTerminated = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int Officer { get { return _Officer; } set { _Officer = value; } }
        public int? OfficerDesignationFK { get { return _OfficerDesignationFK; } set { _OfficerDesignationFK = value; } }
        /// <summary>
        /// Assigning this changes the command prefix for every later call of ALL and the Row*
        /// builders across all instances.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
