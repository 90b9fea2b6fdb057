/*
 * Defines MVC view and search models for compliance reported attachments and their attachment
 * types, each turning its state into text for a stored procedure call or for display. The search
 * classes hold optional from/to pairs, and validation rejects a "_2" end below its "_1" start.
 * Their Search methods build an exec string that names only the filters that are set. The type
 * class maps the tbComplianceReportedAttachmentType table, builds paged and row-navigation calls
 * to the same procedure, and flattens its fields into key=value text. Every exec string starts
 * with the session's user entry ID and session ID, read through Utils.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;

using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP out, so posted form data cannot change which procedure Search
    /// calls; code can still assign it, but its getter is private, so only this class reads it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceReportedAttachment_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ComplianceReportedFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ComplianceReportedFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; } = null;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; } = null;
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } = null;
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        /// <summary>
        /// Upper end of the EntryID range; GenericCompare rejects it when it is below EntryID_1, so
        /// a filter of 10 to 5 fails validation.
        /// </summary>
        [GenericCompare(
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = "EntryID_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ComplianceReportedFK")]
        [GenericCompare(
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = "ComplianceReportedFK_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ComplianceReportedFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; } = null;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = "FileSize_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; } = null;
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } = null;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = "AttachmentType_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get; set; } = "usp_ComplianceReportedAttachment";
        public string Search()
        {
            string search = "";
            search = $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'";
            search += (EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true);
            search += (EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true);
            search += (ComplianceReportedFK_1 == null) ? "" : ",@ComplianceReportedFK_1=" + Utils.valNull(ComplianceReportedFK_1.ToString(), true);
            search += (ComplianceReportedFK_2 == null) ? "" : ",@ComplianceReportedFK_2=" + Utils.valNull(ComplianceReportedFK_2.ToString(), true);
            search += (Filename_1 == null) ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false);
            search += (FileSize_1 == null) ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true);
            search += (FileSize_2 == null) ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true);
            search += (MimeType_1 == null) ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false);
            search += (Notes_1 == null) ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false);
            search += (AttachmentType_1 == null) ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true);
            search += (AttachmentType_2 == null) ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true);
            return search;
        }
    }

    /// <summary>
    /// Entity for one attachment type row in dbo.tbComplianceReportedAttachmentType; the static
    /// members build procedure calls, while the instance members describe or serialise a single
    /// row.
    /// </summary>
    [Table("tbComplianceReportedAttachmentType", Schema = "dbo")]
    public class ComplianceReportedAttachmentType
    {

        /// <summary>
        /// Shared by every static builder below; because it is static, assigning it changes the
        /// procedure for all later calls in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "usp_ComplianceReportedAttachmentType";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@Search={Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowFirst(int id, string search = "") => $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@Search={Utils.valNull(search)}, @RowFirst={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowLast(int id, string search = "") => $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@Search={Utils.valNull(search)}, @RowLast={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowPrevious(int id, string search = "") => $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@Search={Utils.valNull(search)}, @RowPrevious={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowNext(int id, string search = "") => $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@Search={Utils.valNull(search)}, @RowNext={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Identity key assigned by the database; 0 is the default before a row is saved, and the
        /// serialisers treat any value below 1 as empty.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0;
        [Required]
        [Display(Name = "Compliance Reported Attachment Type Name")]
        [MaxLength(150)]
        public string ComplianceReportedAttachmentTypeName { get; set; } = null;
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; } = false;
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } = null;
        /// <summary>
        /// Shown and edited in the dd-MMM-yyyy pattern, so any time part is not displayed.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } = null;
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } = null;
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } = null;
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;
        /// <summary>
        /// Rendered as a hidden field, so a form round trip carries back the value the row was
        /// loaded with.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; } = 0;

        public string _ModelName => "ComplianceReportedAttachmentType";
        public string _TableName => "tbComplianceReportedAttachmentType";
        public string _SelectSQL => "exec usp_ComplianceReportedAttachmentType";
        /// <summary>
        /// Removes every "&amp;" from the parameter text, so the pairs run together: EntryID 3,
        /// name "A" and IsRequired false give
        /// "EntryID=3ComplianceReportedAttachmentTypeName=AIsRequired=FalseCreatedBy=..." ending
        /// with "SysRowVersion=0".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("&", "");

        /// <summary>
        /// Swaps braces for parentheses and double quotes for single quotes, drops the space after
        /// each colon and adds one after each comma; the "&amp;" separators stay in place.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("\"", "'").Replace(": ", ":").Replace(",", ", ");

        /// <summary>
        /// Starts with "&amp;" and appends each field as "Name=value&amp;" in declaration order, so
        /// the text both begins and ends with "&amp;". Null values and an EntryID below 1 give an
        /// empty value, booleans print as True or False, and dates use the current culture's
        /// default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            StringBuilder sb = new StringBuilder("&");
            sb.Append("EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&");
            sb.Append("ComplianceReportedAttachmentTypeName=" + (string.IsNullOrEmpty(ComplianceReportedAttachmentTypeName) ? "" : ComplianceReportedAttachmentTypeName) + "&");
            sb.Append($"IsRequired={IsRequired.ToString()}&");
            sb.Append("CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&");
            sb.Append("CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&");
            sb.Append("UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&");
            sb.Append("UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&");
            sb.Append("IsDeleted=" + IsDeleted + "&");
            sb.Append("SysRowVersion=" + SysRowVersion + "&");
            return sb.ToString();
        }
        /// <summary>
        /// Strips every "&amp;" and the "EntryID=" label, so the key's digits lead the text: with
        /// EntryID 3, the result begins "3ComplianceReportedAttachmentTypeName=", and with EntryID
        /// 0 it begins directly with the name label.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("&", "").Replace("EntryID=", "").Replace("&", "");

        /// <summary>
        /// Selects attachments whose AttachmentType equals this row's EntryID. sqlFilter is
        /// appended straight after the number with no separator, so a caller must start it with a
        /// space and a clause such as " AND ...". The collection comes back from
        /// DTO.ComplianceReportedAttachment_X.
        /// </summary>
        public virtual async Task<ICollection<ComplianceReportedAttachment>> ComplianceReportedAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.ComplianceReportedAttachment_X("SELECT * FROM tbComplianceReportedAttachment WHERE AttachmentType=" + EntryID + sqlFilter);

        }
    }

    /// <summary>
    /// Same binding rule as the attachment search: SysDataSP cannot be set from posted data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceReportedAttachmentType_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "ComplianceReportedAttachmentTypeName")]
        public string ComplianceReportedAttachmentTypeName_1 { get; set; } = null;
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// End of the EntryID range, checked against EntryID_1 by GenericCompare in the same way as
        /// the other "_2" fields.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = "EntryID_1",
            ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "ComplianceReportedAttachmentTypeName")]
        public string ComplianceReportedAttachmentTypeName_2 { get; set; } = null;
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        public string SysDataSP { private get; set; } = "usp_ComplianceReportedAttachmentType";
        public string Search()
        {
            string search = "";
            search = $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'";
            search += (EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true);
            search += (EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true);
            search += (ComplianceReportedAttachmentTypeName_1 == null) ? "" : ",@ComplianceReportedAttachmentTypeName_1=" + Utils.valNull(ComplianceReportedAttachmentTypeName_1, false);
            search += (IsRequired_1 == null) ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true);
            return search;
        }
    }
}
