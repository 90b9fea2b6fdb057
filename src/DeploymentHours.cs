/*
 * Maps one tbDeploymentHours row: a deployment's hours for a year and month, split into weekday
 * normal hours and three overtime counts, with an optional approving employee. It uses the same
 * pattern as the bank group member model. ToStringUrlParameters builds the text that the other
 * string forms rewrite. The Deployment and Employee parents are loaded through the DTO readers and
 * cached. The static EXEC builders share one procedure name. Here both foreign keys are nullable
 * and the overtime counts are bytes, which changes which values are written empty or left out.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.SessionState;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbDeploymentHours", Schema = "dbo")]
    public partial class DeploymentHours
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string DeploymentFK = "DeploymentFK";
            public const string pYear = "pYear";
            public const string pMonth = "pMonth";
            public const string WeekdayNormalHoursWorked = "WeekdayNormalHoursWorked";
            public const string WeekdayOvertimeHoursWorked = "WeekdayOvertimeHoursWorked";
            public const string WeekendOvertimeHoursWorked = "WeekendOvertimeHoursWorked";
            public const string HolidayOvertimeHoursWorked = "HolidayOvertimeHoursWorked";
            public const string ApprovedBy = "ApprovedBy";
            public const string Notes = "Notes";
        }
        /// <summary>
        /// These caches are filled on first read and never reset, so changing DeploymentFK or
        /// ApprovedBy afterwards still returns the old parent.
        /// </summary>
        private Deployment _DeploymentDeploymentFK;
        private Employee _EmployeeApprovedBy;

        public DeploymentHours() { }
        /// <summary>
        /// Static and shared by all instances. It is the same name that _SelectSQL returns in
        /// brackets, but assigning SysDataSP does not change _SelectSQL.
        /// </summary>
        private static string _SysDataSP = "sysdata_tbDeploymentHours_J";

        public override string ToString()
        {
             // Upper-cases %2b and %2f and removes %3d, as the other models do.
             return ToStringUrlParameters(false).Replace("%2b", "%2B").Replace("%2f", "%2F").Replace("%3d", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("%2b", "%2B").Replace("%2f", "%2F").Replace("%3d", "=").Replace("%3f", "?").Replace("%2d", "-");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // pYear, pMonth and WeekdayNormalHoursWorked are written empty when below 1, so 0
            // normal hours shows up the same as missing. The byte overtime fields are empty only
            // when null, so 0 is written as "=0". ApprovedBy is left out only when null, so
            // ApprovedBy 0 is written, and with withParents it triggers a lookup. Notes and SysRef
            // are appended as they are, without encoding.
            return "?"
                  + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
                  + (DeploymentFK < 1 ? "" : (withParents ? "DeploymentDeploymentFK=" + DeploymentDeploymentFK.ToStringUrlParameters(withParents) + "&" : "DeploymentFK=" + DeploymentFK.ToString() + "&"))
                  + (pYear < 1 ? "pYear=&" : "pYear=" + pYear.ToString() + "&")
                  + (pMonth < 1 ? "pMonth=&" : "pMonth=" + pMonth.ToString() + "&")
                  + (WeekdayNormalHoursWorked < 1 ? "WeekdayNormalHoursWorked=&" : "WeekdayNormalHoursWorked=" + WeekdayNormalHoursWorked.ToString() + "&")
                  + (WeekdayOvertimeHoursWorked == null ? "WeekdayOvertimeHoursWorked=&" : "WeekdayOvertimeHoursWorked=" + WeekdayOvertimeHoursWorked.ToString() + "&")
                  + (WeekendOvertimeHoursWorked == null ? "WeekendOvertimeHoursWorked=&" : "WeekendOvertimeHoursWorked=" + WeekendOvertimeHoursWorked.ToString() + "&")
                  + (HolidayOvertimeHoursWorked == null ? "HolidayOvertimeHoursWorked=&" : "HolidayOvertimeHoursWorked=" + HolidayOvertimeHoursWorked.ToString() + "&")
                  + (ApprovedBy == null ? "" : (withParents ? "EmployeeApprovedBy=" + EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + ApprovedBy.ToString() + "&"))
                  + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                  + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                  + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                  + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                  + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                  + "IsDeleted=" + "" + IsDeleted + "&"
                  + "SysUserFK=" + "" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                  + "&";
        }
        public string ToStringUrl()
        {
            // Removes every "?" and "&", so the pairs run together, for example
            // "EntryID=4DeploymentFK=9pYear=…".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        [ForeignKey("DeploymentFK")]
        [InverseProperty("DeploymentHoursDeploymentFKs")]
        public virtual Deployment DeploymentDeploymentFK
        {
            get
            {
                // Returns null for a null key or any key below 1, so 0 never starts a query.
                if (this.DeploymentFK == null || this.DeploymentFK < 1) { return null; }
                // A matching row is cached. A missing row gives null, which is not cached, so the
                // next read queries again.
                return _DeploymentDeploymentFK ?? (_DeploymentDeploymentFK = DTO.Deployment_X(@"SELECT * FROM tbDeployment WHERE EntryID = " + this.DeploymentFK).FirstOrDefault());
            }
        }
        [ForeignKey("ApprovedBy")]
        [InverseProperty("DeploymentHoursApprovedBys")]
        public virtual Employee EmployeeApprovedBy
        {
            get
            {
                // Only null is rejected here. A key of 0 or below still runs a query, and its
                // result is cached only if a row is found.
                if (this.ApprovedBy == null) { return null; }
                return _EmployeeApprovedBy ?? (_EmployeeApprovedBy = DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE EntryID = " + this.ApprovedBy).FirstOrDefault());
            }
        }

        #region Audit
        public string _ModelName { get { return "DeploymentHours"; } }
        public string _TableName { get { return "tbDeploymentHours"; } }
        public string _SelectSQL { get { return "[sysdata_tbDeploymentHours_J]"; } }
        /// <summary>The select of the rows with the table named DeploymentHours, for conditions on DeploymentHours.column.</summary>
        public static string RefreshSelectSql { get { return "select DeploymentHours.* from dbo.tbDeploymentHours DeploymentHours"; } }
        #endregion

        #region "SQLs"
        /// <summary>
        /// Public setter, private getter. Assigning a name redirects every later ALL and Row*
        /// string from any caller.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
                , @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row* builders differ only in which named parameter carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Null means no approving employee. In that case the Employee lookup is skipped and the
        /// pair is left out of the parameter string.
        /// </summary>
        public int? ApprovedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DeploymentFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WeekdayNormalHoursWorked { get; set; }
        /// <summary>
        /// A byte holds 0 to 255, so each overtime count is limited to that range. Null and 0 are
        /// written differently in the parameter string.
        /// </summary>
        public byte? WeekdayOvertimeHoursWorked { get; set; }
        public byte? WeekendOvertimeHoursWorked { get; set; }
        public byte? HolidayOvertimeHoursWorked { get; set; }
        /// <summary>
        /// pMonth and pYear are plain ints with no range check in this class. Values below 1 are
        /// written as empty pairs.
        /// </summary>
        public int pMonth { get; set; }
        public int pYear { get; set; }
    }
}
