using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
  [Table("tbTaxTransCode", Schema="dbo")]
  public partial class TaxTransCode
  {
    private int entryID;
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = "Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get { return entryID; } set { entryID = value; } }
    private int payerFK;
    [ForeignKey("CustomerBankAccountPayerFK")]
    [Display(Name = "Payer")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    public int PayerFK { get { return payerFK; } set { payerFK = value; } }
    private int payeeFK;
    [Display(Name = "Payee")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    public int PayeeFK { get { return payeeFK; } set { payeeFK = value; } }
    private string taxCode;
    [MaxLength(50)]
    [Display(Name = "Tax Code")]
    public string TaxCode { get { return taxCode; } set { taxCode = value; } }
    private int? createdBy;
    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get { return createdBy; } set { createdBy = value; } }
    private DateTime? createdOn;
    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? CreatedOn { get { return createdOn; } set { createdOn = value; } }
    private int? updatedBy;
    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get { return updatedBy; } set { updatedBy = value; } }
    private DateTime? updatedOn;
    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? UpdatedOn { get { return updatedOn; } set { updatedOn = value; } }
    private bool isDeleted;
    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get { return isDeleted; } set { isDeleted = value; } }
    private long sysRowVersion;
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get { return sysRowVersion; } set { sysRowVersion = value; } }
    private string sysRef;
    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef { get { return sysRef; } set { sysRef = value; } }
    
    public string _ModelName { get { return "TaxTransCode"; } }
    public string _TableName { get { return "tbTaxTransCode"; } }
    public string _SelectSQL { get { return @"SELECT * FROM [tbTaxTransCode]"; } }
    private CustomerBankAccount customerBankAccountPayerFK;
    #if REPEAT // built in TaxTransCode.cs
    [InverseProperty("TaxTransCodePayerFKs")]
    [ForeignKey("PayerFK")]
    public virtual CustomerBankAccount CustomerBankAccountPayerFK {
      get { return customerBankAccountPayerFK ?? (customerBankAccountPayerFK = DTO.CustomerBankAccount($"SELECT * FROM tbCustomerBankAccount WHERE [EntryID]={PayerFK}").Result.FirstOrDefault()); }
    }
    #endif
    private CustomerBankAccount customerBankAccountPayeeFK;
    #if REPEAT // built in TaxTransCode.cs
    [InverseProperty("TaxTransCodePayeeFKs")]
    [ForeignKey("PayeeFK")]
    public virtual CustomerBankAccount CustomerBankAccountPayeeFK {
      get { return customerBankAccountPayeeFK ?? (customerBankAccountPayeeFK = DTO.CustomerBankAccount($"SELECT * FROM tbCustomerBankAccount WHERE [EntryID]={PayeeFK}").Result.FirstOrDefault()); }
    }
    public virtual async Task<ICollection<TaxTransDetails>> TaxTransDetailsTaxTransCodeFKs(string sqlFilter = "") {
      return (await DTO.TaxTransDetails(sqlFilter));
    }
    #endif
    
    private static string sysDataSP = "sysTblTaxTransCodeSP";
    #if REPEAT // built in TaxTransCode.cs
    public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
    #endif
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      return @"SELECT *
               FROM [" + SysDataSP + @"]
               ({""SessionUserFK"":"
               + Utils.GetSessionValue(Sessions.UserEntryID) + @",""sessionID"":"""
               + Utils.GetSessionValue(Sessions.SessionID) + @""""
               + @",""search"":""" + Utils.valNull(search) + @""""
               + @",""pageNo"":" + pageNo.ToString(CultureInfo.InvariantCulture) + @""
               + @",""pageSize"":" + pageSize.ToString(CultureInfo.InvariantCulture) + @"})";

    }
    public static string RowFirst(int id, string search = "") {
      return @"SELECT *
               FROM [" + SysDataSP + @"]
               ({""SessionUserFK"":"
               + Utils.GetSessionValue(Sessions.UserEntryID) + @",""sessionID"":"""
               + Utils.GetSessionValue(Sessions.SessionID) + @""""
               + @",""search"":""" + Utils.valNull(search) + @""""
               + @"""RowFirst"""
               + @",""id"":" + id.ToString(CultureInfo.InvariantCulture) + @"})";

    }
    public static string RowLast(int id, string search = "") {
      return @"SELECT *
               FROM [" + SysDataSP + @"]
               ({""SessionUserFK"":"
               + Utils.GetSessionValue(Sessions.UserEntryID) + @",""sessionID"":"""
               + Utils.GetSessionValue(Sessions.SessionID) + @""""
               + @",""search"":""" + Utils.valNull(search) + @""""
               + @"""RowLast"""
               + @",""id"":" + id.ToString(CultureInfo.InvariantCulture) + @"})";

    }
    public static string RowPrevious(int id, string search = "") {
      return @"SELECT *
               FROM [" + SysDataSP + @"]
               ({""SessionUserFK"":"
               + Utils.GetSessionValue(Sessions.UserEntryID) + @",""sessionID"":"""
               + Utils.GetSessionValue(Sessions.SessionID) + @""""
               + @",""search"":""" + Utils.valNull(search) + @""""
               + @"""RowPrevious"""
               + @",""id"":" + id.ToString(CultureInfo.InvariantCulture) + @"})";

    }
    public static string RowNext(int id, string search = "") {
      return @"SELECT *
               FROM [" + SysDataSP + @"]
               ({""SessionUserFK"":"
               + Utils.GetSessionValue(Sessions.UserEntryID) + @",""sessionID"":"""
               + Utils.GetSessionValue(Sessions.SessionID) + @""""
               + @",""search"":""" + Utils.valNull(search) + @""""
               + @"""RowNext"""
               + @",""id"":" + id.ToString(CultureInfo.InvariantCulture) + @"})";

    }
  }
}
