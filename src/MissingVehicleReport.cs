/*
 * Represents one row of tbMissingVehicleReport and turns it into text for URLs, JSON and the
 * database. Private backing fields hold the column values, and the plain properties at the end
 * read and write them without checks. The string builders all go through ToStringUrlParameters.
 * That method can pull in the linked vehicle, reporter and location records through lazily loaded
 * parent properties, which query DTO on first use and cache any row they find. Static API methods
 * build command text for the stored procedure named in the shared SysDataSP, passing the current
 * session's user and session ids.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbMissingVehicleReport", Schema = "dbo")]
    public partial class MissingVehicleReport
    {
        #region Scalar properties
        /// <summary>
        /// Backing fields are hidden from the debugger. They are reached through the public
        /// properties near the end of the class, so a debugger shows each value once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _VehicleFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _ReportedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _MissingDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MissingLocation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PoliceReportDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _RecoveryDate;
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
        private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        #endregion
        #region Supporting Members
        public string _ModelName { get { return "MissingVehicleReport"; } }
        public string _TableName { get { return "tbMissingVehicleReport"; } }
        public string _SelectSQL { get { return "SELECT EntryID, VehicleFK, ReportedBy, MissingDate, MissingLocation, PoliceReportDate, RecoveryDate, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbMissingVehicleReport"; } }

        /// <summary>
        /// Serializes without parents, so foreign keys appear as numbers. It turns the leading "?"
        /// into "&amp;", strips the model name and double quotes, and so produces text like
        /// "&amp;EntryID7&amp;MissingDate...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "&").Replace("MissingVehicleReport", "").Replace(@"""", "");
        }

        /// <summary>
        /// Here withParents defaults to true, so serializing can run database queries through the
        /// parent properties. Spaces become %20 and "+" becomes %2b, so those survive inside a URL.
        /// Each "/" is swapped for the literal word "slash".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("MissingVehicleReport", "").Replace(@" ", "%20").Replace("+", "%2b").Replace(@"/", "slash");
        }

        /// <summary>
        /// Each column is written as its name followed directly by its value, with no "=" sign
        /// between them. If EntryID is below 1, or a nullable column is null, only the bare name is
        /// written. A foreign key below 1 is left out entirely. For example, EntryID 7, VehicleFK 0
        /// and ReportedBy 3 without parents give "?EntryID7&amp;ReportedBy3&amp;MissingDate...".
        /// With parents, each key of 1 or more is replaced by the parent's own serialization in
        /// brackets, built recursively. That parent lookup must find a row, because its result is
        /// used directly. Dates use the current culture's ToString format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?" +
(EntryID < 1 ? @"EntryID&" : @"EntryID" + EntryID.ToString() + @"&") +
(VehicleFK < 1 ? "" : withParents ? @"VehicleFK[" + VehicleVehicleFK.ToStringUrlParameters(withParents) + @"]&" : @"VehicleFK" + VehicleFK.ToString() + @"&") +
(ReportedBy < 1 ? "" : withParents ? @"ReportedBy[" + NoncorporateReportedBy.ToStringUrlParameters(withParents) + @"]&" : @"ReportedBy" + ReportedBy.ToString() + @"&") +
@"MissingDate" + MissingDate.ToString() + @"&" +
(MissingLocation < 1 ? "" : withParents ? @"MissingLocation[" + AddressLocationMissingLocation.ToStringUrlParameters(withParents) + @"]&" : @"MissingLocation" + MissingLocation.ToString() + @"&") +
(!PoliceReportDate.HasValue ? @"PoliceReportDate&" : @"PoliceReportDate" + PoliceReportDate.ToString() + @"&") +
(!RecoveryDate.HasValue ? @"RecoveryDate&" : @"RecoveryDate" + RecoveryDate.ToString() + @"&") +
(!CreatedBy.HasValue ? @"CreatedBy&" : @"CreatedBy" + CreatedBy.ToString() + @"&") +
(!CreatedOn.HasValue ? @"CreatedOn&" : @"CreatedOn" + CreatedOn.ToString() + @"&") +
(!UpdatedBy.HasValue ? @"UpdatedBy&" : @"UpdatedBy" + UpdatedBy.ToString() + @"&") +
(!UpdatedOn.HasValue ? @"UpdatedOn&" : @"UpdatedOn" + UpdatedOn.ToString() + @"&") +
@"IsDeleted" + IsDeleted.ToString() + @"&" +
@"SysRowVersion" + SysRowVersion.ToString() + @"&" +
(string.IsNullOrEmpty(SysRef) ? @"SysRef" : @"SysRef" + SysRef + @"&") +
@"";
        }

        /// <summary>
        /// Drops every "?", "&amp;" and double quote, leaving the names and values run together in
        /// one string.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(@"""", "");
        }

        /// <summary>
        /// The caller's filter must pass CRUD.IsFilterCondition first, or a plain Exception is
        /// thrown before any query runs. A non-empty filter is joined to the key match with AND.
        /// Results are not cached, so every call queries again.
        /// </summary>
        public async virtual Task<ICollection<MissingVehicleReportAttachment>> MissingVehicleReportAttachmentMissingVehicleReportFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.MissingVehicleReportAttachment("SELECT * FROM tbMissingVehicleReportAttachment WHERE MissingVehicleReportFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }

        /// <summary>
        /// Cache for the vehicle lookup; null means it has not been loaded yet, or no row was
        /// found.
        /// </summary>
        private Vehicle _VehicleVehicleFK;
        [ForeignKey("VehicleFK")]
        [InverseProperty("MissingVehicleReportVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                // A key below 1 returns null without any query. Otherwise the first access loads
                // the first row whose EntryID matches. If no row matches, the cache stays null and
                // the next access queries again.
                if (VehicleFK < 1) return null;
                if (_VehicleVehicleFK == null)
                    _VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault();
                return _VehicleVehicleFK;
            }
        }

        /// <summary>
        /// Cache for the reporter lookup, filled by the getter below in the same way as the vehicle
        /// cache.
        /// </summary>
        private Noncorporate _NoncorporateReportedBy;
        [ForeignKey("ReportedBy")]
        [InverseProperty("MissingVehicleReportReportedBys")]
        public virtual Noncorporate NoncorporateReportedBy
        {
            get
            {
                // Same lazy pattern as the vehicle lookup, keyed on ReportedBy against
                // tbNoncorporate.
                if (ReportedBy < 1) return null;
                if (_NoncorporateReportedBy == null)
                    _NoncorporateReportedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ReportedBy.ToString()).FirstOrDefault();
                return _NoncorporateReportedBy;
            }
        }

        /// <summary>
        /// Cache for the location lookup, filled by the getter below.
        /// </summary>
        private AddressLocation _AddressLocationMissingLocation;
        [ForeignKey("MissingLocation")]
        [InverseProperty("MissingVehicleReportMissingLocations")]
        public virtual AddressLocation AddressLocationMissingLocation
        {
            get
            {
                // Same lazy pattern, keyed on MissingLocation against tbAddressLocation.
                if (MissingLocation < 1) return null;
                if (_AddressLocationMissingLocation == null)
                    _AddressLocationMissingLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + MissingLocation.ToString()).FirstOrDefault();
                return _AddressLocationMissingLocation;
            }
        }
        #endregion
        #region API

        private static string selectSQL = "spMissingVehicleReport";
        /// <summary>
        /// Builds a call to SysDataSP with '*', then the quoted session user id and session id,
        /// then the search text through Utils.valNull. The page number and page size come last.
        /// They use the invariant culture, so pageNo 2 and pageSize 25 always render as ",2,25". If
        /// SysDataSP is null, the text simply starts with a space, because C# treats a null string
        /// as empty here.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " '*','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same argument layout as ALL, with the row id in place of the paging pair.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " '*','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same text as RowFirst for the given id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " '*','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same text as RowFirst for the given id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " '*','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same text as RowFirst for the given id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " '*','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime MissingDate { get { return _MissingDate; } set { _MissingDate = value; } }
        public int MissingLocation { get { return _MissingLocation; } set { _MissingLocation = value; } }
        public DateTime? PoliceReportDate { get { return _PoliceReportDate; } set { _PoliceReportDate = value; } }
        public DateTime? RecoveryDate { get { return _RecoveryDate; } set { _RecoveryDate = value; } }
        public int ReportedBy { get { return _ReportedBy; } set { _ReportedBy = value; } }
        /// <summary>
        /// Static, so a single procedure name is shared by every instance and every request. It
        /// must be set before any API method is called.
        /// </summary>
        public static string SysDataSP { get; set; }
        public int VehicleFK { get { return _VehicleFK; } set { _VehicleFK = value; } }
        // Columns BusinessLogic.MembershipCategory-MissingVehicleReport.cs reads on MissingVehicleReport.
        public int? AffidavitFK { get; set; }
        public string LicensePlate { get; set; }
    }
}
