using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// BiometricFace object for table="tbBiometricFace".
    /// <para>No description in table.</para>
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbBiometricFace", Schema = "dbo")]
    public class BiometricFace
    {
        // Primary Key(s)

        /// <summary>
        /// EntryID field property for table="tbBiometricFace".
        /// <para>Unique database ID for each record (Primary Key).</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 EntryID { get; set; }

        // Model members

        /// <summary>
        /// NoncorporateFK field property for table="tbBiometricFace", original caption="Noncorporate".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Noncorporate")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateNoncorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        public Int32 NoncorporateFK { get; set; }

        /// <summary>
        /// FacialData field property for table="tbBiometricFace", original caption="Facial Data".
        /// <para>Set as [Required].</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Facial Data")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(8000)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.Web.Mvc.AllowHtml]
        public String FacialData { get; set; }

        /// <summary>
        /// DateEnrolled field property for table="tbBiometricFace", original caption="Date Enrolled".
        /// <para>Set as [Required].</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Enrolled")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        public DateTime DateEnrolled { get; set; }

        /// <summary>
        /// EnrolledBy field property for table="tbBiometricFace", original caption="Enrolled By".
        /// <para>Set as [Required].</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Enrolled By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        public Int32 EnrolledBy { get; set; }

        /// <summary>
        /// EnrollmentLocationFK field property for table="tbBiometricFace", original caption="Enrollment Location".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Enrollment Location")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        public Int32 EnrollmentLocationFK { get; set; }

        /// <summary>
        /// Notes field property for table="tbBiometricFace", original caption="Notes".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public String Notes { get; set; }

        /// <summary>
        /// CreatedBy field property for table="tbBiometricFace", original caption="Created By".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn field property for table="tbBiometricFace", original caption="Created On".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy field property for table="tbBiometricFace", original caption="Updated By".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn field property for table="tbBiometricFace", original caption="Updated On".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted field property for table="tbBiometricFace", original caption="Deleted?".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// SysRowVersion field property for table="tbBiometricFace", original caption="Sys Row Version".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// SysRef field property for table="tbBiometricFace", original caption="Sys Ref".
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String SysRef { get; set; }

        // Model class information lists and methods():

        /// <summary>
        /// Returns the singular form of the table name. Property _ModelName.
        /// </summary>
        public string _ModelName
        {
            get { return "BiometricFace"; }
        }

        /// <summary>
        /// Returns the table name used in the database. Property _TableName.
        /// </summary>
        public string _TableName
        {
            get { return "tbBiometricFace"; }
        }

        /// <summary>
        /// Returns the SQL SELECT without WHERE. Property _SelectSQL.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbBiometricFace"; }
        }

        /// <summary>
        /// Returns the object.ToStringUrlParameters().
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("Password=", "p=").Replace("?&", "?").Replace("&", "");
        }

        /// <summary>
        /// Return a set of JSON fields for the data object.
        /// </summary>
        /// <param name="withParents">true/false to include parent objects.</param>
        /// <returns>A serialised set of URL parameters</returns>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("Password=", "p=").Replace("?&", "?").Replace("(", "{").Replace(")", "}").Replace("=", ":");
        }

        /// <summary>
        /// Return a set of URL parmaters for the data object.
        /// </summary>
        /// <param name="withParents">true/false to include parent objects.</param>
        /// <returns>A serialised set of URL parameters</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                (this.NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK=(" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ")&" : "Noncorporate=" + this.NoncorporateFK.ToString() + "&") +
                (String.IsNullOrEmpty(this.FacialData) ? "" : "FacialData=" + this.FacialData + "&") +
                "DateEnrolled=" + this.DateEnrolled + "&" +
                (this.EnrolledBy < 1 ? "" : withParents ? "EmployeeEnrolledBy=(" + this.EmployeeEnrolledBy.ToStringUrlParameters(withParents) + ")&" : "Employee=" + this.EnrolledBy.ToString() + "&") +
                (this.EnrollmentLocationFK < 1 ? "" : withParents ? "AddressLocationEnrollmentLocationFK=(" + this.AddressLocationEnrollmentLocationFK.ToStringUrlParameters(withParents) + ")&" : "AddressLocation=" + this.EnrollmentLocationFK.ToString() + "&") +
                (String.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted +
                "&SysRowVersion=" + this.SysRowVersion + "&" +
                (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                ";";
        }

        /// <summary>
        /// Returns the object.ToStringUrlParameters() replacing "&" and ";".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace(";", "").Replace("&", "");
        }

        /// <summary>
        /// Returns a list of attachments. Property BiometricFaceAttachmentBiometricFaceFKs.
        /// </summary>
        /// <param name="sqlFilter">SQL filter.</param>
        public async virtual Task<ICollection<BiometricFaceAttachment>> BiometricFaceAttachmentBiometricFaceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var list = DTO.BiometricFaceAttachment_X("SELECT * FROM tbBiometricFaceAttachment WHERE BiometricFaceFK=" + this.EntryID.ToString() + "" + (sqlFilter == "" || sqlFilter.Trim() == "" ? "" : " AND " + sqlFilter));
            return list.Count == 0 ? null : list;
        }

        /// <summary>
        /// Returns a list of processing records. Property BiometricFaceProcessingBiometricFaceFKs.
        /// </summary>
        /// <param name="sqlFilter">SQL filter.</param>
        public async virtual Task<ICollection<BiometricFaceProcessing>> BiometricFaceProcessingBiometricFaceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var list = DTO.BiometricFaceProcessing_X("SELECT * FROM tbBiometricFaceProcessing WHERE BiometricFaceFK=" + this.EntryID.ToString() + "" + (sqlFilter == "" || sqlFilter.Trim() == "" ? "" : " AND " + sqlFilter));
            return list.Count == 0 ? null : list;
        }

        /// <summary>
        /// Returns a list of processing exceptions. Property BiometricFaceProcessingExceptionBiometricFaceFKs.
        /// </summary>
        /// <param name="sqlFilter">SQL filter.</param>
        public async virtual Task<ICollection<BiometricFaceProcessingException>> BiometricFaceProcessingExceptionBiometricFaceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var list = DTO.BiometricFaceProcessingException_X("SELECT * FROM tbBiometricFaceProcessingException WHERE BiometricFaceFK=" + this.EntryID.ToString() + "" + (sqlFilter == "" || sqlFilter.Trim() == "" ? "" : " AND " + sqlFilter));
            return list.Count == 0 ? null : list;
        }

        /// <summary>
        /// Returns a list of verifications. Property BiometricFaceVerificationBiometricFaceFKs.
        /// </summary>
        /// <param name="sqlFilter">SQL filter.</param>
        public async virtual Task<ICollection<BiometricFaceVerification>> BiometricFaceVerificationBiometricFaceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var list = DTO.BiometricFaceVerification_X("SELECT * FROM tbBiometricFaceVerification WHERE BiometricFaceFK=" + this.EntryID.ToString() + "" + (sqlFilter == "" || sqlFilter.Trim() == "" ? "" : " AND " + sqlFilter));
            return list.Count == 0 ? null : list;
        }
        /// <summary>
        /// Returns a single object. Property NoncorporateNoncorporateFK.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BiometricFaceNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            { return this.NoncorporateFK >= 1 ? this._NoncorporateNoncorporateFK ?? (this._NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.NoncorporateFK.ToString()).FirstOrDefault()) : null; }
        }
        private Noncorporate _NoncorporateNoncorporateFK;

        /// <summary>
        /// Returns a single object. Property EmployeeEnrolledBy.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EnrolledBy")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BiometricFaceEnrolledBys")]
        public virtual Employee EmployeeEnrolledBy
        {
            get
            { return this.EnrolledBy >= 1 ? this._EmployeeEnrolledBy ?? (this._EmployeeEnrolledBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.EnrolledBy.ToString()).FirstOrDefault()) : null; }
        }
        private Employee _EmployeeEnrolledBy;

        /// <summary>
        /// Returns a single object. Property AddressLocationEnrollmentLocationFK.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EnrollmentLocationFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BiometricFaceEnrollmentLocationFKs")]
        public virtual AddressLocation AddressLocationEnrollmentLocationFK
        {
            get
            { return this.EnrollmentLocationFK >= 1 ? this._AddressLocationEnrollmentLocationFK ?? (this._AddressLocationEnrollmentLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + this.EnrollmentLocationFK.ToString()).FirstOrDefault()) : null; }
        }
        private AddressLocation _AddressLocationEnrollmentLocationFK;

        // db procedure methods

        /// <summary>
        /// Stored procedure name.
        /// </summary>
        static string _sysDataSP = "eBiometricFaceGridPaging";
        /// <summary>
        /// Stored procedure name.
        /// </summary>
        public static string SysDataSP { set { _sysDataSP = value; } private get { return _sysDataSP; } }

        /// <summary>
        /// Returns database stored procedure.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " @action='" + "grid" + "',@userid='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@keyid='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@perPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Returns database stored procedure.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return "EXEC " + SysDataSP + " @action='" + "grid" + "',@userid='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@keyid='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + Utils.valNull(search) + ",@findid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Returns database stored procedure.
        /// </summary>
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " @action='" + "grid" + "',@userid='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@keyid='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + Utils.valNull(search) + ",@lastid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Returns database stored procedure.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " @action='" + "grid" + "',@userid='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@keyid='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + Utils.valNull(search) + ",@previd=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Returns database stored procedure.
        /// </summary>
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " @action='" + "grid" + "',@userid='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@keyid='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search=" + Utils.valNull(search) + ",@nextid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string Links { get; set; }
    }
}
