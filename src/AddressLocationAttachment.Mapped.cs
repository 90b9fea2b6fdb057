/*
 * Maps one attachment row of an address location and turns it into text and SQL strings. Two
 * read-only navigation properties fetch the parent location and the attachment type through DTO
 * lookups on first access, then cache the result in private fields. ToStringUrlParameters is the
 * single serializer. ToString, ToStringJson and ToStringUrl only apply string replacements to its
 * output, so changing its format changes all three. The static builders return EXEC text for the
 * procedure held in the shared SysDataSP value and run nothing themselves.
 */
namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
  using System.Data.Entity.Validation;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Web.Mvc;
  using System.Linq.Dynamic;
  using ErpWeb.Services.MyCode;
  
  [System.ComponentModel.DataAnnotations.Schema.TableAttribute("tbAddressLocationAttachment", Schema = "dbo")]
  public partial class AddressLocationAttachment
  {
    public AddressLocationAttachment() {}

    /// <summary>
    /// This default is static, so a change made through the SysDataSP setter affects every later
    /// ALL and Row* call for all users in the process.
    /// </summary>
    static string _SysDataSP = "[dbo].[pApplication_DataX]";
    
    /// <summary>
    /// The serializer treats any value below 1 as unset and writes the key with no value.
    /// </summary>
    [Display(Name = "Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    
    public int EntryID {get; set;}
    
    /// <summary>
    /// A value below 1 makes the parent navigation property return null without a query, and it
    /// drops this key from ToStringUrlParameters entirely.
    /// </summary>
    [Display(Name = "Address Location")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    [ForeignKey("AddressLocationAddressLocationFK")]
    public int AddressLocationFK {get; set;}
    
    [Display(Name = "Filename")]
    [Required]
    [DataType(DataType.MultilineText)]
    [MaxLength(250)]
    public string Filename {get; set;}
    
    [Display(Name = "File Size")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FileSize {get; set;}
    
    [Display(Name = "Mime Type")]
    [MaxLength(150)]
    public string MimeType {get; set;}
    
    [Display(Name = "Notes")]
    [MaxLength(50)]
    public string Notes {get; set;}
    
    [Display(Name = "Attachment Type")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? AttachmentType {get; set;}
    
    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy {get; set;}
    
    [Display(Name = "Created On")]
    [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn {get; set;}
    
    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy {get; set;}
    
    [Display(Name = "Updated On")]
    [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn {get; set;}
    
    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted {get; set;}
    
    [Display(Name = "Sys Row Version")]
    [HiddenInput]
    public long SysRowVersion {get; set;}
    
    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef {get; set;}
    
    
    /// <summary>
    /// This cache stays null when the lookup finds no row, so a missing parent is queried again on
    /// every access.
    /// </summary>
    private AddressLocation _Enriched_AddressLocationAddressLocationFK;
    [ForeignKey("AddressLocationFK")]
    [InverseProperty("AddressLocationAttachmentAddressLocationFKs")]
    public virtual AddressLocation AddressLocationAddressLocationFK
    {
      get
      {
        if (this.AddressLocationFK < 1) return null;
        // Returns the cached object if there is one. Otherwise it takes the first row of the
        // lookup and stores it in the same expression that returns it.
        return this._Enriched_AddressLocationAddressLocationFK = this._Enriched_AddressLocationAddressLocationFK ?? DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE [EntryId] = " + this.AddressLocationFK.ToString()).FirstOrDefault();
      }
    }
    
    private AddressLocationAttachmentType _Enriched_AddressLocationAttachmentTypeAttachmentType;
    [ForeignKey("AttachmentType")]
    [InverseProperty("AddressLocationAttachmentAttachmentTypes")]
    public virtual AddressLocationAttachmentType AddressLocationAttachmentTypeAttachmentType
    {
      get
      {
        // Only null counts as unset here. An AttachmentType of 0 still runs the lookup, whereas
        // the location key uses a below-1 test.
        if (!this.AttachmentType.HasValue) return null;
        return this._Enriched_AddressLocationAttachmentTypeAttachmentType = this._Enriched_AddressLocationAttachmentTypeAttachmentType ?? DTO.AddressLocationAttachmentType_X("SELECT * FROM tbAddressLocationAttachmentType WHERE [EntryId] = " + this.AttachmentType.ToString()).FirstOrDefault();
      }
    }
    
    /// <summary>
    /// This property is not listed in _SelectSQL and is not written by ToStringUrlParameters, so
    /// only callers fill and read it.
    /// </summary>
    public string Base64Data {get; set;}

    public string _ModelName
    {
      get { return "AddressLocationAttachment"; }
    }

    public string _TableName
    {
      get { return "tdxAddressLocationAttachment"; }
    }

    public string _SelectSQL
    {
      get { return "Select EntryID, AddressLocationFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef From tdxAddressLocationAttachment"; }
    }

    public override string ToString()
    {
      return this.ToStringUrlParameters().Replace("?", "").Replace("<br />", "\r\n").Replace("&", "");
    }

    /// <summary>
    /// Defaults to withParents = true, so parent records are expanded inline. The replacements run
    /// in order: '&lt;br /&gt;' becomes a line break and then a comma, '=nul' becomes ':nul', and
    /// every remaining '=' becomes ':' plus an opening quote. For example, 'EntryID=7' becomes
    /// 'EntryID:"7'.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("<br />", "\r\n").Replace("\r\n", ",").Replace("=nul", ":nul").Replace("=", ":\"");
    }

    /// <summary>
    /// Writes '?' followed by '&amp;amp;'-separated pairs in a fixed order. Most keys are always
    /// written and get '=value&amp;amp;' only when set, but the two foreign keys are left out
    /// entirely when unset. Example with EntryID 7, AddressLocationFK 3, Filename a.pdf and
    /// withParents false:
    /// '?&amp;amp;EntryID=7&amp;amp;&amp;amp;AddressLocationFK=3&amp;amp;&amp;amp;Filename=a.pdf&amp;amp;...'.
    /// With withParents true, each foreign key value is replaced by that parent's own
    /// ToStringUrlParameters output, which loads the parent through its navigation property.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "?"
      + "&amp;EntryID" + (this.EntryID < 1 ? "" : ("="+ this.EntryID.ToString()+"&amp;"))
      + (this.AddressLocationFK < 1 ? "" : "&amp;AddressLocationFK" + (withParents ? "="+ AddressLocationAddressLocationFK.ToStringUrlParameters(withParents)+"&amp;" : "="+ this.AddressLocationFK.ToString()+"&amp;"))
      + "&amp;Filename" + (string.IsNullOrEmpty(this.Filename) ? "" : ("="+ this.Filename+"&amp;"))
      + "&amp;FileSize" + (!this.FileSize.HasValue ? "" : ("="+ this.FileSize.ToString()+"&amp;"))
      + "&amp;MimeType" + (string.IsNullOrEmpty(this.MimeType) ? "" : ("="+ this.MimeType+"&amp;"))
      + "&amp;Notes" + (string.IsNullOrEmpty(this.Notes) ? "" : ("="+ this.Notes+"&amp;"))
      + (!this.AttachmentType.HasValue ? "" : "&amp;AttachmentType" + (withParents ? "="+ AddressLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&amp;" : "="+ this.AttachmentType.ToString()+"&amp;"))
      + "&amp;CreatedBy" + (!this.CreatedBy.HasValue ? "" : ("="+ this.CreatedBy.ToString()+"&amp;"))
      + "&amp;CreatedOn" + (!this.CreatedOn.HasValue ? "" : ("="+ this.CreatedOn.ToString()+"&amp;"))
      + "&amp;UpdatedBy" + (!this.UpdatedBy.HasValue ? "" : ("="+ this.UpdatedBy.ToString()+"&amp;"))
      + "&amp;UpdatedOn" + (!this.UpdatedOn.HasValue ? "" : ("="+ this.UpdatedOn.ToString()+"&amp;"))
      + "&amp;IsDeleted" + "=" + this.IsDeleted+ "&amp;"
      + "&amp;SysRowVersion" + "=" + this.SysRowVersion+ "&amp;"
      + "&amp;SysRef" + (string.IsNullOrEmpty(this.SysRef) ? "" : ("="+ this.SysRef+"&amp;"))
      + "&amp;"
      ;
    }

    /// <summary>
    /// Removing the '?' and every '&amp;amp;' runs the pairs together, e.g.
    /// 'EntryID=7AddressLocationFK=3Filename=a.pdf'.
    /// </summary>
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters().Replace("?", "").Replace("&amp;", "");
    }

    #region Data access functions

    /// <summary>
    /// The private getter means only the builders below can read the procedure name; outside code
    /// can only replace it.
    /// </summary>
    public static string SysDataSP
    {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

    /// <summary>
    /// The EXEC arguments are positional: procedure, session user id, quoted session id, the
    /// literal selector 'AddressLocationAttachment_Select', search, page number and page size.
    /// Numbers use the invariant culture, so no group separators enter the SQL text. For example,
    /// ALL("", 2, 50) ends in ', 2, 50'.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", 'AddressLocationAttachment_Select', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Matches ALL up to the search value. It then puts the bare token id_start in the page-number
    /// slot and the id in the page-size slot. The other Row* builders differ only in that token.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", 'AddressLocationAttachment_Select', " + Utils.valNull(search) + ", " + "id_start" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", 'AddressLocationAttachment_Select', " + Utils.valNull(search) + ", " + "id_end" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", 'AddressLocationAttachment_Select', " + Utils.valNull(search) + ", " + "id_previous" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", 'AddressLocationAttachment_Select', " + Utils.valNull(search) + ", " + "id_next" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion
  }
}
