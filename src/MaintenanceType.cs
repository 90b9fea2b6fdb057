/*
 * Maps one row of dbo.tbMaintenanceType for Entity Framework and MVC forms, and its
 * data-annotation attributes drive validation and display. Static members build SQL text that runs
 * the table's SysData stored procedure in a paging mode ('A') and in row-navigation modes ('F',
 * 'L', 'P', 'N'). Each of these passes the current session's user id and session id, with "0" as
 * the fallback. Instance methods render the row as query-string style text. Other instance methods
 * load the child rows of five maintenance tables whose MaintenanceTypeFK equals this row's
 * EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbMaintenanceType", Schema = "dbo")]
    public class MaintenanceType
    {
        public MaintenanceType() { }

        /// <summary>
        /// Backing fields are hidden from the debugger, so watch windows show only the public
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _MaintenanceTypeId;
        /// <summary>
        /// Key plus Identity means the database assigns EntryID on insert, and Entity Framework
        /// reads it back after saving.
        /// </summary>
        [Display(Name = "Id")]
        [Key()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public  int EntryID { get => _MaintenanceTypeId; set => _MaintenanceTypeId = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _MaintenanceTypeName;
        /// <summary>
        /// Required rejects null and empty names, and MaxLength caps the name at 150 characters for
        /// both validation and the column definition.
        /// </summary>
        [Display(Name = "Maintenance Type Name")]
        [MaxLength(150)]
        [Required()]
        public string MaintenanceTypeName { get => _MaintenanceTypeName; set => _MaintenanceTypeName = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CreatedBy;
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _CreatedOn;
        /// <summary>
        /// The format shows day, abbreviated month and four-digit year, and ApplyFormatInEditMode
        /// uses the same pattern in edit boxes.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _UpdatedBy;
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _UpdatedOn;
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] bool _IsDeleted;
        [Required()]
        [Display(Name = "Deleted?")]
        public  bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] long _SysRowVersion;
        /// <summary>
        /// HiddenInput makes edit forms carry the version as a hidden field, so it returns with the
        /// posted row.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public  long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

        /// <summary>
        /// These three are get-only, so Entity Framework does not map them as columns.
        /// </summary>
        public string _ModelName => "MaintenanceType"; 
        public string _TableName => "tbMaintenanceType";
        public string _SelectSQL => @"SELECT ""tbMaintenanceType"".* FROM ""tbMaintenanceType""  ";
        /// <summary>The query of the row with this EntryID (CRUD.MaintenanceType-ParkingZoneCoverage.cs).</summary>
        public static string AddByMember(int id) => "SELECT * FROM tbMaintenanceType WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>The query of the rows of this name, given as an SQL literal (CRUD.MaintenanceType-ParkingZoneCoverage.cs).</summary>
        public static string ByName(string nameLiteral) => "SELECT * FROM tbMaintenanceType WHERE MaintenanceTypeName = " + nameLiteral;
        /// <summary>
        /// Static with a private getter: every builder below reads it, and setting it from outside
        /// changes the procedure for all later calls in the process.
        /// </summary>
        public static string SysDataSP { private get; set ; } = @"[dbo].[uspSysData_tbMaintenanceType]";

        /// <summary>
        /// Arguments go in the order mode, user id, quoted session id, search, page number and page
        /// size, and the numbers are formatted with the invariant culture. With the defaults the
        /// text ends in ", 1,  25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {SysDataSP} 'A', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)},  {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},  {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        /// <summary>
        /// The four navigation builders share one argument layout and differ only in the mode
        /// letter. The current row's id goes last.
        /// </summary>
        public static string RowFirst(int id, string search = "") => $"EXEC {SysDataSP} 'F', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowLast(int id, string search = "") => $"EXEC {SysDataSP} 'L', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowPrevious(int id, string search = "") => $"EXEC {SysDataSP} 'P', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowNext(int id, string search = "") => $"EXEC {SysDataSP} 'N', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Strips '=' and '?' and turns '&amp;' into spaces. With EntryID 7, name "Oil", IsDeleted
        /// false and SysRowVersion 3, the result is "EntryID7 MaintenanceTypeNameOil IsDeletedFalse
        /// SysRowVersion3 ".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("=", "").Replace("&", " ").Replace("?", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("=","").Replace("/&/g", " ").Replace("/?/g ", " ").Replace("/\"/g", " ️ ").Replace("/:/g", " 🙚");
        /// <summary>
        /// Starts with "?" and adds each pair followed by "&amp;". EntryID appears only when it is
        /// at least 1, so an unsaved row with 0 omits it. Empty or null optional fields are
        /// skipped, while IsDeleted (as True/False) and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => $@"{"?"}{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")}{(string.IsNullOrEmpty(MaintenanceTypeName) ? "" : "MaintenanceTypeName=" + MaintenanceTypeName + "&")}{(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")}{(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")}{(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}{(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&";

        /// <summary>
        /// Removes '?', any "null" text and every '&amp;', so the pairs run together:
        /// "EntryID=7MaintenanceTypeName=Oil…".
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?","").Replace("null","").Replace("&","");


        public virtual async Task<ICollection<JobBuildingMtce>> JobBuildingMtceMaintenanceTypeFKs(string sqlFilter = "") 
        { 
            // EntryID is bound as a parameter. A non-empty sqlFilter is wrapped in parentheses so
            // an OR inside it stays under the key condition: "A=1 OR B=2" gives "WHERE
            // MaintenanceTypeFK=@EntryID AND (A=1 OR B=2)".
            return DTO.JobBuildingMtce(await Utils.V("SELECT * FROM [dbo].[tbJobBuildingMtce] WHERE MaintenanceTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


        /// <summary>
        /// The equipment, general and vehicle job loaders follow the same query and filter pattern,
        /// each on its own table.
        /// </summary>
        public virtual async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceMaintenanceTypeFKs(string sqlFilter = "") 
        { 
            return DTO.JobEquipmentMtce(await Utils.V("SELECT * FROM [dbo].[tbJobEquipmentMtce] WHERE MaintenanceTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


        public virtual async Task<ICollection<JobGenMtce>> JobGenMtceMaintenanceTypeFKs(string sqlFilter = "") 
        { 
            return DTO.JobGenMtce(await Utils.V("SELECT * FROM [dbo].[tbJobGenMtce] WHERE MaintenanceTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


        public virtual async Task<ICollection<JobVehicleMtce>> JobVehicleMtceMaintenanceTypeFKs(string sqlFilter = "") 
        { 
            return DTO.JobVehicleMtce(await Utils.V("SELECT * FROM [dbo].[tbJobVehicleMtce] WHERE MaintenanceTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


        /// <summary>
        /// Loads the schedules linked to this type and applies the optional filter the same way as
        /// the job loaders.
        /// </summary>
        public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceScheduleMaintenanceTypeFKs(string sqlFilter = "") 
        { 
            return DTO.MaintenanceSchedule(await Utils.V("SELECT * FROM [dbo].[tbMaintenanceSchedule] WHERE MaintenanceTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
