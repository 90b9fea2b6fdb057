/*
 * Maps the tbSearchWarrantAttachmentType table to an entity with validation and display
 * attributes, and builds text forms of one row. It loads the attachment rows that point at a type,
 * and composes "exec" command strings for a stored procedure used for paging, row navigation and
 * search. The static builders share the static SysDataSP name and read the user and session ids
 * from the session each time they are called. The search class keeps its own procedure name and
 * emits only the criteria that are set. Every builder only returns text, so running it is left to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for one attachment type row; EntryID is identity-generated, so a new instance keeps 0
    /// until the database assigns a key.
    /// </summary>
    [Table("tbSearchWarrantAttachmentType", Schema = "dbo")]
    public class SearchWarrantAttachmentType
    {
        #region DB Fields

        /// <summary>
        ///  Primary key [int] [Required]
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

        /// <summary>
        ///  nvarchar(150) [Required]
        /// </summary>
        [Display(Name = "Search Warrant Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public String SearchWarrantAttachmentTypeName { get; set; }

        /// <summary>
        ///  bit [Required]
        /// </summary>
        [Display(Name = "Required?")]
        [Required]
        public Boolean IsRequired { get; set; }

        /// <summary>
        ///  int
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        /// <summary>
        ///  datetime
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        ///  int
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        /// <summary>
        ///  datetime
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        ///  bit [Required]
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        ///  bigint [Required]
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        #endregion DB Fields

        #region Methods

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: EntryID 0, both booleans false, SysRowVersion 0 and
        /// the nullable audit fields null.
        /// </summary>
        public SearchWarrantAttachmentType()
        {
        }

        #endregion Constructors

        #region Snippets

        public string _ModelName
        {
            get { return "SearchWarrantAttachmentType"; }
        }

        public string _TableName
        {
            get { return "tbSearchWarrantAttachmentType"; }
        }

        /// <summary>
        /// The column list follows the mapped properties in declaration order, so a column added to
        /// the class must also be added here.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT EntryID, SearchWarrantAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbSearchWarrantAttachmentType"; }
        }

        #endregion Snippets

        #region To String

        /// <summary>
        /// Traced: EntryID 5, name "Copy", IsRequired true, IsDeleted false, SysRowVersion 7 and
        /// null audit fields give 'EntryID': '5''SearchWarrantAttachmentTypeName':
        /// 'Copy''IsRequired': 'True''IsDeleted': 'False''SysRowVersion': '7'}, with the closing
        /// brace kept and any comma inside the name removed as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"""", "'").Replace("{", "").Replace(",", "");
        }

        /// <summary>
        /// Unlike ToString this keeps commas, wraps any square brackets in double quotes and
        /// deletes every "null" substring, including one inside the name.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace(@"""", "'")
                    .Replace("{", "")
                    .Replace("[", "\"[")
                    .Replace("]", "]\"")
                    .Replace("null", "");
        }

        /// <summary>
        /// EntryID below 1, an empty name and null nullable fields are left out, while IsRequired,
        /// IsDeleted and SysRowVersion are always written. Each optional entry carries its own
        /// trailing comma and SysRowVersion comes last without one, so the braces never close after
        /// a comma. Dates and booleans use their default ToString, so dates follow the current
        /// culture and booleans read "True" or "False".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID < 1 ? "" : @"""EntryID"": """ + EntryID + @""",")
                + (string.IsNullOrEmpty(SearchWarrantAttachmentTypeName) ? "" : @"""SearchWarrantAttachmentTypeName"": """ + SearchWarrantAttachmentTypeName + @""",")
                + @"""IsRequired"": """ + IsRequired + @""","
                + (CreatedBy == null ? "" : @"""CreatedBy"": """ + CreatedBy + @""",")
                + (CreatedOn == null ? "" : @"""CreatedOn"": """ + CreatedOn + @""",")
                + (UpdatedBy == null ? "" : @"""UpdatedBy"": """ + UpdatedBy + @""",")
                + (UpdatedOn == null ? "" : @"""UpdatedOn"": """ + UpdatedOn + @""",")
                + @"""IsDeleted"": """ + IsDeleted + @""","
                + @"""SysRowVersion"": """ + SysRowVersion + @""""
                + "}";
        }

        /// <summary>
        /// Drops braces and commas but keeps double quotes, so entries run together, e.g.
        /// "EntryID": "5""IsRequired": "True".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        #endregion To String

        #region Foreign Key Table Methods

        #endregion Foreign Key Table Methods

        #region Child Methods

        /// <summary>
        /// Selects attachments whose AttachmentType equals this EntryID; a non-empty sqlFilter is
        /// ANDed in parentheses so an OR inside it stays bounded. With EntryID 3 and filter
        /// "IsDeleted=0" the query ends "WHERE AttachmentType=3 AND (IsDeleted=0)". The filter must
        /// be a SQL condition over tbSearchWarrantAttachment columns.
        /// </summary>
        public virtual async Task<ICollection<SearchWarrantAttachment>> SearchWarrantAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.SearchWarrantAttachment("SELECT * FROM [dbo].[tbSearchWarrantAttachment] WHERE AttachmentType=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        #endregion Child Methods

        #endregion Methods

        #region SysData

        /// <summary>
        /// Static and write-only from outside, so assigning it changes the procedure for every
        /// later ALL, ODATA and Row call in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sys_SearchWarrantAttachmentType_tbl";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @RetryNo = 0, @sysProcedure = 0, @sysUnitTest = 0, @sysLoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @sysSessionEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @sysRowVersionSearch = " + Utils.valNull(search)
                + ", @sysPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @sysPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The page of the search with an OData filter and an EntryID range (CRUD.SearchWarrantAttachmentType.cs).</summary>
        public static string ODATA(string search, int pageNo, int pageSize, string filter, int idFrom, int idTo)
        {
            // Appends to ALL's output, which ends on a parameter without a trailing comma, so each
            // extra parameter starts with its own comma.
            return ALL(search, pageNo, pageSize)
                + ", @sysODataFilter = " + Utils.valNull(filter)
                + ", @sysEntryIDFrom = " + idFrom.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @sysEntryIDTo = " + idTo.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix as ALL without paging; the final parameter tells the procedure which row id
        /// to anchor the first-row lookup on.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @RetryNo = 0, @sysProcedure = 0, @sysUnitTest = 0, @sysLoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @sysSessionEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @sysRowVersionSearch = " + Utils.valNull(search)
                + ", @sysRowFirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @RetryNo = 0, @sysProcedure = 0, @sysUnitTest = 0, @sysLoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @sysSessionEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @sysRowVersionSearch = " + Utils.valNull(search)
                + ", @sysRowLastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @RetryNo = 0, @sysProcedure = 0, @sysUnitTest = 0, @sysLoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @sysSessionEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @sysRowVersionSearch = " + Utils.valNull(search)
                + ", @sysRowPreviousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @RetryNo = 0, @sysProcedure = 0, @sysUnitTest = 0, @sysLoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @sysSessionEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @sysRowVersionSearch = " + Utils.valNull(search)
                + ", @sysRowNextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SysData
    }

    /// <summary>
    /// Excluding SysDataSP from model binding keeps request data from choosing the procedure, so it
    /// stays at its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SearchWarrantAttachmentType_Search
    {
        #region Search

        /// <summary>
        /// The _1 fields are the start or single value of a criterion, and a null value means no
        /// filter on that column.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "SearchWarrantAttachmentTypeName")]
        [MaxLength(150)]
        public String SearchWarrantAttachmentTypeName_1 { get; set; }

        /// <summary>
        /// Nullable so the form can say "any" as well as true or false.
        /// </summary>
        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_1 { get; set; }

        /// <summary>
        /// The compare attribute fails validation when EntryID_2 is below EntryID_1, so a range
        /// such as 20 to 10 is rejected before Search runs.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "SearchWarrantAttachmentTypeName")]
        [MaxLength(150)]
        public String SearchWarrantAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_2 { get; set; }

        #endregion Search

        /// <summary>
        /// Per instance and separate from the entity's static SysDataSP, so setting one does not
        /// affect the other.
        /// </summary>
        public string SysDataSP { private get; set; } = "sys_SearchWarrantAttachmentType_tbl";

        public string Search()
        {
            return "exec " + SysDataSP
                + " @RetryNo = 0, @sysProcedure = 0, @sysUnitTest = 0, @sysLoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @sysSessionEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (!EntryID_1.HasValue ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (SearchWarrantAttachmentTypeName_1 == null ? "" : ", @SearchWarrantAttachmentTypeName = " + Utils.valNull(SearchWarrantAttachmentTypeName_1, false))
                + (!IsRequired_1.HasValue ? "" : ", @IsRequired = " + Utils.valNull(IsRequired_1.ToString(), true))
                ;
        }
    }
}
