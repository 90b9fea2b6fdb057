/*
 * Maps one attachment-type row and builds the SQL text used to read attachment types and their
 * attachments. The entity class carries the validation and display rules for each column. Its
 * async method loads the related attachment rows by appending a caller's filter to a fixed query.
 * Its static builders return EXEC text for a stored procedure, with one flag value per list or
 * navigation action. The search class builds similar text from its range fields. Nothing here runs
 * the procedure itself, and both procedure names default to the same text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleLicenseFeeAttachmentType", Schema = "dbo")]
    public partial class VehicleLicenseFeeAttachmentType
    {
        /// <summary>
        /// The digits-only rule means a negative id fails validation while 0 passes.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Display(Name = "Vehicle License Fee Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string VehicleLicenseFeeAttachmentTypeName { get; set; }
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "Vehicle License Fee Attachment Type"; } }
        public string _TableName { get { return "tbVehicleLicenseFeeAttachmentType"; } }
        public string _SelectSQL
        {
            get
            {
                // Only the SELECT list is returned, ending in a space, with no FROM or WHERE
                // clause.
                return
@"SELECT EntryID, VehicleLicenseFeeAttachmentTypeName, IsRequired ";
            }
        }

        /// <summary>
        /// Loads the attachments whose type key equals this EntryID. sqlFilter must not be null,
        /// because Trim is called on it at once.
        /// </summary>
        public virtual async Task<ICollection<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // A filter that is not an ORDER BY becomes an extra condition. For example, "WHERE
            // IsDeleted=0" loses its first five characters and becomes " AND  IsDeleted=0". Text
            // without WHERE is prefixed with " AND " as given.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }

            // If the filter starts with "order", it replaces the default sort. Otherwise the
            // condition, or an empty string, is followed by ORDER BY
            // VehicleLicenseFeeAttachmentTypeId. An empty filter therefore yields the base query
            // sorted by the type key.
            var relatedRows = await DTO.VehicleLicenseFeeAttachment($@"SELECT * FROM tbVehicleLicenseFeeAttachment WHERE VehicleLicenseFeeAttachmentTypeId = {this.EntryID}" + (sqlFilter.Trim().ToLower().StartsWith("order") ? " " + sqlFilter : sqlFilter + " ORDER BY VehicleLicenseFeeAttachmentTypeId"));
            return relatedRows;
        }


        /// <summary>
        /// Static, so one procedure name is shared by every caller in the process. It has a private
        /// getter, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SP_Sys_Data_Admin";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session id is wrapped in N'...', and the page values use the invariant culture.
            // For example, ALL("", 2, 25) ends in @PageNo = 2, @PageSize = 25.
            return
$@"EXEC {SysDataSP} @UserEntryID ={ Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID =N'{ Utils.GetSessionValue(Sessions.SessionID)}'
, @Flag = 1012, @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // This builder and the next three differ only in the @Flag value, 1013 to 1016. Each
            // sends @ID, the record to move from, instead of paging values.
            return $@"EXEC { SysDataSP } @UserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID =N'{ Utils.GetSessionValue(Sessions.SessionID)}' 
, @Flag = 1013, @Search = {Utils.valNull(search)}, @ID ={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC { SysDataSP } @UserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID =N'{ Utils.GetSessionValue(Sessions.SessionID)}' 
, @Flag = 1014, @Search = {Utils.valNull(search)}, @ID ={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC { SysDataSP } @UserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID =N'{ Utils.GetSessionValue(Sessions.SessionID)}' 
, @Flag = 1016, @Search = {Utils.valNull(search)}, @ID ={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC { SysDataSP } @UserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID =N'{ Utils.GetSessionValue(Sessions.SessionID)}' 
, @Flag = 1015, @Search = {Utils.valNull(search)}, @ID ={id.ToString(CultureInfo.InvariantCulture)}";
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleLicenseFeeAttachmentType_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "VehicleLicenseFeeAttachmentTypeName")]
        public string VehicleLicenseFeeAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Must be greater than or equal to EntryID_1. A start of 5 and an end of 3 is rejected.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "VehicleLicenseFeeAttachmentTypeName")]
        public string VehicleLicenseFeeAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// An instance property here rather than a static one. The Bind exclusion on the class
        /// keeps posted form fields from setting it.
        /// </summary>
        public string SysDataSP { private get; set; } = "SP_Sys_Data_Admin";
        public string Search()
        {
            // An empty int? renders as an empty string through ToString. The numeric bounds pass
            // true to valNull, while the name passes false.
            return
$@"EXEC {SysDataSP} @UserEntryID ={ Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID =N'{ Utils.GetSessionValue(Sessions.SessionID)}'
, @Flag = 1000, @EntryID_1 ={Utils.valNull(EntryID_1.ToString(), true)}, @EntryID_2 ={Utils.valNull(EntryID_2.ToString(), true)}
, @VehicleLicenseFeeAttachmentTypeName_1 = {Utils.valNull(VehicleLicenseFeeAttachmentTypeName_1, false)}
, @IsRequired_1 = {Utils.valNull(IsRequired_1.ToString(), true)}";
        }
    }
}
