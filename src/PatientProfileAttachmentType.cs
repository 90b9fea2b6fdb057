/*
 * Describes an attachment type as an Entity Framework-mapped record with MVC validation and
 * display metadata, and builds the text of stored-procedure calls that read it. The static
 * builders (ALL and the Row methods) and the search class all prefix their commands with the
 * procedure name in SysDataSP, then the current user and session values. ToStringUrlParameters is
 * the base string that ToString, ToStringJson and ToStringUrl each post-process.
 * PatientProfileAttachmentAttachmentTypes runs a direct query for attachments linked to this type
 * through its EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPatientProfileAttachmentType", Schema = "dbo")]
    public  class PatientProfileAttachmentType
    {
        
        /// <summary>
        /// The setter is public but the getter is private, so callers can point every builder in
        /// this class at a different procedure while only this class reads the name.
        /// </summary>
        public static string SysDataSP { private get; set; } = "api_tbPatientProfileAttachmentType_Mobile";
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "Patient Profile Attachment Type Name")]
        public string PatientProfileAttachmentTypeName { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden form field so the row version posted back with an edit is the one
        /// that was loaded.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        public string _ModelName
        {
            get
            {
                return "PatientProfileAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbPatientProfileAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "api_tbPatientProfileAttachmentType_Mobile";
            }
        }

        public override string ToString()
        {
            // Commas become ampersands and the leading type name is stripped, so a name containing
            // a comma gets split into extra segments.
            return this.ToStringUrlParameters(false).Replace(",", "&").Replace("PatientProfileAttachmentType?", "").Replace("T00:00:00", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Braces are removed and double quotes become single quotes, so the result contains no
            // JSON object delimiters despite the method name.
            return this.ToStringUrlParameters(withParents).Replace(",", "&").Replace("PatientProfileAttachmentType?", "").Replace("{", "").Replace("}", "").Replace("\"", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Null, empty or unset values and an EntryID below 1 are omitted, but IsRequired,
            // IsDeleted and SysRowVersion are always written. For example, EntryID 5, name X-Ray,
            // IsRequired true, IsDeleted false and SysRowVersion 3 give
            // PatientProfileAttachmentType?EntryID=5&PatientProfileAttachmentTypeName=X-Ray&IsRequired=True&IsDeleted=False&SysRowVersion=3.
            return "PatientProfileAttachmentType?" +
                           (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                           (string.IsNullOrEmpty(PatientProfileAttachmentTypeName) ? "" : "PatientProfileAttachmentTypeName=" + PatientProfileAttachmentTypeName + "&") +
                           "IsRequired=" + IsRequired + "&" +
                           (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                           (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                           (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                           (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                           "IsDeleted=" + IsDeleted + "&" +
                           "SysRowVersion=" + SysRowVersion + ""
            ;
        }


        public string ToStringUrl()
        {
            // Every ampersand is removed, so the pairs run together, as in
            // EntryID=5PatientProfileAttachmentTypeName=X-RayIsRequired=True.
            return this.ToStringUrlParameters(false).Replace("PatientProfileAttachmentType?", "").Replace("&&", "").Replace("&", "");
        }
        public virtual async Task<ICollection<PatientProfileAttachment>> PatientProfileAttachmentAttachmentTypes(string sqlFilter = "")
		{
			
			// EntryID is bound as the @EntryID parameter, and a non-empty sqlFilter is appended as
			// an extra AND clause in parentheses. The rows Utils.V returns are converted by
			// DTO.PatientProfileAttachment.
			var t = DTO.PatientProfileAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPatientProfileAttachment] WHERE AttachmentType = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
			return t;
		}


    /// <summary>
    /// Builds the command text without running it. pageNo and pageSize are formatted with the
    /// invariant culture so the numbers never pick up culture-specific digits or separators. For
    /// example, ALL("", 2, 25) ends with ", 2, 25".
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
         {
             return "EXEC " + SysDataSP + " '0', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    "" + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
         }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical text: the procedure, '0', the
        /// user and session values, the search value, then id.
        /// </summary>
        public static string RowFirst(int id,string search = "")
         {
             return "EXEC " + SysDataSP + " '0', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    "" + Utils.valNull(search) + "," +
                    "" + id.ToString(CultureInfo.InvariantCulture) + "";
         }
        public static string RowLast(int id,string search = "")
         {
             return "EXEC " + SysDataSP + " '0', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    "" + Utils.valNull(search) + "," +
                    "" + id.ToString(CultureInfo.InvariantCulture) + "";
         }

          public static string RowPrevious(int id,string search = "")
         {
             return "EXEC " + SysDataSP + " '0', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    "" + Utils.valNull(search) + "," +
                    "" + id.ToString(CultureInfo.InvariantCulture) + "";
         }


        public static string RowNext(int id,string search = "")
         {
             return "EXEC " + SysDataSP + " '0', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    "" + Utils.valNull(search) + "," +
                    "" + id.ToString(CultureInfo.InvariantCulture) + "";
         }


    }

    /// <summary>
    /// Excluding SysDataSP from model binding means a posted form cannot choose which procedure
    /// Search executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientProfileAttachmentType_Search
    {
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PatientProfileAttachmentTypeName")]
        [MaxLength(150)]
        public string PatientProfileAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Validation fails when the upper EntryID bound is below the lower bound EntryID_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName="EntryID_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PatientProfileAttachmentTypeName")]
        [MaxLength(150)]
        public string PatientProfileAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        public string SysDataSP { private get; set; } = "api_tbPatientProfileAttachmentType_Mobile";

        /// <summary>
        /// Only filters that have a value are appended, each preceded by a quote character, so the
        /// argument count of the command varies with the fields the user filled in.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " '0', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1.HasValue  ? "" + "'" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (!EntryID_2.HasValue  ? "" : "" + "'" + Utils.valNull(EntryID_2.ToString(), true) ) +
                (PatientProfileAttachmentTypeName_1 == null ? "" : "" + "'" + Utils.valNull(PatientProfileAttachmentTypeName_1) ) +
                (!IsRequired_1.HasValue  ? "" : "" + "'" + Utils.valNull(IsRequired_1.ToString(), true) );
        }
    }
}
