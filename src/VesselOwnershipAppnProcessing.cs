/*
 * Maps one row of tbVesselOwnershipAppnProcessing, which links a vessel ownership application, a
 * processing action and the acting employee, with start and completion dates. Each parent record
 * is loaded on first read through a DTO query and kept in a private field. Every text form builds
 * on ToStringUrlParameters, which marks fields with § and ` and nested parents with ¬; the other
 * methods then replace those markers. Static builders return EXEC statement text for a stored
 * procedure. The procedure's name sits in one static field that all instances share, and each
 * statement carries the session user and session ids.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;

    [Table("tbVesselOwnershipAppnProcessing", Schema = "dbo")]
    public class VesselOwnershipAppnProcessing
    {
        /// <summary>
        /// Caches for the three lazy parent getters. Each is filled only when its key is at least 1
        /// and the query finds a row.
        /// </summary>
        private VesselOwnershipAppn vesselOwnershipAppn;
        private VesselOwnershipAppnProcessingAction vesselOwnershipAppnProcessingAction;
        private Employee employeeActionBy;
        /// <summary>
        /// Default procedure name used by ALL and the Row* builders until SysDataSP is set.
        /// </summary>
        private static string sysDataSP = "SysDataSP";

        public VesselOwnershipAppnProcessing()
        {
        }

        public int EntryID { get; set; }

        public int VesselOwnershipAppnFK { get; set; }

        public int VesselOwnershipAppnProcessingActionFK { get; set; }

        public int ActionBy { get; set; }

        public DateTime DateStarted { get; set; }

        public DateTime? DateCompleted { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public string _ModelName =>
            "VesselOwnershipAppnProcessing";
        public string _TableName =>
            "tbVesselOwnershipAppnProcessing";
        public string _SelectSQL =>
            "SELECT tbVesselOwnershipAppnProcessing.* FROM tbVesselOwnershipAppnProcessing";

        /// <summary>
        /// Turns ¬ into a double quote and § into a single quote, and drops the ` terminators. It
        /// never nests parents.
        /// </summary>
        public override string ToString() => 
            this.ToStringUrlParameters(false).Replace("¬", "\"").Replace("§", "'").Replace("`", "");

        public string ToStringJson(bool withParents = true) => 
            this.ToStringUrlParameters(withParents).Replace("¬", "\"").Replace("§", "'").Replace("\\", @"\\").Replace(@"\", @"\\").Replace("\"", "¬");

        /// <summary>
        /// Keys below 1 and null or empty optional values are left out, while DateStarted,
        /// IsDeleted and SysRowVersion are always written. For example, EntryID 5,
        /// VesselOwnershipAppnFK 3, ActionBy 0 and withParents false give
        /// "§§EntryID=5`§VesselOwnershipAppnFK=3`§DateStarted=…". When withParents is true, each
        /// key of 1 or more is replaced by the parent's own string between ¬ markers. Reading that
        /// parent runs its lazy getter, which can start a database query and recurse into the
        /// parent's parents.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => 
            $"§{(this.EntryID >= 1 ? "§EntryID=" + this.EntryID.ToString() + "`" : "")}{(this.VesselOwnershipAppnFK < 1 ? "" : (withParents ? $"¬VesselOwnershipAppnVesselOwnershipAppnFK¬" + this.VesselOwnershipAppnVesselOwnershipAppnFK.ToStringUrlParameters(withParents) + "¬" : "§VesselOwnershipAppnFK=" + this.VesselOwnershipAppnFK.ToString() + "`"))}{(this.VesselOwnershipAppnProcessingActionFK < 1 ? "" : (withParents ? $"¬VesselOwnershipAppnProcessingActionVesselOwnershipAppnProcessingActionFK¬" + this.VesselOwnershipAppnProcessingActionVesselOwnershipAppnProcessingActionFK.ToStringUrlParameters(withParents) + "¬" : "§VesselOwnershipAppnProcessingActionFK=" + this.VesselOwnershipAppnProcessingActionFK.ToString() + "`"))}{(this.ActionBy < 1 ? "" : (withParents ? $"¬EmployeeActionBy¬" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "¬" : "§ActionBy=" + this.ActionBy.ToString() + "`"))}§DateStarted={this.DateStarted}`{(!this.DateCompleted.HasValue ? "" : $"§DateCompleted={this.DateCompleted}`")}{(string.IsNullOrEmpty(this.Notes) ? "" : $"§Notes={this.Notes}`")}{(!this.CreatedBy.HasValue ? "" : $"§CreatedBy={this.CreatedBy}`")}{(!this.CreatedOn.HasValue ? "" : $"§CreatedOn={this.CreatedOn}`")}{(!this.UpdatedBy.HasValue ? "" : $"§UpdatedBy={this.UpdatedBy}`")}{(!this.UpdatedOn.HasValue ? "" : $"§UpdatedOn={this.UpdatedOn}`")}§IsDeleted={this.IsDeleted}§SysRowVersion={this.SysRowVersion}`{(string.IsNullOrEmpty(this.SysRef) ? "" : $"§SysRef={this.SysRef}`")}§";

        public string ToStringUrl() => 
            this.ToStringUrlParameters(false).Replace("§", "").Replace("§", "").Replace("`", "");

        [ForeignKey("VesselOwnershipAppnFK"), InverseProperty("VesselOwnershipAppnProcessingVesselOwnershipAppnFKs")]
        public virtual VesselOwnershipAppn VesselOwnershipAppnVesselOwnershipAppnFK
        {
            // A non-null cached value is returned without a query. If no row is found the cache
            // stays null, so the next read queries again.
            get
            {
                VesselOwnershipAppn obj;
                if (this.VesselOwnershipAppnFK >= 1)
                {
                    obj = this.vesselOwnershipAppn;
                    if (obj == null)
                    {
                        obj = this.vesselOwnershipAppn = DTO.VesselOwnershipAppn_X("SELECT * FROM tbVesselOwnershipAppn WHERE EntryID = " + this.VesselOwnershipAppnFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    // A key below 1 means there is no parent, and no query is made.
                    obj = null;
                }
                return obj;
            }
        }

        [InverseProperty("VesselOwnershipAppnProcessingVesselOwnershipAppnProcessingActionFKs"), ForeignKey("VesselOwnershipAppnProcessingActionFK")]
        public virtual VesselOwnershipAppnProcessingAction VesselOwnershipAppnProcessingActionVesselOwnershipAppnProcessingActionFK
        {
            get
            {
                VesselOwnershipAppnProcessingAction obj;
                // Follows the same rules as the application getter, keyed on
                // VesselOwnershipAppnProcessingActionFK.
                if (this.VesselOwnershipAppnProcessingActionFK >= 1)
                {
                    obj = this.vesselOwnershipAppnProcessingAction;
                    if (obj == null)
                    {
                        obj = this.vesselOwnershipAppnProcessingAction = DTO.VesselOwnershipAppnProcessingAction_X("SELECT * FROM tbVesselOwnershipAppnProcessingAction WHERE EntryID = " + this.VesselOwnershipAppnProcessingActionFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    obj = null;
                }
                return obj;
            }
        }

        [ForeignKey("ActionBy"), InverseProperty("VesselOwnershipAppnProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                Employee obj;
                // ActionBy is the employee key. Values below 1 yield null without a query.
                if (this.ActionBy >= 1)
                {
                    obj = this.employeeActionBy;
                    if (obj == null)
                    {
                        obj = this.employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    obj = null;
                }
                return obj;
            }
        }

        /// <summary>
        /// The name is static, so setting it changes the procedure used by every statement this
        /// class builds. The getter is private, so only these builders read it.
        /// </summary>
        public static string SysDataSP
        {
            private get => 
                VesselOwnershipAppnProcessing.sysDataSP;
            set => 
                VesselOwnershipAppnProcessing.sysDataSP = value;
        }

        /// <summary>
        /// Passes the model name, then the session user and session ids (each "1" when the session
        /// has none), the search text through Utils.valNull, and the page number and size. For
        /// example, ALL("x", 2, 50) ends with the values 2 and 50. Numbers are formatted with the
        /// invariant culture, so the digits do not depend on the server's locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => 
            $"EXEC {VesselOwnershipAppnProcessing.SysDataSP} N`VesselOwnershipAppnProcessing`,`{Utils.GetSessionValue(Sessions.UserEntryID, "1")}`,`{Utils.GetSessionValue(Sessions.SessionID, "1")}`,`{Utils.valNull(search)}`,`{pageNo.ToString(CultureInfo.InvariantCulture)}`,`{pageSize.ToString(CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Passes only the id after the search text, unlike RowLast, RowPrevious and RowNext, which
        /// put a direction value before it.
        /// </summary>
        public static string RowFirst(int id, string search = "") => 
            $"EXEC {VesselOwnershipAppnProcessing.SysDataSP} N`VesselOwnershipAppnProcessing`,`{Utils.GetSessionValue(Sessions.UserEntryID, "1")}`,`{Utils.GetSessionValue(Sessions.SessionID, "1")}`,`{Utils.valNull(search)}`,`{id.ToString(CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Passes 0 before the id.
        /// </summary>
        public static string RowLast(int id, string search = "") => 
            $"EXEC {VesselOwnershipAppnProcessing.SysDataSP} N`VesselOwnershipAppnProcessing`,`{Utils.GetSessionValue(Sessions.UserEntryID, "1")}`,`{Utils.GetSessionValue(Sessions.SessionID, "1")}`,`{Utils.valNull(search)}`,`0`,`{id.ToString(CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Passes -1 before the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "") => 
            $"EXEC {VesselOwnershipAppnProcessing.SysDataSP} N`VesselOwnershipAppnProcessing`,`{Utils.GetSessionValue(Sessions.UserEntryID, "1")}`,`{Utils.GetSessionValue(Sessions.SessionID, "1")}`,`{Utils.valNull(search)}`,`-1`,`{id.ToString(CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Passes 1 before the id. Apart from that value, the four row builders build the same
        /// statement.
        /// </summary>
        public static string RowNext(int id, string search = "") => 
            $"EXEC {VesselOwnershipAppnProcessing.SysDataSP} N`VesselOwnershipAppnProcessing`,`{Utils.GetSessionValue(Sessions.UserEntryID, "1")}`,`{Utils.GetSessionValue(Sessions.SessionID, "1")}`,`{Utils.valNull(search)}`,`1`,`{id.ToString(CultureInfo.InvariantCulture)}";

    }
}
