/*
 * Maps one row of dbo.tbComplianceVisitAttachmentType for MVC forms, and builds text forms of that
 * row plus the exec commands that read it. The instance members turn the current property values
 * into URL, path or JSON-like strings. All of these come from ToStringUrlParameters by replacing
 * characters. The static members build command text for the stored procedure named in SysDataSP.
 * They always pass '1' first, then the session user and session id, and then either paging values
 * or a key to find. SysDataSP is static, so a value set through it changes the command for every
 * later caller in the process.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  // A: Table/Class Name
  [Table("tbComplianceVisitAttachmentType", Schema="dbo")]
  public   class ComplianceVisitAttachmentType
  {
    /// <summary>
    /// Identity key that the database assigns. The digits-only pattern checks the posted text, and
    /// ToStringUrlParameters writes any value below 1 (such as the default 0 of a new row) as
    /// !null.
    /// </summary>
    [Display(Name = "Id")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
    public int EntryID { get; set; }

    /// <summary>
    /// Required text of at most 150 characters. ToStringUrlParameters writes null or empty as
    /// !null, and wraps any other value in single quotes.
    /// </summary>
    [Display(Name = "Compliance Visit Attachment Type Name")]
    [Required]
    [MaxLength(150)]
    public string ComplianceVisitAttachmentTypeName { get; set; }

    [Display(Name = "Required?")]
    [Required]
    public bool IsRequired { get; set; }

    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
    public Nullable<int> CreatedBy { get; set; }

    /// <summary>
    /// ApplyFormatInEditMode makes editors use the same day, abbreviated month and four-digit year
    /// layout as display does, so the value round-trips in one format.
    /// </summary>
    [Display(Name = "Created On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public Nullable<System.DateTime> CreatedOn { get; set; }

    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
    public Nullable<int> UpdatedBy { get; set; }

    [Display(Name = "Updated On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public Nullable<System.DateTime> UpdatedOn { get; set; }

    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Hidden input, so the value goes out with the form and comes back on post without being shown
    /// or edited.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    #region Base MetaData
    // F: Entity Meta Data
    public string _ModelName { get { return "ComplianceVisitAttachmentType"; } }
    public string _TableName { get { return "[dbo].[tbComplianceVisitAttachmentType]"; } }
    /// <summary>
    /// Lists all nine mapped columns in property order, each prefixed with the table name.
    /// </summary>
    public string _SelectSQL
    { // Fields to be shown in the list.
      get
      {
        return
        "tbComplianceVisitAttachmentType.EntryID,tbComplianceVisitAttachmentType.ComplianceVisitAttachmentTypeName,tbComplianceVisitAttachmentType.IsRequired,tbComplianceVisitAttachmentType.CreatedBy,tbComplianceVisitAttachmentType.CreatedOn,tbComplianceVisitAttachmentType.UpdatedBy,tbComplianceVisitAttachmentType.UpdatedOn,tbComplianceVisitAttachmentType.IsDeleted,tbComplianceVisitAttachmentType.SysRowVersion";
      }
    }

    // M: ToString
    public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "/"); }
    /// <summary>
    /// ToStringJson swaps separators on the URL form: for EntryID 5 and name Site photo it starts
    /// entryid:5,complianceVisitAttachmentTypeName:"Site photo",isRequired:True. Single quotes
    /// become double quotes, and %27 is turned back into a single quote.
    /// </summary>
    public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("'", "\"").Replace("%27","'"); }
    /// <summary>
    /// Writes every field as key=value joined by &amp; after a leading ?, with !null for empty
    /// values. For example, EntryID 5, name Site photo, IsRequired true, null audit fields,
    /// IsDeleted false and SysRowVersion 7 give
    /// ?entryid=5&amp;complianceVisitAttachmentTypeName='Site
    /// photo'&amp;isRequired=True&amp;createdBy=!null&amp;…&amp;isDeleted=False&amp;sysRowVersion=7.
    /// ToString turns this into entryid/5/complianceVisitAttachmentTypeName/'Site photo'/… and also
    /// changes any &amp; or = inside the name.
    /// </summary>
    public string ToStringUrlParameters(bool withParents=false)
    {
      // Booleans print as True or False. Dates use DateTime.ToString with the current culture,
      // unlike the invariant formatting used in ALL.
      return "?"
        + "entryid=" + (EntryID>=1?EntryID.ToString() + "&":"!null&")
        + (String.IsNullOrEmpty(ComplianceVisitAttachmentTypeName)? "complianceVisitAttachmentTypeName=!null&": "complianceVisitAttachmentTypeName='" + ComplianceVisitAttachmentTypeName + "'&")
        + "isRequired=" + IsRequired.ToString() + "&"
        + "createdBy=" + (CreatedBy.HasValue ? CreatedBy.ToString() + "&" : "!null&")
        + "createdOn=" + (CreatedOn.HasValue ? CreatedOn.ToString() + "&" : "!null&")
        + "updatedBy=" + (UpdatedBy.HasValue ? UpdatedBy.ToString() + "&" : "!null&")
        + "updatedOn=" + (UpdatedOn.HasValue ? UpdatedOn.ToString() + "&" : "!null&")
        + "isDeleted=" + IsDeleted.ToString() + "&"
        + "sysRowVersion=" + SysRowVersion.ToString();
    }
    // ToStringUrl: Parameter Passing Url : Without ?
    public string ToStringUrl()
    {
      // Removes !null before &, so entryid=!null& becomes entryid= and not entryid=!null. With the
      // example above, the pairs run together as entryid=5complianceVisitAttachmentTypeName='Site
      // photo'isRequired=True createdBy=….
      return ToStringUrlParameters().Replace("?", "").Replace("!null","").Replace("&", "");
    }
    #endregion Base MetaData

    #region Child Navigation e.g. public virtual List<ChildClass> ChildModels { get; set; }

    #endregion Child Navigation

    // F: ALL
    private static string _SysDataSP = "sysComplianceVisitAttachmentType";
    /// <summary>
    /// The getter is private, so outside code can replace the procedure name but not read it.
    /// Because the field is static, one assignment affects ALL and every Row method for all
    /// instances and requests.
    /// </summary>
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public static string ALL(string search="",int pageNo=1,int pageSize=25)
    {
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search="        + MyCode.Utils.valNull(search)
              + ",@PageNumber="    + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
              + ",@PageSize="      + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search="")
    {
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search="        + MyCode.Utils.valNull(search)
              + ",@FindPk="        + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Builds the same command text as RowFirst for the given id and search.
    /// </summary>
    public static string RowLast(int id, string search="")
    {
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search="        + MyCode.Utils.valNull(search)
              + ",@FindPk="        + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Builds the same command text as RowFirst for the given id and search.
    /// </summary>
    public static string RowPrevious(int id, string search="")
    {
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search="        + MyCode.Utils.valNull(search)
              + ",@FindPk="        + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Builds the same command text as RowFirst for the given id and search.
    /// </summary>
    public static string RowNext(int id, string search="")
    {
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search="        + MyCode.Utils.valNull(search)
              + ",@FindPk="        + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  }
}
