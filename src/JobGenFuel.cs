/*
 * Maps one row of dbo.tbJobGenFuel, turns it into query-string style text, loads its parent
 * records on demand, and builds the T-SQL calls for paging and row-by-row navigation. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters and edit its text. With
 * withParents set, those methods read the parent properties, which may run lookups. Each parent
 * getter queries once and caches the record in a private field. The static command builders share
 * one static procedure name, so setting SysDataSP affects every later call in the process.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.Data.OleDb;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  #region Model
  [Table("tbJobGenFuel", Schema = "dbo")]
  public partial class JobGenFuel
  {
    public JobGenFuel()
    {
    }
 
  	/// <summary>
  	/// Uses the runtime type, so a derived class reports its own name.
  	/// </summary>
  	public string _ModelName { get { return GetType().Name; } }
  	public string _TableName { get { return "tbJobGenFuel"; } }
  	/// <summary>
  	/// The extra _Row column numbers the rows from 1 in EntryID order.
  	/// </summary>
  	public string _SelectSQL { get { return "SELECT *, [_Row] = ROW_NUMBER() over (order by EntryID) FROM dbo.tbJobGenFuel"; } }

    public override string ToString()
    {
      // Drops the zero id that unsaved records (EntryID below 1) render, then removes every '?',
      // including any inside Reference or Notes. For example, "?EntryID=0&JobFK=5&TransDate=..."
      // becomes "&JobFK=5&TransDate=...".
      return ToStringUrlParameters().Replace("&EntryID=0", "").Replace("?EntryID=0", "").Replace("?", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // Includes parents by default. The zero-id stripping must run before the renames, because
      // once EntryID becomes id the "EntryID=0" patterns no longer match. The renames are plain
      // substring replacements, so they also rewrite keys inside the embedded parent text.
      return ToStringUrlParameters(withParents).Replace("&EntryID=0", "").Replace("?EntryID=0", "").Replace("EntryID", "id").Replace("JobFK", "job_job_fk").Replace("PowerGeneratorFK", "power_generator_power_generator_fk");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // Always starts with ?EntryID= and always emits TransDate, IsDeleted and SysRowVersion.
      // Integer keys below 1, null optionals, empty strings and a zero Amount are left out. With
      // withParents, a parent key's value is that parent's own parameter string, built
      // recursively. For example, EntryID 3, JobFK 5, no other keys, Amount 0 and a null TransDate
      // give "?EntryID=3&JobFK=5&TransDate=&IsDeleted=False&SysRowVersion=0".
      return ""
        + "?EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString()) + ""
        + (JobFK < 1 ? "" : withParents ? "&JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "" : "&JobFK=" + JobFK.ToString())
        + (PowerGeneratorFK < 1 ? "" : withParents ? "&PowerGeneratorFK=" + PowerGeneratorPowerGeneratorFK.ToStringUrlParameters(withParents) + "" : "&PowerGeneratorFK=" + PowerGeneratorFK.ToString())
        + (AddressLocationFK < 1 ? "" : withParents ? "&AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "" : "&AddressLocationFK=" + AddressLocationFK.ToString())
        + (!UsageReading.HasValue ? "" : "&UsageReading=" + UsageReading.ToString() + "")
        + (ServiceProviderFK < 1 ? "" : withParents ? "&ServiceProviderFK=" + CustomerServiceProviderFK.ToStringUrlParameters(withParents) + "" : "&ServiceProviderFK=" + ServiceProviderFK.ToString())
        + (Amount == 0 ? "" : "&Amount=" + Amount.ToString() + "")
        + (!CurrencyFK.HasValue ? "" : withParents ? "&CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "" : "&CurrencyFK=" + CurrencyFK.ToString())
        + "&TransDate=" + TransDate.ToString() + ""
        + (string.IsNullOrEmpty(Reference) ? "" : "&Reference=" + Reference + "")
        + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
        + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
        + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
        + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
        + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
        + "&IsDeleted=" + IsDeleted.ToString() + ""
        + "&SysRowVersion=" + SysRowVersion.ToString() + ""
        + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
        + (!CostAllocation.HasValue ? "" : withParents ? "&CostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "" : "&CostAllocation=" + CostAllocation.ToString() + "")
        + (!ItemCount.HasValue ? "" : "&ItemCount=" + ItemCount.ToString() + "")
        + "";
    }

    public string ToStringUrl()
    {
      // Removes every '?' and '&', so the pairs run together, for example "EntryID=3JobFK=5...".
      return ToStringUrlParameters().Replace("?", "").Replace("&", "");
    }

  	// Parents
    #region Parent/Child Methods

    private Job _JobJobFK;
    /// <summary>
    /// Like _JobJobFK, these caches are filled by the first getter call that finds a record and are
    /// reused afterwards, even if the key property changes. A lookup that returns null is repeated
    /// on every read.
    /// </summary>
    private PowerGenerator _PowerGeneratorPowerGeneratorFK;
    private AddressLocation _AddressLocationAddressLocationFK;
    private Customer _CustomerServiceProviderFK;
    private Currency _CurrencyCurrencyFK;
    /// <summary>
    /// A second Job cache, kept apart from _JobJobFK because CostAllocation is a separate key into
    /// tbJob.
    /// </summary>
    private Job _JobCostAllocation;

    /// <summary>
    /// Returns null without querying when JobFK is below 1. Otherwise it selects the tbJob row with
    /// that EntryID through DTO.Job_X and keeps the first result, or null if there is none. The
    /// attributes pair this key with the JobGenFuelJobFKs collection on Job.
    /// </summary>
    [ForeignKey("JobFK")]
    [InverseProperty("JobGenFuelJobFKs")]
    public virtual Job JobJobFK { get { return JobFK < 1 ? null : _JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault()); } }
    [ForeignKey("PowerGeneratorFK")]
    [InverseProperty("JobGenFuelPowerGeneratorFKs")]
    public virtual PowerGenerator PowerGeneratorPowerGeneratorFK { get { return PowerGeneratorFK < 1 ? null : _PowerGeneratorPowerGeneratorFK ?? (_PowerGeneratorPowerGeneratorFK = DTO.PowerGenerator_X("SELECT * FROM tbPowerGenerator WHERE EntryID=" + PowerGeneratorFK.ToString()).FirstOrDefault()); } }
    [ForeignKey("AddressLocationFK")]
    [InverseProperty("JobGenFuelAddressLocationFKs")]
    public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault()); } }
    [ForeignKey("ServiceProviderFK")]
    [InverseProperty("JobGenFuelServiceProviderFKs")]
    public virtual Customer CustomerServiceProviderFK { get { return ServiceProviderFK < 1 ? null : _CustomerServiceProviderFK ?? (_CustomerServiceProviderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ServiceProviderFK.ToString()).FirstOrDefault()); } }
    /// <summary>
    /// CurrencyFK is nullable, so only null skips the query; a value of 0 still queries EntryID=0.
    /// </summary>
    [ForeignKey("CurrencyFK")]
    [InverseProperty("JobGenFuelCurrencyFKs")]
    public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()); } }
    /// <summary>
    /// Same nullable rule as CurrencyCurrencyFK, looking up tbJob by CostAllocation.
    /// </summary>
    [ForeignKey("CostAllocation")]
    [InverseProperty("JobGenFuelCostAllocations")]
    public virtual Job JobCostAllocation { get { return CostAllocation == null ? null : _JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation.ToString()).FirstOrDefault()); } }

    #endregion

		// Data Transfer Object (Model/Value conversion) Methods
    private static String SQL_M2V = "fenrotoJobGenFuel_M2V";
    /// <summary>
    /// Static, so one assignment changes the procedure used by ALL and every Row method for all
    /// callers. It is separate from JobGenFuel_Search.SysDataSP.
    /// </summary>
    public static string SysDataSP { private get { return SQL_M2V; } set { SQL_M2V = value; } }
    // A.1. ALL(search, pageNo, pageSize)
    public static string ALL(string search = "", Int32 pageNo = 1, Int32 pageSize = 25)
    {
      // Page numbers are written with the invariant culture and default to page 1 of 25 rows. The
      // N prefix is placed directly before whatever valNull returns for the search text.
      // UserEntryID and SessionID come from the session, each defaulting to "0".
      return ""
        + "DECLARE	@return_value int "
        + "EXEC @return_value = [dbo].[" + SysDataSP + "] "
        + "@Oper = N'ALL', "
        + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
        + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
        + "@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
        + "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
        + "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
        + "";
    }

    // A.2. ROW_First(search)
    public static string RowFirst(int id, string search = "")
    {
      // The four Row builders send the same parameters and differ only in @Oper. The id is sent as
      // @EntryID, and search is passed the same way as in ALL.
      return ""
        + "DECLARE	@return_value int "
        + "EXEC @return_value = [dbo].[" + SysDataSP + "] "
        + "@Oper = N'ROW_First', "
        + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
        + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
        + "@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
        + "@EntryID = " + id.ToString(CultureInfo.InvariantCulture)
        + "";
    }

    // A.3. ROW_Last(search)
    public static string RowLast(int id, string search = "")
    {
      return ""
        + "DECLARE	@return_value int "
        + "EXEC @return_value = [dbo].[" + SysDataSP + "] "
        + "@Oper = N'ROW_Last', "
        + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
        + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
        + "@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
        + "@EntryID = " + id.ToString(CultureInfo.InvariantCulture)
        + "";
    }

    // A.4. ROW_Previous(search)
    public static string RowPrevious(int id, string search = "")
    {
      // Same as RowFirst, with @Oper set to ROW_Previous.
      return ""
        + "DECLARE	@return_value int "
        + "EXEC @return_value = [dbo].[" + SysDataSP + "] "
        + "@Oper = N'ROW_Previous', "
        + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
        + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
        + "@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
        + "@EntryID = " + id.ToString(CultureInfo.InvariantCulture)
        + "";
    }

    // A.5. ROW_Next(search)
    public static string RowNext(int id, string search = "")
    {
      return ""
        + "DECLARE	@return_value int "
        + "EXEC @return_value = [dbo].[" + SysDataSP + "] "
        + "@Oper = N'ROW_Next', "
        + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
        + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
        + "@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
        + "@EntryID = " + id.ToString(CultureInfo.InvariantCulture)
        + "";
    }
    /// <summary>
    /// A non-nullable key: 0 means no location, which skips both the URL entry and the lookup.
    /// </summary>
    public int AddressLocationFK { get; set; }
    /// <summary>
    /// A zero Amount is left out of the parameter string.
    /// </summary>
    public decimal Amount { get; set; }
    public int? CostAllocation { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int? CurrencyFK { get; set; }
    /// <summary>
    /// Values below 1 are rendered as 0 and then stripped by ToString and ToStringJson.
    /// </summary>
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public int? ItemCount { get; set; }
    public int JobFK { get; set; }
    public string Notes { get; set; }
    public int PowerGeneratorFK { get; set; }
    public string Reference { get; set; }
    public int ServiceProviderFK { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    /// <summary>
    /// Nullable, yet always emitted; a null date gives an empty TransDate value.
    /// </summary>
    public DateTime? TransDate { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public decimal? UsageReading { get; set; }
  }
  #endregion
}
