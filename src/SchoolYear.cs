using Newtonsoft.Json;

using System;

using System.Collections;

using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;

using System.ComponentModel.DataAnnotations.Schema;

using System.Linq;

using System.Web;

using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // SchoolYear

    #if REPEAT // built in SchoolYear.Mapped.cs
    [Table("tbSchoolYear", Schema = "dbo")]
    #endif
    public partial class SchoolYear
    {
        public SchoolYear()
        {
            
        }
        
        static string _SysDataSP = "efm.SysData_tbSchoolYear";

        #if REPEAT // built in SchoolYear.Mapped.cs
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        
        #region Model

        #if REPEAT // built in SchoolYear.Mapped.cs
        public string _ModelName { get { return "SchoolYear"; } }
        #endif

        #if REPEAT // built in SchoolYear.Mapped.cs
        public string _TableName { get { return "tbSchoolYear"; } }
        #endif

        #if REPEAT // built in SchoolYear.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM [tbSchoolYear]"; } }
        #endif

        #region Variables

        School _SchoolSchoolFK;
        SchoolYear _SchoolYearParentFK;

        #endregion
        
        #region ParentFKs

        [ForeignKey("SchoolFK")]
        [InverseProperty("SchoolYearSchoolFKs")]
        public virtual School SchoolSchoolFK
        {
            get
            {
                return this.SchoolFK < 1
                    ? null
                    : this._SchoolSchoolFK ?? (this._SchoolSchoolFK = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID=" + this.SchoolFK).FirstOrDefault());
            }
        }
        
        [ForeignKey("ParentFK")]
        [InverseProperty("SchoolYearParentFKs")]
        public virtual SchoolYear SchoolYearParentFK
        {
            get
            {
                return !this.ParentFK.HasValue
                    ? null
                    : this._SchoolYearParentFK ?? (this._SchoolYearParentFK = DTO.SchoolYear_X("SELECT * FROM tbSchoolYear WHERE EntryID=" + this.ParentFK).FirstOrDefault());
            }
        }
        
        #endregion
        #region ChildFKs

        #if REPEAT // built in SchoolYear.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<SchoolClass>> SchoolClassSchoolYearFKs(string sqlFilter = "")
        {
            return DTO.SchoolClass_X(("SchoolYearFK = " + this.EntryID) +  (sqlFilter==""?"":" AND (" + sqlFilter + ")"))?.ToList();
        }
        #endif
        
        #if REPEAT // built in SchoolYear.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<SchoolYear>> SchoolYearParentFKs(string sqlFilter = "")
        {
            return DTO.SchoolYear_X(("ParentFK = " + this.EntryID) +  (sqlFilter==""?"":" AND (" + sqlFilter + ")"))?.ToList();
        }
        #endif
        
        #if REPEAT // built in SchoolYear.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<SchoolYearCurricula>> SchoolYearCurriculaSchoolYearFKs(string sqlFilter = "")
        {
            return DTO.SchoolYearCurricula_X(("SchoolYearFK = " + this.EntryID) +  (sqlFilter==""?"":" AND (" + sqlFilter + ")"))?.ToList();
        }
        #endif
        
        #if REPEAT // built in SchoolYear.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<StudentRegistration>> StudentRegistrationSchoolYearFKs(string sqlFilter = "")
        {
            return DTO.StudentRegistration_X(("SchoolYearFK = " + this.EntryID) +  (sqlFilter==""?"":" AND (" + sqlFilter + ")"))?.ToList();
        }
        #endif
        
        #endregion

        #region Strings

        #if REPEAT // built in SchoolYear.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&","\n").Replace("'","").Replace("=","");
        }
        #endif

        #if REPEAT // built in SchoolYear.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
             return ToStringUrlParameters(withParents).Replace("&","\n").Replace("'","").Replace("\n",",").Replace(" : ",":").Replace(" ,",",");
        }
        #endif

        #if REPEAT // built in SchoolYear.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (EntryID < 1 ? "EntryID=&" : "EntryID="+EntryID+"&") + (SchoolFK    < 1 ? ""     : withParents ? "SchoolSchoolFK="+SchoolSchoolFK.ToStringUrlParameters(withParents)+"&" : "SchoolFK="+SchoolFK+"&") + (String.IsNullOrEmpty(SchoolYearName)      ? "SchoolYearName=&"      : "SchoolYearName='"+SchoolYearName+"'&") + (ParentFK    == null ? ""     : withParents ? "SchoolYearParentFK="+SchoolYearParentFK.ToStringUrlParameters(withParents)+"&" : "ParentFK="+ParentFK+"&") + (ExpectedEntryAge      == null ? "ExpectedEntryAge=&"   : "ExpectedEntryAge="+ExpectedEntryAge+"&") + (ExpectedDurationMonths        < 1 ? "ExpectedDurationMonths=&"     : "ExpectedDurationMonths="+ExpectedDurationMonths+"&") + (StudentCapacity         < 1 ? "StudentCapacity=&"   : "StudentCapacity="+StudentCapacity+"&") + (SemesterRegistrationFee      == null ? "SemesterRegistrationFee=&"   : "SemesterRegistrationFee="+SemesterRegistrationFee+"&") + (AnnualRegistrationFee      == null ? "AnnualRegistrationFee=&"   : "AnnualRegistrationFee="+AnnualRegistrationFee+"&") + (GraduationFee      == null ? "GraduationFee=&"   : "GraduationFee="+GraduationFee+"&") + (ApplicationFee      == null ? "ApplicationFee=&"   : "ApplicationFee="+ApplicationFee+"&") + (CreatedBy         == null ? "CreatedBy=&"   : "CreatedBy="+CreatedBy+"&") + (CreatedOn        == null ? "CreatedOn=&"   : "CreatedOn="+CreatedOn+"&") + (UpdatedBy         == null ? "UpdatedBy=&"   : "UpdatedBy="+UpdatedBy+"&") + (UpdatedOn        == null ? "UpdatedOn=&"   : "UpdatedOn="+UpdatedOn+"&") + "IsDeleted="+IsDeleted+"&" + "SysRowVersion="+SysRowVersion+"&" + (String.IsNullOrEmpty(SysRef)         ? "SysRef=&"         : "SysRef='"+SysRef+"'&") + "";
        }
        #endif
        
        #if REPEAT // built in SchoolYear.Mapped.cs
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
}
