using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Classification of a Vessel (Table: tbVesselClassification)
    /// </summary>
    #if REPEAT // built in VesselClassification.Mapped.cs
    [Table("tbVesselClassification", Schema = "dbo")]
    #endif
    public partial class VesselClassification
    {
        #if REPEAT // built in VesselClassification.Mapped.cs
        private Vessel _VesselVesselFK;
        private VesselClass _VesselClassVesselClassFK;
        #endif
        private static string _SysDataSP = "usp_VesselClassification";

        public VesselClassification() { }

        // ***** Entity Property Mapping

        /// <summary>
        /// Model_Name>
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public string _ModelName =>   nameof(VesselClassification);
        #endif

        /// <summary>
        /// Table_or_View_Name>
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public string _TableName =>   nameof(VesselClassification);
        #endif

        /// <summary>
        /// SQL for Select Operations>
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>
        /// SQL for Select Operations>
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public string _SelectSQL => _SysDataSP;
        #endif

        /// <summary>
        /// Overridden ToString(): Will generate the set of all properties with values (if not empty)
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"","'").Replace("?","").Replace("<br>",""); 
        }
        #endif
        /// <summary>
        /// string for Json structure. 
        /// <para>Param withParents: if true, includes the set of default navigational result set</para>
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?", "").Replace("&","\",\"").Replace("=","\":\""); 
        }
        #endif

        /// <summary>
        /// Will generate the set of all properties, if not empty, as the UrlParameter string
        /// <para>Param withParents: if true, includes the set of default navigational result set</para>
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "<br>")
            + (VesselFK < 1 ? "" : withParents ? "VesselVesselFK={" + VesselVesselFK.ToStringUrlParameters(withParents) + "}" : "VesselFK=" + VesselFK.ToString() + "<br>")
            + (VesselClassFK < 1 ? "" : withParents ? "VesselClassVesselClassFK={" + VesselClassVesselClassFK.ToStringUrlParameters(withParents) + "}" : "VesselClassFK=" + VesselClassFK.ToString() + "<br>")
            + "DateStarted=" + DateStarted.ToString() + "<br>"
            + (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "<br>")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "<br>")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "<br>")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "<br>")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "<br>")
            + "IsDeleted=" + IsDeleted.ToString()
            + "SysRowVersion=" + SysRowVersion.ToString() + "<br>"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "<br>")
            + "<br>";
        }

        /// <summary>
        /// Will generate the set of all properties, if not empty, as the UrlParameter string
        /// </summary>
        #if REPEAT // built in VesselClassification.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("<br>","").Replace("<br>","");
        }
        #endif

        #region ======================== Parent Properties =========================
        /// <summary>
        /// The Vessel (PK: VesselFK > dbo.tbVessel)
        /// </summary>
        [ForeignKey("VesselFK")]
        [InverseProperty("VesselClassificationVesselFKs")]
        public virtual Vessel VesselVesselFK {
            get { return VesselFK < 1 ? null : _VesselVesselFK ?? (_VesselVesselFK = DTO.Vessel_X(new Vessel()._SelectSQL + VesselFK.ToString()).FirstOrDefault()); } 
        }

        /// <summary>
        /// Is the Class of the Vessel (PK: VesselClassFK > dbo.tbVesselClass)
        /// </summary>
        [ForeignKey("VesselClassFK")]
        [InverseProperty("VesselClassificationVesselClassFKs")]
        public virtual VesselClass VesselClassVesselClassFK {
            get { return VesselClassFK < 1 ? null : _VesselClassVesselClassFK ?? (_VesselClassVesselClassFK = DTO.VesselClass_X(new VesselClass()._SelectSQL + VesselClassFK.ToString()).FirstOrDefault()); } 
        }
        #endregion
        #region =============================== row functions - e.g., First, Next, ... ==========================================

        /// <summary>
        /// From the list of all rows, return all the rows. 
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='" + "'" + ", @PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', @PageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// From the list of all active rows, return the first row. 
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowFirst', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// From the list of all active rows, return the last row of the set. 
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowLast', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Starting at the specified primary key id, find the next lower key from the list of all active rows, and return this row. 
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowPrevious', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Starting at the specified primary key id, find the next higher key from the list of all active rows, and return this row. 
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowNext', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        #endregion

    }
}
