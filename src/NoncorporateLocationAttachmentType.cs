/*
 * Maps a row of tbNoncorporateLocationAttachmentType to an entity with validation and display
 * attributes, and builds SQL text for reading such rows. Instance members turn one row into
 * parameter-style or HTML-style strings and load its child NoncorporateLocationAttachment rows by
 * foreign key through DTO. Static members build EXECUTE calls to a system-data stored procedure
 * from the session user and session id (read through Utils), a search term and a numeric code that
 * differs per method. The _Search class holds start and end filter values and builds a similar
 * EXECUTE that adds only the filters that are set.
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
    [Table("tbNoncorporateLocationAttachmentType", Schema = "dbo")]
    public class NoncorporateLocationAttachmentType
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? noncorporate_location_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string noncorporate_location_name { get; set; }

        public NoncorporateLocationAttachmentType()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and by ALL and the Row methods;
        /// assigning SysDataSP changes it for all later calls in the process.
        /// </summary>
        static string SysDataSP_ = "[sp_spsNoncorporateLocationAttachmentType_SysData]";

        /// <summary>
        /// Generated by the database on insert; ToStringUrlParameters treats any value below 1 as
        /// unset and writes nothing after "EntryID=".
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "Noncorporate Location Attachment Type Name")]
        public string NoncorporateLocationAttachmentTypeName { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the value in the edit form so it comes back on post without being
        /// shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        public string _ModelName => "NoncorporateLocationAttachmentType";
        public string _TableName => "tbNoncorporateLocationAttachmentType";

        public string _SelectSQL => "SELECT [EntryID], [NoncorporateLocationAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], " +
                            "[IsDeleted], [SysRowVersion] FROM [NoncorporateLocationAttachmentType]";
        /// <summary>
        /// The replacements run in order, so "EntryID=5" first becomes "EntryID : 5" and then " :
        /// 5"; each "&amp;" between fields becomes an HTML line break.
        /// </summary>
        public override string ToString() =>
            ToStringUrlParameters().Replace("&", "<br />").Replace("=", " : ").Replace("EntryID", "");

        public string ToStringJson(bool withParents = true)
        {
            // ToStringUrlParameters does not read withParents, so both values give the same text.
            // Double quotes become single quotes before backslashes are doubled, so a quote never
            // picks up a backslash; underscores in values become spaces.
            return ToStringUrlParameters(withParents).Replace("&", "<br />").Replace("=", " : ").Replace("\"", "\'").Replace("\\", "\\\\").Replace("_", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are written in a fixed order with null values left empty and other values
            // appended as they are. Bools print as True or False, and dates use the current
            // culture's default format.
            return "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "") +
                "&NoncorporateLocationAttachmentTypeName=" + (String.IsNullOrEmpty(NoncorporateLocationAttachmentTypeName) ? "" : "" + NoncorporateLocationAttachmentTypeName + "") +
                "&IsRequired=" + IsRequired +
                "&CreatedBy=" + (!CreatedBy.HasValue ? "" : "" + CreatedBy.ToString() + "") +
                "&CreatedOn=" + (!CreatedOn.HasValue ? "" : "" + CreatedOn.ToString() + "") +
                "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy.ToString() + "") +
                "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : "" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion +
            "";
        }

        /// <summary>
        /// For EntryID 7 and name "A", the output begins
        /// "7NoncorporateLocationAttachmentTypeName=AIsRequired=", since the "EntryID=" key and
        /// every "&amp;" are removed.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("EntryID=", "").Replace("\"", "").Replace("&", "");

        public virtual async Task<ICollection<NoncorporateLocationAttachment>> NoncorporateLocationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Only the caller's text is checked, before the key condition is added; a filter that
            // fails the check raises a plain Exception.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // For EntryID 4 and filter "[IsDeleted]=0" this gives
            // "[NoncorporateLocationAttachmentTypeEntryID] =4 AND [IsDeleted]=0"; an empty filter
            // leaves only the key condition.
            sqlFilter = "[NoncorporateLocationAttachmentTypeEntryID] =" + EntryID + (sqlFilter == "" ? "" : " AND " + sqlFilter);
            string sSQL = @"SELECT [EntryID], [NoncorporateLocationAttachmentEntryID], [NoncorporateLocationAttachmentTypeEntryID], [AttachmentFilePath],
                [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [NoncorporateLocationAttachment]  WHERE " + sqlFilter + "";
            // DTO.NoncorporateLocationAttachment receives the full SELECT, and its collection is
            // returned unchanged.
            return await DTO.NoncorporateLocationAttachment(sSQL);
        }


        /// <summary>
        /// The setter is public but the getter is private, so outside code can replace the
        /// procedure name without reading it.
        /// </summary>
        public static string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        /// <summary>
        /// Passes code 1 followed by the page number and page size. With pageNo 2 and the default
        /// size, the text ends in ",  1, 2, 25". Invariant culture formats the numbers the same way
        /// under any thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXECUTE " + SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                 ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                 ", " + Utils.valNull(search) + "" +
                 ",  1, " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                 ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Uses the same prefix as ALL but passes code 3 and a single row id instead of a page
        /// number and page size.
        /// </summary>
        public static string RowFirst(int id, string search = "") => "EXECUTE " + SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                ", " + Utils.valNull(search) + "" +
                ",  3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Same as RowFirst except that it passes code 4.
        /// </summary>
        public static string RowLast(int id, string search = "") => "EXECUTE " + SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                ", " + Utils.valNull(search) + "" +
                ",  4, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Same as RowFirst except that it passes code 5.
        /// </summary>
        public static string RowPrevious(int id, string search = "") => "EXECUTE " + SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                ", " + Utils.valNull(search) + "" +
                ",  5, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Same as RowFirst except that it passes code 6.
        /// </summary>
        public static string RowNext(int id, string search = "") => "EXECUTE " + SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                ", " + Utils.valNull(search) + "" +
                ",  6, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps request data from setting the procedure
    /// name; only code can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateLocationAttachmentType_Search
    {
        public NoncorporateLocationAttachmentType_Search()
        {
        }

        /// <summary>
        /// An instance field, unlike the entity's static one, so changing it affects only this
        /// search object.
        /// </summary>
        string SysDataSP_ = "[sp_spsNoncorporateLocationAttachmentType_SysData]";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "NoncorporateLocationAttachmentTypeName")]
        public string NoncorporateLocationAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// The attribute declares EntryID_1 as the start of a range that this end value must not
        /// fall below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "NoncorporateLocationAttachmentTypeName")]
        public string NoncorporateLocationAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        public string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }

        public string Search() => "EXECUTE " + SysDataSP + "  " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryIDEnd=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (NoncorporateLocationAttachmentTypeName_1 == null ? "" : ", @NoncorporateLocationAttachmentTypeName=" + Utils.valNull(NoncorporateLocationAttachmentTypeName_1, false)) +
                (IsRequired_1 == null ? "" : ", @IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true)) +
            "";
    }
}
