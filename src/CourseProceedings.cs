using System.Linq;
using System;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Claims;
using static ErpWeb.Services.Models.DTO;


namespace ErpWeb.Services.Models
{
   #if REPEAT // built in CourseProceedings.Mapped.cs
   [Table("tbCourseProceedings", Schema = "dbo")]
   #endif
    public partial class CourseProceedings 
    {
        #if REPEAT // built in CourseProceedings.Mapped.cs
        public string _ModelName { get { return "CourseProceedings"; } }
        public string _TableName { get { return "tbCourseProceedings"; } }
        public string _SelectSQL { get { return "exec " + SysDataSP + " @c_DataAction='BR', @c_TableName='tbCourseProceedings'" + "" + ", @EntryID={0}" + ", @c_EntryID={1}" + ", @c_SessionID={2}" +  "" + ", @CourseSchedulingFK={7}" + ", @TopicName='{8}'" + ", @Summary='{9}'" + ", @ProceedingDate='{15}'; "; } }
        [Key]
        public int EntryID { get; set; }
        public int CourseSchedulingFK { get; set; }
        public string TopicName { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public Nullable<DateTime> ProceedingDate { get; set; }
        #endif
        private static string _isDeletedFilter = "0";

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                            .Replace("?", "")
                            .Replace("&", ", ")
                            .Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                            .Replace("?", "")
                            .Replace("&", ", ")
                            .Replace("EntryID=", "\"EntryID\":")
                            .Replace("CourseSchedulingFK=", "\"CourseSchedulingFK\":")
                            .Replace("TopicName=", "\"TopicName\":\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() )
                + (CourseSchedulingFK  < 1 ? "" : (!withParents ? "&CourseSchedulingFK=" + CourseSchedulingFK.ToString() : "&CourseSchedulingCourseSchedulingFK=" + CourseSchedulingCourseSchedulingFK.ToStringUrlParameters(withParents) + "" ))
                + (string.IsNullOrEmpty(TopicName) ? "" : "&TopicName=" + TopicName)
                + (string.IsNullOrEmpty(Summary) ? "" : "&Summary=" + Summary)
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString())
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString())
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString())
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString())
                    + "&IsDeleted=" + IsDeleted.ToString()
                    + "&SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef)
                + (ProceedingDate == null ? "" : "&ProceedingDate=" + ProceedingDate.ToString())
                ;
        }

        #if REPEAT // built in CourseProceedings.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        public virtual async Task<ICollection<CourseAttendance>> CourseAttendanceCourseProceedingsFKs(string sqlFilter = "")
        {
            return await CourseAttendance_X(CourseAttendance._SelectSQL.Replace("{0}","-1") + CourseAttendance.SqlWhereCourseProceedingsFKs(sqlFilter, EntryID));
        }
        #endif

        #if REPEAT // built in CourseProceedings.Mapped.cs
        public virtual async Task<ICollection<CourseToDoList>> CourseToDoListCourseProceedingsFKs(string sqlFilter = "")
        {
            return await CourseToDoList_X(CourseToDoList._SelectSQL.Replace("{0}","-1") + CourseToDoList.SqlWhereCourseProceedingsFKs(sqlFilter, EntryID));
        }
        #endif

        #if REPEAT // built in CourseProceedings.Mapped.cs
        [ForeignKey("CourseSchedulingFK"), InverseProperty("CourseProceedingsCourseSchedulingFKs")]
        public virtual CourseScheduling CourseSchedulingCourseSchedulingFK { 
        get 
            { 
                if(CourseSchedulingFK < 1) return null;
                if(_CourseSchedulingCourseSchedulingFK == null) _CourseSchedulingCourseSchedulingFK = CourseScheduling_X(CourseScheduling._SelectSQL 
                            + "  Where " + CourseScheduling._TableName + ".EntryID=" + CourseSchedulingFK.ToString()
                           ).FirstOrDefault();
                return _CourseSchedulingCourseSchedulingFK; 
            } 
        } private CourseScheduling _CourseSchedulingCourseSchedulingFK;
        #endif

        #if REPEAT // built in CourseProceedings.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 )
        {
            return "exec " + SysDataSP
                + " @c_DataAction='BR', @c_TableName='tbCourseProceedings'"
                + ", @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @c_DataAction='BR', @c_TableName='tbCourseProceedings'"
                + ", @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search) 
                + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP      
                + " @c_DataAction='BR', @c_TableName='tbCourseProceedings'"
                + ", @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search) 
                + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @c_DataAction='BR', @c_TableName='tbCourseProceedings'"
                + ", @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search) 
                + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @c_DataAction='BR', @c_TableName='tbCourseProceedings'"
                + ", @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search=" + Utils.valNull(search) 
                + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endif
    } // server side class
}
