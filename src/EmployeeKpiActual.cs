/*
 * Maps one row of the tbEmployeeKpiActual table to an entity with validation and display
 * attributes, and builds text from it that other code sends or runs. EmployeeKpiActual holds the
 * row, loads its parent EmployeeKpi on first read through DTO.EmployeeKpi_X, turns itself into
 * brace-wrapped Name:'value' strings, and offers static builders for "Exec" calls that page or
 * step through rows. EmployeeKpiActual_Search holds optional start and end values per field and
 * turns the filled ones into named arguments of a search call. Every "Exec" builder reads the user
 * id and session id through MyCode.Utils.GetSessionValue, so it needs a live session.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
   /// <summary>
   /// Only the table and schema are mapped here; _SelectSQL shows the underscored column names that
   /// the property names alias.
   /// </summary>
   [Table("tbEmployeeKpiActual", Schema = "dbo")]
   public class EmployeeKpiActual
   {
      #region "Constructor"
      public EmployeeKpiActual()
      {
      }
      #endregion

      #region "Fields 1/2"
      /// <summary>
      /// The database assigns this identity on insert, so it is 0 on a new object;
      /// ToStringUrlParameters writes null for any value below 1.
      /// </summary>
      [Key]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Id")]
      public int EntryID { get; set; }
      /// <summary>
      /// ForeignKey names the navigation property below; a value below 1 means no parent, both in
      /// ToStringUrlParameters and in that property's getter.
      /// </summary>
      [Required]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [ForeignKey("EmployeeKpiEmployeeKpiFK")]
      [Display(Name = "Employee Kpi")]
      public int EmployeeKpiFK { get; set; }
      [Display(Name = "Actual Quantity")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ActualQuantity { get; set; }
      /// <summary>
      /// The dd-MMM-yyyy display format also applies in edit mode, so edit fields show the same
      /// text as read-only views.
      /// </summary>
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Actual Date")]
      [Required]
      public DateTime ActualDate { get; set; }
      [Display(Name = "Notes")]
      [DataType(DataType.MultilineText)]
      [MaxLength(500)]
      public string Notes { get; set; }
      [Display(Name = "Created By")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? CreatedBy { get; set; }
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Created On")]
      public DateTime? CreatedOn { get; set; }
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Updated By")]
      public int? UpdatedBy { get; set; }
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Updated On")]
      public DateTime? UpdatedOn { get; set; }
      [Display(Name = "Deleted?")]
      [Required]
      public bool IsDeleted { get; set; }
      /// <summary>
      /// HiddenInput keeps the value in forms so it comes back unchanged on post.
      /// </summary>
      [Display(Name = "Sys Row Version")]
      [HiddenInput]
      public long SysRowVersion { get; set; }
      [Display(Name = "Sys Ref")]
      [MaxLength(150)]
      public string SysRef { get; set; }
      #endregion

      #region "Properties"
      /// <summary>
      /// These three read-only properties return fixed strings for code that works with models by
      /// name.
      /// </summary>
      public string _ModelName {
         get {
            return "EmployeeKpiActual";
         }
      }
      public string _TableName {
         get {
            return "tbEmployeeKpiActual";
         }
      }
      public string _SelectSQL {
         get {
            // Each underscored column is aliased to its property name so rows can be matched to
            // properties by name; there is no WHERE clause, so rows with Is_Deleted set are
            // included.
            return "Select Entry_ID as EntryID, Employee_Kpi_FK as EmployeeKpiFK, Actual_Quantity as ActualQuantity, Actual_Date as ActualDate, Notes as Notes, Created_By as CreatedBy, Created_On as CreatedOn, Updated_By as UpdatedBy, Updated_On as UpdatedOn, Is_Deleted as IsDeleted, Sys_Row_Version as SysRowVersion, Sys_Ref as SysRef from tbEmployeeKpiActual";
         }
      }

      #endregion

      #region "Methods and Code"
      /// <summary>
      /// Doubling the braces makes them literal if the text is later used as a composite format
      /// string; the HTML apostrophe entity becomes a backslash-escaped quote.
      /// </summary>
      public override string ToString()
      {
         return this.ToStringUrlParameters(withParents: false)
            .Replace("{", "{{")
            .Replace("}", "}}")
            .Replace("&#x0027;", "\\'");
      }
      /// <summary>
      /// Unlike ToString, withParents defaults to true, so the parent row is nested in the output;
      /// the brace doubling runs first, so the later replacements see doubled braces, and any
      /// remaining &amp;quot; is prefixed with a backslash.
      /// </summary>
      public string ToStringJson(bool withParents = true)
      {
         return ToStringUrlParameters(withParents)
            .Replace("{", "{{")
            .Replace("}", "}}")
            .Replace("{&quot", "{")
            .Replace("quot;}", "}")
            .Replace("&quot;", "\\&quot;");
      }
      /// <summary>
      /// Fields come out in a fixed order as Name:'value'; a null or empty value, or a key below 1,
      /// is written as a bare null with no quotes. Example: EntryID 0 and EmployeeKpiFK 7 give
      /// "{EntryID:null,EmployeeKpiFK:'7',...". Dates and the bool use the default ToString, so
      /// their text follows the current culture. With withParents true, the key is replaced by the
      /// parent's own string wrapped under an original key, built with the same flag, which reads
      /// the parent navigation property and may query the database.
      /// </summary>
      public string ToStringUrlParameters(bool withParents = false)
      {
         return "{"
               + @"EntryID:" + (EntryID < 1 ? "null" : @"'" + EntryID.ToString() + @"'")
               + "," +  @"EmployeeKpiFK:" + (EmployeeKpiFK >= 1 ? (withParents == false ? @"'" + EmployeeKpiFK.ToString() + @"'" : @"{&quot" + @";original&quot" + @";:" + @"'" + (EmployeeKpiFK >= 1 ? EmployeeKpiEmployeeKpiFK.ToStringUrlParameters(withParents) : "{}") + @"'" + @"}") : "null")
               + "," +  @"ActualQuantity:" + (ActualQuantity == null ? "null" : @"'" + ActualQuantity.ToString() + @"'")
               + "," +  @"ActualDate:" + @"'" + ActualDate.ToString() + @"'"
               + "," +  @"Notes:" + (string.IsNullOrEmpty(Notes) ? "null" : @"'" + Notes + @"'")
               + "," +  @"CreatedBy:" + (CreatedBy == null ? "null" : @"'" + CreatedBy.ToString() + @"'")
               + "," +  @"CreatedOn:" + (CreatedOn == null ? "null" : @"'" + CreatedOn.ToString() + @"'")
               + "," +  @"UpdatedBy:" + (UpdatedBy == null ? "null" : @"'" + UpdatedBy.ToString() + @"'")
               + "," +  @"UpdatedOn:" + (UpdatedOn == null ? "null" : @"'" + UpdatedOn.ToString() + @"'")
               + "," +  @"IsDeleted:" + @"'" + IsDeleted.ToString() + @"'"
               + "," +  @"SysRowVersion:" + @"'" + SysRowVersion.ToString() + @"'"
               + "," +  @"SysRef:" + (string.IsNullOrEmpty(SysRef) ? "null" : @"'" + SysRef + @"'")
               + "}"
         ;
      }
      /// <summary>
      /// Stripping braces and single quotes turns "{EntryID:'3',Notes:null}"-style text into
      /// "EntryID:3,Notes:null".
      /// </summary>
      public string ToStringUrl()
      {
         return this.ToStringUrlParameters(withParents: false)
            .Replace("{", "")
            .Replace("}", "")
            .Replace("'", "");
      }
      #endregion

      #region "Parents"
      /// <summary>
      /// Holds the parent once loaded so later reads skip the query.
      /// </summary>
      private EmployeeKpi _EmployeeKpiEmployeeKpiFK;
      [InverseProperty("EmployeeKpiActualEmployeeKpiFKs")]
      [ForeignKey("EmployeeKpiFK")]
      public virtual EmployeeKpi EmployeeKpiEmployeeKpiFK
      {
         get
         {
            // A key below 1 returns null with no query. Otherwise the cached parent is returned,
            // or the first row of the query is cached; when no row matches, the cache stays null
            // and the next read queries again. The cache is not cleared when EmployeeKpiFK
            // changes, so a parent read earlier stays in place.
            return EmployeeKpiFK >= 1 ? _EmployeeKpiEmployeeKpiFK ?? (_EmployeeKpiEmployeeKpiFK = DTO.EmployeeKpi_X("SELECT * FROM tbEmployeeKpi WHERE EntryID = " + EmployeeKpiFK.ToString()).FirstOrDefault()) : null;
         }
      }
      #endregion

      #region "Data Methods"
      /// <summary>
      /// The procedure name is static, so one value is shared by all instances and threads; the
      /// setter changes it for every later call, and only this class can read it.
      /// </summary>
      private static string _SysDataSP = "TT_Sys_DataSP";
      public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
      /// <summary>
      /// The arguments are positional: action name, user id unquoted, session id through
      /// SingleQuotesExceptNull, search through valNull, then page number and page size in
      /// invariant culture. For example, pageNo 2 and pageSize 25 end the text with ", 2, 25".
      /// </summary>
      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
      {
         return "Exec " + SysDataSP + " 'Get_EmployeeKpiActual', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
      }
      /// <summary>
      /// RowFirst, RowLast, RowPrevious and RowNext build the same argument list as ALL, with id in
      /// place of the paging values; only the action name differs.
      /// </summary>
      public static string RowFirst(int id, string search = "")
      {
         return "Exec " + SysDataSP + " 'Get_EmployeeKpiActual_First', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
      }
      public static string RowLast(int id, string search = "")
      {
         return "Exec " + SysDataSP + " 'Get_EmployeeKpiActual_Last', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
      }
      public static string RowPrevious(int id, string search = "")
      {
         return "Exec " + SysDataSP + " 'Get_EmployeeKpiActual_Previous', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
      }
      public static string RowNext(int id, string search = "")
      {
         return "Exec " + SysDataSP + " 'Get_EmployeeKpiActual_Next', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
      }
      #endregion
   }


   /// <summary>
   /// Excluding SysDataSP from model binding keeps request values from setting the procedure name.
   /// </summary>
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public class EmployeeKpiActual_Search
   {
      #region "Constructor"
      public EmployeeKpiActual_Search()
      {
      }
      #endregion

      #region "Fields 2/2"
      /// <summary>
      /// Each _1 field is the start of a range and the matching _2 field its end.
      /// </summary>
      [Display(Name = "EntryID")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_1 { get; set; }
      [Display(Name = "EmployeeKpiFK")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EmployeeKpiFK_1 { get; set; }
      [Display(Name = "ActualQuantity")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ActualQuantity_1 { get; set; }
      [Display(Name = "ActualDate")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? ActualDate_1 { get; set; }
      [Display(Name = "Notes")]
      [MaxLength(500)]
      public string Notes_1 { get; set; }
      /// <summary>
      /// GenericCompare rejects an end value below its start, e.g. EntryID_1 10 with EntryID_2 5.
      /// </summary>
      [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [Display(Name = "EntryID")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_2 { get; set; }
      [Display(Name = "EmployeeKpiFK")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "EmployeeKpiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? EmployeeKpiFK_2 { get; set; }
      [Display(Name = "ActualQuantity")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "ActualQuantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? ActualQuantity_2 { get; set; }
      [Display(Name = "ActualDate")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [GenericCompare(CompareToPropertyName = "ActualDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public DateTime? ActualDate_2 { get; set; }
      [Display(Name = "Notes")]
      [MaxLength(500)]
      public string Notes_2 { get; set; }
      #endregion

      #region "Data Methods"
      /// <summary>
      /// This name is per instance, unlike the static one on EmployeeKpiActual, so changing it
      /// affects only this search object.
      /// </summary>
      private string _SysDataSP = "TT_Sys_DataSP";
      public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
      public string Search()
      {
         return "Exec " + SysDataSP + " 'Search_EmployeeKpiActual', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (EmployeeKpiFK_1 == null ? "" : ", @EmployeeKpiFK_1 = " + MyCode.Utils.valNull(EmployeeKpiFK_1.ToString(), true))
            + (EmployeeKpiFK_2 == null ? "" : ", @EmployeeKpiFK_2 = " + MyCode.Utils.valNull(EmployeeKpiFK_2.ToString(), true))
            + (ActualQuantity_1 == null ? "" : ", @ActualQuantity_1 = " + MyCode.Utils.valNull(ActualQuantity_1.ToString(), true))
            + (ActualQuantity_2 == null ? "" : ", @ActualQuantity_2 = " + MyCode.Utils.valNull(ActualQuantity_2.ToString(), true))
            + (ActualDate_1 == null ? "" : ", @ActualDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDate_1)))
            + (ActualDate_2 == null ? "" : ", @ActualDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDate_2)))
            + (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false));
      }
      #endregion
   }
}
