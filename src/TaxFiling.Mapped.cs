using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
  [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxFiling", Schema = "dbo")]
  public partial class TaxFiling
  {
    
    private static string SYSDataSP = "sysDataJson";
    
    [System.ComponentModel.DataAnnotations.Key]
    [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name="Id")]
    public int EntryID { get; set; }
    
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
    [System.ComponentModel.DataAnnotations.Display(Name="Customer Tax Authority")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int CustomerTaxAuthorityFK { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Filing Type")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int FilingTypeFK { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Period Covered Start")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public System.DateTime PeriodCoveredStart { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Period Covered End")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public System.DateTime PeriodCoveredEnd { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Filing Due Date")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public Nullable<System.DateTime> FilingDueDate { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Actual Filing Date")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public System.DateTime ActualFilingDate { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Created By")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> CreatedBy { get; set; } = default(int?);
    
    [System.ComponentModel.DataAnnotations.Display(Name="Created On")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public Nullable<System.DateTime> CreatedOn { get; set; } = default(DateTime?);
    
    [System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> UpdatedBy { get; set; } = default(int?);
    
    [System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public Nullable<System.DateTime> UpdatedOn { get; set; } = default(DateTime?);
    
    [System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
    [System.ComponentModel.DataAnnotations.Required()]
    public bool IsDeleted { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
    [System.Web.Mvc.HiddenInput()]
    public long SysRowVersion { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Sys Ref")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public string SysRef { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Tax Clearance")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> TaxClearanceFK { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Assessment Reference")]
    [System.ComponentModel.DataAnnotations.MaxLength(100)]
    public string AssessmentReference { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name="Notes")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    public string Notes { get; set; }
    
    public string _ModelName
    {
      get
      {
        return "TaxFiling";
      }
    }
    
    public string _TableName
    {
      get
      {
        return "tbTaxFiling";
      }
    }
    
    public string _SelectSQL
    {
      get
      {
        return "SELECT * FROM tbTaxFiling WHERE EntryID = {0}";
      }
    }
    
    public override string ToString()
    {
      return this.ToStringUrlParameters().Replace("EntryID=", "Id=").Replace("EntryParentID=", "ParentId=").Replace("&", "");
    }
    
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace("EntryID=", "Id=").Replace("EntryParentID=", "ParentId=").Replace(@"""", @"\""").Replace("<tr>", "").Replace("</tr>", "");
    }
    
    public string ToStringUrlParameters(bool withParents = false)
    {
      return ("EntryID=" + (this.EntryID < 1 ? "null&" : (EntryID.ToString() + "&"))) +
        ((CustomerTaxAuthorityFK < 1 ? "" : (withParents ? ("CustomerTaxAuthority=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&") : ("CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK.ToString() + "&")))) +
        ((FilingTypeFK < 1 ? "" : (withParents ? ("FilingType=" + FilingTypeFilingTypeFK.ToStringUrlParameters(withParents) + "&") : ("FilingTypeFK=" + FilingTypeFK.ToString() + "&")))) +
        ("PeriodCoveredStart=" + PeriodCoveredStart.ToString() + "&") +
        ("PeriodCoveredEnd=" + PeriodCoveredEnd.ToString() + "&") +
        (FilingDueDate == default(DateTime?) ? "FilingDueDate=null&" : ("FilingDueDate=" + FilingDueDate.ToString() + "&")) +
        ("ActualFilingDate=" + ActualFilingDate.ToString() + "&") +
        (CreatedBy == default(int?) ? "CreatedBy=null&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
        (CreatedOn == default(DateTime?) ? "CreatedOn=null&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
        (UpdatedBy == default(int?) ? "UpdatedBy=null&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
        (UpdatedOn == default(DateTime?) ? "UpdatedOn=null&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
        ("IsDeleted=" + IsDeleted.ToString() + "&") +
        ("SysRowVersion=" + SysRowVersion.ToString() + "&") +
        (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : ("SysRef=" + SysRef + "&")) +
        (TaxClearanceFK == null ? "" : (withParents ? ("TaxClearance=" + TaxClearanceTaxClearanceFK.ToStringUrlParameters(withParents) + "&") : ("TaxClearanceFK=" + TaxClearanceFK.ToString() + "&"))) +
        (string.IsNullOrEmpty(AssessmentReference) ? "AssessmentReference=null&" : ("AssessmentReference=" + AssessmentReference + "&")) +
        (string.IsNullOrEmpty(Notes) ? "Notes=null&" : ("Notes=" + Notes + "&")) +
        "EntryParentID=null&";
    }
    
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters().Replace("EntryID=", "").Replace("EntryParentID=", "").Replace("&", "");
    }
    
    private ErpWeb.Services.Models.CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
    
    private ErpWeb.Services.Models.FilingType _FilingTypeFilingTypeFK;
    
    private ErpWeb.Services.Models.TaxClearance _TaxClearanceTaxClearanceFK;
    
    public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.TaxFilingAttachment>> TaxFilingAttachmentTaxFilingFKs(string sqlFilter = "")
    {
      return await DTO.TaxFilingAttachment("SELECT * FROM tbTaxFilingAttachment WHERE TaxFilingFK=" + this.EntryID.ToString() + sqlFilter);
    }
    
    public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.TaxFilingDetails>> TaxFilingDetailsTaxFilingFKs(string sqlFilter = "")
    {
      if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
      {
        sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
      }
      return await DTO.TaxFilingDetails("SELECT * FROM tbTaxFilingDetails WHERE TaxFilingFK=" + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + "  ORDER BY EntryID ASC "));
    }
    
    public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.TaxFilingParties>> TaxFilingPartiesTaxFilingFKs(string sqlFilter = "")
    {
      return await DTO.TaxFilingParties("SELECT * FROM tbTaxFilingParties WHERE TaxFilingFK=" + this.EntryID.ToString() + sqlFilter);
    }
    
    public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.TaxFilingProcessing>> TaxFilingProcessingTaxFilingFKs(string sqlFilter = "")
    {
      if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
      {
        sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
      }
      return await DTO.TaxFilingProcessing("SELECT * FROM tbTaxFilingProcessing WHERE TaxFilingFK=" + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + "  ORDER BY EntryID ASC "));
    }
    
    public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.TaxFilingProcessingException>> TaxFilingProcessingExceptionTaxFilingFKs(string sqlFilter = "")
    {
      if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
      {
        sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
      }
      return await DTO.TaxFilingProcessingException("SELECT * FROM tbTaxFilingProcessingException WHERE TaxFilingFK=" + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + "  ORDER BY EntryID ASC "));
    }
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingCustomerTaxAuthorityFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerTaxAuthorityFK")]
    public virtual ErpWeb.Services.Models.CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
    {
      get
      {
        return CustomerTaxAuthorityFK < 1 ? null : (_CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault()));
      }
    }
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingFilingTypeFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("FilingTypeFK")]
    public virtual ErpWeb.Services.Models.FilingType FilingTypeFilingTypeFK
    {
      get
      {
        return FilingTypeFK < 1 ? null : (_FilingTypeFilingTypeFK ?? (_FilingTypeFilingTypeFK = DTO.FilingType_X("SELECT * FROM tbFilingType WHERE EntryID = " + FilingTypeFK.ToString()).FirstOrDefault()));
      }
    }
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingTaxClearanceFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxClearanceFK")]
    public virtual ErpWeb.Services.Models.TaxClearance TaxClearanceTaxClearanceFK
    {
      get
      {
        return TaxClearanceFK == null ? null : (_TaxClearanceTaxClearanceFK ?? (_TaxClearanceTaxClearanceFK = DTO.TaxClearance_X("SELECT * FROM tbTaxClearance WHERE EntryID = " + TaxClearanceFK.ToString()).FirstOrDefault()));
      }
    }
    
    public static string SysDataSP
    {
      private get
      {
        return SYSDataSP;
      }
      set
      {
        SYSDataSP = value;
      }
    }
    
    private static string SearchLiteral(string search)
    {
      return (search ?? "").Replace("'", "''");
    }
    
    #if REPEAT // built in TaxFiling.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return $"exec dbo.{SysDataSP} 'tbTaxFiling','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, null)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, null)}','{SearchLiteral(search)}',{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif
    
    #if REPEAT // built in TaxFiling.cs
    public static string RowFirst(int id, string search = "")
    {
      return $"exec dbo.{SysDataSP} 'tbTaxFiling','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, null)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, null)}','{SearchLiteral(search)}','FIRST',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif
    
    #if REPEAT // built in TaxFiling.cs
    public static string RowLast(int id, string search = "")
    {
      return $"exec dbo.{SysDataSP} 'tbTaxFiling','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, null)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, null)}','{SearchLiteral(search)}','LAST',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif
    
    #if REPEAT // built in TaxFiling.cs
    public static string RowPrevious(int id, string search = "")
    {
      return $"exec dbo.{SysDataSP} 'tbTaxFiling','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, null)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, null)}','{SearchLiteral(search)}','PREVIOUS',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif
    
    #if REPEAT // built in TaxFiling.cs
    public static string RowNext(int id, string search = "")
    {
      return $"exec dbo.{SysDataSP} 'tbTaxFiling','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, null)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, null)}','{SearchLiteral(search)}','NEXT',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif
  }
}
