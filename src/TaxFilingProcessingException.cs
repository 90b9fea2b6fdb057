/*
 * Maps one row of dbo.tbTaxFilingProcessingException to an object whose data-annotation attributes
 * drive both the table and key mapping and the MVC display and validation of each field. Two
 * foreign-key ids, TaxFilingFK and ExceptionTypeFK, back parent objects that are loaded on first
 * read and then cached in private fields. The ToString family flattens every field into
 * ampersand-delimited text and can embed the parents' own flattened text. Static methods only
 * build exec statements for the selMainPaging procedure under the schema held in SysDataSP, for
 * paged listing and for first, last, previous and next row navigation; running them is left to the
 * caller.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    /// <summary>
    /// The table name here must stay in step with the literal returned by _TableName.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxFilingProcessingException", Schema = "dbo")]
    public class TaxFilingProcessingException
{
        /// <summary>
        /// Nothing is set here, so the int keys start at 0, which the parent getters and
        /// ToStringUrlParameters treat as having no value.
        /// </summary>
        public TaxFilingProcessingException()
    {
    }

    /// <summary>
    /// Static, so one value is shared by every instance; a change through SysDataSP affects every
    /// later ALL and Row* call.
    /// </summary>
    private static string _sysDataSP = "dbo.sysdata";

    /// <summary>
    /// Filled on the first read of TaxFilingTaxFilingFK and never reset in this class, so after
    /// TaxFilingFK changes, the parent loaded first is still returned.
    /// </summary>
    private ErpWeb.Services.Models.TaxFiling _TaxFilingTaxFilingFK;

    private ErpWeb.Services.Models.ExceptionType _ExceptionTypeExceptionTypeFK;

    /// <summary>
    /// The database assigns the identity, so EntryID is 0 until the row is saved, and
    /// ToStringUrlParameters then writes EntryID=null.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

    [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    public int EntryID { get; set; }

    /// <summary>
    /// ForeignKey ties this id to TaxFilingTaxFilingFK; a value below 1 makes that getter return
    /// null without querying.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxFilingTaxFilingFK")]

    [System.ComponentModel.DataAnnotations.Display(Name = "Tax Filing")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


    public int TaxFilingFK { get; set; }

    /// <summary>
    /// The matching ForeignKey attribute sits on ExceptionTypeExceptionTypeFK; a value below 1
    /// makes that getter return null.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]

    [System.ComponentModel.DataAnnotations.Display(Name = "Exception Type")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]


    public int ExceptionTypeFK { get; set; }

    /// <summary>
    /// Not nullable, so it is always written into the flattened text, formatted by the current
    /// culture rather than by the display format.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Date Raised")]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.Required]

    public System.DateTime DateRaised { get; set; }

    /// <summary>
    /// A null value is written as DateResolved=null in the flattened text.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Date Resolved")]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]

    public System.Nullable < System.DateTime > DateResolved { get; set; }

    /// <summary>
    /// Required and capped at 800 characters; an empty string is flattened as null, the same as a
    /// missing value.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Exception Notes")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(800)]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.MultilineText)]


    public string ExceptionNotes { get; set; }

    /// <summary>
    /// Optional, with the same 800-character cap as ExceptionNotes.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Resolution Notes")]
    [System.ComponentModel.DataAnnotations.MaxLength(800)]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    public string ResolutionNotes { get; set; }

    [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

    public System.Nullable<int> CreatedBy { get; set; }

    [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]


    public System.Nullable<System.DateTime> CreatedOn { get; set; }

    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]

    public System.Nullable<int> UpdatedBy { get; set; }

    [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]


    public  System.Nullable<System.DateTime> UpdatedOn { get; set; }

    /// <summary>
    /// Always flattened as IsDeleted=True or IsDeleted=False, never as null.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
    [System.ComponentModel.DataAnnotations.Required]

    public  bool IsDeleted { get; set; }

    /// <summary>
    /// HiddenInput keeps the value in forms without showing it, so it makes the round trip back on
    /// post.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
    [System.Web.Mvc.HiddenInputAttribute]

    public  long SysRowVersion { get; set; }

    /// <summary>
    /// Capped at 150 characters; null or empty is flattened as SysRef=null.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]

    public  string SysRef { get; set; }



    /// <summary>
    /// The same literal is the first argument passed to selMainPaging by ALL and the Row* methods.
    /// </summary>
    public string _ModelName
            {
            get
                    {
                        return "TaxFilingProcessingException";
                    }
        }

    public string _TableName
    {
        get
                {
                    return "dbo.tbTaxFilingProcessingException";
                }
    }

    public string _SelectSQL
                    {
        get
                {
                    // The caller must supply the @EntryID parameter; the columns before * are read
                    // through the foreign-key navigation names.
                    return $@"select TaxFilingTaxFilingFK.CustomerAccContactCustomerAccContactFK.CustomerCompanyNameFK.Name, TaxFilingTaxFilingFK.CustomerAccContactCustomerAccContactFK.NameOfContact, ExceptionTypeExceptionTypeFK.Name, * from dbo.tbTaxFilingProcessingException where tbTaxFilingProcessingException.EntryID = @EntryID";
                }
    }

    public override string ToString()
                    {
        // Ampersands are removed, so fields run together: EntryID 5 gives "&EntryID=5&", which
        // becomes "EntryID=5".
        return ToStringUrlParameters(false).Replace("ObWebModels.","").Replace("ErpWeb.", "").Replace("&", "");
    }

    public string ToStringJson(bool withParents = true)
                                {
        // Parents are included by default, so reading this can trigger the database loads in both
        // parent getters.
        return this.ToStringUrlParameters(withParents).Replace("ObWebModels.", "").Replace("ErpWeb.", "").Replace("{", "'{").Replace("}", "'}").Replace("[", "'[");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
        // Each present value adds "&Name=value&" and each missing one "&Name=null"; the two keys
        // are left out entirely when below 1. For example, EntryID 7 with TaxFilingFK 0 gives
        // "&EntryID=7&" and nothing for TaxFiling. With withParents, the parent's own text
        // replaces the id.
        return

        "" +
        ((EntryID < 1) ? "&EntryID=null" : "&EntryID=" + EntryID.ToString() + "&") +
        ((TaxFilingFK < 1) ? "" : (withParents) ? ("&TaxFiling=" + TaxFilingTaxFilingFK.ToStringUrlParameters(withParents) + "&") : ("&TaxFilingFK=" + TaxFilingFK.ToString() + "&")) +
        ((ExceptionTypeFK < 1) ? "" : (withParents) ? ("&ExceptionType=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&") : ("&ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&")) +
        "&DateRaised=" + DateRaised.ToString() + "&" +
        ((!DateResolved.HasValue) ? "&DateResolved=null" : "&DateResolved=" + DateResolved.ToString() + "&") +
        ((string.IsNullOrEmpty(ExceptionNotes)) ? "&ExceptionNotes=null" : "&ExceptionNotes=" + ExceptionNotes + "&") +
        ((string.IsNullOrEmpty(ResolutionNotes)) ? "&ResolutionNotes=null" : "&ResolutionNotes=" + ResolutionNotes + "&") +
        ((!CreatedBy.HasValue) ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
        ((!CreatedOn.HasValue) ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
        ((!UpdatedBy.HasValue) ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
        ((!UpdatedOn.HasValue) ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
        "&IsDeleted=" + IsDeleted.ToString() +
        "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
        ((string.IsNullOrEmpty(SysRef)) ? "&SysRef=null" : "&SysRef=" + SysRef + "&") +
        "";
    }

    public string ToStringUrl()
    {
        // Same as ToString except that the namespace prefixes are kept.
        return ToStringUrlParameters(false).Replace("&", "");
    }

    /// <summary>
    /// InverseProperty names the collection on TaxFiling that holds these exceptions.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingProcessingExceptionTaxFilingFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxFilingFK")]

    public virtual ErpWeb.Services.Models.TaxFiling TaxFilingTaxFilingFK
                    {
                        get
                                {

                    // When the key is at least 1 and nothing is cached, the key is appended to a
                    // select and the first row is kept; if no row comes back the field stays null,
                    // so the query runs again on the next read.
                    return (TaxFilingFK < 1) ? null : _TaxFilingTaxFilingFK ?? (_TaxFilingTaxFilingFK = DTO.TaxFiling_X("select * from dbo.tbTaxFiling where EntryID = " + TaxFilingFK.ToString()).FirstOrDefault());
                }
    }

    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingProcessingExceptionExceptionTypeFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ExceptionTypeFK")]

    public virtual ErpWeb.Services.Models.ExceptionType ExceptionTypeExceptionTypeFK
                    {
                        get
                                {

                    // Works like TaxFilingTaxFilingFK: no query below 1, one query per read while
                    // the result is null, then the cached object is returned.
                    return (ExceptionTypeFK < 1) ? null : _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("select * from dbo.tbExceptionType where EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault());
                }
    }

    /// <summary>
    /// The setter is public but the getter private, so only this class reads the schema prefix.
    /// </summary>
    public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

    private static string EscapeSqlText(string value)
    {
        // Doubling each single quote keeps the text inside the quoted @SearchTERM literal; null
        // stays null, which interpolation writes as nothing, giving ''.
        return value == null ? null : value.Replace("'", "''");
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        // Numbers use the invariant culture, so no group separators appear; ALL("ab's", 2, 25)
        // gives @SearchTERM = 'ab''s', @PageNo = 2, @PageSize = 25.
        return $"exec {SysDataSP}.selMainPaging 'TaxFilingProcessingException','Services', @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, @SearchTERM = '{EscapeSqlText(search)}', @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    /// <summary>
    /// The Row* methods share ALL's prefix but, in place of paging, pass a single navigation
    /// parameter carrying the given id.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
            return $"exec {SysDataSP}.selMainPaging 'TaxFilingProcessingException','Services', @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, @SearchTERM = '{EscapeSqlText(search)}', @RowFirst = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    public static string RowLast(int id, string search = "")
    {
            // Passes @RowLast with the given id in the same way as RowFirst.
            return $"exec {SysDataSP}.selMainPaging 'TaxFilingProcessingException','Services', @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, @SearchTERM = '{EscapeSqlText(search)}', @RowLast  = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    public static string RowPrevious(int id, string search = "")
    {
            // Passes @RowPrevious with the given id.
            return $"exec {SysDataSP}.selMainPaging 'TaxFilingProcessingException','Services', @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, @SearchTERM = '{EscapeSqlText(search)}', @RowPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    public static string RowNext(int id, string search = "")
    {
            // Passes @RowNext with the given id.
            return $"exec {SysDataSP}.selMainPaging 'TaxFilingProcessingException','Services', @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, @SearchTERM = '{EscapeSqlText(search)}', @RowNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
}
}
