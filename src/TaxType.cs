namespace ErpWeb.Services.Models
{
  using System.Linq;
  using ErpWeb.Services.MyCode;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using System.Threading.Tasks;

  /// <summary>
  /// There are no comments for TaxType in the schema.
  /// </summary>
  #if REPEAT // built in TaxType.Mapped.cs
  [Table("tbTaxType", Schema="dbo")]
  #endif
  public partial class TaxType
  {
    #if REPEAT // built in TaxType.Mapped.cs
    public string _ModelName => "TaxType";
    public string _TableName => "tbTaxType";
    public string _SelectSQL => "select * from [dbo].[vTaxTypes]";
    #endif
#region Initialization

    public override string ToString()
    {
      return this.ToStringUrlParameters(withParents:false).Replace("{","").Replace("}","").Replace("'","");
    }

    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents:withParents).Replace("{","").Replace("}","").Replace(@"\",@"\\").Replace(@"""",@"\""").Replace("\r","");
    }

    /// <summary>
    /// All parameters for a specific row in the dbo.tbTaxType table.
    /// </summary>
    ///
    /// <returns>
    /// All parameters in URL format that are required for HTTP GET and POST calls.
    /// </returns>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "{"   +
        ( this.EntryID < 1 ? "" : "'EntryID':'" + this.EntryID.ToString() + "',") +
        (String.IsNullOrEmpty(this.TaxTypeName) ? "'TaxTypeName':''," : "'TaxTypeName':'" + this.TaxTypeName + "',") +
        ( this.PaymentFrequencyFK < 1 ? "" :  withParents ? "'PaymentFrequencyFK':" + FrequencyPaymentFrequencyFK.ToStringUrlParameters (withParents) + "," : "'PaymentFrequencyFK':'" + this.PaymentFrequencyFK.ToString() + "',") +
        "'IsPaidByCorporate':'" + this.IsPaidByCorporate.ToString() + "'," + 
        "'IsPaidByNoncorporate':'" + this.IsPaidByNoncorporate.ToString() + "'," + 
        "'IsPaidToState':'" + this.IsPaidToState.ToString() + "'," + 
        (! this.AccountChartFK.HasValue ? "" :  withParents ? "'AccountChartFK':" + GLChartAccountChartFK.ToStringUrlParameters (withParents) + "," : "'AccountChartFK':'" + this.AccountChartFK.ToString() + "',") +
        (!this.CreatedBy.HasValue ? "'CreatedBy':''," : "'CreatedBy':'" + this.CreatedBy.ToString() + "',") +
        (!this.CreatedOn.HasValue ? "'CreatedOn':''," : "'CreatedOn':'" + this.CreatedOn.ToString() + "',") +
        (!this.UpdatedBy.HasValue ? "'UpdatedBy':''," : "'UpdatedBy':'" + this.UpdatedBy.ToString() + "',") +
        (!this.UpdatedOn.HasValue ? "'UpdatedOn':''," : "'UpdatedOn':'" + this.UpdatedOn.ToString() + "',") +
        "'IsDeleted':'" + this.IsDeleted.ToString() + "'," + 
        "'SysRowVersion':'" + this.SysRowVersion.ToString() + "',"  +
        (String.IsNullOrEmpty(this.SysRef) ? "'SysRef':''," : "'SysRef':'" + this.SysRef + "',") +
        "'IsPaidToLocal':'" + this.IsPaidToLocal.ToString() + "'," + 
        "'IsPaidToFederal':'" + this.IsPaidToFederal.ToString() + "'" + 
       "}";
    }

    /// <summary>
    /// All parameters for a specific row in the dbo.tbTaxType table in URL format.
    /// </summary>
    ///
    /// <returns>
    /// All parameters in URL format that are required for HTTP GET and POST calls.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(withParents:false).Replace("{","").Replace("'","").Replace("}","");
    }
    #endif

#endregion
#region Methods

    /// <summary>
    /// Get  Children Records  AccountTax via AccountTax.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbAccountTax table and use column AccountTax.TaxTypeFK to get the specific
    ///  AccountTax records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  AccountTax records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<AccountTax>> AccountTaxTaxTypeFKs (string sqlFilter = "")
    {
      List<AccountTax> accounttaxs = await DTO.AccountTax_X("SELECT * FROM tbAccountTax WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return accounttaxs;
    }
    #endif

    /// <summary>
    /// Get  Children Records  BillItemTax via BillItemTax.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbBillItemTax table and use column BillItemTax.TaxTypeFK to get the specific
    ///  BillItemTax records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  BillItemTax records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<BillItemTax>> BillItemTaxTaxTypeFKs (string sqlFilter = "")
    {
      List<BillItemTax> billitemtaxs = await DTO.BillItemTax_X("SELECT * FROM tbBillItemTax WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return billitemtaxs;
    }
    #endif

    /// <summary>
    /// Get  Children Records  CustomerTaxAuthority via CustomerTaxAuthority.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbCustomerTaxAuthority table and use column CustomerTaxAuthority.TaxTypeFK to get the specific
    ///  CustomerTaxAuthority records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  CustomerTaxAuthority records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<CustomerTaxAuthority>> CustomerTaxAuthorityTaxTypeFKs (string sqlFilter = "")
    {
      List<CustomerTaxAuthority> customertaxauthoritys = await DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return customertaxauthoritys;
    }
    #endif

    /// <summary>
    /// Get  Children Records  EmployeeTaxAuthority via EmployeeTaxAuthority.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbEmployeeTaxAuthority table and use column EmployeeTaxAuthority.TaxTypeFK to get the specific
    ///  EmployeeTaxAuthority records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  EmployeeTaxAuthority records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<EmployeeTaxAuthority>> EmployeeTaxAuthorityTaxTypeFKs (string sqlFilter = "")
    {
      List<EmployeeTaxAuthority> employeetaxauthoritys = await DTO.EmployeeTaxAuthority_X("SELECT * FROM tbEmployeeTaxAuthority WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return employeetaxauthoritys;
    }
    #endif

    /// <summary>
    /// Get  Children Records  JobTax via JobTax.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbJobTax table and use column JobTax.TaxTypeFK to get the specific
    ///  JobTax records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  JobTax records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<JobTax>> JobTaxTaxTypeFKs (string sqlFilter = "")
    {
      List<JobTax> jobtaxs = await DTO.JobTax_X("SELECT * FROM tbJobTax WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return jobtaxs;
    }
    #endif

    /// <summary>
    /// Get  Children Records  TaxPaymentExpected via TaxPaymentExpected.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbTaxPaymentExpected table and use column TaxPaymentExpected.TaxTypeFK to get the specific
    ///  TaxPaymentExpected records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  TaxPaymentExpected records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<TaxPaymentExpected>> TaxPaymentExpectedTaxTypeFKs (string sqlFilter = "")
    {
      List<TaxPaymentExpected> taxpaymentexpecteds = await DTO.TaxPaymentExpected_X("SELECT * FROM tbTaxPaymentExpected WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return taxpaymentexpecteds;
    }
    #endif

    /// <summary>
    /// Get  Children Records  TaxPaymentFromAudit via TaxPaymentFromAudit.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbTaxPaymentFromAudit table and use column TaxPaymentFromAudit.TaxTypeFK to get the specific
    ///  TaxPaymentFromAudit records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  TaxPaymentFromAudit records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<TaxPaymentFromAudit>> TaxPaymentFromAuditTaxTypeFKs (string sqlFilter = "")
    {
      List<TaxPaymentFromAudit> taxpaymentfromaudits = await DTO.TaxPaymentFromAudit_X("SELECT * FROM tbTaxPaymentFromAudit WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return taxpaymentfromaudits;
    }
    #endif

    /// <summary>
    /// Get  Children Records  TaxPaymentTrendAnnual via TaxPaymentTrendAnnual.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbTaxPaymentTrendAnnual table and use column TaxPaymentTrendAnnual.TaxTypeFK to get the specific
    ///  TaxPaymentTrendAnnual records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  TaxPaymentTrendAnnual records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnualTaxTypeFKs (string sqlFilter = "")
    {
      List<TaxPaymentTrendAnnual> taxpaymenttrendannuals = await DTO.TaxPaymentTrendAnnual_X("SELECT * FROM tbTaxPaymentTrendAnnual WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return taxpaymenttrendannuals;
    }
    #endif

    /// <summary>
    /// Get  Children Records  TaxPaymentTrendMonthly via TaxPaymentTrendMonthly.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbTaxPaymentTrendMonthly table and use column TaxPaymentTrendMonthly.TaxTypeFK to get the specific
    ///  TaxPaymentTrendMonthly records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  TaxPaymentTrendMonthly records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthlyTaxTypeFKs (string sqlFilter = "")
    {
      List<TaxPaymentTrendMonthly> taxpaymenttrendmonthlys = await DTO.TaxPaymentTrendMonthly_X("SELECT * FROM tbTaxPaymentTrendMonthly WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return taxpaymenttrendmonthlys;
    }
    #endif

    /// <summary>
    /// Get  Children Records  TaxRate via TaxRate.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbTaxRate table and use column TaxRate.TaxTypeFK to get the specific
    ///  TaxRate records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  TaxRate records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<TaxRate>> TaxRateTaxTypeFKs (string sqlFilter = "")
    {
      List<TaxRate> taxrates = await DTO.TaxRate_X("SELECT * FROM tbTaxRate WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return taxrates;
    }
    #endif

    /// <summary>
    /// Get  Children Records  TaxRemittanceAccount via TaxRemittanceAccount.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbTaxRemittanceAccount table and use column TaxRemittanceAccount.TaxTypeFK to get the specific
    ///  TaxRemittanceAccount records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  TaxRemittanceAccount records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<TaxRemittanceAccount>> TaxRemittanceAccountTaxTypeFKs (string sqlFilter = "")
    {
      List<TaxRemittanceAccount> taxremittanceaccounts = await DTO.TaxRemittanceAccount_X("SELECT * FROM tbTaxRemittanceAccount WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return taxremittanceaccounts;
    }
    #endif

    /// <summary>
    /// Get  Children Records  UserTaxAuthority via UserTaxAuthority.TaxTypeFK.
    /// </summary>
    ///
    /// <remarks>
    /// Look in the dbo.tbUserTaxAuthority table and use column UserTaxAuthority.TaxTypeFK to get the specific
    ///  UserTaxAuthority records that this TaxType has .
    /// </remarks>
    ///
    /// <returns>
    /// A list of  UserTaxAuthority records that belong to this TaxType record.
    /// </returns>
    #if REPEAT // built in TaxType.Mapped.cs
    public virtual async Task<ICollection<UserTaxAuthority>> UserTaxAuthorityTaxTypeFKs (string sqlFilter = "")
    {
      List<UserTaxAuthority> usertaxauthoritys = await DTO.UserTaxAuthority_X("SELECT * FROM tbUserTaxAuthority WHERE TaxTypeFK=" + this.EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
      return usertaxauthoritys;
    }
    #endif

#endregion

#region Foreign Keys
    /// <summary>
    /// dbo.tbTaxType (PaymentFrequencyFK) via InverseProperty TaxTypePaymentFrequencyFKs des dbo.tbFrequency (EntryID).
    /// </summary>
    #if REPEAT // built in TaxType.Mapped.cs
    [ForeignKey("PaymentFrequencyFK")]
    [InverseProperty("TaxTypePaymentFrequencyFKs")]
    public virtual Frequency FrequencyPaymentFrequencyFK
    {
      get
      {
        return this.PaymentFrequencyFK < 1 ? null : this._FrequencyPaymentFrequencyFK ?? (this._FrequencyPaymentFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + this.PaymentFrequencyFK.ToString()).FirstOrDefault());
      }
    }
    #endif

    /// <summary>
    /// dbo.tbTaxType (AccountChartFK) via InverseProperty TaxTypeAccountChartFKs des dbo.tbGLChart (EntryID).
    /// </summary>
    #if REPEAT // built in TaxType.Mapped.cs
    [ForeignKey("AccountChartFK")]
    [InverseProperty("TaxTypeAccountChartFKs")]
    public virtual GLChart GLChartAccountChartFK
    {
      get
      {
        return !this.AccountChartFK.HasValue ? null : this._GLChartAccountChartFK ?? (this._GLChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID=" + this.AccountChartFK.ToString()).FirstOrDefault());
      }
    }
    #endif
#endregion

#region Private Variables
    private static string _solbenoSites = "SysMstAdmin";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _TaxTypeName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _PaymentFrequencyFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsPaidByCorporate;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsPaidByNoncorporate;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsPaidToState;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AccountChartFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsPaidToLocal;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsPaidToFederal;

    #if REPEAT // built in TaxType.Mapped.cs
    private Frequency _FrequencyPaymentFrequencyFK;
    #endif

    #if REPEAT // built in TaxType.Mapped.cs
    private GLChart _GLChartAccountChartFK;
    #endif

#endregion
  }
}
