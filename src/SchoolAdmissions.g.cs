using System.Linq;
namespace ErpWeb.Services.Models
{

#region SchoolAdmissions

    /// <summary>
    /// There are no comments for <see cref="SchoolAdmissions" />. 
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.Table("tbSchoolAdmissions", Schema = @"dbo")]
    public partial class SchoolAdmissions
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _School;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _Student;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime _AdmissionDate;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _ActualGraduationDate;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _ExpectedGraduationDate;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _CreatedOn;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _UpdatedOn;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        private static string _SysDataSP = @"SysDataSP";

        /// <summary>
        /// Name of the model. 
        /// </summary>
        public string _ModelName
        {
            get { return @"SchoolAdmissions"; }
        }

        /// <summary>
        /// Name of the table or view. 
        /// </summary>
        public string _TableName
        {
            get { return @"tbSchoolAdmissions"; }
        }

        /// <summary>
        /// Select * from SchoolAdmissions from db.
        /// </summary>
        public string _SelectSQL
        {
            get { return @"SELECT * FROM tbSchoolAdmissions"; }
        }

        /// <summary>
        /// There are no comments for <see cref="ToString()" />. 
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(@"[", @"").Replace(@"]", @"").Replace(@"&", @""); 
        } 

        /// <summary>
        /// There are no comments for <see cref="ToStringJson" />. 
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"[", @"").Replace(@"]", @"").Replace(@"=", @":").Replace(@"Corporate_x0020_", @"Corporate ").Replace(@"Noncorporate_x0020_", @"Noncorporate "); 
        } 

        /// <summary>
        /// There are no comments for <see cref="ToStringUrlParameters(bool)" />. 
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "[" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (School < 1 ? "" : (withParents ? "Corporate_x0020_School=[" + CorporateSchool.ToStringUrlParameters(withParents) + "]&" : "School=" + School + "&")) +
                (Student < 1 ? "" : (withParents ? "Noncorporate_x0020_Student=[" + NoncorporateStudent.ToStringUrlParameters(withParents) + "]&" : "Student=" + Student + "&")) +
                "AdmissionDate=" + 
                AdmissionDate + "&" +    
                (ActualGraduationDate == null ? "" : "ActualGraduationDate=" + ActualGraduationDate + "&") +
                (ExpectedGraduationDate == null ? "" : "ExpectedGraduationDate=" + ExpectedGraduationDate + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +    
                "SysRowVersion=" + SysRowVersion + "&" +    
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                    "]";
        } 

        /// <summary>
        /// There are no comments for <see cref="ToStringUrl" />. 
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(@"[", @"").Replace(@"]", @"").Replace(@"&", @""); 
        } 

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachmentSchoolAdmissionsFKs(string sqlFilter = "")
                                    {
            if (this.EntryID < 1) return null;
            return DTO.SchoolAdmissionsAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolAdmissionsAttachment] WHERE SchoolAdmissionsFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        } 

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<SchoolCertificateIssued>> SchoolCertificateIssuedSchoolAdmissionsFKs(string sqlFilter = "")
                                    {
            if (this.EntryID < 1) return null;
            return DTO.SchoolCertificateIssued(await MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolCertificateIssued] WHERE SchoolAdmissionsFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        } 

        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("SchoolAdmissionsSchools")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("School")]
        public virtual Corporate CorporateSchool
        {
            get
            {
                if (this.School < 1) return null;
                return _CorporateSchool ?? (_CorporateSchool = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + this.School).FirstOrDefault());
            }
        }

        /// <summary>
        /// private variable for CorporateSchool.
        /// </summary>
        private Corporate _CorporateSchool;

        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("SchoolAdmissionsStudents")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("Student")]
        public virtual Noncorporate NoncorporateStudent
        {
            get
            {
                if (this.Student < 1) return null;
                return _NoncorporateStudent ?? (_NoncorporateStudent = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.Student).FirstOrDefault());
            }
        }

        /// <summary>
        /// private variable for NoncorporateStudent.
        /// </summary>
        private Noncorporate _NoncorporateStudent;
        /// <summary>
        /// Gets SchoolAdmissions as ALL(search, pageNo, pageSize).
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Constants.exec + SysDataSP + "_SchoolAdmissions " +
                "@pUserEntryID = " + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + "" +
                ", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + "" +
                ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets SchoolAdmissions as Row_First(id, search).
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Constants.exec + SysDataSP + "_SchoolAdmissions " +
                "@pUserEntryID = " + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + "" +
                ", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + "" +
                ", @search = " + MyCode.Utils.valNull(search) + ", @is = 0, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets SchoolAdmissions as Row_Last(id, search).
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return Constants.exec + SysDataSP + "_SchoolAdmissions " +
                "@pUserEntryID = " + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + "" +
                ", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + "" +
                ", @search = " + MyCode.Utils.valNull(search) + ", @is = 1, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets SchoolAdmissions as Row_Previous(id, search).
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return Constants.exec + SysDataSP + "_SchoolAdmissions " +
                "@pUserEntryID = " + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + "" +
                ", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + "" +
                ", @search = " + MyCode.Utils.valNull(search) + ", @is = 2, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets SchoolAdmissions as Row_Next(id, search).
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return Constants.exec + SysDataSP + "_SchoolAdmissions " +
                "@pUserEntryID = " + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + "" +
                ", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + "" +
                ", @search = " + MyCode.Utils.valNull(search) + ", @is = 3, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.DateTime? ActualGraduationDate { get; set; }
        public System.DateTime AdmissionDate { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public System.DateTime? ExpectedGraduationDate { get; set; }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int School { get { return _School; } set { _School = value; } }
        public int Student { get { return _Student; } set { _Student = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get; set; }
    } 

#endregion

#region SchoolAdmissions_Search

    public partial class SchoolAdmissions_Search
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _School_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _School_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _Student_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _Student_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _AdmissionDate_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _AdmissionDate_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _ActualGraduationDate_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _ActualGraduationDate_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _ExpectedGraduationDate_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime? _ExpectedGraduationDate_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        private string _SysDataSP = @"SysDataSP";

        /// <summary>
        /// Name of the model. 
        /// </summary>
        public string _ModelName
        {
            get { return @"SchoolAdmissions_Search"; }
        }

        /// <summary>
        /// Name of the table or view. 
        /// </summary>
        public string _TableName
        {
            get { return @"tbSchoolAdmissions"; }
        }

        /// <summary>
        /// Gets SchoolAdmissions as Search().
        /// </summary>
        public string Search()
        {
            return Constants.exec + SysDataSP + "_SchoolAdmissions " +
                "@pUserEntryID = " + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) + "" +
                ", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (School_1 == null ? "" : ", @School_1 = " + MyCode.Utils.valNull(School_1.ToString(), true)) +
                (School_2 == null ? "" : ", @School_2 = " + MyCode.Utils.valNull(School_2.ToString(), true)) +
                (Student_1 == null ? "" : ", @Student_1 = " + MyCode.Utils.valNull(Student_1.ToString(), true)) +
                (Student_2 == null ? "" : ", @Student_2 = " + MyCode.Utils.valNull(Student_2.ToString(), true)) +
                (AdmissionDate_1 == null ? "" : ", @AdmissionDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(AdmissionDate_1))) +
                (AdmissionDate_2 == null ? "" : ", @AdmissionDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(AdmissionDate_2))) +
                (ActualGraduationDate_1 == null ? "" : ", @ActualGraduationDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualGraduationDate_1))) +
                (ActualGraduationDate_2 == null ? "" : ", @ActualGraduationDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualGraduationDate_2))) +
                (ExpectedGraduationDate_1 == null ? "" : ", @ExpectedGraduationDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedGraduationDate_1))) +
                (ExpectedGraduationDate_2 == null ? "" : ", @ExpectedGraduationDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedGraduationDate_2))) +
                ""
                ;
        }

    }

#endregion

}
