/*
 * Gives text forms and SQL command strings for engine rows that belong to a vessel and have an
 * engine type. The entity class holds one row's columns, including a byte EngineNumber and a
 * string EngineId. It renders them as query-string-like text and loads the parent vessel and
 * engine type on first access through DTO, caching each one. Static methods build paged list and
 * row navigation `exec` calls for a replaceable stored procedure name. The search class adds named
 * filter arguments to a call of the same procedure.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// One row of the dbo table; VesselFK and EngineTypeFK hold the EntryID values of the parent
    /// vessel and engine type rows.
    /// </summary>
    [Table("tbVesselEngine", Schema = "dbo")]
    public class VesselEngine
    {
        #region Initialization
        public VesselEngine()
        {
        }
        #endregion

        #region Definition
        /// <summary>
        /// One static value for the whole process; assigning SysDataSP changes the procedure that
        /// every later ALL and Row call names.
        /// </summary>
        static string sysDataSP = "webERP_vesselEngineAll";
        public string _ModelName
        {
            get { return "VesselEngine"; }
        }
        public string _TableName
        {
            get { return "tbVesselEngine"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbVesselEngine"; }
        }
        #endregion

        #region Properties
        public int EntryID { get; set; }

        public int VesselFK { get; set; }

        public int EngineTypeFK { get; set; }

        /// <summary>
        /// A byte, so engine numbers run from 0 to 255.
        /// </summary>
        public byte EngineNumber { get; set; }

        public string EngineId { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }
        #endregion

        #region ToString
        /// <summary>
        /// Removes `?` and all `&amp;` separators and swaps double quotes for single quotes, so
        /// `?EntryID=9&amp;EngineId=&amp;` becomes `EntryID=9EngineId=`.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\"", "'").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Nests the parent vessel and engine type by default; their braces become square brackets
        /// and any double quote following a comma is removed.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?", "").Replace("{", "[").Replace("}", "]").Replace(",\"", ",");
        }

        /// <summary>
        /// For EntryID 9, vessel 2, engine type 4, engine number 1 and no parents, the text starts
        /// `?EntryID=9&amp;VesselFK=2&amp;EngineTypeFK=4&amp;EngineNumber=1&amp;EngineId=&amp;`.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "";
            s += "?";
            s += "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&";
            // A foreign key below 1 drops the pair; with withParents the parent's own parameter
            // text goes inside braces instead of the number.
            s += VesselFK < 1 ? "" : "VesselFK=" + (withParents ? "VesselVesselFK={" + VesselVesselFK.ToStringUrlParameters(withParents) + "}&" : VesselFK.ToString() + "&");
            s += EngineTypeFK < 1 ? "" : "EngineTypeFK=" + (withParents ? "EngineTypeEngineTypeFK={" + EngineTypeEngineTypeFK.ToStringUrlParameters(withParents) + "}&" : EngineTypeFK.ToString() + "&");
            // Engine number 0 concatenates null, which C# turns into an empty string, so the key
            // stays with no value.
            s += "EngineNumber=" + (EngineNumber < 1 ? null : EngineNumber.ToString()) + "&";
            s += "EngineId=" + (string.IsNullOrEmpty(EngineId) ? "" : EngineId) + "&";
            s += "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&";
            s += "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&";
            s += "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&";
            s += "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&";
            s += "IsDeleted=";
            s += IsDeleted.ToString() + "&";
            s += "SysRowVersion=";
            s += SysRowVersion.ToString() + "&";
            // SysRef is the last pair; when empty the text ends at `SysRef=`.
            s += "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&");
            s += "";
            return s;
        }

        /// <summary>
        /// Strips only `?` and `&amp;`; double quotes stay.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region Joins
        [ForeignKey("VesselFK")]
        [InverseProperty("VesselEngineVesselFKs")]
        public virtual Vessel VesselVesselFK
        {
            get
            {
                // A VesselFK below 1 yields null without a query. Otherwise the first read runs
                // the SELECT through DTO.Vessel_X, caches the first row, and returns the cached
                // vessel afterwards even if VesselFK has changed. When nothing is found the cache
                // stays null and each read repeats the query.
                return VesselFK < 1 ? null : qVesselVesselFK == null ? qVesselVesselFK = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID = " + VesselFK.ToString()).FirstOrDefault() : qVesselVesselFK;
            }
        }
        Vessel qVesselVesselFK;

        [ForeignKey("EngineTypeFK")]
        [InverseProperty("VesselEngineEngineTypeFKs")]
        public virtual EngineType EngineTypeEngineTypeFK
        {
            get
            {
                // Same lazy, cached lookup for the engine type.
                return EngineTypeFK < 1 ? null : qEngineTypeEngineTypeFK == null ? qEngineTypeEngineTypeFK = DTO.EngineType_X("SELECT * FROM tbEngineType WHERE EntryID = " + EngineTypeFK.ToString()).FirstOrDefault() : qEngineTypeEngineTypeFK;
            }
        }
        EngineType qEngineTypeEngineTypeFK;
        #endregion

        #region Lambda
        /// <summary>
        /// Write-only from outside: the getter is private.
        /// </summary>
        public static string SysDataSP
        {
            private get { return VesselEngine.sysDataSP; }
            set { VesselEngine.sysDataSP = value; }
        }
        /// <summary>
        /// Positional arguments: session user id, quoted session id, search through valNull, page
        /// number, page size; the defaults give page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "," + MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// After the search argument come five nulls, then mode 0 for first, 1 for last, 2 for
        /// previous or 3 for next, then the current id, all formatted with InvariantCulture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "," + MyCode.Utils.valNull(search) + ",null,null,null,null,null,0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "," + MyCode.Utils.valNull(search) + ",null,null,null,null,null,1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "," + MyCode.Utils.valNull(search) + ",null,null,null,null,null,2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "," + MyCode.Utils.valNull(search) + ",null,null,null,null,null,3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

    /// <summary>
    /// Excluding SysDataSP from MVC binding keeps request fields from choosing the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselEngine_Search
    {
        #region Initialization
        public VesselEngine_Search()
        {
        }
        #endregion

        /// <summary>
        /// Per-object procedure name, separate from the entity's static one.
        /// </summary>
        string sysDataSP = "webERP_vesselEngineAll";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search()
        {
            return "exec " + SysDataSP + " "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ","
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
            + ""
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ""
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ""
                + (VesselFK_1 == null ? "" : ",@VesselFK_1=" + MyCode.Utils.valNull(VesselFK_1.ToString(), true)) + ""
                + (VesselFK_2 == null ? "" : ",@VesselFK_2=" + MyCode.Utils.valNull(VesselFK_2.ToString(), true)) + ""
                + (EngineTypeFK_1 == null ? "" : ",@EngineTypeFK_1=" + MyCode.Utils.valNull(EngineTypeFK_1.ToString(), true)) + ""
                + (EngineTypeFK_2 == null ? "" : ",@EngineTypeFK_2=" + MyCode.Utils.valNull(EngineTypeFK_2.ToString(), true)) + ""
                + (EngineNumber_1 == null ? "" : ",@EngineNumber_1=" + MyCode.Utils.valNull(EngineNumber_1.ToString(), true)) + ""
                + (EngineNumber_2 == null ? "" : ",@EngineNumber_2=" + MyCode.Utils.valNull(EngineNumber_2.ToString(), true)) + ""
                + (EngineId_1 == null ? "" : ",@EngineId_1=" + MyCode.Utils.valNull(EngineId_1, false)) + "";
        }

        #region Properties
        /// <summary>
        /// Filters come as _1 and _2 pairs per column, each marked JsonProperty; null leaves that
        /// argument out of the call.
        /// </summary>
        [JsonProperty]
        public int? EntryID_1 { get; set; }

        [JsonProperty]
        public int? EntryID_2 { get; set; }

        [JsonProperty]
        public int? VesselFK_1 { get; set; }

        [JsonProperty]
        public int? VesselFK_2 { get; set; }

        [JsonProperty]
        public int? EngineTypeFK_1 { get; set; }

        [JsonProperty]
        public int? EngineTypeFK_2 { get; set; }

        [JsonProperty]
        public byte? EngineNumber_1 { get; set; }

        [JsonProperty]
        public byte? EngineNumber_2 { get; set; }

        [JsonProperty]
        public string EngineId_1 { get; set; }

        [JsonProperty]
        public string EngineId_2 { get; set; }
        #endregion
    }
}
