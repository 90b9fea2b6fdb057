/*
 * Maps one employee attendance row and builds the brace-wrapped strings passed to data calls. One
 * is a field list for the row, optionally with its employee, attendance type and address location
 * nested in place of their keys; the others are paging or row-navigation requests for the
 * procedure named by SysDataSP. The parent properties load each related row on first read and keep
 * it in a private field. The field list carries "#parents" and "#children" markers that ToString,
 * ToStringJson and ToStringUrl each replace differently, so a field added to ToStringUrlParameters
 * reaches all three.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using ErpWeb.Services.MyCode;
    
    [Table("tbEmployeeAttendance", Schema = "dbo")]
    public partial class EmployeeAttendance
    {
        
        public EmployeeAttendance()
        {

           
        }

        #region Properties
        
        public string _ModelName
        {
            get
            {
                return "EmployeeAttendance";
            }
        }
        
        public string _TableName
        {
            get
            {
                return "tbEmployeeAttendance";
            }
        }
        
        public string _SelectSQL
        {
            get
            {
                return "Select * from vwEmployeeAttendance";
            }
        }
        
        /// <summary>
        /// Static, so one assignment of SysDataSP renames the procedure for every
        /// EmployeeAttendance request in the process. The getter is private, so outside code can
        /// set the name but not read it back.
        /// </summary>
        private static string __SysDataSP = "OBVAVO_Runtime_App";
        public static string SysDataSP
        {
            private get
            {
                return __SysDataSP;
            }

            set
            {
                __SysDataSP = value;
            }
        }
        #endregion

        
        #region Functions
        
        /// <summary>
        /// Backslashes are doubled before quotes are escaped, so the backslash put in front of each
        /// quote is not doubled again. "#children" is left in the result.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"\", @"\\").Replace(@"'", @"\'").Replace("#parents", "")
;        }

        /// <summary>
        /// With withParents true, each parent's own field list, markers included, is nested in
        /// place of its key, and each Replace reaches the markers at every depth.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"'", @"\'").Replace("'#parents'", "[]")
.Replace("#parents", "Parents")
.Replace("#children", "Children");
        }

        /// <summary>
        /// EmployeeFK is a plain int, so it is skipped below 1 rather than on null. StartDate is
        /// always written, and a null StartDate gives "StartDate:, ". IsDeleted is followed by ","
        /// with no space.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
+ "#parents"
+ (EntryID >= 1 ? "EntryID:" + EntryID.ToString() + ", " : "")
+ (EmployeeFK < 1 ? "" : "EmployeeFK:" + (withParents ? EmployeeEmployeeFK.ToStringUrlParameters(withParents) + ", " : EmployeeFK.ToString() + ", "))
+ (AttendanceTypeFK.HasValue == false ? "" : "AttendanceTypeFK:" + (withParents ? AttendanceTypeAttendanceTypeFK.ToStringUrlParameters(withParents) + ", " : AttendanceTypeFK.ToString() + ", "))
+ "StartDate:" + StartDate.ToString() + ", " +
 (EndDate.HasValue == false ? "" : "EndDate:" + EndDate.ToString() + ", ")
+ (AddressLocationFK.HasValue == false ? "" : "AddressLocationFK:" + (withParents ? AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + ", " : AddressLocationFK.ToString() + ", "))
+ (CreatedBy.HasValue == false ? "" : "CreatedBy:" + CreatedBy.ToString() + ", ")
+ (CreatedOn.HasValue == false ? "" : "CreatedOn:" + CreatedOn.ToString() + ", ")
+ (UpdatedBy.HasValue == false ? "" : "UpdatedBy:" + UpdatedBy.ToString() + ", ")
+ (UpdatedOn.HasValue == false ? "" : "UpdatedOn:" + UpdatedOn.ToString() + ", ")
+ ""
+ "IsDeleted:" + IsDeleted
+ "," +
 ""
+ "SysRowVersion:" + SysRowVersion
+ ", " + (string.IsNullOrEmpty(SysRef) == false ? "SysRef:" + SysRef + ", " : "") +
 "#children"
+ "}";
        }

        /// <summary>
        /// With EntryID 5, EmployeeFK 7, a null StartDate, IsDeleted false and SysRowVersion 3, the
        /// result is "{EntryID:5EmployeeFK:7StartDate:IsDeleted:False,SysRowVersion:3}". The comma
        /// after IsDeleted survives because no space follows it.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("#parents", "")
.Replace("#children", "")
.Replace(", ", "")
;       }

        /// <summary>
        /// Search goes through Utils.valNull, while pageNo and pageSize are written as
        /// invariant-culture digits. The string ends without a closing brace, unlike the field
        /// list.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{sp:'" + SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + ",Search:" + Utils.valNull(search)
                + ",PageNo:" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",PageSize:" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each Row method builds the same prefix as ALL and ends with a key naming the direction,
        /// with id as its value, so RowNext(42) ends ",RowNext:42".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "{sp:'" + SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + ",Search:" + Utils.valNull(search)
                + ",RowFirst:" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "{sp:'" + SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + ",Search:" + Utils.valNull(search)
                + ",RowLast:" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "{sp:'" + SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + ",Search:" + Utils.valNull(search)
                + ",RowPrevious:" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "{sp:'" + SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + ",Search:" + Utils.valNull(search)
                + ",RowNext:" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        
        #region Parents
        
        [ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeeAttendanceEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Reads the employee whose EntryID equals EmployeeFK on first access and keeps it
                // in __EmployeeEmployeeFK, and a later change to EmployeeFK does not reload it. If
                // no row comes back, the field stays null, so ?? runs the query again on the next
                // read. EmployeeFK below 1 gives null without a query.
                return EmployeeFK >= 1 ? __EmployeeEmployeeFK ?? (__EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private Employee __EmployeeEmployeeFK;
        
        [ForeignKey("AttendanceTypeFK")]
        [InverseProperty("EmployeeAttendanceAttendanceTypeFKs")]
        public virtual AttendanceType AttendanceTypeAttendanceTypeFK
        {
            get
            {
                // Same caching as the employee parent, but the test is that AttendanceTypeFK has a
                // value rather than being at least 1.
                return AttendanceTypeFK.HasValue ? __AttendanceTypeAttendanceTypeFK ?? (__AttendanceTypeAttendanceTypeFK = DTO.AttendanceType_X("SELECT * FROM tbAttendanceType WHERE EntryID=" + AttendanceTypeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private AttendanceType __AttendanceTypeAttendanceTypeFK;
        
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("EmployeeAttendanceAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // No query runs while AddressLocationFK is null; otherwise one lookup is made and
                // kept.
                return AddressLocationFK.HasValue ? __AddressLocationAddressLocationFK ?? (__AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private AddressLocation __AddressLocationAddressLocationFK;
        #endregion
        public int? AddressLocationFK { get; set; }
        public int? AttendanceTypeFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Not nullable, so both ToStringUrlParameters and EmployeeEmployeeFK treat 0 like a
        /// missing key.
        /// </summary>
        public int EmployeeFK { get; set; }
        public DateTime? EndDate { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? StartDate { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
