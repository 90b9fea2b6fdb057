using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselMaterial_Search
    {
        /// <summary>
        /// Required.
        /// Key column for this table.
        /// Identity, auto-generated on insert.
        /// </summary>
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Required.
        /// Key column for this table.
        /// Identity, auto-generated on insert.
        /// </summary>
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Required.
        /// Indexed (non-unique) column.
        /// </summary>
        public string VesselMaterialName_1 { get; set; }

        /// <summary>
        /// Stored procedure used for database CRUD
        /// </summary>
        public string SysDataSP { private get; set; } = "erp.Data";


        /// <summary>
        /// Search - builds the search command for the filled in criteria
        /// </summary>
        public string Search()
        {
            return
                "EXEC " + this.SysDataSP + " " +
                "@AppRequest = '[VesselMaterial]'," +
                "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null   ? "" : (",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true))) +
                (EntryID_2 == null   ? "" : (",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true))) +
                (null == VesselMaterialName_1 ? "" : (",@VesselMaterialName_1 = " + Utils.valNull(VesselMaterialName_1)));
        }

    }


    [System.ComponentModel.DataAnnotations.Schema.Table("tbVesselName", Schema = "dbo")]
    public partial class VesselName
    {
        private Vessel _vesselVesselFK;

        private VesselNameAppn _vesselNameAppnVesselNameAppnFK;

        /// <summary>
        /// Required.
        /// Key column for this table.
        /// Identity, auto-generated on insert.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// FK in table tbVessel. 
        /// Required.
        /// </summary>
        public int VesselFK { get; set; }

        /// <summary>
        /// Required.
        /// </summary>
        public string VesselFullName { get; set; }

        /// <summary>
        /// Required.
        /// </summary>
        public System.DateTime DateStarted { get; set; }

        public System.DateTime? DateStopped { get; set; }

        /// <summary>
        /// FK in table tbVesselNameAppn. 
        /// </summary>
        public int? VesselNameAppnFK { get; set; }

        public int? CreatedBy { get; set; }

        public System.DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public System.DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Required.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Required.
        /// Used for database optimistic concurrency.
        /// </summary>
        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        /// <summary>
        /// Stored procedure used for database CRUD
        /// </summary>
        public static string SysDataSP { private get; set; } = "erp.Data";

        /// <summary>
        /// Model name.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "VesselName";
            }
        }

        /// <summary>
        /// C# Table name.
        /// </summary>
        public string _TableName
        {
            get
            {
                return "VesselName";
            }
        }

        /// <summary>
        /// SQL SELECT query using all columns.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbVesselName WITH (NOLOCK) ";
            }
        }

        /// <summary>
        /// Dump data for manual JSON creation.
        /// </summary>
        /// <returns>String for JSON</returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"""", "'").Replace("\n", "<br />").Replace(",", "");
        }

        /// <summary>
        /// Dump data for manual JSON creation.
        /// </summary>
        /// <returns>String for JSON</returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"""", "'").Replace("\n", "<br />").Replace(",", "").Replace("<", "â").Replace("=", "ðð");
        }

        /// <summary>
        /// Dump data for manual JSON creation.
        /// </summary>
        /// <returns>String for JSON</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "," + "EntryID = " + (EntryID < 1 ? "null" : EntryID.ToString()) + "" +
                (VesselFK < 1 ? "" : (withParents ? "," + "VesselFK = " + VesselVesselFK.ToStringUrlParameters(withParents) + "" : "," + "VesselFK = " + VesselFK.ToString() + "")) +
                "," + "VesselFullName = " + (string.IsNullOrEmpty(VesselFullName) ? "null" : "'" + VesselFullName + "'") + "" +
                "," + "DateStarted = " + "'" + (DateStarted) + "'" +
                "," + "DateStopped = " + (!DateStopped.HasValue ? "null" : "'" + DateStopped + "'") + "" +
                (!VesselNameAppnFK.HasValue ? "" : (withParents ? "," + "VesselNameAppnFK = " + VesselNameAppnVesselNameAppnFK.ToStringUrlParameters(withParents) + "" : "," + "VesselNameAppnFK = " + VesselNameAppnFK.ToString() + "")) +
                "," + "CreatedBy = " + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "" +
                "," + "CreatedOn = " + (!CreatedOn.HasValue ? "null" : "'" + CreatedOn + "'") + "" +
                "," + "UpdatedBy = " + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "" +
                "," + "UpdatedOn = " + (!UpdatedOn.HasValue ? "null" : "'" + UpdatedOn + "'") + "" +
                "," + "IsDeleted = " + IsDeleted.ToString() + "" +
                "," + "SysRowVersion = " + SysRowVersion.ToString() + "" +
                "," + "SysRef = " + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'") + "" +
                "" + "";
        }

        /// <summary>
        /// Dump data for JSON URL format & upload.
        /// </summary>
        /// <returns>String for upload url</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace(@"""", "")
                .Replace(",", "");
        }
        /// <summary>
        /// Get the parent VesselVesselFK.
        /// </summary>
        [ForeignKey("VesselFK")]
        [InverseProperty("VesselNameVesselFKs")]
        public virtual Vessel VesselVesselFK
        {
            get
            {
                return this.VesselFK < 1 ? null :
                    (_vesselVesselFK ?? (_vesselVesselFK = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID = " + this.VesselFK.ToString() + "").FirstOrDefault()));
            }
        }
        /// <summary>
        /// Get the parent VesselNameAppnVesselNameAppnFK.
        /// </summary>
        [ForeignKey("VesselNameAppnFK")]
        [InverseProperty("VesselNameVesselNameAppnFKs")]
        public virtual VesselNameAppn VesselNameAppnVesselNameAppnFK
        {
            get
            {
                return this.VesselNameAppnFK == null ? null :
                    (_vesselNameAppnVesselNameAppnFK ?? (_vesselNameAppnVesselNameAppnFK = DTO.VesselNameAppn_X("SELECT * FROM tbVesselNameAppn WHERE EntryID = " + this.VesselNameAppnFK.ToString() + "").FirstOrDefault()));
            }
        }
    }

    #region Database API

    public partial class VesselName
    {


        /// <summary>
        /// All records with pagination.
        /// </summary>
        /// <param name="search">Search filter.</param>
        /// <param name="pageNo">Default page is 1</param>
        /// <param name="pageSize">Default page size is 25</param>
        public static string ALL(
            string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXEC " + SysDataSP + " " +
                "@AppRequest = '[VesselName](1)'," +
                "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@search = " + Utils.valNull(search) +
                ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get row number id in the database search.
        /// </summary>
        /// <param name="id">ID or other Unique Identifier to search for.</param>
        /// <param name="search">Search filter.</param>
        public static string RowFirst(int id, string search = "")
        {
            return
               "EXEC " + SysDataSP + " " +
               "@AppRequest = '[VesselName](1)'," +
               "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
               "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
               ",@search = " + Utils.valNull(search) +
               ",@idFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Get row number id in the database search.
        /// </summary>
        /// <param name="id">ID or other Unique Identifier to search for.</param>
        /// <param name="search">Search filter.</param>
        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@AppRequest = '[VesselName](1)'," +
                "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@search = " + Utils.valNull(search) +
                ",@idLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Get row number id in the database search.
        /// </summary>
        /// <param name="id">ID or other Unique Identifier to search for.</param>
        /// <param name="search">Search filter.</param>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@AppRequest = '[VesselName](1)'," +
                "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@search = " + Utils.valNull(search) +
                ",@idPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get row number id in the database search.
        /// </summary>
        /// <param name="id">ID or other Unique Identifier to search for.</param>
        /// <param name="search">Search filter.</param>
        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@AppRequest = '[VesselName](1)'," +
                "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
               ",@search = " + Utils.valNull(search) +
               ",@idNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }



    /// <summary>
    /// Search criteria for model VesselName.
    /// See: VesselName
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselName_Search
    {
        /// <summary>
        /// Required.
        /// Key column for this table.
        /// Identity, auto-generated on insert.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        /// <summary>
        /// Required.
        /// Key column for this table.
        /// Identity, auto-generated on insert.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        /// <summary>
        /// Required.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public int? VesselFK_1 { get; set; }
        #endif

        /// <summary>
        /// Required.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public int? VesselFK_2 { get; set; }
        #endif

        /// <summary>
        /// Required.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public string VesselFullName_1 { get; set; }
        #endif

        /// <summary>
        /// Required.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public System.DateTime? DateStarted_1 { get; set; }
        #endif

        /// <summary>
        /// Required.
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public System.DateTime? DateStarted_2 { get; set; }
        #endif

        #if REPEAT // built in VesselName_Search.cs
        public System.DateTime? DateStopped_1 { get; set; }
        #endif

        #if REPEAT // built in VesselName_Search.cs
        public System.DateTime? DateStopped_2 { get; set; }
        #endif

        /// <summary>
        /// FK in table tbVesselNameAppn. 
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public int? VesselNameAppnFK_1 { get; set; }
        #endif

        /// <summary>
        /// FK in table tbVesselNameAppn. 
        /// </summary>
        #if REPEAT // built in VesselName_Search.cs
        public int? VesselNameAppnFK_2 { get; set; }
        #endif

        /// <summary>
        /// Stored procedure used for database CRUD
        /// </summary>
        public string SysDataSP { private get; set; } = "erp.Data";

        /// <summary>
        /// Search - builds the search command for the filled in criteria
        /// </summary>
        public string Search()
        {
            return
                "EXEC " + this.SysDataSP + " " +
                "@AppRequest = '[VesselName]'," +
                "@Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "@SessionInstanceID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : (",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true))) +
                (EntryID_2 == null ? "" : (",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true))) +
                (VesselFK_1 == null ? "" : (",@VesselFK_1 = " + Utils.valNull(VesselFK_1.ToString(), isNumeric: true))) +
                (VesselFK_2 == null ? "" : (",@VesselFK_2 = " + Utils.valNull(VesselFK_2.ToString(), isNumeric: true))) +
                (null == VesselFullName_1 ? "" : (",@VesselFullName_1 = " + Utils.valNull(VesselFullName_1))) +
                (DateStarted_1 == null ? "" : (",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))) +
                (DateStarted_2 == null ? "" : (",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))) +
                (DateStopped_1 == null ? "" : (",@DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)))) +
                (DateStopped_2 == null ? "" : (",@DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)))) +
                (VesselNameAppnFK_1 == null ? "" : (",@VesselNameAppnFK_1 = " + Utils.valNull(VesselNameAppnFK_1.ToString(), isNumeric: true))) +
                (VesselNameAppnFK_2 == null ? "" : (",@VesselNameAppnFK_2 = " + Utils.valNull(VesselNameAppnFK_2.ToString(), isNumeric: true)));
        }

    }
    #endregion

}
