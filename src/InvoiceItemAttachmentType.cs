/*
 * Maps the dbo.tbInvoiceItemAttachmentType table to an entity with validation and display
 * metadata, and builds text forms of a record and EXEC strings for a shared stored procedure. The
 * static ALL and Row* methods and the search class's Search each return a command string naming
 * the procedure, the model, the session user, the session code and a filter; none of them runs it.
 * The entity keeps the procedure name in a static field, so setting it changes every later command
 * from those static methods, while each search object keeps its own copy. Only the attachment
 * lookup queries data, by awaiting DTO.InvoiceItemAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  [Table("tbInvoiceItemAttachmentType", Schema = "dbo")]
  public class InvoiceItemAttachmentType {
    #region Variables Declaration

    /// <summary>
    /// Static, so one value is shared by all callers and read by ALL and every Row* method.
    /// </summary>
    private static string _SysDataSP = "[usp_AppSessionApp]";


    /// <summary>
    /// Identity key assigned by the database; a new unsaved record stays 0, and
    /// ToStringUrlParameters then leaves it blank.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Key]
    
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = "Id")]
    public int EntryID {get;  set;}
    
    [Required]
    [Display(Name = "Invoice Item Attachment Type Name")]
    [MaxLength(150)]	
    public  string InvoiceItemAttachmentTypeName {get;  set;}


    [Display(Name = "Required?")]
    [Required]
    public  bool IsRequired {get;  set;}


    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public  int? CreatedBy {get;  set;}

    /// <summary>
    /// The dd-MMM-yyyy format also applies in edit mode, so edit fields show the same text as
    /// display views.
    /// </summary>
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [Display(Name = "Created On")]
    public  DateTime? CreatedOn {get;  set;}


    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public  int? UpdatedBy {get;  set;}

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [Display(Name = "Updated On")]
    public  DateTime? UpdatedOn {get;  set;}


    [Display(Name = "Deleted?")]
    [Required]
    public  bool IsDeleted {get;  set;}
    
    /// <summary>
    /// Sent back through a hidden form field so the value round-trips with the record on edit.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public  long SysRowVersion {get;  set;}

    public string _ModelName
    {
      get
      {
        return "InvoiceItemAttachmentType";
      }
    }

    public string _TableName
    {
      get
      {
        return "tbInvoiceItemAttachmentType";
      }
    }

    public string _SelectSQL
    {
      get
      {
        // Unfiltered select over the whole table, deleted rows included, since no IsDeleted
        // condition is added.
        return @"
			Select *
			From  tbInvoiceItemAttachmentType";
      }
    }
    #endregion

    #region Methods
    public override string ToString()
    {
      // Swaps the two paging placeholders for the EntryID= and InvoiceItemAttachmentTypeName=
      // labels and removes every ampersand, so the pairs run together with no separator.
      return ToStringUrlParameters().Replace("PageNo=0", "EntryID=").Replace("PageSize=0", "InvoiceItemAttachmentTypeName=").Replace("&", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // Commas become pipes before ampersands become carets, so a comma inside the name or a
      // culture-formatted date is also turned into a pipe; the last Replace collapses a doubled
      // name label into one.
      return ToStringUrlParameters(withParents).Replace("PageNo=0", "EntryID=").Replace("PageSize=0", "InvoiceItemAttachmentTypeName=").Replace(",", "|").Replace("&", "^").Replace("InvoiceItemAttachmentTypeName=InvoiceItemAttachmentTypeName=", "InvoiceItemAttachmentTypeName=");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // Dates and booleans use default ToString, so dates follow the current culture and booleans
      // read True or False; an EntryID below 1 or a null or empty name gives an empty value, e.g.
      // EntryID 0 yields "&EntryID=&".
      return "PageNo=0"
        + "&PageSize=0"
        + "&EntryID=" + (EntryID >=1 ?  EntryID + "":"")
        + "&InvoiceItemAttachmentTypeName=" + (String.IsNullOrEmpty(InvoiceItemAttachmentTypeName) ? "" : "" + InvoiceItemAttachmentTypeName + "")
        + "&IsRequired=" + (IsRequired) + ""
        + "&CreatedBy=" + (CreatedBy.HasValue ? (int)CreatedBy + "":"")
        + "&CreatedOn=" + (CreatedOn.HasValue ? (DateTime)CreatedOn + "":"")
        + "&UpdatedBy=" + (UpdatedBy.HasValue ? (int)UpdatedBy + "":"")
        + "&UpdatedOn=" + (UpdatedOn.HasValue ? (DateTime)UpdatedOn + "":"")
        + "&IsDeleted=" + (IsDeleted) + ""
        + "&SysRowVersion=" + (SysRowVersion) + "";
    }
    
    public string ToStringUrl()
    {
      // Drops the paging pairs and every ampersand, e.g. EntryID 5 and name Photo give
      // "EntryID=5InvoiceItemAttachmentTypeName=PhotoIsRequired=True..." with no separators.
      return ToStringUrlParameters().Replace("PageNo=0","").Replace("&PageSize=0","").Replace("&","");
    }

    #endregion
    
    #region CustomFunctions
    public virtual async Task<ICollection<InvoiceItemAttachment>> InvoiceItemAttachmentAttachmentTypes(string sqlFilter = "") {
			// sqlFilter is appended right after the id, so it must begin with a space and a
			// connective: EntryID 3 with " AND IsDeleted=0" gives "WHERE AttachmentTypeID=3 AND
			// IsDeleted=0"; the empty default returns every attachment of this type.
			List<InvoiceItemAttachment> dbOutputInvoiceItemAttachment = await DTO.InvoiceItemAttachment("SELECT * FROM [dbo].[tbInvoiceItemAttachment] WHERE AttachmentTypeID=" + this.EntryID+sqlFilter);
			return dbOutputInvoiceItemAttachment;
		}

    public static string SysDataSP{
      // Only code in this class can read the name, but any caller can replace it.
      private get
      {
        return _SysDataSP;
      }
      set
      {
        _SysDataSP = value;
      }
    }
    public static string ALL(string search="", int pageNo = 1, int pageSize = 25) {
      // Page numbers use the invariant culture so they never pick up locale digit grouping; the
      // defaults give ",@_pageNo = 1,@_pageSize = 25".
      return "EXEC " + InvoiceItemAttachmentType.SysDataSP + " @_ModelName = 'InvoiceItemAttachmentType'" +
        ",@_userEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
        ",@_sessionCode =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
        ",@_sqlFilter = " + MyCode.Utils.valNull(search) + 
        ",@_pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + "" +
        ",@_pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowFirst(int id, string search="")
    {
      // Sends id as @_lastEntryID; the sibling methods send it as @_firstEntryID, @_nextEntryID
      // and @_previousEntryID, and the procedure tells the four navigation requests apart only by
      // which of these names is present.
      return "EXEC " + InvoiceItemAttachmentType.SysDataSP + " @_ModelName = 'InvoiceItemAttachmentType'" +
        ",@_userEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
        ",@_sessionCode =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
        ",@_sqlFilter = " + MyCode.Utils.valNull(search) + 
        ",@_lastEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowLast(int id, string search="")
    {
      return "EXEC " + InvoiceItemAttachmentType.SysDataSP + " @_ModelName = 'InvoiceItemAttachmentType'" +
      ",@_userEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
      ",@_sessionCode =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
        ",@_sqlFilter = " + MyCode.Utils.valNull(search) + 
      ",@_firstEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowPrevious(int id, string search="")
    {
      return "EXEC " + InvoiceItemAttachmentType.SysDataSP + " @_ModelName = 'InvoiceItemAttachmentType'" +
      ",@_userEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
      ",@_sessionCode =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
        ",@_sqlFilter = " + MyCode.Utils.valNull(search) + 
      ",@_nextEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowNext(int id, string search="")
     {
      return "EXEC " + InvoiceItemAttachmentType.SysDataSP + " @_ModelName = 'InvoiceItemAttachmentType'" +
      ",@_userEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
      ",@_sessionCode =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
        ",@_sqlFilter = " + MyCode.Utils.valNull(search) + 
      ",@_previousEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    #endregion
  }

  /// <summary>
  /// Keeps MVC model binding from setting the procedure name from request data.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class InvoiceItemAttachmentType_Search{
		#region Variables Declaration

		/// <summary>
		/// Per-instance, independent of the entity's static SysDataSP.
		/// </summary>
		private string _SysDataSP = "[usp_AppSessionApp]";
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1{get;  set;}

    [MaxLength(150)]
    [Display(Name = "InvoiceItemAttachmentTypeName")]
    public string InvoiceItemAttachmentTypeName_1{get;  set;}
    [Display(Name = "IsRequired")]
    public bool? IsRequired_1{get;  set;}
    /// <summary>
    /// Upper bound of the EntryID range; the comparison attribute requires it to be at least
    /// EntryID_1.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_2{get;  set;}

    [MaxLength(150)]
    [Display(Name = "InvoiceItemAttachmentTypeName")]
    public string InvoiceItemAttachmentTypeName_2{get;  set;}
    [Display(Name = "IsRequired")]
    public bool? IsRequired_2{get;  set;}

    #endregion

    #region Custom Functions

    /// <summary>
    /// Write-only from outside; Search is the only reader.
    /// </summary>
    public string SysDataSP
      {
        private get
        {
          return _SysDataSP;
        }
        set
        {
          _SysDataSP = value;
        }
      }
    
    public string Search(){

      // Starts the filter with "1=1" so every optional condition can begin with " AND"; with no
      // criteria the filter is just "1=1", and e.g. EntryID_1 10 and IsRequired_1 true add an
      // EntryID>= test and an IsRequired test on the value "True".
      return "EXEC " + SysDataSP + @" @_ModelName = 'InvoiceItemAttachmentType'" +
          ",@_userEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
          ",@_sessionCode =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  "" +
          ",@_sqlFilter = " + MyCode.Utils.valNull("1=1" +
                (this.EntryID_1.HasValue ? @" AND EntryID>=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true) +  "" : "") +
        (this.EntryID_2.HasValue ? @" AND EntryID<=" + MyCode.Utils.valNull(this.EntryID_2.ToString(),true) +  "" : "") +
        (this.InvoiceItemAttachmentTypeName_1 == default(string) ? "" : @" AND InvoiceItemAttachmentTypeName=" + MyCode.Utils.valNull(this.InvoiceItemAttachmentTypeName_1,false)) +
        (this.IsRequired_1.HasValue ? @" AND IsRequired=" + MyCode.Utils.valNull(this.IsRequired_1.ToString(),true) +  "" : ""))     ;
    }
    #endregion
  }
}
