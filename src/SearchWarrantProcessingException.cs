/*
 * Entity model for one processing exception raised against a search warrant, mapped to a database
 * table, with validation and display attributes on its columns. ToStringUrlParameters builds a
 * delimited text form of every column, and ToString, ToStringJson and ToStringUrl each rewrite
 * that text. Two navigation getters load the parent warrant and exception type by their foreign
 * keys on first access and cache them. ToStringUrlParameters calls into those getters when
 * withParents is true. Static builders combine the shared SysDataSP value with session values, a
 * search term and paging or row arguments into a single string.
 */
namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.SqlClient;
  using System.Globalization;
  using System.Web.Mvc;
  using ErpWeb.Services.MyCode;

  [Table("tbSearchWarrantProcessingException", Schema = "dbo")]
  public class SearchWarrantProcessingException
  {
    #region Lookup Links

    /// <summary>
    /// Required, so the column is never null; shown and edited as day, abbreviated month and
    /// four-digit year.
    /// </summary>
    [DisplayFormat(
      DataFormatString = "{0:dd-MMM-yyyy}",
      ApplyFormatInEditMode = true)]
    [Display(Name = "Date Raised")]
    [DataType(DataType.Date)]
    [Required]
    public DateTime DateRaised { get; set; }

    /// <summary>
    /// Nullable; when it has no value, the text form writes a fixed segment in place of the date.
    /// </summary>
    [DisplayFormat(
      DataFormatString = "{0:dd-MMM-yyyy}",
      ApplyFormatInEditMode = true)]
    [Display(Name = "Date Resolved")]
    [DataType(DataType.Date)]
    public DateTime? DateResolved { get; set; }

    [DataType(DataType.MultilineText)]
    [Display(Name = "Exception Notes")]
    [MaxLength(800)]
    [Required]
    public string ExceptionNotes { get; set; }

    /// <summary>
    /// A value below 1 counts as unset: the text form leaves it out, and
    /// ExceptionTypeExceptionTypeFK returns null without a lookup.
    /// </summary>
    [Display(Name = "Exception Type")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    public int ExceptionTypeFK { get; set; }

    /// <summary>
    /// The database assigns this identity. A new instance keeps 0, and ToStringUrlParameters then
    /// writes a fixed segment instead of the id.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Id")]
    public int EntryID { get; set; }

    [Display(Name = "Resolution Notes")]
    [DataType(DataType.MultilineText)]
    [MaxLength(800)]
    public string ResolutionNotes { get; set; }

    /// <summary>
    /// A value below 1 counts as unset, as for ExceptionTypeFK; the ForeignKey attribute ties it to
    /// SearchWarrantSearchWarrantFK.
    /// </summary>
    [ForeignKey("SearchWarrantSearchWarrantFK")]
    [Display(Name = "Search Warrant")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    public int SearchWarrantFK { get; set; }

    #endregion Lookup Links

    #region Instance Properties

    [DisplayFormat(
      DataFormatString = "{0:dd-MMM-yyyy}",
      ApplyFormatInEditMode = true)]
    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }

    [Display(Name = "Created By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get; set; }

    [DisplayFormat(
      DataFormatString = "{0:dd-MMM-yyyy}",
      ApplyFormatInEditMode = true)]
    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    public DateTime? UpdatedOn { get; set; }

    [Display(Name = "Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }

    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get; set; }

    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef { get; set; }

    /// <summary>
    /// Hidden in forms so the value is posted back unchanged; the text form always includes it.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    #endregion Instance Properties

    #region URL and string representation

    public string _ModelName { get { return A.OTWB.B(854160); } }

    public string _SelectSQL { get { return A.OTWB.B(854294); } }

    public string _TableName { get { return A.OTWB.B(854225); } }

    public override string ToString()
    {
      // Builds the text without parent objects, then applies three fixed replacements in order;
      // the last one removes a piece entirely.
      return ToStringUrlParameters(false)
        .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
        .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
        .Replace(A.OTWB.B(6461), "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // Passes withParents through, so by default the nested text of both parents is embedded
      // before the five replacements run.
      return ToStringUrlParameters(withParents)
        .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
        .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
        .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
        .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
        .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // The text opens and closes with fixed pieces, and every written value is followed by the
      // same separator piece. Empty or null optional values become fixed segments, but foreign
      // keys below 1 add nothing at all. For example, SearchWarrantFK 42 with withParents false
      // adds its label piece, "42" and the separator. Dates and nullable ints use current-culture
      // ToString.
      return
        A.OTWB.B(8419) +
          (EntryID < 1 ?
          A.OTWB.B(15109) :
          A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +

          (SearchWarrantFK < 1 ?
          "" :
          (withParents ?
            A.OTWB.B(852293) + SearchWarrantSearchWarrantFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) :
            A.OTWB.B(852252) + SearchWarrantFK.ToString() + A.OTWB.B(6461))) +

          (ExceptionTypeFK < 1 ?
          "" :
          (withParents ?
            A.OTWB.B(711582) + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) :
            A.OTWB.B(711541) + ExceptionTypeFK.ToString() + A.OTWB.B(6461))) +

          A.OTWB.B(711623) +
          DateRaised.ToString() +
          A.OTWB.B(6461) +
          (!DateResolved.HasValue ? A.OTWB.B(410464) : A.OTWB.B(410429) + DateResolved.ToString() + A.OTWB.B(6461)) +

          (string.IsNullOrEmpty(ExceptionNotes) ? A.OTWB.B(711693) : A.OTWB.B(711654) + ExceptionNotes + A.OTWB.B(6461)) +

          (string.IsNullOrEmpty(ResolutionNotes) ? A.OTWB.B(711775) : A.OTWB.B(711734) + ResolutionNotes + A.OTWB.B(6461)) +

          (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +

          (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +

          (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +

          (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +

          A.OTWB.B(16108) +
          IsDeleted.ToString() +
          A.OTWB.B(16137) +
          SysRowVersion.ToString() +
          A.OTWB.B(6461) +
          (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
          A.OTWB.B(16224);
    }

    public string ToStringUrl()
    {
      // Strips the opening piece, the closing piece and every separator piece, leaving labels and
      // values run together.
      return ToStringUrlParameters(false)
        .Replace(A.OTWB.B(8419), string.Empty)
        .Replace(A.OTWB.B(16224), string.Empty)
    .Replace(A.OTWB.B(6461), string.Empty);
    }

    #endregion URL and string representation

    #region Navigation Properties

    [ForeignKey("SearchWarrantFK")]
    [InverseProperty("SearchWarrantProcessingExceptionSearchWarrantFKs")]
    public virtual SearchWarrant SearchWarrantSearchWarrantFK
    {
      get
      {
        // Only a non-null result is cached, so when the lookup finds no row each later access runs
        // it again.
        return SearchWarrantFK < 1 ?
          null :
          _SearchWarrantSearchWarrantFK ?? (_SearchWarrantSearchWarrantFK = DTO.SearchWarrant_X(A.OTWB.B(852334) + SearchWarrantFK.ToString()).FirstOrDefault());
      }
    }

    private SearchWarrant _SearchWarrantSearchWarrantFK;

    [ForeignKey("ExceptionTypeFK")]
    [InverseProperty("SearchWarrantProcessingExceptionExceptionTypeFKs")]
    public virtual ExceptionType ExceptionTypeExceptionTypeFK
    {
      get
      {
        // Loads on first access with FirstOrDefault and keeps the first match, as the warrant
        // getter does.
        return ExceptionTypeFK < 1 ?
          null :
          _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X(A.OTWB.B(711818) + ExceptionTypeFK.ToString()).FirstOrDefault());
      }
    }

    private ExceptionType _ExceptionTypeExceptionTypeFK;

    #endregion Navigation Properties

    #region SP Naming

    /// <summary>
    /// Static, so one value is shared by every instance and caller in the process. Only this class
    /// can read it, and setting it changes the string that all five builders below produce.
    /// </summary>
    public static string SysDataSP { private get; set; } = A.OTWB.B(854401);

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Both session lookups get the same second argument. The search text goes through
      // Utils.valNull, and page values use invariant culture, so ALL("x", 3, 50) ends with "3" and
      // then "50" after their pieces.
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      // Shares the whole prefix of ALL and differs only in the final piece before the
      // invariant-culture id.
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      // Same as RowFirst except for the piece that precedes the id.
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      // Same layout as RowFirst, using a different final piece before the id.
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      // Same layout again; among the four row builders, only the piece before the id changes.
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
    }

    #endregion SP Naming
  }
}
