using System.Linq;
using Newtonsoft.Json;

using System;



using System.ComponentModel.DataAnnotations;

using System.ComponentModel.DataAnnotations.Schema;


using System.Web;

using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // SchoolCourseCurricula

    #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
    [Table("tbSchoolCourseCurricula", Schema = "dbo")]
    #endif
    public partial class SchoolCourseCurricula
    {
        public SchoolCourseCurricula()
        {
            
        }
        
        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        static string _SysDataSP = "efm.SysData_tbSchoolCourseCurricula";
        #endif

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        
        #region Model

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public string _ModelName { get { return "SchoolCourseCurricula"; } }
        #endif

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public string _TableName { get { return "tbSchoolCourseCurricula"; } }
        #endif

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM [tbSchoolCourseCurricula]"; } }
        #endif

        #region Variables

        SchoolCourse _SchoolCourseSchoolCourseFK;

        #endregion
        
        #region ParentFKs

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        [ForeignKey("SchoolCourseFK")]
        [InverseProperty("SchoolCourseCurriculaSchoolCourseFKs")]
        public virtual SchoolCourse SchoolCourseSchoolCourseFK
        {
            get
            {
                return this.SchoolCourseFK < 1
                    ? null
                    : this._SchoolCourseSchoolCourseFK ?? (this._SchoolCourseSchoolCourseFK = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID=" + this.SchoolCourseFK).FirstOrDefault());
            }
        }
        #endif
        
        #endregion

        #region Strings

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&","\n").Replace("'","").Replace("=","");
        }
        #endif

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
             return ToStringUrlParameters(withParents).Replace("&","\n").Replace("'","").Replace("\n",",").Replace(" : ",":").Replace(" ,",",");
        }
        #endif

        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (EntryID < 1 ? "EntryID=&" : "EntryID="+EntryID+"&") + (SchoolCourseFK    < 1 ? ""     : withParents ? "SchoolCourseSchoolCourseFK="+SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents)+"&" : "SchoolCourseFK="+SchoolCourseFK+"&") + (String.IsNullOrEmpty(Subject)      ? "Subject=&"      : "Subject='"+Subject+"'&") + (CreatedBy         == null ? "CreatedBy=&"   : "CreatedBy="+CreatedBy+"&") + (CreatedOn        == null ? "CreatedOn=&"   : "CreatedOn="+CreatedOn+"&") + (UpdatedBy         == null ? "UpdatedBy=&"   : "UpdatedBy="+UpdatedBy+"&") + (UpdatedOn        == null ? "UpdatedOn=&"   : "UpdatedOn="+UpdatedOn+"&") + "IsDeleted="+IsDeleted+"&" + "SysRowVersion="+SysRowVersion+"&" + (String.IsNullOrEmpty(SysRef)         ? "SysRef=&"         : "SysRef='"+SysRef+"'&") + "";
        }
        #endif
        
        #if REPEAT // built in SchoolCourseCurricula.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&","").Replace("'","");
        }
        #endif
        
        #endregion
        #endregion
        
        #region Procedures

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(
            int id,
            string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowFirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(
            int id,
            string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowLastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(
            int id,
            string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowPreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(
            int id,
            string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowNextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolCourseCurricula_Search
    {
        public SchoolCourseCurricula_Search()
        {
            
        }

        string _SysDataSP = "efm.SysData_tbSchoolCourseCurricula";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in SchoolCourseCurricula_Search.cs
        public string Search(){
            return "EXEC " + this.SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
                + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
                + (!this.SchoolCourseFK_1.HasValue ? "" : ", @SchoolCourseFK_1 = " + Utils.valNull(this.SchoolCourseFK_1.ToString(), true))
                + (!this.SchoolCourseFK_2.HasValue ? "" : ", @SchoolCourseFK_2 = " + Utils.valNull(this.SchoolCourseFK_2.ToString(), true))
                + (this.Subject_1 == null ? "" : ", @Subject = " + Utils.valNull(this.Subject_1))
                + "";
        }
        #endif
    }
}
