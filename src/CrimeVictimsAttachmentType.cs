/*
 * Maps a row of dbo.tbCrimeVictimsAttachmentType and gives several ways to turn it into text.
 * ToString, ToStringJson and ToStringUrl are all rewrites of the query string that
 * ToStringUrlParameters builds. The static ALL and Row* methods do not run anything. They return
 * "exec" command text for the procedure named in the static SysDataSP, which all instances share,
 * passing the current session's user and session ids first. CrimeVictimsAttachmentAttachmentTypes
 * loads the attachment rows whose AttachmentTypeFK equals this row's EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Collections;
using System.Globalization;


namespace ErpWeb.Services.Models

{
    [Table("tbCrimeVictimsAttachmentType", Schema = "dbo")]
    public partial class CrimeVictimsAttachmentType
    {
        private static string _searchModelName = "CrimeVictimsAttachmentType_Search";

        public string _ModelName { get { return "CrimeVictimsAttachmentType"; } }

        public string _TableName { get { return "tbCrimeVictimsAttachmentType"; } }

        /// <summary>
        /// Sets day-month-year date parsing, then selects the table's columns through the CTE b0.
        /// Rows with IsDeleted null count as not deleted, and only rows with IsDeleted 0 or null
        /// are returned.
        /// </summary>
        public string _SelectSQL { get { return @" set dateformat dmy 
;
with
	b0 as (
		select tbCrimeVictimsAttachmentType.EntryID,tbCrimeVictimsAttachmentType.EntryKey,tbCrimeVictimsAttachmentType.CrimeVictimsAttachmentTypeName,tbCrimeVictimsAttachmentType.IsRequired,tbCrimeVictimsAttachmentType.CreatedBy,tbCrimeVictimsAttachmentType.CreatedOn,tbCrimeVictimsAttachmentType.UpdatedBy,tbCrimeVictimsAttachmentType.UpdatedOn,tbCrimeVictimsAttachmentType.SysEntityTypeId,tbCrimeVictimsAttachmentType.IsDeleted,tbCrimeVictimsAttachmentType.SysRowVersion
		FROM dbo.tbCrimeVictimsAttachmentType as tbCrimeVictimsAttachmentType
		WHERE coalesce(tbCrimeVictimsAttachmentType.IsDeleted,0)=0 
	)
select *
from b0 "; } }

        public override string ToString()
        {
			// Drops the leading "?" and turns every "&" into ",", so the text keeps a trailing
			// comma, e.g. "EntryID=5,IsRequired=False,...,SysRowVersion=0,".
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", ",");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Example: EntryID 5 and name X give
            // {"row":{"EntryID":"5","CrimeVictimsAttachmentTypeName":"X","IsRequired":"False","IsDeleted":"False","SysRowVersion":"0"}},
            // with every value quoted as a string. TrimEnd removes the final "&" so no empty pair
            // is left.
            return this.ToStringUrlParameters(withParents).TrimEnd('&')
            .Replace("?", "{\"row\":{\"")
            .Replace("&", "\",\"")
            .Replace("=", "\":\"") + "\"}}";
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID is written only when it is 1 or more, the name only when non-empty, and the
            // nullable audit fields only when they have a value. IsRequired, IsDeleted and
            // SysRowVersion are always written, with bools as "True"/"False". Each pair ends in
            // "&".
            return "?" +
                    ((EntryID >= 1) ? "EntryID=" + EntryID.ToString()+ "&" : "") +
                    ((string.IsNullOrEmpty(CrimeVictimsAttachmentTypeName)) ? "" : "CrimeVictimsAttachmentTypeName=" + CrimeVictimsAttachmentTypeName+ "&") +
                    ("IsRequired=" + IsRequired.ToString()+ "&") +
                    ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString()+ "&") +
                    ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString()+ "&") +
                    ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString()+ "&") +
                    ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString()+ "&") +
                    ("IsDeleted=" + IsDeleted.ToString()+ "&") +
                    ("SysRowVersion=" + SysRowVersion.ToString()+ "&") +
                    "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("EntryID=,", "").Replace("&", "");
        }


        public virtual async Task<ICollection<CrimeVictimsAttachment>> CrimeVictimsAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Throws before any query when CRUD.IsFilterCondition rejects the extra filter.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // With EntryID 7 and filter "x=1" the condition is "[AttachmentTypeFK]=7 and x=1". An
            // empty filter leaves only the key match.
            return await DTO.CrimeVictimsAttachment("[AttachmentTypeFK]=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page number and size use invariant culture, e.g. page 2 of 25 appends
            // ",@SQLPage=2,@SQLPageSize=25". The search text goes through valNull.
            return "exec " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@SQLPage=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@SQLPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext share the same prefix and differ only in
            // the named parameter that carries id: @findFirst, @findLast, @findPrevious or
            // @findNext.
            return "exec " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@findFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@findLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@findPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@findNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CrimeVictimsAttachmentTypeName { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Static, so one procedure name serves every instance. Each command builder inserts it
        /// right after "exec ".
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
