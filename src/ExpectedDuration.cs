using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;


#pragma warning disable CA1303 // Do not pass literals as localized parameters

namespace ErpWeb.Services.Models
{
    [Table("tbExpectedDuration", Schema = "dbo")]
    public partial class ExpectedDuration
	{
        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public int EntryID { get; set; }
        public string ExpectedDurationName { get; set; }
        public int? ExpectedMinutes { get; set; }
        public int? ExpectedHours { get; set; }
        public int? ExpectedDays { get; set; }
        public int? ExpectedWeeks { get; set; }
        public int? ExpectedMonths { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public string _ModelName { get { return "ExpectedDuration"; } }
        public string _TableName { get { return "tbExpectedDuration"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbExpectedDuration]"; } }
        #endif

        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public override string ToString()
        {
            // Every '&' is removed here, so the parameters run together with no separator, and any
            // "%20" becomes a space. This suits display only.
            return ToStringUrlParameters().Replace("[^0-9a-zA-Z&=/]", "").Replace("%20", " ").Replace("&", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
           // '=' becomes ':' and each space is prefixed with "@@". For example, "&ExpectedHours=2"
           // becomes "&ExpectedHours:2". This model has no parent, so withParents changes nothing.
           return ToStringUrlParameters(withParents).Replace("[^0-9a-zA-Z&=/]", "").Replace("%20", " ").Replace("?&", "").Replace("=", ":").Replace(" ", "@@ ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each duration part is written only when it is set, and zero is kept.
            // ExpectedDurationName is skipped when empty. IsDeleted and SysRowVersion are always
            // written. Dates use the current culture's format.
            return
             ((true) ? "" : "") +
			(EntryID == null || EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
			(string.IsNullOrEmpty(ExpectedDurationName) ? "" : "&ExpectedDurationName=" + ExpectedDurationName + "") +
			(ExpectedMinutes == null ? "" : "&ExpectedMinutes=" + ExpectedMinutes.ToString() + "") +
			(ExpectedHours == null ? "" : "&ExpectedHours=" + ExpectedHours.ToString() + "") +
			(ExpectedDays == null ? "" : "&ExpectedDays=" + ExpectedDays.ToString() + "") +
			(ExpectedWeeks == null ? "" : "&ExpectedWeeks=" + ExpectedWeeks.ToString() + "") +
			(ExpectedMonths == null ? "" : "&ExpectedMonths=" + ExpectedMonths.ToString() + "") +
			(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
			(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
			(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
			(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
			 "&IsDeleted=" + IsDeleted.ToString() + 
			 "&SysRowVersion=" + SysRowVersion.ToString() + 
			 "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

		/// <summary>
		/// Returns null rather than an empty collection when EntryID is below 1, so callers must
		/// check for null. The extra SQL filter is appended after an '&amp;' following the id. For
		/// example, id 7 with filter "x" gives "7&amp;x", and an empty filter gives "7&amp;".
		/// </summary>
		#if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
		public virtual async System.Threading.Tasks.Task<ICollection<VehicleParking>> VehicleParkingExpectedDurationFKs(string sqlFilter = "")
        {
            return EntryID < 1 ? null : await DTO.VehicleParking_GBy_ExpectedDurationFK("" + EntryID.ToString() + "&" + sqlFilter);
        }
		#endif

        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Every request carries the session user and session id. Page numbers use the
            // invariant culture so they format the same under any UI culture.
            return DTO._api_request + SysDataSP + "/ALL" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&PageNo="+ pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize="+ pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // id is the current row the navigation starts from. Pass the same search text that was
            // used for the list so the move stays within the filtered rows.
            return DTO._api_request + SysDataSP + "/RowFirst" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public static string RowLast(int id, string search = "")
        {
            return DTO._api_request + SysDataSP + "/RowLast" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public static string RowPrevious(int id, string search = "")
        {
            return DTO._api_request + SysDataSP + "/RowPrevious" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public static string RowNext(int id, string search = "")
        {
            return DTO._api_request + SysDataSP + "/RowNext" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif
    }
}
