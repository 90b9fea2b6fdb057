/*
 * Maps a row of dbo.tbCpRiderClosing, which links a rider to a PickupSchedule row held in
 * ClosingTime and to a DaysOfWeek row. It renders that row in the same string and command forms
 * that CpRider uses. Its three parents are loaded lazily through DTO and cached in private fields.
 * ToStringUrlParameters with withParents true reads all three, and the rider parent in turn loads
 * its own patron and destination, so one call can run several lookups. The static builders share
 * the class-wide SysDataSP name, which defaults to sp_CpRiderClosing, together with the current
 * session identifiers.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCpRiderClosing", Schema = "dbo")]
    public partial class CpRiderClosing
    {
        public CpRiderClosing() {}

        public string _ModelName => "CpRiderClosing";
        public string _TableName => "tbCpRiderClosing";
        public string _SelectSQL => "sp_CpRiderClosing_S";

        /// <summary>
        /// Uses the same flattening as the other models: ampersands, quotes and newlines are
        /// removed, so the pairs run together as "EntryID=7RiderFK=2...".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters().Replace("\n", "").Replace("\"", "").Replace("&", ""); }
        /// <summary>
        /// Nests parents by default, so it can trigger up to three parent loads before quotes are
        /// inserted around the brace, comma and colon positions.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("\n", "").Replace("\"", "").Replace("}", "\"}").Replace(",", ",\"").Replace(":", "\":"); }

        /// <summary>
        /// ClosingTime is an integer key into PickupSchedule, so it follows the foreign-key rule:
        /// below 1 it is omitted, otherwise it is written as a number or, with parents, as the
        /// schedule's own string plus "~". For example, without parents, RiderFK 2, ClosingTime 0
        /// and DaysOfWeekFK 3 give
        /// "&amp;EntryID=...&amp;RiderFK=2&amp;DaysOfWeekFK=3&amp;CreatedBy=&amp;...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
             + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
             + (RiderFK < 1 ? "" : (!withParents ? ("RiderFK=" + RiderFK.ToString() + "&") : ("RiderFK=" + CpRiderRiderFK.ToStringUrlParameters(withParents) + "~"))) // Parrent
             + (ClosingTime < 1 ? "" : (withParents ? ("ClosingTime=" + PickupScheduleClosingTime.ToStringUrlParameters(withParents) + "~") : ("ClosingTime=" + ClosingTime.ToString() + "&"))) // Parrent
             + (DaysOfWeekFK < 1 ? "" : (withParents ? ("DaysOfWeekFK=" + DaysOfWeekDaysOfWeekFK.ToStringUrlParameters(withParents) + "~") : ("DaysOfWeekFK=" + DaysOfWeekFK.ToString() + "&"))) // Parrent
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
        /// Works on the form without parents and removes the separators, so no parent lookup runs.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("&", "").Replace("~", "").Replace("&", ""); }

        /// <summary>
        /// Static like CpRider's, so setting it redirects every closing command built anywhere in
        /// the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_CpRiderClosing";
        /// <summary>
        /// Builds the same paged command as CpRider.ALL, including the invariant-culture page
        /// numbers, but aimed at this class's procedure name.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)       { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=1,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")         + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_PageNumber="                       + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)     + ",@_PageSize="            + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "")                              { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=11,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                         + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }
        public static string RowLast(int id, string search = "")                               { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=12,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                          + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }
        public static string RowPrevious(int id, string search = "")                           { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=13,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                      + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }
        public static string RowNext(int id, string search = "")                               { return "DataWS.svc/Call related to sp EXEC " + SysDataSP + " @_FilterType=14,@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")        + ",@_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")        + ",@_Search=" + Utils.valNull(search)           + ",@_CurrentEntryID="                          + id.ToString(System.Globalization.CultureInfo.InvariantCulture);                 }

        [ForeignKey("RiderFK")]
        [InverseProperty("CpRiderClosingRiderFKs")]
        public virtual CpRider CpRiderRiderFK
        {
            // Reading this with a RiderFK of 1 or more runs sp_CpRider_X once and caches the first
            // row. Nested output then also loads that rider's patron and destination.
            get { return RiderFK < 1 ? null : _CpRiderRiderFK ?? (_CpRiderRiderFK = DTO.CpRider_X("EXEC sp_CpRider_X 1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1," + RiderFK.ToString()).FirstOrDefault()); }
        }

        [ForeignKey("ClosingTime")]
        [InverseProperty("CpRiderClosingClosingTimes")]
        public virtual PickupSchedule PickupScheduleClosingTime
        {
            // Runs a cached lookup through sp_PickupSchedule_X keyed by ClosingTime, and returns
            // null for a ClosingTime below 1.
            get { return ClosingTime < 1 ? null : _PickupScheduleClosingTime ?? (_PickupScheduleClosingTime = DTO.PickupSchedule_X("EXEC sp_PickupSchedule_X 1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1," + ClosingTime.ToString()).FirstOrDefault()); }
        }

        [ForeignKey("DaysOfWeekFK")]
        [InverseProperty("CpRiderClosingDaysOfWeekFKs")]
        public virtual DaysOfWeek DaysOfWeekDaysOfWeekFK
        {
            // Runs a cached lookup through sp_DaysOfWeek_X keyed by DaysOfWeekFK. A null result is
            // retried on the next read.
            get { return DaysOfWeekFK < 1 ? null : _DaysOfWeekDaysOfWeekFK ?? (_DaysOfWeekDaysOfWeekFK = DTO.DaysOfWeek_X("EXEC sp_DaysOfWeek_X 1,-1,-1,-1,-1,-1,-1,-1," + DaysOfWeekFK.ToString()).FirstOrDefault()); }
        }

        /// <summary>
        /// These stay null until their parent is first read with a key of 1 or more; afterwards
        /// they keep that object even if the key changes.
        /// </summary>
        private CpRider _CpRiderRiderFK;
        private PickupSchedule _PickupScheduleClosingTime;
        private DaysOfWeek _DaysOfWeekDaysOfWeekFK;
        /// <summary>
        /// Holds a PickupSchedule key rather than a time, and is read by PickupScheduleClosingTime.
        /// </summary>
        public int ClosingTime { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DaysOfWeekFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int RiderFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
