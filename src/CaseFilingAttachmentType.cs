/*
 * Maps the dbo.tbCaseFilingAttachmentType table to an entity with validation and display
 * attributes, and builds SQL text for reading it. Each instance can render its field values as
 * URL-style, JSON-like or compact strings, and can load the CaseFilingAttachment rows whose
 * AttachmentType equals its EntryID. Static methods build EXEC calls to the stored procedure named
 * by the shared static SysDataSP, passing session values, a search string and paging or navigation
 * numbers. The _Search class builds the same kind of call from optional filter fields, holding its
 * own procedure name per instance. These methods only return text, and callers run it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data;
using ErpWeb.Services.MyCode;

#region ErpWeb.Services.Models

namespace ErpWeb.Services.Models
{
    [Table("tbCaseFilingAttachmentType", Schema = "dbo")]
    /// <summary>
    /// Model of table &quot;dbo.tbCaseFilingAttachmentType&quot;
    /// </summary>
    public class CaseFilingAttachmentType
    {
        /// <summary>
        /// Initializes a new instance of the &lt;see cref=&quot;CaseFilingAttachmentType&quot;/&gt; class.
        /// </summary>
        public CaseFilingAttachmentType()
        {
        }

        /// <summary>
        /// Identity key set by the database, so a new unsaved instance holds 0, which
        /// ToStringUrlParameters renders as null because it only prints values of 1 or more.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Case Filing Attachment Type Name")]
        [MaxLength(150)]
        public string CaseFilingAttachmentTypeName { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName
        {
            get
            {
                return "CaseFilingAttachmentType";
            }
        }
        public string _TableName
        {
            get
            {
                return "dbo.tbCaseFilingAttachmentType";
            }
        }
        /// <summary>
        /// Reads from the View_tbCaseFilingAttachmentType view rather than the table named by
        /// _TableName, so columns added only to the view show up here.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT t0.* FROM [dbo].[View_tbCaseFilingAttachmentType] t0
";
            }
        }

        public override string ToString()
        {
            // Turns "=" into ":" and drops every "&", so EntryID 5 yields text starting
            // "?EntryID:5CaseFilingAttachmentTypeName:".
            return this.ToStringUrlParameters().Replace("=", ":").Replace("{", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Lowercases the words True and False wherever they appear and turns each comma into
            // "},", including commas inside the name text.
            return this.ToStringUrlParameters(withParents).Replace("=", ":").Replace("{", "?").Replace("True", "true").Replace("False", "false").Replace(",", "},");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes each field as name=value followed by "&", except SysRowVersion, which comes
            // last with no separator. Nulls and EntryID values below 1 print as the word null, and
            // text and dates get a leading single quote. Dates use the current culture's default
            // format. For example, EntryID 0 gives "EntryID=null&".
            return "?" +
                   "EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() + "&" : "null&") +
                   "CaseFilingAttachmentTypeName=" + (string.IsNullOrEmpty(this.CaseFilingAttachmentTypeName) ? "null&" : "'" + this.CaseFilingAttachmentTypeName + "&") +
                   "IsRequired=" + this.IsRequired.ToString() + "&" +
                   "CreatedBy=" + (!this.CreatedBy.HasValue ? "null&" : this.CreatedBy.ToString() + "&") +
                   "CreatedOn=" + (!this.CreatedOn.HasValue ? "null&" : "'" + this.CreatedOn.ToString() + "&") +
                   "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "null&" : this.UpdatedBy.ToString() + "&") +
                   "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "null&" : "'" + this.UpdatedOn.ToString() + "&") +
                   "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                   "SysRowVersion=" + this.SysRowVersion.ToString() +
"";
        }

        public string ToStringUrl()
        {
            // Strips "?", "'" and "&", leaving the name=value pairs run together, e.g.
            // "EntryID=5CaseFilingAttachmentTypeName=Fee...".
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("'", "").Replace("&", "");
        }

        /// <param name="sqlFilter">Filtering records to be selected</param>
        public virtual async System.Threading.Tasks.Task<ICollection<CaseFilingAttachment>> CaseFilingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The caller's filter is checked by CRUD.IsFilterCondition before it is joined into
            // SQL, and an exception stops the query when the check fails.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // With EntryID 7 and filter "IsDeleted = 0" this gives "( AttachmentType = 7 )  AND (
            // IsDeleted = 0 ) ". An empty filter leaves only the AttachmentType clause.
            sqlFilter = "( AttachmentType = " + this.EntryID + " ) " + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND ( " + sqlFilter + " ) ");

            return await DTO.CaseFilingAttachment("SELECT * FROM [dbo].[tbCaseFilingAttachment] WHERE " + sqlFilter);
        }

        /// <summary>
        /// Static, so one value is shared by every caller in the process. Assigning SysDataSP
        /// changes the procedure used by all later ALL and Row* calls.
        /// </summary>
        private static string SysDataSP__ = @"dbo.models_CaseFilingAttachmentType_Select";
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get
            {
                return SysDataSP__;
            }
            set
            {
                SysDataSP__ = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in this fixed order: 0, the UserEntryID session value, the quoted
            // SessionID session value, the search text via valNull, then pageNo and pageSize. The
            // last two use the invariant culture, so the defaults end the call with ", 1, 25".
            return "EXEC " + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but the page-number slot carries a negative code and the
            // page-size slot carries id. The codes are -1 here, -2 in RowLast, -5 in RowPrevious
            // and -6 in RowNext. For id 12 the text ends ",-1, 12".
            return "EXEC " + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + "," + -1 + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + "," + -2 + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + "," + -5 + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + "," + -6 + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Excluding SysDataSP from MVC binding keeps posted form or query values from setting the
    /// procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseFilingAttachmentType_Search
    {
        /// <summary>
        /// Instance field, unlike the entity's static one, so changing it affects only this search
        /// object.
        /// </summary>
        private string SysDataSP__ = @"dbo.models_CaseFilingAttachmentType_Select";
        public string SysDataSP
        {
            private get
            {
                return SysDataSP__;
            }
            set
            {
                SysDataSP__ = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CaseFilingAttachmentTypeName")]
        [MaxLength(150)]
        public string CaseFilingAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Validation rejects an end EntryID smaller than EntryID_1, keeping the range ordered.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CaseFilingAttachmentTypeName")]
        [MaxLength(150)]
        public string CaseFilingAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        public string Search()
        {
            // After the session arguments, each filled filter appends a code followed by its
            // value. The codes are ''1'' for EntryID_1, ''2'' for EntryID_2, ''101'' for
            // CaseFilingAttachmentTypeName_1 and ''110'' for IsRequired_1. The name is tested only
            // for null, so an empty string still adds its pair. With only EntryID_1 = 3 set, the
            // text ends with ", ''1'', " and then valNull("3", true).
            return "" + "EXEC " + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + (this.EntryID_1.HasValue ? ", ''1'', " + Utils.valNull(this.EntryID_1.ToString(), true) + "" : "") + (!this.EntryID_2.HasValue ? "" : ", ''2'', " + Utils.valNull(this.EntryID_2.ToString(), true) + "") + ((this.CaseFilingAttachmentTypeName_1 == null) ? "" : ", ''101'', " + Utils.valNull(this.CaseFilingAttachmentTypeName_1, false) + "") + (!this.IsRequired_1.HasValue ? "" : ", ''110'', " + Utils.valNull(this.IsRequired_1.ToString(), true) + "") + "";
        }
    }

}

#endregion
