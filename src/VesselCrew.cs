/*
 * Represents a crew entry that ties one vessel, one noncorporate individual and one crew role
 * together with start and stop dates. ToStringUrlParameters builds the base text for the entity,
 * and ToString, ToStringJson and ToStringUrl derive their output from it by string replacement.
 * The parent properties load their records on first read through DTO calls and cache them in
 * private fields. The static row functions build exec strings for one stored procedure, named in a
 * static field shared by all instances, and pass the current session's user and session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Noncorporate Individuals of One Function on a Vessel (Table: tbVesselCrew)
    /// </summary>
    [Table("tbVesselCrew", Schema = "dbo")]
    public partial class VesselCrew
    {
        /// <summary>
        /// Cache for VesselVesselFK. Nothing in the class resets it, so after a successful read it
        /// keeps the loaded Vessel even if VesselFK is changed later.
        /// </summary>
        private Vessel _VesselVesselFK;
        private Noncorporate _NoncorporateNoncorporateFK;
        private VesselCrewRole _VesselCrewRoleVesselCrewRoleFK;
        /// <summary>
        /// Static, so one value serves every instance, _SelectSQL and all row functions. Setting
        /// SysDataSP changes it for all of them.
        /// </summary>
        private static string _SysDataSP = "usp_VesselCrew";

        public VesselCrew() { }

        // ***** Entity Property Mapping

        /// <summary>
        /// Model_Name>
        /// </summary>
        public string _ModelName =>   nameof(VesselCrew);

        /// <summary>
        /// Table_or_View_Name>
        /// </summary>
        public string _TableName =>   nameof(VesselCrew);

        /// <summary>
        /// SQL for Select Operations>
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// SQL for Select Operations>
        /// </summary>
        public string _SelectSQL => _SysDataSP;

        /// <summary>
        /// Overridden ToString(): Will generate the set of all properties with values (if not empty)
        /// </summary>
        public override string ToString()
        {
            // Double quotes become single quotes, and every "?" and "<br>" is removed, including
            // any inside values such as SysRef. Fields are therefore joined with no separator, as
            // in "EntryID=5VesselFK=2...".
            return ToStringUrlParameters().Replace("\"","'").Replace("?","").Replace("<br>",""); 
        }
        /// <summary>
        /// string for Json structure. 
        /// <para>Param withParents: if true, includes the set of default navigational result set</para>
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each set foreign key is expanded through its
            // parent's own ToStringUrlParameters, which can trigger the parent's lazy load.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?", "").Replace("&","\",\"").Replace("=","\":\""); 
        }

        /// <summary>
        /// Will generate the set of all properties, if not empty, as the UrlParameter string
        /// <para>Param withParents: if true, includes the set of default navigational result set</para>
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1 count as unset and are skipped, and nullable columns are skipped when
            // null. DateStarted, IsDeleted and SysRowVersion are always written. With withParents
            // true, every key of 1 or more must resolve to a row, because the loaded parent is
            // dereferenced. For example, with EntryID 0, VesselFK 7 and withParents false, the
            // text starts "?VesselFK=7<br>".
            return "?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "<br>")
            + (VesselFK < 1 ? "" : withParents ? "VesselVesselFK={" + VesselVesselFK.ToStringUrlParameters(withParents) + "}" : "VesselFK=" + VesselFK.ToString() + "<br>")
            + (NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK={" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "}" : "NoncorporateFK=" + NoncorporateFK.ToString() + "<br>")
            + (VesselCrewRoleFK < 1 ? "" : withParents ? "VesselCrewRoleVesselCrewRoleFK={" + VesselCrewRoleVesselCrewRoleFK.ToStringUrlParameters(withParents) + "}" : "VesselCrewRoleFK=" + VesselCrewRoleFK.ToString() + "<br>")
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
        public string ToStringUrl()
        {
            // Same removals as ToString, except that double quotes are kept.
            return ToStringUrlParameters().Replace("?","").Replace("<br>","").Replace("<br>","");
        }

        #region ======================== Parent Properties =========================
        /// <summary>
        /// The Vessel (PK: VesselFK > dbo.tbVessel)
        /// </summary>
        [ForeignKey("VesselFK")]
        [InverseProperty("VesselCrewVesselFKs")]
        public virtual Vessel VesselVesselFK {
            // A key below 1 returns null without a query. Otherwise the key's digits are appended
            // directly after Vessel's _SelectSQL and passed to DTO.Vessel_X, and the first row is
            // kept. If no row comes back, the cache stays null and the next read queries again.
            get { return VesselFK < 1 ? null : _VesselVesselFK ?? (_VesselVesselFK = DTO.Vessel_X(new Vessel()._SelectSQL + VesselFK.ToString()).FirstOrDefault()); } 
        }

        /// <summary>
        /// Is a Non-Corporate Entity (a) Individual, probably named owner or employee of a Customer, or Resource or related Firm. (PK: NoncorporateFK > dbo.tbNoncorporate)
        /// </summary>
        [InverseProperty("VesselCrewNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK {
            // Same lazy, cached lookup as VesselVesselFK, using NoncorporateFK and
            // DTO.Noncorporate_X.
            get { return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X(new Noncorporate()._SelectSQL + NoncorporateFK.ToString()).FirstOrDefault()); } 
        }

        /// <summary>
        /// Is a member of a Crew with a specific role (PK: VesselCrewRoleFK > dbo.tbVesselCrewRole)
        /// </summary>
        [InverseProperty("VesselCrewVesselCrewRoleFKs")]
        [ForeignKey("VesselCrewRoleFK")]
        public virtual VesselCrewRole VesselCrewRoleVesselCrewRoleFK {
            // Same lazy, cached lookup, using VesselCrewRoleFK and DTO.VesselCrewRole_X.
            get { return VesselCrewRoleFK < 1 ? null : _VesselCrewRoleVesselCrewRoleFK ?? (_VesselCrewRoleVesselCrewRoleFK = DTO.VesselCrewRole_X(new VesselCrewRole()._SelectSQL + VesselCrewRoleFK.ToString()).FirstOrDefault()); } 
        }
        #endregion
        #region =============================== row functions - e.g., First, Next, ... ==========================================

        /// <summary>
        /// From the list of all rows, return all the rows. 
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Both session values fall back to "1" when absent. An empty @SelectOption selects the
            // paged listing. The numbers use the invariant culture, so pageNo 2 and pageSize 25
            // always give "@PageNo='2', @PageSize='25'".
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='" + "'" + ", @PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', @PageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// From the list of all active rows, return the first row. 
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Shares the ALL prefix but sends @SelectOption='RowFirst' and @Id instead of paging
            // values. The stored procedure decides how id is used.
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowFirst', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// From the list of all active rows, return the last row of the set. 
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same shape as RowFirst, with 'RowLast'.
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowLast', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Starting at the specified primary key id, find the next lower key from the list of all active rows, and return this row. 
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same shape, with 'RowPrevious'. id is the key to step back from.
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowPrevious', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Starting at the specified primary key id, find the next higher key from the list of all active rows, and return this row. 
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Same shape, with 'RowNext'. id is the key to step forward from.
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search)
                + ", @SelectOption='RowNext', @Id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Not nullable, so ToStringUrlParameters always writes it, even at DateTime.MinValue.
        /// </summary>
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        /// <summary>
        /// Primary key. Values below 1 are treated as unset in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Always written, with no "&lt;br&gt;" after it.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Values below 1 make NoncorporateNoncorporateFK return null.
        /// </summary>
        public int NoncorporateFK { get; set; }
        /// <summary>
        /// Omitted from the strings when null or empty.
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Always written, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Values below 1 make VesselCrewRoleVesselCrewRoleFK return null.
        /// </summary>
        public int VesselCrewRoleFK { get; set; }
        /// <summary>
        /// Values below 1 make VesselVesselFK return null.
        /// </summary>
        public int VesselFK { get; set; }
    }
}
