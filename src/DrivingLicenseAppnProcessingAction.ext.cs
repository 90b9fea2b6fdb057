/*
 * Builds the T-SQL EXEC command strings that page through processing-action rows and step to the
 * first, last, previous or next row. It also declares the entity's column properties. Every
 * command names the stored procedure held in SysDataSP, which wraps the static SP defined
 * alongside. Each command opens with the current session's user and session values, followed by
 * the caller's search text. Changing SysDataSP once redirects every command built after it.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class DrivingLicenseAppnProcessingAction {

        /// <summary>
        /// The getter is private, so outside code can point the builders at another procedure but
        /// cannot read which one is set. The value lives in one static field shared by every
        /// caller.
        /// </summary>
        public static string SysDataSP {
            private get { return SP; }
            set { SP = value; }
        }
        public static string ALL(string search="",int pageNo=1, int pageSize=25) {
            return "EXEC " + SysDataSP + " @UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "Invalid Session") + 
                                                    ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Invalid Session") +
                                                    ", @search=" + Utils.valNull(search) +
                                                    ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                                                    ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                                                    ;
        }
        public static string RowFirst(int id, string search="") {
            return "EXEC " + SysDataSP + " @UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "Invalid Session")  + 
                                                    ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Invalid Session") + 
                                                    ", @search=" + Utils.valNull(search) +
                                                    ", @pageSize=1, @first=1, @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search="") {
            return "EXEC " + SysDataSP + " @UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "Invalid Session")  + 
                                                    ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Invalid Session") + 
                                                    ", @search=" + Utils.valNull(search) +
                                                    ", @pageSize=1, @last=1, @entryid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search="") {
            return "EXEC " + SysDataSP + " @UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "Invalid Session")  + 
                                                    ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Invalid Session") + 
                                                    ", @search=" + Utils.valNull(search) +
                                                    ", @pageSize=1, @previous=1, @entryid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search="") {
            return "EXEC " + SysDataSP + " @UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "Invalid Session")  + 
                                                    ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Invalid Session") + 
                                                    ", @search=" + Utils.valNull(search) +
                                                    ", @pageSize=1, @next=1, @entryid=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Holds a Department entry id; values below 1 mean none, and the DepartmentActionBy getter
        /// then returns null.
        /// </summary>
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public string Comment { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int DurationUnit { get; set; }
        public int EntryID { get; set; }
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Nullable self-reference to a parent action; null means a top-level action with no parent
        /// row.
        /// </summary>
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string Status { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// ALL_SP is separate from SP; the child-collection readers prefix their commands with it
        /// rather than with SysDataSP.
        /// </summary>
        public static string ALL_SP { get; set; }
    }//class
}//ns
