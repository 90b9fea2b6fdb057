/*
 * Maps one row of the dbo attachment-type table to a model with validation and display attributes,
 * and turns its values into key/value text and SQL command strings. ToString, ToStringJson and
 * ToStringUrl all reshape the output of ToStringUrlParameters by replacing characters. ALL and the
 * Row methods build an exec call to a stored procedure whose name is read from one static field,
 * shared by every caller in the process, so SysDataSP must be assigned before they run. The search
 * class builds a similar exec string from its own instance-held procedure name and whichever range
 * fields are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTalviniaApplicationAttachmentType", Schema = "dbo")]
    public class TalviniaApplicationAttachmentType
    {
        /// <summary>
        /// Static, so one assignment through SysDataSP serves every instance and thread; while it
        /// stays empty the exec strings carry no procedure name.
        /// </summary>
        private static string _SysDataSP = "";
        /// <summary>
        /// The database assigns this identity value, so new records hold 0 until saved, and
        /// ToStringUrlParameters leaves out values below 1.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public Int32 EntryID { get; set; }
        /// <summary>
        /// The 150-character limit is repeated on both name fields of the search class below.
        /// </summary>
        [Required]
        [MaxLength(150)]
        [Display(Name = "Talvinia Application Attachment Type Name")]
        public string TalviniaApplicationAttachmentTypeName { get; set; }
        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format applies in edit mode as well as display.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input in MVC editors, so the value goes back with a posted form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        // My special extra codes
        public string _ModelName { get { return "EntryID"; } }
        public string _TableName { get { return "tbTalviniaApplicationAttachmentType"; } }
        /// <summary>
        /// Selects all nine mapped columns with no WHERE clause.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT tbTalviniaApplicationAttachmentType.EntryID, tbTalviniaApplicationAttachmentType.TalviniaApplicationAttachmentTypeName, tbTalviniaApplicationAttachmentType.IsRequired, tbTalviniaApplicationAttachmentType.CreatedBy, tbTalviniaApplicationAttachmentType.CreatedOn, tbTalviniaApplicationAttachmentType.UpdatedBy, tbTalviniaApplicationAttachmentType.UpdatedOn, tbTalviniaApplicationAttachmentType.IsDeleted, tbTalviniaApplicationAttachmentType.SysRowVersion FROM tbTalviniaApplicationAttachmentType"; } }

        /// <summary>
        /// Example: EntryID 5, name Photo, IsRequired true, IsDeleted false, SysRowVersion 0 and
        /// null audit fields gives "EntryID=5, TalviniaApplicationAttachmentTypeName=Photo,
        /// IsRequired=True, IsDeleted=False, SysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Replacement order matters: '=' becomes ':' before '^' becomes '=', so any '^' in a
            // value comes out as '='. The same example gives
            // "EntryID:5,TalviniaApplicationAttachmentTypeName:Photo,IsRequired:True,IsDeleted:False,SysRowVersion:0".
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "").Replace("<TalviniaApplicationAttachmentTypes>k__BackingField=__System.Collections.Generic.List`1[ErpWeb.Models.TalviniaApplicationAttachment],...__", "").Replace("=", ":").Replace("^", "=");
        }
        
        // Generates the URL parameters for for this record (use for GET method)
        public string ToStringUrlParameters(bool withParents = false)
        {
            // IsRequired, IsDeleted and SysRowVersion are always written; the other fields only
            // when set. SysRowVersion comes last and has no trailing '&'. Dates use DateTime's
            // default current-culture text.
            return "?" + 
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") +
                (String.IsNullOrEmpty(TalviniaApplicationAttachmentTypeName) ? "" : "TalviniaApplicationAttachmentTypeName=" + TalviniaApplicationAttachmentTypeName + "&") +
                "IsRequired=" + IsRequired.ToString() + "&" +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion + ""
            ;
        }

        // Generates the URL for the SQL select statement
        public string ToStringUrl()
        {
            // With every '&' removed, pairs run together, for example
            // "EntryID=5TalviniaApplicationAttachmentTypeName=Photo...".
            return ToStringUrlParameters().Replace("?", "").Replace("<TalviniaApplicationAttachmentTypeID>k__BackingField=__System.Collections.Generic.List`1[ErpWeb.Models.TalviniaApplicationAttachment],...__", "").Replace("&", "");
        }

        /// <summary>
        /// Loads attachments whose AttachmentType equals this EntryID. A non-empty filter is ANDed
        /// in parentheses, so EntryID 3 and filter "IsDeleted=0" give "... WHERE AttachmentType=3
        /// AND (IsDeleted=0)". The text is passed to DTO.TalviniaApplicationAttachment and awaited.
        /// </summary>
        public virtual async Task<ICollection<TalviniaApplicationAttachment>> TalviniaApplicationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.TalviniaApplicationAttachment("SELECT * FROM [dbo].[tbTalviniaApplicationAttachment] WHERE AttachmentType=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// The getter is private, so only this class reads the name; the setter writes the shared
        /// static field.
        /// </summary>
        public static String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @",
@_p_act = N'ALL', @_p_data=N'TalviniaApplicationAttachmentType'" + @", @_p_search = " + (Utils.valNull(search)) + @", @_p_pageNo = " + (pageNo.ToString(CultureInfo.InvariantCulture)) + @", @_p_pageSize = " + (pageSize.ToString(CultureInfo.InvariantCulture)) + @"";
        }
        public static String RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @",
@_p_act = N'RowFirst', @_p_data=N'TalviniaApplicationAttachmentType'" + @", @_p_search = " + (Utils.valNull(search)) + @", @_p_id = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Differs from RowFirst only in sending act RowLast.
        /// </summary>
        public static String RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @",
@_p_act = N'RowLast', @_p_data=N'TalviniaApplicationAttachmentType'" + @", @_p_search = " + (Utils.valNull(search)) + @", @_p_id = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Sends act RowPrevious with the same id and search arguments.
        /// </summary>
        public static String RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @",
@_p_act = N'RowPrevious', @_p_data=N'TalviniaApplicationAttachmentType'" + @", @_p_search = " + (Utils.valNull(search)) + @", @_p_id = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// Sends act RowNext with the same id and search arguments.
        /// </summary>
        public static String RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @",
@_p_act = N'RowNext', @_p_data=N'TalviniaApplicationAttachmentType'" + @", @_p_search = " + (Utils.valNull(search)) + @", @_p_id = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
    }

    /// <summary>
    /// Bind's Exclude keeps MVC model binding from filling SysDataSP from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TalviniaApplicationAttachmentType_Search
    {
        /// <summary>
        /// Unlike the entity's static field, each search instance holds its own procedure name.
        /// </summary>
        private string _SysDataSP = "";

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        [Display(Name = "TalviniaApplicationAttachmentTypeName")]
        [MaxLength(150)]
        public string TalviniaApplicationAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }
        [Display(Name = "TalviniaApplicationAttachmentTypeName")]
        [MaxLength(150)]
        public string TalviniaApplicationAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        // Generate the fileter for the search
        public string Search()
        {
            // Each parameter is added, with a leading comma, only when its field is non-null. With
            // none set the result is just the procedure and the two session arguments. An empty
            // name string is not null, so it is still sent. The name goes to Utils.valNull with
            // false, the numeric and boolean values with true.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
             (EntryID_1 == null ? "" : ",@_p_entryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "") +
             (EntryID_2 == null ? "" : ",@_p_entryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") +
             (TalviniaApplicationAttachmentTypeName_1 == null ? "" : ",@_p_talviniaApplicationAttachmentTypeName_1 = " + Utils.valNull(TalviniaApplicationAttachmentTypeName_1, false) + "") +
             (IsRequired_1 == null ? "" : ",@_p_isRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) + "")
            ;
        }
    }
}
