/*
 * Maps a dbo.tbBuildingType row to an entity that writes its fields as slash-separated
 * "?_Name=value" text, reshapes that text for display, script and URL output, and builds exec
 * strings for a stored procedure that lists rows or steps from a given id. The static SysDataSP
 * names the procedure for every BuildingType builder and is shared process-wide, while
 * BuildingType_Search keeps its own copy per instance and builds a filtered 'all' call. Child
 * PlotBuilding rows are loaded by filtering on this entity's EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbBuildingType", Schema = "dbo")]
    public partial class BuildingType
    {
        public BuildingType()
        {

        }

        public string _ModelName { get { return "BuildingType"; } }
        public string _TableName { get { return "tbBuildingType"; } }
        public string _SelectSQL { get { return "select BuildingTypeEntryID,BuildingTypeName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion from dbo.tbBuildingType"; } }

        public override string ToString()
        {
            // Since the base text holds no quotes unless values do, the last Replace does most of
            // the work by removing every slash, including any in dates formatted by the current
            // culture: EntryID 5, name "Shed" becomes
            // "?_EntryID=5?_BuildingTypeName=Shed?_CreatedBy=...".
            return ToStringUrlParameters().Replace("\":", "\"' : ").Replace("\",", "', \"").Replace("/", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Rewrites quote-colon and quote-comma pairs and turns "null," and "false," into
            // fallback expressions; only text that actually contains these patterns changes.
            return ToStringUrlParameters(withParents).Replace("\":", "\"' : ").Replace("\",", "', \"").Replace("\",", "\", \"").Replace("null,", "null || \"\",").Replace("false,", "false || 0,");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string sSearch = "/";
            // An EntryID below 1, such as 0 on an unsaved row, renders as "?_EntryID=/".
            sSearch += "?_EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "/";
            sSearch += "?_BuildingTypeName=" + ((string.IsNullOrEmpty(BuildingTypeName)) ? "" : BuildingTypeName) + "/";
            sSearch += "?_CreatedBy=" + ((!CreatedBy.HasValue) ? "" : CreatedBy.ToString()) + "/";
            // DateTime values use the current culture's format, so output varies between servers.
            sSearch += "?_CreatedOn=" + ((!CreatedOn.HasValue) ? "" : CreatedOn.ToString()) + "/";
            sSearch += "?_UpdatedBy=" + ((!UpdatedBy.HasValue) ? "" : UpdatedBy.ToString()) + "/";
            sSearch += "?_UpdatedOn=" + ((!UpdatedOn.HasValue) ? "" : UpdatedOn.ToString()) + "/";
            // IsDeleted and SysRowVersion are non-nullable and are always written; bool renders as
            // "True" or "False".
            sSearch += "?_IsDeleted=" + IsDeleted + "/";
            sSearch += "?_SysRowVersion=" + SysRowVersion + "/";
            return sSearch;

        }

        public string ToStringUrl()
        {
            // "?_EntryID=5/?_BuildingTypeName=Shed/" becomes "EntryID=5BuildingTypeName=Shed".
            return ToStringUrlParameters().Replace("/", "").Replace("?_", "").Replace("/", "");

        }

        public virtual async Task<ICollection<PlotBuilding>> PlotBuildingBuildingTypeFKs(string sqlFilter = "")
        {
            // EntryID 7 with filter "IsDeleted = 0" gives "BuildingTypeEntryID = 7 AND (IsDeleted
            // = 0)"; the parentheses keep an OR in the filter from escaping the key condition.
            return await PlotBuilding.SelectWhere("BuildingTypeEntryID = " + this.EntryID.ToString(CultureInfo.InvariantCulture) + "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));

        }

        private static string _SysDataSP = "sp_BuildingType";
        /// <summary>
        /// The setter is public but the getter private, so setting it redirects every static
        /// builder below for all callers.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Argument order: action, null, session user id defaulting to "0", quoted session id,
            // eight nulls, search, page number, page size.
            return "exec " + SysDataSP + " 'all',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The navigation builders share this layout, passing null for both paging slots and
            // the id last; only the action word differs.
            return "exec " + SysDataSP + " 'first',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'last',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'previous',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'next',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public string BuildingTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BuildingType_Search
    {
        public BuildingType_Search()
        {

        }

        private string _SysDataSP = "sp_BuildingType";
        /// <summary>
        /// Per instance, unlike the static copy; the Bind Exclude keeps model binding from setting
        /// it from request data.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // Passes only the two id bounds and the name after the session values; a null bound
            // reaches valNull as null through the ?. operator.
            return "exec " + SysDataSP + " 'all',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + "," + Utils.valNull(EntryID_1?.ToString(), true) + "" + "," + Utils.valNull(EntryID_2?.ToString(), true) + "" + "," + Utils.valNull(BuildingTypeName_1, false) + "";

        }
        public string BuildingTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
