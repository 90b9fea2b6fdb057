/*
 * Maps rows of dbo.tbPatientCareAttachmentType to an MVC model with validation and display
 * attributes, and turns an instance into query-string style text. It also loads the attachment
 * rows that point at a type. It builds exec statements as strings for paged listing, stepping
 * between rows and filtered search. Each of those statements calls a procedure named by SysDataSP
 * plus "In", passing the user and session IDs read from the session, or the text NULL when a value
 * is absent. The search class keeps its own per-instance copy of that name, which MVC model
 * binding is told not to fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Entity Framework maps the class to this dbo table; _TableName and _SelectSQL below repeat
    /// names as plain strings for callers that need them as text.
    /// </summary>
    [Table("tbPatientCareAttachmentType", Schema = "dbo")]
    public class PatientCareAttachmentType
    {
        public PatientCareAttachmentType(){}

        private static string SPrGgT = "qgbpCHi9umhdqaxL";

        /// <summary>
        /// Identity key: the database assigns it on insert, so an unsaved instance holds 0, and
        /// ToStringUrlParameters leaves it out while it is below 1.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Patient Care Attachment Type Name")]
        [MaxLength(150)]
        public string PatientCareAttachmentTypeName { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Rendered as a hidden input so the value travels back with edit forms; the URL builders
        /// always write it, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "patientcareattachmenttype"; } }

        public string _TableName { get { return "tbPatientCareAttachmentType"; } }

        public string _SelectSQL { get { return "tbPatientCareAttachmentType_Select"; } }

        /// <summary>
        /// Percent-encodes every &amp; and ' and drops every ?, so the whole parameter list can
        /// travel as one value; the same happens to those characters inside the name.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "%26").Replace("'", "%27").Replace("?", ""); ;
        }

        /// <summary>
        /// Adds to the ToString encoding by turning line breaks into backslash escape text; CRLF is
        /// handled before lone CR and LF, so a CRLF pair becomes one \r\n escape rather than two.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "%26").Replace("'", "%27").Replace("?", "").Replace("\r\n", "\\r\\n").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Optional values are skipped when EntryID is below 1, the name is null or empty, or a
        /// nullable is unset; the two flags and SysRowVersion always appear. Example: EntryID 5,
        /// name X-ray, IsRequired true, IsDeleted false, SysRowVersion 3, no audit values gives
        /// ?EntryID=5&amp;PatientCareAttachmentTypeName=X-ray&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=3.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
             (EntryID < 1 ? "" : "EntryID=" + EntryID + "&" ) +
            (string.IsNullOrEmpty(PatientCareAttachmentTypeName) ? "" : "PatientCareAttachmentTypeName=" + PatientCareAttachmentTypeName + "&") +
            "" +
            "IsRequired=" + IsRequired + "&" +
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
            "" +
            "IsDeleted=" + IsDeleted + "&" +
            "" +
            "SysRowVersion=" + SysRowVersion +
            "" +
            "";
        }

        /// <summary>
        /// Removes the leading ? and every &amp;, so pairs run together: the example above becomes
        /// EntryID=5PatientCareAttachmentTypeName=X-rayIsRequired=TrueIsDeleted=FalseSysRowVersion=3.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("PatientCareAttachmentType=", "").Replace("&", "");
        }


        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PatientCareAttachment>> PatientCareAttachmentAttachmentTypes( string sqlFilter = "") { return DTO.PatientCareAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPatientCareAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
        /// <summary>
        /// Static, so setting it changes the procedure name used by every later ALL and Row call.
        /// The getter is private, so outside code can set the name but cannot read it.
        /// </summary>
        public static string SysDataSP { private get { return SPrGgT; } set { SPrGgT = value; } }

        /// <summary>
        /// Argument order is user ID, session ID, search text through valNull, model name, quoted
        /// page number, then page size. Invariant culture keeps the numbers as plain digits; for
        /// example, page 2 of 25 ends with ,'2',25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "In '" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "','" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
            ErpWeb.Services.MyCode.Utils.valNull(search) + ",'PatientCareAttachmentType','" +
            pageNo.ToString(CultureInfo.InvariantCulture) + "'," +
            pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the ALL layout, but the fixed code -26 goes where ALL puts the page number, and id
        /// goes where ALL puts the page size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "In '" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "','" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
            ErpWeb.Services.MyCode.Utils.valNull(search) + ",'PatientCareAttachmentType'," + 
            "-26," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst except the code is -27.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "In '" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "','" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
            ErpWeb.Services.MyCode.Utils.valNull(search) + ",'PatientCareAttachmentType'," +
            "-27," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst except the code is -28.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "In '" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "','" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
            ErpWeb.Services.MyCode.Utils.valNull(search) + ",'PatientCareAttachmentType'," +
            "-28," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst except the code is -29.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "In '" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "','" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
            ErpWeb.Services.MyCode.Utils.valNull(search) + ",'PatientCareAttachmentType'," +
            "-29," + id.ToString(CultureInfo.InvariantCulture);
        }

    }


    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot set the procedure name on a search
    /// instance.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientCareAttachmentType_Search
    {
        /// <summary>
        /// Instance field rather than static, so changing it affects only this search object, not
        /// the entity's shared name.
        /// </summary>
        private string SPrGgT = "qgbpCHi9umhdqaxL";

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PatientCareAttachmentTypeName")]
        [MaxLength(150)]
        public string PatientCareAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range; the GenericCompare attribute checks it against
        /// EntryID_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        public int? EntryID_2 { get; set; }

        [Display(Name = "PatientCareAttachmentTypeName")]
        [MaxLength(150)]
        public string PatientCareAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        public string SysDataSP { private get { return SPrGgT; } set { SPrGgT = value; } }

        /// <summary>
        /// After the two session arguments, each non-null criterion adds a pair: SQL clause text,
        /// then its value through valNull. With no criteria set, only the session arguments are
        /// passed. Example: EntryID_1 3 and EntryID_2 9 add 'AND con.EntryID &gt;= ' with 3, then
        /// 'AND con.EntryID &lt;= ' with 9. A set IsRequired_1 is sent as True or False.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + "In '" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "','" +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'" +
            (EntryID_1 == null ? "" : ", 'AND con.EntryID >= '," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") +
            (EntryID_2 == null ? "" : ", 'AND con.EntryID <= '," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
            (PatientCareAttachmentTypeName_1 == null ? "" : ", 'AND con.PatientCareAttachmentTypeName = '," + ErpWeb.Services.MyCode.Utils.valNull(PatientCareAttachmentTypeName_1, false) + "") +
            (IsRequired_1 == null ? "" : ", 'AND con.IsRequired = '," + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) + "")
            ;
        }

    }
}
