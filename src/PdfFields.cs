/*
 * Holds one row of dbo.tbPdfFields, with validation and display attributes that drive MVC model
 * binding and editor rendering. The instance serialises itself into a query-string-like text, and
 * ToString, ToStringJson and ToStringUrl each derive their output from that text by stripping or
 * swapping tokens. The two parent records are fetched through DTO query helpers the first time
 * they are read, then cached on the instance. The static methods build EXEC command text for the
 * stored procedure named in SysDataSP, passing the current session's user and session id for
 * paging and row-by-row navigation.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// The table name also appears as a literal in _TableName, so renaming the table means changing
  /// both places.
  /// </summary>
  [Table("tbPdfFields", Schema = "dbo")]
  public class PdfFields
  {
    public PdfFields() {} // Default Constructor

    /// <summary>
    /// This field is static, so every instance and request in the process shares it. Assigning
    /// SysDataSP changes the procedure that all later ALL and Row* calls execute. The getter is
    /// private, so outside code can set the name but not read it.
    /// </summary>
    static string sysDataSP = "sp_PdfFieldsV27";
    public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

    /// <summary>
    /// The database assigns this identity value. An unsaved row keeps 0, and ToStringUrlParameters
    /// leaves out the EntryID pair whenever the value is below 1.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Key]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Id")]
    public int EntryID { get; set; }

    /// <summary>
    /// A value below 1 counts as having no parent, both when serialising and in the PdfPdfFK
    /// getter.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    [Display(Name = "Pdf")]
[ForeignKey("PdfPdfFK")]
    public int PdfFK { get; set; }

    [Required]
    [Display(Name = "Field Name")]
    [DataType(DataType.MultilineText)]
    [MaxLength(800)]
    public string FieldName { get; set; }

    [Display(Name = "Field Caption")]
    [DataType(DataType.MultilineText)]
    [MaxLength(800)]
    public string FieldCaption { get; set; }

    [Display(Name = "Field Control Type")]
    [MaxLength(50)]
    public string FieldControlType { get; set; }

    [Display(Name = "Field Data Type")]
    [MaxLength(50)]
    public string FieldDataType { get; set; }

    [Display(Name = "Notes")]
    [AllowHtml]
    [MaxLength(2000)]
    [DataType(DataType.MultilineText)]
    public string Notes { get; set; }

    /// <summary>
    /// DataType.Currency here only affects which display or editor template is chosen.
    /// DisplayFormat shows ten decimal places in edit mode too, so 12.5 renders as 12.5000000000.
    /// </summary>
    [Display(Name = "Top Left X Location")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
    public Nullable<decimal> TopLeftXLocation { get; set; }

    [Display(Name = "Top Left Y Location")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
    public Nullable<decimal> TopLeftYLocation { get; set; }

    [Display(Name = "Size Width")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
    public Nullable<decimal> SizeWidth { get; set; }

    [Display(Name = "Size Height")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
    public Nullable<decimal> SizeHeight { get; set; }

    /// <summary>
    /// Here null means there is no Objects parent, whereas for PdfFK it is a value below 1 that
    /// means no parent.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Table Mapping")]
    public Nullable<int> TableMappingFK { get; set; }

    [Display(Name = "Column Mapping")]
    [DataType(DataType.MultilineText)]
    [MaxLength(200)]
    public string ColumnMapping { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public Nullable<int> CreatedBy { get; set; }

    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public Nullable<System.DateTime> CreatedOn { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Updated By")]
    public Nullable<int> UpdatedBy { get; set; }

    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public Nullable<System.DateTime> UpdatedOn { get; set; }

    /// <summary>
    /// Being a non-nullable bool, this value is emitted in every serialisation, with no empty case.
    /// </summary>
    [Required]
    [Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// The hidden input carries the row version through an edit form round trip. Like IsDeleted, it
    /// is always written to the serialised text.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef { get; set; }

    [Display(Name = "Field Length")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> FieldLength { get; set; }

    [Display(Name = "Field Caption2")]
    [DataType(DataType.MultilineText)]
    [MaxLength(800)]
    public string FieldCaption2 { get; set; }

    //----------------------------------------------------------------------------------------
    public string _ModelName { get { return "PdfFields"; } }
    //---------------------------------------------------------------------------------------

    public string _TableName { get { return "tbPdfFields"; } }
    //---------------------------------------------------------------------------------------

    //SELECT STATEMENT
    public string _SelectSQL { get { return "SELECT * FROM " + _TableName + " WHERE 1>0"; } }
    //---------------------------------------------------------------------------------------

    public override string ToString()
    {
      // Removes braces and every Utils.AMP separator, so the key=value pairs run together. The
      // result is the same as ToStringUrl.
      return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(Utils.AMP, "");
    }
    //---------------------------------------------------------------------------------------

    public string ToStringJson(bool withParents = true)
    {
      // withParents defaults to true here, so parent records are expanded, which can query the
      // database. Every "=" is swapped for Utils.JSON_KEY_VALUE_SEP, including any "=" that
      // appears inside a field value. Newlines are swapped for Utils.NEW_LINE_REPLACE and carriage
      // returns are dropped.
      return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("=", Utils.JSON_KEY_VALUE_SEP).Replace(Utils.NEW_LINE, Utils.NEW_LINE_REPLACE).Replace("\r", "");
    }
    //---------------------------------------------------------------------------------------
    public string ToStringUrlParameters(bool withParents = false)
    {
      // The output opens and closes with Utils.QST, and each pair is followed by Utils.AMP. An
      // empty or null field still emits "Name=" with no value. EntryID, PdfFK and TableMappingFK
      // are instead left out entirely when unset. With withParents false and PdfFK 5, the FK part
      // is "PdfFK=5" followed by AMP. With withParents true, it becomes "PdfPdfFK=(" plus the
      // parent's own serialisation, closed by Utils.JSON_CLIENT_CLOSE. Nullable numbers and dates
      // use their default ToString, which follows the current culture.
      return
    Utils.QST +
    (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + Utils.AMP) +
    ((PdfFK < 1) ? "" : (withParents ? "PdfPdfFK=(" + PdfPdfFK.ToStringUrlParameters(withParents) + Utils.JSON_CLIENT_CLOSE : "PdfFK=" + PdfFK.ToString() + Utils.AMP)) +
    (string.IsNullOrEmpty(FieldName) ? "FieldName=" + Utils.AMP : "FieldName=" + FieldName + Utils.AMP) +
    (string.IsNullOrEmpty(FieldCaption) ? "FieldCaption=" + Utils.AMP : "FieldCaption=" + FieldCaption + Utils.AMP) +
    (string.IsNullOrEmpty(FieldControlType) ? "FieldControlType=" + Utils.AMP : "FieldControlType=" + FieldControlType + Utils.AMP) +
    (string.IsNullOrEmpty(FieldDataType) ? "FieldDataType=" + Utils.AMP : "FieldDataType=" + FieldDataType + Utils.AMP) +
    (string.IsNullOrEmpty(Notes) ? "Notes=" + Utils.AMP : "Notes=" + Notes + Utils.AMP) +
    (TopLeftXLocation == null ? "TopLeftXLocation=" + Utils.AMP : "TopLeftXLocation=" + TopLeftXLocation.ToString() + Utils.AMP) +
    (TopLeftYLocation == null ? "TopLeftYLocation=" + Utils.AMP : "TopLeftYLocation=" + TopLeftYLocation.ToString() + Utils.AMP) +
    (SizeWidth == null ? "SizeWidth=" + Utils.AMP : "SizeWidth=" + SizeWidth.ToString() + Utils.AMP) +
    (SizeHeight == null ? "SizeHeight=" + Utils.AMP : "SizeHeight=" + SizeHeight.ToString() + Utils.AMP) +
    ((TableMappingFK == null) ? "" : (withParents ? "ObjectsTableMappingFK=(" + ObjectsTableMappingFK.ToStringUrlParameters(withParents) + Utils.JSON_CLIENT_CLOSE : "TableMappingFK=" + TableMappingFK.ToString() + Utils.AMP)) +
    (string.IsNullOrEmpty(ColumnMapping) ? "ColumnMapping=" + Utils.AMP : "ColumnMapping=" + ColumnMapping + Utils.AMP) +
    (CreatedBy == null ? "CreatedBy=" + Utils.AMP : "CreatedBy=" + CreatedBy.ToString() + Utils.AMP) +
    (CreatedOn == null ? "CreatedOn=" + Utils.AMP : "CreatedOn=" + CreatedOn.ToString() + Utils.AMP) +
    (UpdatedBy == null ? "UpdatedBy=" + Utils.AMP : "UpdatedBy=" + UpdatedBy.ToString() + Utils.AMP) +
    (UpdatedOn == null ? "UpdatedOn=" + Utils.AMP : "UpdatedOn=" + UpdatedOn.ToString() + Utils.AMP) +
    "IsDeleted=" +     IsDeleted.ToString() + Utils.AMP +
    "SysRowVersion=" +     SysRowVersion.ToString() + Utils.AMP +
    (string.IsNullOrEmpty(SysRef) ? "SysRef=" + Utils.AMP : "SysRef=" + SysRef + Utils.AMP) +
    (FieldLength == null ? "FieldLength=" + Utils.AMP : "FieldLength=" + FieldLength.ToString() + Utils.AMP) +
    (string.IsNullOrEmpty(FieldCaption2) ? "FieldCaption2=" + Utils.AMP : "FieldCaption2=" + FieldCaption2 + Utils.AMP) +
    Utils.QST;
    }
    //----------------------------------------------------------------------------------------

    public string ToStringUrl()
    {
      // Applies the same brace and separator stripping as ToString, using the default withParents
      // of false.
      return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(Utils.AMP, "");
    }

    //-----------------------------------------------------------------------
    [ForeignKey("PdfFK")]
    [InverseProperty("PdfFieldsPdfFKs")]
    public virtual Pdf PdfPdfFK
    {
      // The getter is lazy, so the first read issues a query through DTO.Pdf_X and later reads
      // reuse _PdfPdfFK.
      get
      {
        // Values below 1 return null without touching the database.
        if (PdfFK >= 1)
        {
          // FirstOrDefault yields null when no row matches. A null result is not stored, so the
          // next read queries again. A record that is already cached stays even if PdfFK is
          // changed afterwards.
          return _PdfPdfFK ?? (_PdfPdfFK = DTO.Pdf_X("SELECT * FROM tbPdf WHERE EntryID=" + PdfFK.ToString()).FirstOrDefault());
        }
        else { return null; }
      }
    }
    /// <summary>
    /// Backing cache for PdfPdfFK, filled only by its getter.
    /// </summary>
    private Pdf _PdfPdfFK;
    //-----------------------------------------------------------------------
    [ForeignKey("TableMappingFK")]
    [InverseProperty("PdfFieldsTableMappingFKs")]
    public virtual Objects ObjectsTableMappingFK
    {
      get
      {
        // A null TableMappingFK returns null without any query.
        if (TableMappingFK != null)
        {
          // Follows the same caching rule as PdfPdfFK: only a found record is kept, and it is not
          // refreshed if TableMappingFK changes.
          return _ObjectsTableMappingFK ?? (_ObjectsTableMappingFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + TableMappingFK.ToString()).FirstOrDefault());
        }
        else { return null; }
      }
    }
    /// <summary>
    /// Backing cache for ObjectsTableMappingFK, filled only by its getter.
    /// </summary>
    private Objects _ObjectsTableMappingFK;
    //----------------------------------------------------------------------------------------
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // The session user id is inserted as returned, the session id goes through
      // Utils.SingleQuotesExceptNull, and the search term goes through Utils.valNull. Page values
      // use the invariant culture, so pageNo 2 with pageSize 25 gives ",@PageNo=2,@PageSize=25"
      // with no culture-specific formatting.
      return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchTerm=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchTerm=" + Utils.valNull(search) + ",@RowAction='first',@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Passes 'last' as the row action and otherwise matches RowFirst.
    /// </summary>
    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchTerm=" + Utils.valNull(search) + ",@RowAction='last',@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Passes 'previous' as the row action and otherwise matches RowFirst.
    /// </summary>
    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchTerm=" + Utils.valNull(search) + ",@RowAction='previous',@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Passes 'next' as the row action and otherwise matches RowFirst.
    /// </summary>
    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchTerm=" + Utils.valNull(search) + ",@RowAction='next',@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
      /// <summary>The files attached to this record (tbPdfFieldsAttachment), in the order given.</summary>
      public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PdfFieldsAttachment>> PdfFieldsAttachmentPdfFieldsFKs(string orderBy = "")
      {
        // Delegates to PdfFieldsAttachment.OfPdfFields with this row's EntryID, which is still 0
        // for an unsaved row. orderBy is passed through unchanged.
        return PdfFieldsAttachment.OfPdfFields(EntryID, orderBy);
      }
      // Columns BusinessLogic.PdfFields.cs reads on PdfFields.
      public string AdditionalInformation { get; set; }
      /// <summary>
      /// None of these string properties has validation or display attributes, and
      /// ToStringUrlParameters does not include them, so they never appear in any of the serialised
      /// texts.
      /// </summary>
      public string AdditionalInformation2 { get; set; }
      public string City { get; set; }
      public string CountryCode { get; set; }
      public string EmailAddress { get; set; }
      public string ExtraServices { get; set; }
      public string FaxTelephone { get; set; }
      public string Id { get; set; }
      public string Name { get; set; }
      public string PaymentMethod { get; set; }
      public string PostCode { get; set; }
      public string Remark { get; set; }
      public string SecondName { get; set; }
      public string State { get; set; }
      public string Street { get; set; }
      public string Telephone { get; set; }
      public string TotaoCost { get; set; }
      public string VendorCode { get; set; }
  }
}
