/*
 * Maps a row of tbPlotBuilding to an object and turns it into text forms and SQL strings.
 * ToStringUrlParameters builds the base key=value text, and ToString, ToStringJson and ToStringUrl
 * each derive from it by string replacement. The two parent properties load their row through DTO
 * on first read and keep it in a private field, which ToStringUrlParameters reads when parents are
 * asked for. The static builders share SysDataSP and session values to form EXEC commands, while
 * SelectWhere runs a checked filter through DTO.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    //The model class for the generated c# class PlotBuilding from table tbPlotBuilding
    [Table("tbPlotBuilding", Schema = "dbo")]
    public partial class PlotBuilding
    {
        /// <summary>
        /// Caches for the lazily loaded parents; each stays null until its property is first read
        /// with a key of 1 or more and a row is found.
        /// </summary>
        private PlotOwnershipChange _PlotOwnershipChangeFK;
        private BuildingType _BuildingTypeFK;

        public PlotBuilding()
        {
        }

        public string _ModelName { get { return nameof(PlotBuilding); } }
        public string _TableName { get { return "tbPlotBuilding"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbPlotBuilding"; } }

        public override string ToString()
        {
            // The ownership key loses its prefix, the building type key's whole prefix becomes a
            // question mark, and every ampersand is dropped, so fields run together; for EntryID 5
            // and keys 3 and 2 the text starts
            // ?EntryID=5PlotOwnershipChangeFK=3?2BuildingValuation=.
            return ToStringUrlParameters(false)
                   .Replace("&PlotOwnershipChange.PlotOwnershipChangeFK=", "&PlotOwnershipChangeFK=")
                   .Replace("&BuildingType.BuildingTypeFK=", "?")
                   .Replace("&", "");
        }

        //Create a JSON string from the parameters
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                   .Replace("&PlotOwnershipChange.PlotOwnershipChangeFK=", "&PlotOwnershipChangeFK=")
                   .Replace("&BuildingType.BuildingTypeFK=", "?")
                   .Replace("EntryID=", "\"EntryID\":").Replace("\\u0026", ",").Replace("\\u003d", ":");
        }

        //Prepare the url parameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every field ends with an ampersand, so the text always ends in one. A key of 0 or
            // below drops its part; with withParents the parent's own text, leading question mark
            // included, is nested instead of the key, so the parent row must exist or the call on
            // the null result throws. Months below 1, null dates and null users print empty, a
            // null or empty SysRef is left out, decimals and dates follow the current culture and
            // IsDeleted prints True or False. A new object gives
            // ?EntryID=0&BuildingValuation=0&ConstructionDurationMonths=&...
            string urlParams = "?" +
                "EntryID=" + (EntryID > 0 ? EntryID.ToString() + "&" : "0&") +
                (PlotOwnershipChangeFK <= 0 ? "" : withParents ? "PlotOwnershipChange.PlotOwnershipChangeFK=" + PlotOwnershipChangePlotOwnershipChangeFK.ToStringUrlParameters(withParents) +"&" : "PlotOwnershipChange.PlotOwnershipChangeFK=" + PlotOwnershipChangeFK.ToString() + "&") +
                (BuildingTypeFK <= 0 ? "" : withParents ? "BuildingType.BuildingTypeFK=" + BuildingTypeBuildingTypeFK.ToStringUrlParameters(withParents) +"&" : "BuildingType.BuildingTypeFK=" + BuildingTypeFK.ToString() + "&") +
                "BuildingValuation=" + (BuildingValuation == 0 ? "0" : BuildingValuation.ToString()) + "&" +
                "ConstructionDurationMonths=" + (ConstructionDurationMonths < 1 ? "" : ConstructionDurationMonths.ToString()) + "&" +
                "ConstructionStartDate=" + (ConstructionStartDate == null ? "" : ConstructionStartDate.ToString()) + "&" +
                "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
            return urlParams;
        }
        public string ToStringUrl()
        {
            // Removing every question mark and ampersand leaves the name=value pairs joined with
            // nothing between them.
            string _u = ToStringUrlParameters(false).Replace("?", "");
            return _u.Replace("&", "");
        }
        //A foreign key field for a table
        [ForeignKey("PlotOwnershipChangeFK")]
        [InverseProperty("PlotBuildingPlotOwnershipChangeFKs")] //InverseProperty-PK table has access to child table so can be used to change icollection variable names
        public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnershipChangeFK
        {
            // A key below 1 returns null with no query. Otherwise the first row found is cached
            // and returned on later reads, even if PlotOwnershipChangeFK changes afterwards; when
            // no row is found the cache stays null and the lookup repeats on the next read.
            get { return PlotOwnershipChangeFK < 1 ? null : _PlotOwnershipChangeFK ?? (_PlotOwnershipChangeFK = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID=" + PlotOwnershipChangeFK.ToString()).FirstOrDefault()); }
        }
        [ForeignKey("BuildingTypeFK")]
        [InverseProperty("PlotBuildingBuildingTypeFKs")] //InverseProperty-PK table has access to child table so can be used to change icollection variable names
        public virtual BuildingType BuildingTypeBuildingTypeFK
        {
            // Same lazy load and cache rule as the ownership parent, keyed on BuildingTypeFK
            // against tbBuildingType.
            get { return BuildingTypeFK < 1 ? null : _BuildingTypeFK ?? (_BuildingTypeFK = DTO.BuildingType_X("SELECT * FROM tbBuildingType WHERE EntryID=" + BuildingTypeFK.ToString()).FirstOrDefault()); }
        }

        //When an existing table has a field that refers to this table
        public virtual async Task<ICollection<PlotBuildingFinancing>> PlotBuildingFinancingPlotBuildingFKs(string sqlFilter = "") { return await DataHelper.ObjectListAsync<PlotBuildingFinancing>(null, "PlotBuildingFK", EntryID, sqlFilter); }

        /// <summary>
        /// Static, so one value serves every instance and all five EXEC builders; the private
        /// getter lets outside code replace the procedure name but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "pPlotBuilding";

        public static async Task<List<PlotBuilding>> SelectWhere(string sqlWhere)
        {
            // The filter must pass CRUD.IsFilterCondition before it is appended after WHERE;
            // otherwise an Exception with message Invalid filter is thrown and no query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlWhere)) throw new Exception("Invalid filter");
            // A new instance is created only to read _SelectSQL, which is an instance property.
            return await DTO.PlotBuilding(new PlotBuilding()._SelectSQL + " WHERE " + sqlWhere);
        }

        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {
            // Session user and session id fall back to -1 when absent; only the session id goes
            // through SingleQuotesExceptNull, and paging numbers use invariant culture. ALL("", 2,
            // 25) ends with @PageNo=2, @PageSize=25.
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but passes the id as @RowID instead of paging values.
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix as RowFirst; only the final parameter is @RowLast.
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix as RowFirst; the id goes to @RowPrevious.
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix as RowFirst; the id goes to @RowNext.
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int BuildingTypeFK { get; set; }
        public decimal BuildingValuation { get; set; }
        /// <summary>
        /// Values below 1 print as an empty value in the URL text.
        /// </summary>
        public int ConstructionDurationMonths { get; set; }
        public DateTime? ConstructionStartDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Printed as 0 when zero or below; the children query and nested parent text use this key.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Below 1 means no parent: the navigation property returns null and the URL text omits the
        /// key.
        /// </summary>
        public int PlotOwnershipChangeFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
