/*
 * Holds one row of dbo.tbLeaveUtilization: the employee, leave type, optional schedule, start and
 * resume dates, optional relief employee and confirmer. Five navigation properties turn key
 * columns into parent objects by asking DTO for the matching EntryID and caching the first result
 * in a private field. ToStringUrlParameters feeds ToString, ToStringJson and ToStringUrl, and with
 * withParents it reads those properties, which triggers their lookups. The static ALL and Row
 * methods build EXEC text from SysDataSP and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
    [Table("tbLeaveUtilization", Schema = "dbo")]
    public partial class LeaveUtilization {

        public string _ModelName { get { return "LeaveUtilization"; } }
        public string _TableName { get { return "tbLeaveUtilization"; } }
        public string _SelectSQL { get { return  ""; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 employeeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 leaveTypeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? leaveScheduleFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime dateStarted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? actualReliefStaff;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime dateResumed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isConfirmed = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? isConfirmedByFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? updatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isDeleted = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 sysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String sysRef;

        private static String sysDataSP = "LeaveUtilization_SysData";


        /// <summary>
        /// Uses withParents false, so only key numbers appear and no parent lookup runs.
        /// </summary>
        public override String ToString() {
            var s = ToStringUrlParameters();
            return s.Replace("?", "{").Replace("&", "?").Replace("&", "");
        }

        /// <summary>
        /// Defaults withParents to true, so nested parent strings are included and rewritten with
        /// the rest: a nested '?EntryID=5' becomes '{EntryID:5'.
        /// </summary>
        public String ToStringJson(Boolean withParents = true) {
            var s = ToStringUrlParameters(withParents);
            return s.Replace("?", "{").Replace("&", "?").Replace("=", ":")
                .Replace("/Date(", "new Date(").Replace(")/", ")");
        }

        public String ToStringUrlParameters(
            Boolean withParents = false)
        {

            // A key that is below 1 or null is left out entirely, while an empty audit column is
            // written as 'Key=&'. With withParents, a key's value becomes the property name, a dot
            // and the parent's own parameter string, so LeaveTypeFK 5 gives
            // 'LeaveTypeFK=LeaveTypeLeaveTypeFK.?EntryID=5&...&NonUserSetSearchCriteria=&'. The
            // nested call is made on the loaded parent, so each non-empty key must resolve to a
            // row.
            var parameters =
                "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&") +
                (EmployeeFK < 1 ? "" :
                    withParents ? "EmployeeFK=EmployeeEmployeeFK." + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" :
                    "EmployeeFK=" + EmployeeFK.ToString() + "&") +
                (LeaveTypeFK < 1 ? "" :
                    withParents ? "LeaveTypeFK=LeaveTypeLeaveTypeFK." + LeaveTypeLeaveTypeFK.ToStringUrlParameters(withParents) + "&" :
                    "LeaveTypeFK=" + LeaveTypeFK.ToString() + "&") +
                (LeaveScheduleFK == null ? "" :
                    withParents ? "LeaveScheduleFK=LeaveScheduleLeaveScheduleFK." + LeaveScheduleLeaveScheduleFK.ToStringUrlParameters(withParents) + "&" :
                    "LeaveScheduleFK=" + LeaveScheduleFK.ToString() + "&") +
                "DateStarted=" + DateStarted.ToString() + "&" +
                (ActualReliefStaff == null ? "" :
                    withParents ? "ActualReliefStaff=EmployeeActualReliefStaff." + EmployeeActualReliefStaff.ToStringUrlParameters(withParents) + "&" :
                    "ActualReliefStaff=" + ActualReliefStaff.ToString() + "&") +
                "DateResumed=" + DateResumed.ToString() + "&" +
                "IsConfirmed=" + IsConfirmed.ToString() + "&" +
                (IsConfirmedByFK == null ? "" :
                    withParents ? "IsConfirmedByFK=EmployeeIsConfirmedByFK." + EmployeeIsConfirmedByFK.ToStringUrlParameters(withParents) + "&" :
                    "IsConfirmedByFK=" + IsConfirmedByFK.ToString() + "&") +
                (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                "NonUserSetSearchCriteria=";
            return parameters;
        }

        /// <summary>
        /// Calls without parents and returns every pair run together with no separators.
        /// </summary>
        public String ToStringUrl() {
            var parameters = ToStringUrlParameters().Replace("?", "");
            parameters = parameters.Replace("NonUserSetSearchCriteria=", "");
            return parameters.Replace("&", "");
        }

        /// <summary>
        /// ForeignKey ties this property to EmployeeFK, and InverseProperty names the matching
        /// collection on Employee. The three Employee properties each name a different collection,
        /// so the employee, relief staff and confirmer roles stay apart.
        /// </summary>
        [InverseProperty("LeaveUtilizationEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK {
            // A key below 1 returns null without a lookup. Otherwise the cached object is
            // returned, or the first matching Employee is fetched and stored. A lookup that finds
            // nothing stores null, so the next read queries again. Once an employee is loaded,
            // changing EmployeeFK still returns that same employee.
            get { return EmployeeFK < 1 ? null :
                 employeeEmployeeFK ??
                 (employeeEmployeeFK =                 
                        DTO.Employee_X(
                        "LWHEREEmployee.EntryID=" + EmployeeFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for EmployeeEmployeeFK; null means not yet loaded or not found.
        /// </summary>
        Employee employeeEmployeeFK = null;
        [InverseProperty("LeaveUtilizationLeaveTypeFKs")]
        [ForeignKey("LeaveTypeFK")]
        public virtual LeaveType LeaveTypeLeaveTypeFK {
            get { return LeaveTypeFK < 1 ? null :
                 leaveTypeLeaveTypeFK ??
                 (leaveTypeLeaveTypeFK =                 
                        DTO.LeaveType_X(
                        "LWHERELeaveType.EntryID=" + LeaveTypeFK.ToString()).FirstOrDefault());
            }
        }
        LeaveType leaveTypeLeaveTypeFK = null;
        [InverseProperty("LeaveUtilizationLeaveScheduleFKs")]
        [ForeignKey("LeaveScheduleFK")]
        public virtual LeaveSchedule LeaveScheduleLeaveScheduleFK {
            // The key is nullable, so only null skips the lookup; a key of 0 still queries for
            // EntryID 0.
            get { return LeaveScheduleFK == null ? null :
                 leaveScheduleLeaveScheduleFK ??
                 (leaveScheduleLeaveScheduleFK =                 
                        DTO.LeaveSchedule_X(
                        "LWHERELeaveSchedule.EntryID=" + LeaveScheduleFK.ToString()).FirstOrDefault());
            }
        }
        LeaveSchedule leaveScheduleLeaveScheduleFK = null;
        [InverseProperty("LeaveUtilizationActualReliefStaffs")]
        [ForeignKey("ActualReliefStaff")]
        public virtual Employee EmployeeActualReliefStaff {
            // Has its own cache, so even when ActualReliefStaff equals EmployeeFK, this property
            // runs a separate lookup and holds a separate object.
            get { return ActualReliefStaff == null ? null :
                 employeeActualReliefStaff ??
                 (employeeActualReliefStaff =                 
                        DTO.Employee_X(
                        "LWHEREEmployee.EntryID=" + ActualReliefStaff.ToString()).FirstOrDefault());
            }
        }
        Employee employeeActualReliefStaff = null;
        [InverseProperty("LeaveUtilizationIsConfirmedByFKs")]
        [ForeignKey("IsConfirmedByFK")]
        public virtual Employee EmployeeIsConfirmedByFK {
            // Looked up whenever IsConfirmedByFK has a value, whether or not IsConfirmed is true.
            get { return IsConfirmedByFK == null ? null :
                 employeeIsConfirmedByFK ??
                 (employeeIsConfirmedByFK =                 
                        DTO.Employee_X(
                        "LWHEREEmployee.EntryID=" + IsConfirmedByFK.ToString()).FirstOrDefault());
            }
        }
        Employee employeeIsConfirmedByFK = null;

        /// <summary>
        /// Same layout as LeaveType.ALL, for example EXEC
        /// LeaveUtilization_SysData.LeaveUtilization_ALL &lt;user&gt;, &lt;session&gt;,
        /// N'&lt;search&gt;', 2, 50 for pageNo 2 and pageSize 50.
        /// </summary>
        public static String ALL(
                String search = "",
                Int32 pageNo = 1,
                Int32 pageSize = 25)
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveUtilization_ALL "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
            + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row methods share one layout and differ only in the procedure suffix.
        /// </summary>
        public static String RowFirst(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveUtilization_First "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveUtilization_Last "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveUtilization_Previous "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowNext(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveUtilization_Next "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Static and shared by all LeaveUtilization objects and threads; assigning it redirects
        /// every later ALL and Row statement.
        /// </summary>
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ActualReliefStaff { get; set; }
        /// <summary>
        /// DateResumed and DateStarted are not nullable, so ToStringUrlParameters always writes
        /// them, as DateTime.MinValue when never set.
        /// </summary>
        public DateTime DateResumed { get; set; }
        public DateTime DateStarted { get; set; }
        public int EmployeeFK { get; set; }
        public bool IsConfirmed { get; set; }
        public int? IsConfirmedByFK { get; set; }
        public int? LeaveScheduleFK { get; set; }
        /// <summary>
        /// EmployeeFK and LeaveTypeFK use a value below 1 to mean no parent, while the nullable
        /// keys use null.
        /// </summary>
        public int LeaveTypeFK { get; set; }
    }

}
