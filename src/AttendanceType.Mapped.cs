using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbAttendanceType", Schema = "dbo")]
    /// <summary>
    ///   AttendanceType
    /// </summary>
    public partial class AttendanceType
    {
        private static string sysDataSP = "tbAttendanceType_SearchOne";
        private Rank rankRankFK;
        /// <summary>
        ///   EntryID
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        /// <summary>
        ///   Attendance Type Name
        /// </summary>
        [Required]
        [MaxLength(150)]
        [Display(Name = "Attendance Type Name")]
        public string AttendanceTypeName { get; set; }

        /// <summary>
        ///   Rank
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Rank")]
        [ForeignKey("RankRankFK")]
        public int? RankFK { get; set; }
        
        /// <summary>
        ///   Created By
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        ///   Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; }
        
        /// <summary>
        ///   Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        /// <summary>
        ///   Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; }
        
        /// <summary>
        ///   Deleted?
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        ///   Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        /// <summary>
        ///   Sys Ref
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        
        
        #if REPEAT // built in AttendanceType.cs
        public string _ModelName { get { return "AttendanceType"; } }
        #endif
        
        
        #if REPEAT // built in AttendanceType.cs
        public string _TableName { get { return "tbAttendanceType"; } }
        #endif
        
        #if REPEAT // built in AttendanceType.cs
        public string _SelectSQL { get { return "select [EntryID], [AttendanceTypeName], [RankFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] from tbAttendanceType"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "''").Replace("{{", "{").Replace("&", "");
        }

        #if REPEAT // built in AttendanceType.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "''").Replace("{{", "{").Replace("\"", "\\\"").Replace("&", "\",").Replace("{}", "null");
        }
        #endif
        
        #if REPEAT // built in AttendanceType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + "" + (EntryID >= 1 ? "'EntryID':'" + EntryID + "'&" : "null")
                + "" + (string.IsNullOrEmpty(AttendanceTypeName) ? "null" : "'AttendanceTypeName':'" + AttendanceTypeName + "'&")
                + "" + (!RankFK.HasValue ? "" : (withParents ? "'RankRankFK':" + RankRankFK.ToStringUrlParameters(withParents) + "&" : "'RankFK':'" + RankFK + "'&"))
                + "" + (!CreatedBy.HasValue ? "null" : "'CreatedBy':'" + CreatedBy + "'&")
                + "" + (!CreatedOn.HasValue ? "null" : "'CreatedOn':'" + CreatedOn + "'&")
                + "" + (!UpdatedBy.HasValue ? "null" : "'UpdatedBy':'" + UpdatedBy + "'&")
                + "" + (!UpdatedOn.HasValue ? "null" : "'UpdatedOn':'" + UpdatedOn + "'&")
                + "'IsDeleted':'" + IsDeleted + "'&"
                + "'SysRowVersion':'" + SysRowVersion + "'&"
                + "" + (string.IsNullOrEmpty(SysRef) ? "null" : "'SysRef':'" + SysRef + "'&")
                + "}";
        }
        #endif

        #if REPEAT // built in AttendanceType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif
        
        /// <summary>
        ///   EmployeeAttendance Children
        /// </summary>
        
        public virtual async Task<ICollection<EmployeeAttendance>> EmployeeAttendanceAttendanceTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            if(!string.IsNullOrEmpty(sqlFilter.Trim()) 
                && !sqlFilter.Trim().ToLower().StartsWith("and ")) 
            {
                sqlFilter = " and " + sqlFilter;
            }
            return await DTO.EmployeeAttendance("Select * from [tbEmployeeAttendance] where [IsDeleted]=0 and [AttendanceTypeFK] = " + this.EntryID + sqlFilter + "");
        }
        
        /// <summary>
        ///   Rank Parent
        /// </summary>
        [ForeignKey("RankFK")]
        
        [InverseProperty("AttendanceTypeRankFKs")]
        public virtual Rank RankRankFK
        {
            get
            {
                if(RankFK == null) return null;
                if(rankRankFK == null) rankRankFK = DTO.Rank_X("Select * from [tbRank] where [EntryID] = " + RankFK).FirstOrDefault();
                return rankRankFK;
            }
        }
        
        #if REPEAT // built in AttendanceType.cs
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        
        #if REPEAT // built in AttendanceType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                     "," + Utils.valNull(search) + 
                     ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "'" +
                     ",'" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
        }
        #endif
        
        #if REPEAT // built in AttendanceType.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                     "," + Utils.valNull(search) + 
                     "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in AttendanceType.cs
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                     "," + Utils.valNull(search) + 
                     ",-" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AttendanceType.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                     "," + Utils.valNull(search) + 
                     ",-" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in AttendanceType.cs
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                     "," + Utils.valNull(search) + 
                     "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

    }
    
}
