/*
 * Maps one row of tbVesselNameAppn, which holds three vessel name columns for one vessel and
 * applicant, and supplies text helpers around it. ToStringUrlParameters writes every column as a
 * quoted JSON-style pair. The attachment lookup passes EntryID as a SQL parameter. ALL returns
 * positional EXEC text for the procedure held in the shared static SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselNameAppn", Schema = "dbo")]
    public partial class VesselNameAppn
    {
        public VesselNameAppn()
        {
        }

        public string _ModelName { get => "VesselNameAppn"; }

        public string _TableName { get => "tbVesselNameAppn"; }

        [Key]
        public int EntryID { get; set; }
        public int VesselFK { get; set; }
        public int ApplicantFK { get; set; }
        public DateTime DateSubmitted { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string VesselName1 { get; set; }
        public string VesselName2 { get; set; }
        public string VesselName3 { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Returns a brace-wrapped object in which every field is always present. An EntryID
            // below 1 and any null nullable become empty strings. Values are inserted without
            // escaping, and dates use the current culture. For example, EntryID = 0 with
            // BillDetailsFK = 12 gives {"EntryID":"", ... "BillDetailsFK":"12", ...}.
            return "{" + (EntryID >= 1 ? @"""EntryID"":""" + EntryID + @""", " : @"""EntryID"":"""", ") + @"""VesselFK"":""" + VesselFK + @""", " + @"""ApplicantFK"":""" + ApplicantFK + @""", " + @"""DateSubmitted"":""" + DateSubmitted + @""", " + (!DateCompleted.HasValue ? @"""DateCompleted"":"""", " : @"""DateCompleted"":""" + DateCompleted + @""", ") + @"""VesselName1"":""" + VesselName1 + @""", " + @"""VesselName2"":""" + VesselName2 + @""", " + @"""VesselName3"":""" + VesselName3 + @""", " + (!BillDetailsFK.HasValue ? @"""BillDetailsFK"":"""", " : @"""BillDetailsFK"":""" + BillDetailsFK + @""", ") + (!CreatedBy.HasValue ? @"""CreatedBy"":"""", " : @"""CreatedBy"":""" + CreatedBy + @""", ") + (!CreatedOn.HasValue ? @"""CreatedOn"":"""", " : @"""CreatedOn"":""" + CreatedOn + @""", ") + (!UpdatedBy.HasValue ? @"""UpdatedBy"":"""", " : @"""UpdatedBy"":""" + UpdatedBy + @""", ") + (!UpdatedOn.HasValue ? @"""UpdatedOn"":"""", " : @"""UpdatedOn"":""" + UpdatedOn + @""", ") + @"""IsDeleted"":""" + IsDeleted + @""", " + @"""SysRowVersion"":""" + SysRowVersion + @""", " + @"""SysRef"":""" + SysRef + @"""" + @"}";
        }

        public virtual async Task<ICollection<VesselNameAppnAttachment>> VesselNameAppnAttachmentVesselNameAppnFKs(string sqlFilter = "")
        {
            // EntryID is sent as the @EntryID SqlParameter, while sqlFilter is inserted as text
            // inside parentheses. A filter such as A = 1 OR B = 2 therefore stays tied to this
            // parent row. A null or empty filter adds no condition.
            return DTO.VesselNameAppnAttachment(await Utils.V("SELECT * FROM [dbo].[tbVesselNameAppnAttachment] WHERE [VesselNameAppnFK] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        static string _SysDataSP = "dbo.RabbitId0_DSYSTEM";

        /// <summary>
        /// Static and shared by all instances. The getter is private, so only ALL reads the value.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        public static string ALL(string search = "", int pageNo = Utils.PageNumberDefault, int pageSize = Utils.PageSizeDefault)
        {
            // Arguments are positional: first the action name 'HD_VesselNameAppn', then user and
            // session in single quotes with "0" when missing, then search, page number and page
            // size in invariant culture. This order has to match the procedure's parameter order.
            return "Exec " + SysDataSP + " 'HD_VesselNameAppn', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
