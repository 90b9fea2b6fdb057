/*
 * Maps rows of tbStaffAttendanceAttachmentType to a class and builds strings from it: JSON-like
 * text of its fields, and EXEC statements for a stored procedure named by the SysDataSP prefix
 * plus STAFFATTENDANCEATTACHMENTTYPE_DT. ToString, ToStringJson and ToStringUrl all start from the
 * ToStringUrlParameters output and differ only in which characters they strip or swap afterwards.
 * Every statement builder passes the user ID and session ID read through Utils.GetSessionValue.
 * The search class turns whichever of its filter properties are set into extra parameters for the
 * same procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{ 
    [Table("tbStaffAttendanceAttachmentType", Schema = "dbo")]
    public partial class StaffAttendanceAttachmentType 
    {
        /// <summary>
        /// Primary key. ToStringUrlParameters treats values below 1 as unset and leaves the field
        /// out, and StaffAttendanceAttachmentAttachmentTypes matches attachments on it.
        /// </summary>
        public int EntryID { get; set; }
        public string StaffAttendanceAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        private static string __T = "StaffAttendanceAttachmentType";

        public string _ModelName { get { return "StaffAttendanceAttachmentType"; } }
        public string _TableName { get { return "tbStaffAttendanceAttachmentType"; } }
        /// <summary>
        /// Lists every mapped column in declaration order, with no WHERE or ORDER BY clause.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [EntryID],[StaffAttendanceAttachmentTypeName],[IsRequired],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion] FROM tbStaffAttendanceAttachmentType"; } } 

        public override string ToString()
        {
            // Turns double quotes into single quotes and drops braces and every comma, including
            // commas inside the name. The ToStringUrlParameters sample becomes
            // 'EntryID':3'StaffAttendanceAttachmentTypeName':'Doc''IsRequired':true'IsDeleted':false'SysRowVersion':7.
            return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "").Replace("}", "").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Quotes are first turned into single quotes and then removed along with the braces,
            // while commas stay. The sample gives
            // EntryID:3,StaffAttendanceAttachmentTypeName:Doc,IsRequired:true,IsDeleted:false,SysRowVersion:7,
            // with the trailing comma kept.
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("}", "").Replace(":", ":").Replace(",", ",").Replace("'", "");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            // Builds a JSON-like object. EntryID below 1, an empty name and each null audit field
            // are left out, while IsRequired, IsDeleted and SysRowVersion always appear, with the
            // booleans lowercased. Every member ends in a comma, so a trailing comma sits before
            // the closing brace. Text is inserted as it is, and dates use the current culture's
            // DateTime format without quotes. EntryID 3, name Doc, IsRequired true, IsDeleted
            // false and SysRowVersion 7 give
            // {"EntryID":3,"StaffAttendanceAttachmentTypeName":"Doc","IsRequired":true,"IsDeleted":false,"SysRowVersion":7,}.
            return "{" +  
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + "," ) + 
                (string.IsNullOrEmpty(StaffAttendanceAttachmentTypeName) ? "" : "\"StaffAttendanceAttachmentTypeName\":\"" + StaffAttendanceAttachmentTypeName + "\"," ) + 
                "\"IsRequired\":" + IsRequired.ToString().ToLower() + "," + 
                (!CreatedBy.HasValue ? "" : "\"CreatedBy\":" + CreatedBy.ToString() + "," ) + 
                (!CreatedOn.HasValue ? "" : "\"CreatedOn\":" + CreatedOn.ToString() + "," ) + 
                (!UpdatedBy.HasValue ? "" : "\"UpdatedBy\":" + UpdatedBy.ToString() + "," ) + 
                (!UpdatedOn.HasValue ? "" : "\"UpdatedOn\":" + UpdatedOn.ToString() + "," ) + 
                "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," + 
                "\"SysRowVersion\":" + SysRowVersion.ToString() + "," + 
                "}";
        }

        public string ToStringUrl()
        {
            // Keeps the double quotes but drops braces and commas, commas inside the name
            // included. The sample gives "EntryID":3"StaffAttendanceAttachmentTypeName":"Doc"...
            // run together.
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }

        public virtual async Task<ICollection<StaffAttendanceAttachment>> StaffAttendanceAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Adds EntryID as the key of StaffAttendanceAttachment to the shared
            // IdPrimaryKeyValues list only when no entry for it exists yet, so repeated calls
            // never add duplicates.
            if (IdPrimaryKeyValuesClass.IdPrimaryKeyValues.Count(x => x.Key == "StaffAttendanceAttachment") == 0) IdPrimaryKeyValuesClass.IdPrimaryKeyValues.Add(new ItemsPrimaryKey("StaffAttendanceAttachment", "EntryID")); string __EntryID = IdPrimaryKeyValuesClass.IdPrimaryKeyValues.Where(x => x.Key == "StaffAttendanceAttachment").Select(x => x.ItemPrimaryKey).FirstOrDefault();
            // Loads attachments whose AttachmentType equals this row's EntryID, with sqlFilter
            // appended through Utils.GetSQLWhere. With EntryID 3 the first condition reads
            // A.[AttachmentType] = 3.
            return await DTO.StaffAttendanceAttachment(Utils.GetSQLWhere("A.[AttachmentType] = " + EntryID.ToString()) + Utils.GetSQLWhere(sqlFilter));
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENTTYPE_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENTTYPE_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENTTYPE_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENTTYPE_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENTTYPE_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffAttendanceAttachmentType_Search
    {
        public Nullable<int> EntryID_1 { get; set; }
        public string StaffAttendanceAttachmentTypeName_1 { get; set; }
        public Nullable<bool> IsRequired_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public string StaffAttendanceAttachmentTypeName_2 { get; set; }
        public Nullable<bool> IsRequired_2 { get; set; }

        private string _ModelName = "StaffAttendanceAttachmentType";
        public StaffAttendanceAttachmentType_Search() { }

        public string Search()
        {
            // Uses this instance's SysDataSP, which model binding never fills because of the Bind
            // Exclude attribute. Each filter is added only when set, so an empty search yields
            // just the two session parameters. An empty name still counts as set, since only null
            // is skipped.
            return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENTTYPE_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (StaffAttendanceAttachmentTypeName_1 == null ? "" : ",@StaffAttendanceAttachmentTypeName_1=" + Utils.valNull(StaffAttendanceAttachmentTypeName_1)) +
                (!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
