/*
 * Maps invoice batch rows of dbo.tbInvoiceBatch for Entity Framework and MVC, and builds text
 * forms of one batch and text commands for the batch search procedure. ToStringUrlParameters
 * writes every column as key=value pairs, and ToString, ToStringJson and ToStringUrl reshape that
 * string by replacing characters. Each async child method opens its own ErpDb, runs a raw select
 * over one child table filtered by this batch's EntryID plus an optional checked condition, and
 * returns a materialized list. The static ALL and Row* methods share the static SysDataSP and
 * return exec strings without running them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /* Note: Navigation Properties are read only. Changes are ignored. Used to get additional information */

  [Table("tbInvoiceBatch", Schema = "dbo")]
  public class InvoiceBatch
  {

    public InvoiceBatch() {
    }

    // -----------------------------------------------------
    // StandardModelFields
    // -----------------------------------------------------
    // Note that converted data types will be nullable. This may result in additional work to do comparisons against the values. eg.
    // if (object == true) work as data is converted to "True?" ie. value must be not null and ==true
    // if (object == false) does not work as port of data is converted to "NOT False?" ie. value is null or ==false
    // ie. when comparing nulable to not nullable use if (object != false) Note the change in logic
    // -------------------------------------------------------

    private static string _sysDataSP = "dbo.spAR_SearchInvoiceBatch";

    /// <summary>
    /// EF treats EntryID as the key and lets the database assign it on insert, so a new unsaved
    /// batch holds 0. ToStringUrlParameters writes any value below 1 as an empty EntryID.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = "Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Key]
    public int EntryID { get; set; }

    /// <summary>
    /// MaxLength(150) drives both validation and the mapped column length, and Required rejects
    /// null or empty input.
    /// </summary>
    [Display(Name = "Batch Ref")]
    [MaxLength(150)]
    [Required]
    public string BatchRef { get; set; }

    /// <summary>
    /// A non-nullable bool always has a value, so it is written as True or False in the text forms
    /// and is never left empty.
    /// </summary>
    [Display(Name = "Closed?")]
    [Required]
    public Boolean IsClosed { get; set; }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Closed Date")]
    public DateTime? ClosedDate { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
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
    public Boolean IsDeleted { get; set; }

    /// <summary>
    /// Rendering SysRowVersion as a hidden input lets an edit form post back the version it was
    /// loaded with.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    public string _ModelName { get { return "InvoiceBatch"; } }
    public string _TableName { get { return "tbInvoiceBatch"; } }

    /// <summary>
    /// The select lists the ten mapped columns in property order from the dbo-qualified table, with
    /// no filter.
    /// </summary>
    public string _SelectSQL { get { return "select EntryID, BatchRef, IsClosed, ClosedDate, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion " +
                                                "From dbo.tbInvoiceBatch"; } }
        // return URL route values ==> {key}={value} ... on single line
    public override string ToString()
    {
      // Removing every & runs the pairs together, while / and : from BatchRef or the
      // culture-formatted dates become ~ and @. With EntryID 7, BatchRef B1, both flags false,
      // every nullable value null and SysRowVersion 3, the result is
      // EntryID=7BatchRef=B1IsClosed=FalseClosedDate=CreatedBy=CreatedOn=UpdatedBy=UpdatedOn=IsDeleted=FalseSysRowVersion=3Database=.
      return ToStringUrlParameters().Replace("/", "~").Replace(":", "@").Replace("&", "");
    }

    public string ToStringJson(Boolean withParents = true)
    {
      // Applies the ToString replacements first, then turns double quotes into ^ and each CR LF
      // pair into ~13~10. The ~ inserted last is not changed again because the / replacement has
      // already run.
      return ToStringUrlParameters(withParents).Replace("/", "~").Replace(":", "@").Replace("&", "").Replace("\"", "^").Replace("\r\n", "~13~10");
    }

    public string ToStringUrlParameters(Boolean withParents = false)
    {
      // Every key is always present, and a null or empty value gives key= with nothing after it.
      // The string starts with & and ends with an empty Database= key. Dates use DateTime.ToString
      // under the current culture, so their text varies by culture.
      return "&" +
              (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
              (string.IsNullOrEmpty(BatchRef) ? "BatchRef=&" : "BatchRef=" + BatchRef + "&") +
              "IsClosed=" + IsClosed.ToString() + "&" +
              (!ClosedDate.HasValue ? "ClosedDate=&" : "ClosedDate=" + ClosedDate.ToString() + "&") +
              (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
              (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
              (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
              (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
              "IsDeleted=" + IsDeleted.ToString() + 
              "&SysRowVersion=" + SysRowVersion.ToString() +
              "&Database=";
        }

        public string ToStringUrl()
        {
            // Drops every & and the EntryID= label so the id value leads, turning the example
            // above into 7BatchRef=B1IsClosed=False and so on. Dates keep their / and : characters
            // here.
            return ToStringUrlParameters().Replace("&", "").Replace("EntryID=", "").Replace("&", "");
        }
        // -----------------------------------------------------
        // EndStandardModelFields
        // -----------------------------------------------------

        // -----------------------
        // Start - Child & Parent
        // -----------------------
 
    // Zero One to Many ------------------
    
    public virtual async Task<ICollection<BankDeposit>> BankDepositInvoiceBatchFKs(string sqlFilter = "")
    {
        // If CRUD.IsFilterCondition rejects the filter, the exception is thrown before Task.Run
        // starts, and because the method is async it surfaces when the returned task is awaited.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await Task.Run(() =>
      {
        ICollection<BankDeposit> entriesCollection = null;
        // Each call opens a new ErpDb on the session connection string and disposes it when the
        // block ends, so no context is shared between calls.
        using (ErpDb entityDataModel = new ErpDb(Sessions.ConnectionString()))
        {
          // The query is the fixed InvoiceBatchFK clause, plus " and " and the filter when one is
          // given. With EntryID 7 and the filter IsDeleted = 0 it reads Select * from
          // dbo.tbBankDeposit Where InvoiceBatchFK = 7 and IsDeleted = 0. ToList runs the query
          // inside the using block, before the context is disposed.
          entriesCollection = entityDataModel.BankDeposits.SqlQuery("Select * from dbo.tbBankDeposit Where InvoiceBatchFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " ").ToList<BankDeposit>();
        }
        // If the query throws, the exception travels through the task and this null-initialised
        // variable is never returned.
        return entriesCollection;
      });
    }

    /// <summary>
    /// The remaining child methods repeat the deposit method with their own table and DbSet, so all
    /// six share one query shape and the same filter check.
    /// </summary>
    public virtual async Task<ICollection<BankPayment>> BankPaymentInvoiceBatchFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await Task.Run(() =>
      {
        ICollection<BankPayment> entriesCollection = null;
        using (ErpDb entityDataModel = new ErpDb(Sessions.ConnectionString()))
        {
          entriesCollection = entityDataModel.BankPayments.SqlQuery("Select * from dbo.tbBankPayment Where InvoiceBatchFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " ").ToList<BankPayment>();
        }
        return entriesCollection;
      });
    }

    public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentInvoiceBatchFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await Task.Run(() =>
      {
        ICollection<InvoiceAdvancePayment> entriesCollection = null;
        using (ErpDb entityDataModel = new ErpDb(Sessions.ConnectionString()))
        {
          entriesCollection = entityDataModel.InvoiceAdvancePayments.SqlQuery("Select * from dbo.tbInvoiceAdvancePayment Where InvoiceBatchFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " ").ToList<InvoiceAdvancePayment>();
        }
        return entriesCollection;
      });
    }

    public virtual async Task<ICollection<InvoicePayment>> InvoicePaymentInvoiceBatchFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await Task.Run(() =>
      {
        ICollection<InvoicePayment> entriesCollection = null;
        using (ErpDb entityDataModel = new ErpDb(Sessions.ConnectionString()))
        {
          entriesCollection = entityDataModel.InvoicePayments.SqlQuery("Select * from dbo.tbInvoicePayment Where InvoiceBatchFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " ").ToList<InvoicePayment>();
        }
        return entriesCollection;
      });
    }

    public virtual async Task<ICollection<InvoiceTaxDeducted>> InvoiceTaxDeductedInvoiceBatchFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await Task.Run(() =>
      {
        ICollection<InvoiceTaxDeducted> entriesCollection = null;
        using (ErpDb entityDataModel = new ErpDb(Sessions.ConnectionString()))
        {
          entriesCollection = entityDataModel.InvoiceTaxDeducteds.SqlQuery("Select * from dbo.tbInvoiceTaxDeducted Where InvoiceBatchFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " ").ToList<InvoiceTaxDeducted>();
        }
        return entriesCollection;
      });
    }

    public virtual async Task<ICollection<InvoiceTaxIncluded>> InvoiceTaxIncludedInvoiceBatchFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await Task.Run(() =>
      {
        ICollection<InvoiceTaxIncluded> entriesCollection = null;
        using (ErpDb entityDataModel = new ErpDb(Sessions.ConnectionString()))
        {
          // A batch with no matching rows yields an empty list rather than null, since ToList
          // always returns a list.
          entriesCollection = entityDataModel.InvoiceTaxIncludeds.SqlQuery("Select * from dbo.tbInvoiceTaxIncluded Where InvoiceBatchFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " ").ToList<InvoiceTaxIncluded>();
        }
        return entriesCollection;
      });
    }

        // ---------------------
        // End - Child & Parent
        // ---------------------
        
    public static string SysDataSP
    {
      // The name is static, so setting it from any instance or request changes the procedure for
      // every later ALL and Row* call in the application domain. Only this class can read it.
      private get
      {
        return _sysDataSP;
      }
      set
      {
        _sysDataSP = value;
      }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Page values use the invariant culture so the numbers never carry culture-specific
      // characters. Page 2 of size 50 ends the command with , @PageNo = 2, @PageSize = 50.
      return "exec " + SysDataSP + 
              " @SysUserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
              ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
              ", @Search = " + Utils.valNull(search) + 
              ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
              ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); 
    }

    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP +
              " @SysUserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
              ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
              ", @Search = " + Utils.valNull(search) + 
              ", @FirstId = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      // The command is the same as RowFirst except that the id goes under @LastId.
      return "exec " + SysDataSP +
              " @SysUserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
              ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
              ", @Search = " + Utils.valNull(search) + 
              ", @LastId = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      // The command is the same as RowFirst except that the id goes under @PreviousId.
      return "exec " + SysDataSP +
              " @SysUserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
              ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
              ", @Search = " + Utils.valNull(search) + 
              ", @PreviousId = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      // The command is the same as RowFirst except that the id goes under @NextId.
      return "exec " + SysDataSP +
              " @SysUserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
              ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
              ", @Search = " + Utils.valNull(search) + 
              ", @NextId = " + id.ToString(CultureInfo.InvariantCulture);
    }

    // -----------------------------------------------------
    // EndMethods
    // -----------------------------------------------------
  }
}
