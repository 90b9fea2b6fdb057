/*
 * Holds maintenance-type search criteria that are validated by data annotations and turned into a
 * SQL EXEC statement for a stored procedure. Search puts the user and session IDs from the session
 * first, then appends each criterion that is set as a positional argument.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Diagnostics;
using System.Web.Mvc;
using System.Linq.Dynamic;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps request data from changing which procedure
    /// Search executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class MaintenanceType_Search
    {
        public MaintenanceType_Search() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public  int? EntryID_1 { get => _EntryID1; set => _EntryID1 = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _MaintenanceTypeName1;
        [MaxLength(150)]
        [Display(Name = "MaintenanceTypeName")]
        public  string MaintenanceTypeName_1 { get => _MaintenanceTypeName1; set => _MaintenanceTypeName1 = value; }

        /// <summary>
        /// EntryID_1 and EntryID_2 act as a start and end pair.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public  int? EntryID_2 { get => _EntryID2; set => _EntryID2 = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _MaintenanceTypeName2;
        [MaxLength(150)]
        [Display(Name = "MaintenanceTypeName")]
        public  string MaintenanceTypeName_2 { get => _MaintenanceTypeName2; set => _MaintenanceTypeName2 = value; }

        /// <summary>
        /// The private getter means only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = @"[dbo].[uspSysData_tbMaintenanceType]";

        /// <summary>
        /// Each appended value brings its own trailing comma, and a null criterion adds nothing;
        /// for example, with only EntryID_2 set, its value directly follows the session ID.
        /// </summary>
        public string Search() => "EXEC " + SysDataSP + " 'S', " + $"{Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', " + (EntryID_1.HasValue ? $"{Utils.valNull(EntryID_1.ToString(), true)}," : "") + (EntryID_2.HasValue ? $"{Utils.valNull(EntryID_2.ToString(), true)}," : "") + (MaintenanceTypeName_1 == null ? "" : $"{Utils.valNull(MaintenanceTypeName_1, false)},") ;
    }
}
