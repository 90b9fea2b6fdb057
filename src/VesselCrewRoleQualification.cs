/*
 * Builds text forms and SQL command strings for rows that link a vessel crew role to a crew
 * qualification. The entity class holds one row's columns, renders them as a query-string-like
 * text, and loads its two parent rows on first access through DTO, caching each one. Its static
 * methods build `exec` statements for one stored procedure, named in a static field that callers
 * can replace. The companion search class builds a call to the same procedure, adding a named
 * argument only for each range bound the caller has set.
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
    /// One row of the dbo table; VesselCrewRoleFK and VesselCrewQualificationFK hold the EntryID
    /// values of the parent role and qualification rows that the Joins region loads.
    /// </summary>
    [Table("tbVesselCrewRoleQualification", Schema = "dbo")]
    public class VesselCrewRoleQualification
    {
        #region Initialization
        public VesselCrewRoleQualification()
        {
        }
        #endregion

        #region Definition
        /// <summary>
        /// Static, so one value serves every instance and every static builder below; a value
        /// assigned through SysDataSP applies to all later ALL and Row calls in the process.
        /// </summary>
        static string sysDataSP = "webERP_vesselCrewRoleQualificationAll";
        public string _ModelName
        {
            get { return "VesselCrewRoleQualification"; }
        }
        public string _TableName
        {
            get { return "tbVesselCrewRoleQualification"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbVesselCrewRoleQualification"; }
        }
        #endregion

        #region Properties
        public int EntryID { get; set; }

        public int VesselCrewRoleFK { get; set; }

        public int VesselCrewQualificationFK { get; set; }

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
        /// Drops the leading `?` and every `&amp;` and turns double quotes into single quotes, so
        /// the pairs run together; for example `?EntryID=5&amp;CreatedBy=&amp;` becomes
        /// `EntryID=5CreatedBy=`.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\"", "'").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents true, so parent rows are nested inside the text; their braces
        /// become square brackets and a double quote right after a comma is dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?", "").Replace("{", "[").Replace("}", "]").Replace(",\"", ",");
        }

        /// <summary>
        /// Builds `?name=value&amp;` pairs in column order; for EntryID 5, role 3, qualification 7
        /// and no parents it starts
        /// `?EntryID=5&amp;VesselCrewRoleFK=3&amp;VesselCrewQualificationFK=7&amp;CreatedBy=&amp;`.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "";
            s += "?";
            // An EntryID below 1, as on an unsaved row, keeps the key but leaves its value empty.
            s += "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&";
            // A foreign key below 1 drops the whole pair; with withParents the parent's own
            // parameter text is wrapped in braces, and with withParents passed down again this
            // recurses through that parent's parents.
            s += VesselCrewRoleFK < 1 ? "" : "VesselCrewRoleFK=" + (withParents ? "VesselCrewRoleVesselCrewRoleFK={" + VesselCrewRoleVesselCrewRoleFK.ToStringUrlParameters(withParents) + "}&" : VesselCrewRoleFK.ToString() + "&");
            s += VesselCrewQualificationFK < 1 ? "" : "VesselCrewQualificationFK=" + (withParents ? "VesselCrewQualificationVesselCrewQualificationFK={" + VesselCrewQualificationVesselCrewQualificationFK.ToStringUrlParameters(withParents) + "}&" : VesselCrewQualificationFK.ToString() + "&");
            s += "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&";
            s += "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&";
            s += "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&";
            s += "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&";
            s += "IsDeleted=";
            s += IsDeleted.ToString() + "&";
            s += "SysRowVersion=";
            s += SysRowVersion.ToString() + "&";
            // With an empty SysRef the text ends at `SysRef=`.
            s += "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&");
            s += "";
            return s;
        }

        /// <summary>
        /// Same stripping as ToString but leaves double quotes unchanged.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region Joins
        [ForeignKey("VesselCrewRoleFK")]
        [InverseProperty("VesselCrewRoleQualificationVesselCrewRoleFKs")]
        public virtual VesselCrewRole VesselCrewRoleVesselCrewRoleFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first lookup runs the
                // SELECT through DTO.VesselCrewRole_X and keeps the first row in the field below.
                // Later reads reuse it, even if VesselCrewRoleFK has changed since. A lookup that
                // finds nothing leaves the field null, so the next read queries again.
                return VesselCrewRoleFK < 1 ? null : qVesselCrewRoleVesselCrewRoleFK == null ? qVesselCrewRoleVesselCrewRoleFK = DTO.VesselCrewRole_X("SELECT * FROM tbVesselCrewRole WHERE EntryID = " + VesselCrewRoleFK.ToString()).FirstOrDefault() : qVesselCrewRoleVesselCrewRoleFK;
            }
        }
        VesselCrewRole qVesselCrewRoleVesselCrewRoleFK;

        [ForeignKey("VesselCrewQualificationFK")]
        [InverseProperty("VesselCrewRoleQualificationVesselCrewQualificationFKs")]
        public virtual VesselCrewQualification VesselCrewQualificationVesselCrewQualificationFK
        {
            get
            {
                // Same lazy, cached lookup as the role join, against tbVesselCrewQualification.
                return VesselCrewQualificationFK < 1 ? null : qVesselCrewQualificationVesselCrewQualificationFK == null ? qVesselCrewQualificationVesselCrewQualificationFK = DTO.VesselCrewQualification_X("SELECT * FROM tbVesselCrewQualification WHERE EntryID = " + VesselCrewQualificationFK.ToString()).FirstOrDefault() : qVesselCrewQualificationVesselCrewQualificationFK;
            }
        }
        VesselCrewQualification qVesselCrewQualificationVesselCrewQualificationFK;
        #endregion

        #region Lambda
        /// <summary>
        /// The getter is private, so outside code can only replace the procedure name, not read it
        /// back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return VesselCrewRoleQualification.sysDataSP; }
            set { VesselCrewRoleQualification.sysDataSP = value; }
        }
        /// <summary>
        /// Arguments go in a fixed positional order: session user id, session id through
        /// SingleQuotesExceptNull, search through valNull, then page number and page size; pageNo 2
        /// with the default size ends the string with `,2,25`.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // InvariantCulture keeps the numbers free of culture-specific formatting inside the
            // SQL text.
            return "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "," + MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The Row methods share one layout: five literal nulls after the search argument, then a
        /// mode number and the current id; RowFirst sends 0, RowLast 1, RowPrevious 2 and RowNext
        /// 3.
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
    /// The Bind exclusion stops MVC model binding from setting SysDataSP from request data, so only
    /// code can change the procedure this search runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselCrewRoleQualification_Search
    {
        #region Initialization
        public VesselCrewRoleQualification_Search()
        {
        }
        #endregion

        /// <summary>
        /// An instance field here, unlike the entity's static one, so changing it affects only this
        /// search object.
        /// </summary>
        string sysDataSP = "webERP_vesselCrewRoleQualificationAll";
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
                + (VesselCrewRoleFK_1 == null ? "" : ",@VesselCrewRoleFK_1=" + MyCode.Utils.valNull(VesselCrewRoleFK_1.ToString(), true)) + ""
                + (VesselCrewRoleFK_2 == null ? "" : ",@VesselCrewRoleFK_2=" + MyCode.Utils.valNull(VesselCrewRoleFK_2.ToString(), true)) + ""
                + (VesselCrewQualificationFK_1 == null ? "" : ",@VesselCrewQualificationFK_1=" + MyCode.Utils.valNull(VesselCrewQualificationFK_1.ToString(), true)) + ""
                + (VesselCrewQualificationFK_2 == null ? "" : ",@VesselCrewQualificationFK_2=" + MyCode.Utils.valNull(VesselCrewQualificationFK_2.ToString(), true)) + "";
        }

        #region Properties
        /// <summary>
        /// Each column has a _1 and a _2 filter, both sent to the procedure under their own
        /// parameter names; null means the filter is left out of the call.
        /// </summary>
        [JsonProperty]
        public int? EntryID_1 { get; set; }

        [JsonProperty]
        public int? EntryID_2 { get; set; }

        [JsonProperty]
        public int? VesselCrewRoleFK_1 { get; set; }

        [JsonProperty]
        public int? VesselCrewRoleFK_2 { get; set; }

        [JsonProperty]
        public int? VesselCrewQualificationFK_1 { get; set; }

        [JsonProperty]
        public int? VesselCrewQualificationFK_2 { get; set; }
        #endregion
    }
}
