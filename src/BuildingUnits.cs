/*
 * Describes one row of tbBuildingUnits, which belongs to a building through BuildingFK. The
 * ToString family renders the fields as a "Name = value" list joined by &nbsp; markers. When
 * parents are requested, the owning building is loaded lazily through BuildingBuildingFK and its
 * own parameter list is nested in braces. The static row-navigation methods and
 * BuildingUnits_Search.Search build EXEC command strings from SysDataSP, the session id and the
 * user id. SysDataSP must be assigned before any command is built.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Serialization;
using System.Data.SqlClient;
using System.Dynamic;


/// <summary>
/// object model for table:tbBuildingUnits(12/4/2018 9:09:01 AM)
/// </summary>
namespace ErpWeb.Services.Models
{
    [Table("tbBuildingUnits", Schema = "dbo")]
    public partial class BuildingUnits
    {
        #region --Properties--
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means the unit has no building. The key is then left out of the text
        /// entirely, and BuildingBuildingFK returns null.
        /// </summary>
        public int BuildingFK { get; set; }
        public string UnitName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Boolean IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion

        #region --Navigation Properties--
        public string _ModelName
        {
            get { return this.GetType().ToString(); }
        }
        public string _TableName
        {
            get { return "dbo.tbBuildingUnits"; }
        }
        public string _SelectSQL
        {
            get { return "EXEC dbo.SysDataSP @KeyString='SELECT', @TableName='tbBuildingUnits'"; }
        }
        #endregion

        #region --Constructors--
        static string TableName = "dbo.tbBuildingUnits";
        #endregion

        #region --Use the following util functions to maintain your parameter list--
        /// <summary>
        /// Always builds without parents, so it never triggers the building lookup. Spaces become
        /// &amp;nbsp; and &lt;br/&gt; is escaped.
        /// </summary>
        public override string ToString() //converts the class to a Url Parameters list
        {
            return this.ToStringUrlParameters().Replace(" ", "&nbsp;").Replace("<br/>", "%3Cbr/%3E").Replace(" ", "");
        }

        /// <summary>
        /// withParents defaults to true here, so this loads the building and nests its text. The
        /// "\r\n" written after the nested block comes out as %0A.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(" ", "&nbsp;")
                .Replace("<br/>", "%3Cbr/%3E")
                .Replace("\"", "%22")
                .Replace("#", "%23")
                .Replace("\r\n", "%0A");
        }

        /// <summary>
        /// With withParents true and BuildingFK 7, the building's own list is written as
        /// "&amp;nbsp;BuildingFK = {...}" followed by a line break. With withParents false, it
        /// writes "&amp;nbsp;BuildingFK = 7&amp;nbsp;" instead. If no tbBuilding row matches,
        /// BuildingBuildingFK is null and the nested call throws a NullReferenceException. Null or
        /// empty text becomes null; other text becomes N'...'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) //converts the class to a Url Parameters list
        {
            return ""
             + "EntryID = " + (EntryID < 1 ? null : EntryID.ToString() + "&nbsp;")
             + (BuildingFK < 1 ? "" : withParents ? "&nbsp;BuildingFK = {" + BuildingBuildingFK.ToStringUrlParameters(withParents) + " }\r\n" : "&nbsp;BuildingFK = " + BuildingFK.ToString() + "&nbsp;")
             + "&nbsp;UnitName = " + (string.IsNullOrEmpty(UnitName) ? "null" : "N\'" + UnitName + "\'" + "&nbsp;")
             + "&nbsp;CreatedBy = " + (CreatedBy == null ? "null" : CreatedBy.ToString() + "&nbsp;")
             + "&nbsp;CreatedOn = " + (CreatedOn == null ? "null" : CreatedOn.ToString() + "&nbsp;")
             + "&nbsp;UpdatedBy = " + (UpdatedBy == null ? "null" : UpdatedBy.ToString() + "&nbsp;")
             + "&nbsp;UpdatedOn = " + (UpdatedOn == null ? "null" : UpdatedOn.ToString() + "&nbsp;")
             + "&nbsp;IsDeleted = " + IsDeleted + "&nbsp;"
             + "&nbsp;SysRowVersion = " + SysRowVersion + "&nbsp;"
             + "&nbsp;SysRef = " + (string.IsNullOrEmpty(SysRef) ? "null" : "N\'" + SysRef + "\'" + "&nbsp;")
             + "&nbsp;"
             + " ";
        }

        /// <summary>
        /// Strips spaces, &amp;nbsp; and every '&amp;', so the fields run together. Parents are
        /// never included, because the call uses the default of false.
        /// </summary>
        public string ToStringUrl() //converts the class to a Url Parameters list
        {
            return ToStringUrlParameters().Replace(" ", "").Replace("&nbsp;", "").Replace("&", "");
        }
        #endregion

        #region --Non-Standard Procedures--

        /// <summary>
        /// Cache filled on the first successful read of BuildingBuildingFK. Nothing here resets it,
        /// so a building loaded once stays for the object's life.
        /// </summary>
        Building buildingBuildingFK;
        /// <summary>
        /// The mapping attributes tie this to Building.BuildingUnitsBuildingFKs for Entity
        /// Framework. The getter queries tbBuilding by EntryID through DTO.Building_X and takes the
        /// first row. A null result is stored as null, so each later read queries the database
        /// again.
        /// </summary>
        [ForeignKey("BuildingFK")]
        [InverseProperty("BuildingUnitsBuildingFKs")]
        public virtual Building BuildingBuildingFK
        {
            get
            {
                if (BuildingFK >= 1)
                    return buildingBuildingFK == null ? buildingBuildingFK = ErpWeb.Services.Models.DTO.Building_X("SELECT * FROM tbBuilding WHERE EntryID=" + BuildingFK.ToString()).FirstOrDefault() : buildingBuildingFK;
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region --Row Navigation--

        /// <summary>
        /// Appends search, page number and page size with no separator or parameter name. pageNo 1
        /// and pageSize 25 end the text with "125", and invariant culture keeps the digits
        /// ungrouped.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + pageNo.ToString(CultureInfo.InvariantCulture) +
            "" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical text for the same id and
        /// search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Static, so one value serves all instances and threads.
        /// </summary>
        public static string SysDataSP { get; set; }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BuildingUnits_Search
    {
        #region --Properties--
        /// <summary>
        /// These filter values are left out of Newtonsoft JSON output. The _1/_2 suffixes pair up
        /// values for the same column.
        /// </summary>
        [JsonIgnore]
        public int? EntryID_1 { get; set; }
        [JsonIgnore]
        public int? EntryID_2 { get; set; }
        [JsonIgnore]
        public int? BuildingFK_1 { get; set; }
        [JsonIgnore]
        public int? BuildingFK_2 { get; set; }
        [JsonIgnore]
        public string UnitName_1 { get; set; }
        [JsonIgnore]
        public string UnitName_2 { get; set; }
        string TableName = "dbo.tbBuildingUnits";
        #endregion

        #region --Constructors--

        public BuildingUnits_Search() { }

        #endregion

        public string Search()
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            (EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (BuildingFK_1 == null ? "" : " ,@BuildingFK_1 = " + Utils.valNull(BuildingFK_1.ToString(), true)) +
            (BuildingFK_2 == null ? "" : " ,@BuildingFK_2 = " + Utils.valNull(BuildingFK_2.ToString(), true)) +
            (UnitName_1 == null ? "" : " ,@UnitName = " + Utils.valNull(UnitName_1, false)) +
            "";
        }

        /// <summary>
        /// Excluded from MVC model binding by the class attribute, so code must set it before
        /// Search.
        /// </summary>
        public string SysDataSP { get; set; }
    }


}
