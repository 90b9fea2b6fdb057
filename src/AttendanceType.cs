namespace ErpWeb.Services.Models
{
    using System.Linq;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    
    #if REPEAT // built in AttendanceType.Mapped.cs
    [Table("tbAttendanceType", Schema = "dbo")]
    #endif
    public partial class AttendanceType
    {
        
        public AttendanceType()
        {

           
        }

        #region Properties
        
        public string _ModelName
        {
            get
            {
                return "AttendanceType";
            }
        }
        
        public string _TableName
        {
            get
            {
                return "tbAttendanceType";
            }
        }
        
        public string _SelectSQL
        {
            get
            {
                return "Select * from vwAttendanceType";
            }
        }
        
        /// <summary>
        /// Static, so setting SysDataSP changes the procedure name for every AttendanceType call in
        /// the process, not just one instance.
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
        /// Escapes backslashes before quotes. Reversing the order would double the backslash added
        /// in front of each quote.
        /// </summary>
        #if REPEAT // built in AttendanceType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"\", @"\\").Replace(@"'", @"\'").Replace("#parents", "")
;        }
        #endif

        /// <summary>
        /// "'#parents'" is replaced before the bare "#parents", so a quoted marker becomes an empty
        /// list rather than the word Parents.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"'", @"\'").Replace("'#parents'", "[]")
.Replace("#parents", "Parents")
.Replace("#children", "Children");
        }

        /// <summary>
        /// Produces a brace-wrapped list with "#parents" and "#children" markers that the other
        /// ToString methods replace. EntryID is left out when below 1, and optional fields are left
        /// out when null or empty. IsDeleted and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
+ "#parents"
+ (EntryID >= 1 ? "EntryID:" + EntryID.ToString() + ", " : "")
+ (string.IsNullOrEmpty(AttendanceTypeName) == false ? "AttendanceTypeName:" + AttendanceTypeName + ", " : "")
+ (RankFK.HasValue == false ? "" : "RankFK:" + (withParents ? RankRankFK.ToStringUrlParameters(withParents) + ", " : RankFK.ToString() + ", "))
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
        /// Removing every ", " also joins the fields together, so "EntryID:5, IsDeleted:False"
        /// becomes "EntryID:5IsDeleted:False".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("#parents", "")
.Replace("#children", "")
.Replace(", ", "")
;       }

        /// <summary>
        /// Filters EmployeeAttendance rows through EmployeeAttendanceAttendanceTypeFKs_FilterSql,
        /// with sqlFilter added to that filter.
        /// </summary>
        #if REPEAT // built in AttendanceType.Mapped.cs
        public virtual async Task<ICollection<EmployeeAttendance>> EmployeeAttendanceAttendanceTypeFKs(string sqlFilter = "")
        {
            return await DTO.EmployeeAttendance_X(this.EmployeeAttendanceAttendanceTypeFKs_FilterSql(sqlFilter));
        }
        #endif

        /// <summary>
        /// Paging parameters for the list procedure. Numbers use the invariant culture so the
        /// digits do not depend on the server locale. The string is left without a closing brace.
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
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the final key name, which
        /// tells the procedure which way to move from id.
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
        
        #if REPEAT // built in AttendanceType.Mapped.cs
        [ForeignKey("RankFK")]
        [InverseProperty("AttendanceTypeRankFKs")]
        public virtual Rank RankRankFK
        {
            get
            {
                // Loads the Rank on first read and caches it for the life of the instance. A later
                // change to RankFK does not reload it. Indexing [0] throws when no row matches.
                return RankFK.HasValue ? __RankRankFK ?? (__RankRankFK = DTO.Rank_X("SELECT * FROM tbRank WHERE EntryID=" + RankFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif
        private Rank __RankRankFK;
        #endregion
    }
}
