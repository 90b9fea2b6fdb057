/*
 * Maps one row of dbo.tbInvoiceItemsWithNoBidding, tied to an invoice item through InvoiceItemFK
 * and carrying required Notes, and builds text forms of the row and calls to its stored procedure.
 * ToStringUrlParameters is the base that the ToString, ToStringJson and ToStringUrl variants only
 * rewrite character by character. The static ALL and Row methods share one procedure name for the
 * whole process and begin every call with the session's user and session identifiers. The
 * InvoiceItemInvoiceItemFK property loads the parent invoice item on first access.
 */
using System.Linq;
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
  [Table("tbInvoiceItemsWithNoBidding", Schema = "dbo")]
  public class InvoiceItemsWithNoBidding
  {
    private 
      int _EntryID
    ;

    /// <summary>
    /// The Identity option leaves the value to the database on insert, so a new, unsaved object has
    /// EntryID 0, which the string builders below treat as absent.
    /// </summary>
    [Display(Name = "Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID      
    {
      get {
            return _EntryID;
      }
      set
      {
            _EntryID = value; 
      }
    }

    private 
      int _InvoiceItemFK
    ;

    [Display(Name = "Invoice Item")]
    [ForeignKey("InvoiceItemInvoiceItemFK")]
    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int InvoiceItemFK      
    {
      get {
            return _InvoiceItemFK;
      }
      set
      {
            _InvoiceItemFK = value; 
      }
    }

    private 
      string _Notes
    ;

    [Display(Name = "Notes")]
    [Required]
    [MaxLength(150)]
    public string Notes      
    {
      get {
            return _Notes;
      }
      set
      {
            _Notes = value; 
      }
    }

    private 
      int? _CreatedBy
    ;

    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy      
    {
      get {
            return _CreatedBy;
      }
      set
      {
            _CreatedBy = value; 
      }
    }

    private 
      DateTime? _CreatedOn
    ;

    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn      
    {
      get {
            return _CreatedOn;
      }
      set
      {
            _CreatedOn = value; 
      }
    }

    private 
      int? _UpdatedBy
    ;

    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy      
    {
      get {
            return _UpdatedBy;
      }
      set
      {
            _UpdatedBy = value; 
      }
    }

    private 
      DateTime? _UpdatedOn
    ;

    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn      
    {
      get {
            return _UpdatedOn;
      }
      set
      {
            _UpdatedOn = value; 
      }
    }

    private 
      bool _IsDeleted
    ;

    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted      
    {
      get {
            return _IsDeleted;
      }
      set
      {
            _IsDeleted = value; 
      }
    }

    /// <summary>
    /// HiddenInput makes MVC render the row version as a hidden field, so it travels back with an
    /// edited form.
    /// </summary>
    private 
      long _SysRowVersion
    ;

    [Display(Name = "Sys Row Version")]
    [HiddenInput]
    public long SysRowVersion      
    {
      get {
            return _SysRowVersion;
      }
      set
      {
            _SysRowVersion = value; 
      }
    }

    private 
      string _SysRef
    ;

    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef      
    {
      get {
            return _SysRef;
      }
      set
      {
            _SysRef = value; 
      }
    }

    public string _ModelName { get { return "InvoiceItemsWithNoBidding";}}

    public string _TableName { get { return "dbo.tbInvoiceItemsWithNoBidding";}}
 
    /// <summary>
    /// The always-true 1=1 condition lets callers append further conditions starting with "and"
    /// without checking whether a WHERE already exists.
    /// </summary>
    public string _SelectSQL { get { return @"
select *from dbo.tbInvoiceItemsWithNoBidding theInvoiceItemsWithNoBidding where 1=1";}} 
 
    /// <summary>
    /// Rewrites the URL form into a plain token: slashes become underscores, colons become three
    /// underscores and equals signs are dropped, so "/?EntryID=7&amp;" becomes "_?EntryID7&amp;".
    /// </summary>
    public override string ToString()
    {
        return this.ToStringUrlParameters().Replace("/", "_").Replace(":", "___").Replace("=", "");
    } 

    /// <summary>
    /// Defaults to withParents true, unlike ToStringUrlParameters, so the parent invoice item's own
    /// string is embedded. After the slash and colon rewrites, braces become parentheses and
    /// question marks become backticks.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        string jsonString = this.ToStringUrlParameters(withParents).Replace("/", "_").Replace(":", "___").Replace("{", "(").Replace("}", ")").Replace("?", "`");

        return jsonString;
    } 
 
    /// <summary>
    /// Every part ends in "&amp;", and the EntryID and InvoiceItemFK parts start with "?". Key
    /// values below 1 count as absent, null or empty optional values are skipped, and IsDeleted and
    /// SysRowVersion are always written. Dates use the current culture's ToString, so they may
    /// contain the slashes and colons that the variants rewrite. With EntryID 7, InvoiceItemFK 3,
    /// Notes x, IsDeleted false and SysRowVersion 2, the result is
    /// "/?EntryID=7&amp;?InvoiceItemFK=3&amp;Notes=x&amp;IsDeleted=False&amp;SysRowVersion=2&amp;".
    /// With parents, the key part is replaced by the parent's string, which forces the parent to
    /// load.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "/" + 
              (EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString() + "&") + 
              (InvoiceItemFK < 1 ? "" : (withParents ? "?" + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "&" : "?InvoiceItemFK=" + InvoiceItemFK.ToString() + "&")) + 
              (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + 
              (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
              (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
              (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
              (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
              "IsDeleted=" + IsDeleted.ToString() + "&" + 
              "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
              (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + 
              "";
    }

    /// <summary>
    /// Drops every slash, ampersand and question mark, so the example above becomes
    /// "EntryID=7InvoiceItemFK=3Notes=xIsDeleted=FalseSysRowVersion=2".
    /// </summary>
    public string ToStringUrl()
    {
        return this.ToStringUrlParameters().Replace("/", "").Replace("&", "").Replace("?", "");
    } 

    /// <summary>
    /// Static, so a value set through SysDataSP changes the procedure used by ALL and every Row
    /// method for all later callers in the process; only this class can read it.
    /// </summary>
    private static string _SysDataSP = "Portal.InvoiceItemsWithNoBidding_X";

    public static string SysDataSP
    {
      private get => _SysDataSP;
      set => _SysDataSP = value;
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return
            "exec " + SysDataSP +
            " @UserEntryID="    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @SessionID="     + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))     + 
            $", @search={MyCode.Utils.valNull(search)}" +
            $", @PageNum={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
            $", @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
            "";
    }
    public static string RowFirst(int id, string search = "")
    {
        return
            "exec " + SysDataSP +
            " @UserEntryID="    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @SessionID="     + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))     + 
            $", @search={MyCode.Utils.valNull(search)}" +
            $", @first={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
            "";
    }
    public static string RowLast(int id, string search = "")
    {
        return
            "exec " + SysDataSP +
           " @UserEntryID="    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
        ", @SessionID="     + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))     + 
        $", @search={MyCode.Utils.valNull(search)}" +
        $", @last={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
        "";
    }
    public static string RowPrevious(int id, string search = "")
    {
        return
            "exec " + SysDataSP +
            " @UserEntryID="    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @SessionID="     + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))     + 
            $", @search={MyCode.Utils.valNull(search)}" +
            $", @previous={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
            "";
    }
    public static string RowNext(int id, string search = "")
    {
        return
            "exec " + SysDataSP +
            " @UserEntryID="    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @SessionID="     + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))     + 
            $", @search={MyCode.Utils.valNull(search)}" +
            $", @next={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
            "";
    }

            /// <summary>
            /// Cache for the parent invoice item, filled by the getter below.
            /// </summary>
            private InvoiceItem _InvoiceItemInvoiceItemFK;
        [ForeignKey("InvoiceItemFK")]
        [InverseProperty("InvoiceItemsWithNoBiddingInvoiceItemFKs")]
      public virtual InvoiceItem InvoiceItemInvoiceItemFK
      {
        // Returns null without a query when InvoiceItemFK is below 1. Otherwise the first access
        // runs a SELECT on tbInvoiceItem by EntryID through DTO.InvoiceItem_X and keeps the first
        // row. When no row matches, FirstOrDefault gives null, nothing is cached and every later
        // access queries again.
        get 
        {
          return (InvoiceItemFK >= 1 ? _InvoiceItemInvoiceItemFK ?? (_InvoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + InvoiceItemFK.ToString()).FirstOrDefault()) : null);
        }
      }

  }
}
