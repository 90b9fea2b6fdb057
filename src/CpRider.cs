/*
 * Maps a rider row of dbo.tbCpRider and turns it into strings that other code passes on: flat
 * name=value text, a JSON-like form, and command strings for DataWS.svc built around the
 * sp_CpRider procedure. The patron and destination parents are fetched through DTO the first time
 * they are read and are then kept in private fields. ToStringUrlParameters reads those parent
 * properties when asked to nest parents. The child closing and travel lists are queried again on
 * every call. The static builders read the shared SysDataSP name and the current session's user
 * and session identifiers.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCpRider", Schema = "dbo")]
    public partial class CpRider
    {
        public CpRider() {}

        /// <summary>
        /// Fixed names for the model, its table and its select procedure, exposed as read-only
        /// expression properties so every instance reports the same values.
        /// </summary>
        public string _ModelName => "CpRider";
        public string _TableName => "tbCpRider";
        public string _SelectSQL => "sp_CpRider_S";

        /// <summary>
        /// Strips newlines, quotes and every ampersand from the flat form, so the fields run
        /// together: EntryID 5 and RiderName A give "EntryID=5RiderName=ACreatedBy=...SysRef=~".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters().Replace("\n", "").Replace("\"", "").Replace("&", ""); }
        /// <summary>
        /// Nests parents by default, so calling it triggers the lazy parent loads. It then drops
        /// newlines and quotes and inserts a quote before each closing brace, after each comma and
        /// before each colon.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("\n", "").Replace("\"", "").Replace("}", "\"}").Replace(",", ",\"").Replace(":", "\":"); }

        /// <summary>
        /// Builds the flat form that every other string method starts from: a leading ampersand,
        /// one name=value&amp; pair per column and a closing tilde. Unset nullable columns and an
        /// empty RiderName or SysRef still emit an empty pair such as "CreatedBy=&amp;", and an
        /// EntryID below 1 gives "EntryID=&amp;". A foreign key below 1, however, is left out
        /// entirely. With withParents true, a set key is followed by the loaded parent's own string
        /// plus "~", so PatronFK gives "PatronFK=&amp;EntryID=...~~". Dates and numbers use the
        /// current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
             + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
             + (PatronFK < 1 ? "" : (!withParents ? ("PatronFK=" + PatronFK.ToString() + "&") : ("PatronFK=" + CpPatronPatronFK.ToStringUrlParameters(withParents) + "~"))) // Parrent
             + (string.IsNullOrEmpty(RiderName) ? "RiderName=&" : ("RiderName=" + RiderName + "&"))
             + (DestinationFK < 1 ? "" : (withParents ? ("DestinationFK=" + CpDestinationDestinationFK.ToStringUrlParameters(withParents) + "~") : ("DestinationFK=" + DestinationFK.ToString() + "&"))) // Parrent
             + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
             + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
             + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
             + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
             + "IsDeleted=" + IsDeleted.ToString() + "&"
             + "SysRowVersion=" + SysRowVersion.ToString() + "&"
             + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
             + "~"
            ;
        }

        /// <summary>
        /// Works on the form without parents and removes ampersands and tildes, leaving the pairs
        /// run together.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("&", "").Replace("~", "").Replace("&", ""); }

        /// <summary>
        /// Because this is static, the procedure name is shared by every CpRider builder in the
        /// process. It can be set from anywhere but can only be read inside this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_CpRider";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)       { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=1,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")         + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_PageNumber="                       + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)     + ",@_PageSize="            + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "")                              { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=11,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                         + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }
        public static string RowLast(int id, string search = "")                               { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=12,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                          + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }
        public static string RowPrevious(int id, string search = "")                           { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=13,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                      + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }
        public static string RowNext(int id, string search = "")                               { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=14,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                          + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }

        /// <summary>
        /// Patron parent, marked for Entity Framework as joined through PatronFK and paired with
        /// CpPatron's CpRiderPatronFKs collection.
        /// </summary>
        [ForeignKey("PatronFK")]
        [InverseProperty("CpRiderPatronFKs")]
        public virtual CpPatron CpPatronPatronFK
        {
            // A key below 1 returns null without any query. Otherwise the first row that
            // DTO.CpPatron_X returns for a command ending in PatronFK is cached, and later reads
            // reuse it even if PatronFK has changed since. A null result is not cached, so the
            // lookup runs again on the next read.
            get { return PatronFK < 1 ? null : _CpPatronPatronFK ?? (_CpPatronPatronFK = DTO.CpPatron_X("EXEC sp_CpPatron_X 1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1," + PatronFK.ToString()).FirstOrDefault()); }
        }

        [ForeignKey("DestinationFK")]
        [InverseProperty("CpRiderDestinationFKs")]
        public virtual CpDestination CpDestinationDestinationFK
        {
            // Uses the same lazy, cached lookup as the patron, keyed by DestinationFK and run
            // through sp_CpDestination_X.
            get { return DestinationFK < 1 ? null : _CpDestinationDestinationFK ?? (_CpDestinationDestinationFK = DTO.CpDestination_X("EXEC sp_CpDestination_X 1,-1,-1,-1,-1,-1,-1,-1,-1," + DestinationFK.ToString()).FirstOrDefault()); }
        }

        public virtual async Task<ICollection<CpRiderClosing>> CpRiderClosingRiderFKs(string sqlFilter = "")
        {
            // Nothing is cached here, so every call runs a new query. This rider's EntryID follows
            // the fixed run of -1 arguments, and sqlFilter is appended verbatim after a comma, so
            // the default leaves the command ending in a comma.
            return await DTO.CpRiderClosing("EXEC sp_CpRiderClosing_L 1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1," + EntryID.ToString() + ",-1," + sqlFilter);
        }

        public virtual async Task<ICollection<CpTravelFromDestination>> CpTravelFromDestinationRiderFKs(string sqlFilter = "")
        {
            // Follows the same pattern as the closing list, but with two -1 arguments between
            // EntryID and sqlFilter.
            return await DTO.CpTravelFromDestination("EXEC sp_CpTravelFromDestination_L 1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1," + EntryID.ToString() + ",-1,-1," + sqlFilter);
        }

        public virtual async Task<ICollection<CpTravelToDestination>> CpTravelToDestinationRiderFKs(string sqlFilter = "")
        {
            return await DTO.CpTravelToDestination("EXEC sp_CpTravelToDestination_L 1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1," + EntryID.ToString() + ",-1,-1," + sqlFilter);
        }

        /// <summary>
        /// Backing fields for the lazily loaded parents. They stay null until the navigation
        /// property is first read with a key of 1 or more and the lookup finds a row.
        /// </summary>
        private CpPatron _CpPatronPatronFK;
        private CpDestination _CpDestinationDestinationFK;
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DestinationFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int PatronFK { get; set; }
        public string RiderName { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
