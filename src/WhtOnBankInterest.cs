/*
 * Maps one tbWhtOnBankInterest row, which ties a WHT deduction, a bank, an optional customer bank
 * account and an investment type to an investment amount and the withholding deducted. It turns
 * that row into SQL text and string renderings. ToStringUrlParameters is the one serializer, and
 * ToString, ToStringJson and ToStringUrl post-process its output. With parents requested, it
 * follows four lazily cached parent properties that load rows through DTO. The static ALL and Row
 * builders only return SQL strings over the shared static SysDataSP, which must be set before use,
 * combined with two session values read through Utils.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Class representing WhtOnBankInterest db Model.
  /// </summary>
  [System.ComponentModel.DataAnnotations.Schema.Table("tbWhtOnBankInterest", Schema = "dbo")]
  public partial class WhtOnBankInterest {
      // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
      public enum Field
      {
          EntryID,
          WhtDeductionFK,
          BankFK,
          CustomerBankAccountFK,
          InvestmentTypeFK,
          InvestmentAmount,
          WhtDeducted,
          CreatedBy,
          CreatedOn,
          UpdatedBy,
          UpdatedOn,
          IsDeleted,
          SysRowVersion,
          SysRef
      }

    // PK
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __entryID;
    
    // FKs
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __whtDeductionFK;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __bankFK;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? __customerBankAccountFK;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int __investmentTypeFK;
    
    // Fields
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal __investmentAmount;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal __whtDeducted;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _createdBy;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.DateTime? _createdOn;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _updatedBy;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.DateTime? _updatedOn;
    
    // SysColumns
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool __isDeleted;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    long __sysRowVersion;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string __sysRef;
    
    static string _sysDataSP = "";

    /// <summary>
    /// Get name of Model
    /// </summary>
    /// <return>string</return>
    public string _ModelName {
      get { return "WhtOnBankInterest"; }
    }
    
    /// <summary>
    /// Get name of db Table associated with the Model
    /// </summary>
    /// <return>string</return>
    public string _TableName {
      // Literal table name that must match the Table attribute on the class.
      get { return "tbWhtOnBankInterest"; }
    }
    
    /// <summary>
    /// Get SQL of Q , list some fields as User Presentation
    /// </summary>
    /// <return>string</return>
    public string _SelectSQL {
      // List query over wht_on_bank_interest, at most 25 rows, with each key replaced by its
      // target's sys_ref. All joins are LEFT OUTER, so a missing parent gives null display values
      // instead of dropping the row. WhtRate_ is joined on wht_deducted equal to wht_amount, but
      // none of its columns are selected, so it only changes the result by repeating a row when
      // several rates carry that amount. Timestamps use CONVERT style 113, and the two user
      // columns resolve through separate aliases of client.
      get { return "SELECT TOP 25 CONVERT(nvarchar(28), wht_on_bank_interest.created_on, 113) AS CreatedOn_, business_application_default_user.sys_ref AS CreatedBy_, CONVERT(nvarchar(28), wht_on_bank_interest.updated_on, 113) AS UpdatedOn_, business_application_default_user_c.sys_ref AS UpdatedBy_, wht_on_bank_interest.entry_id, [BankFK].sys_ref AS BankFK_, [CustomerBankAccountFK].sys_ref AS CustomerBankAccountFK_, [InvestmentTypeFK].sys_ref AS InvestmentTypeFK_, [WhtDeductionFK].sys_ref AS WhtDeductionFK_, wht_on_bank_interest.investment_amount, wht_on_bank_interest.wht_deducted FROM wht_on_bank_interest LEFT OUTER JOIN bank AS [BankFK] ON wht_on_bank_interest.bank_fk = [BankFK].entry_id LEFT OUTER JOIN WhtRate_ WhtRate ON wht_on_bank_interest.wht_deducted = WhtRate.wht_amount LEFT OUTER JOIN customer_bank_account AS [CustomerBankAccountFK] ON wht_on_bank_interest.customer_bank_account_fk = [CustomerBankAccountFK].entry_id LEFT OUTER JOIN investment_type AS [InvestmentTypeFK] ON wht_on_bank_interest.investment_type_fk = [InvestmentTypeFK].entry_id LEFT OUTER JOIN wht_deduction AS [WhtDeductionFK] ON wht_on_bank_interest.wht_deduction_fk = [WhtDeductionFK].entry_id LEFT OUTER JOIN client AS business_application_default_user ON wht_on_bank_interest.created_by = business_application_default_user.entry_id LEFT OUTER JOIN client AS business_application_default_user_c ON wht_on_bank_interest.updated_by = business_application_default_user_c.entry_id "; }
    }
    
    /// <summary>
    /// Return json equivalent of the current object.
    /// </summary>
    /// <return>string</return>
    public override string ToString()
    {
      // Turns the serializer output into single-quote form, collapses doubled backslashes and
      // removes ",null" fragments. An unsaved row keeps its leading 'EntryID':null because no
      // comma precedes it.
      return ToStringUrlParameters(false).Replace(@"""", "'").Replace(@"\\", @"\").Replace(",null", "");
    }

    /// <summary>
    /// Return json equivalent of the current object with parents expanded.
    /// </summary>
    /// <param name="withParents">bool</param>
    /// <return>string</return>
    public string ToStringJson(bool withParents = true)
    {
      // Expands parents by default, lowercases True and False so "IsDeleted":"False" becomes
      // 'IsDeleted':'false', and strips tabs.
      return ToStringUrlParameters(withParents).Replace(@"""", "'").Replace(@"\\", @"\").Replace("True", "true").Replace("False", "false").Replace("\t", "");
    }

	/// <summary>
	/// Return json equivalent of the current object.
	/// </summary>
	/// <return>string</return>
	public string ToStringUrlParameters(bool withParents = false)
	{
      
      // EntryID is written as null below 1. WhtDeductionFK, BankFK and InvestmentTypeFK are left
      // out below 1, but CustomerBankAccountFK is left out only when it has no value, so a stored
      // 0 is still written. With withParents, each present key is replaced by the parent's
      // serialization, which runs the lazy queries. InvestmentAmount and WhtDeducted are left out
      // when exactly zero. Otherwise they are written with decimal.ToString() in the current
      // culture, so 1500.50 appears as "InvestmentAmount":1500.50 under a dot-decimal culture.
      return 
        "{" + 
        "\"EntryID\":" + (EntryID < 1 ? "null" : EntryID.ToString() + "") + 
        (WhtDeductionFK < 1 ? "" : (!withParents ? ",\"WhtDeductionFK\":" + WhtDeductionFK.ToString() + "" : ",\"WhtDeductionWhtDeductionFK\":" + WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents) + "")) +
        (BankFK < 1 ? "" : (!withParents ? ",\"BankFK\":" + BankFK.ToString() + "" : ",\"BankBankFK\":" + BankBankFK.ToStringUrlParameters(withParents) + "")) +
        (!CustomerBankAccountFK.HasValue ? "" : (!withParents ? ",\"CustomerBankAccountFK\":" + CustomerBankAccountFK.ToString() + "" : ",\"CustomerBankAccountCustomerBankAccountFK\":" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "")) +
        (InvestmentTypeFK < 1 ? "" : (!withParents ? ",\"InvestmentTypeFK\":" + InvestmentTypeFK.ToString() + "" : ",\"InvestmentTypeInvestmentTypeFK\":" + InvestmentTypeInvestmentTypeFK.ToStringUrlParameters(withParents) + "")) +
        (InvestmentAmount == 0 ? "" : ",\"InvestmentAmount\":" + InvestmentAmount.ToString() + "") + 
        (WhtDeducted == 0 ? "" : ",\"WhtDeducted\":" + WhtDeducted.ToString() + "") + 
        (!CreatedBy.HasValue ? "" : ",\"CreatedBy\":" + CreatedBy.ToString() + "") + 
        (!CreatedOn.HasValue ? "" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"") + 
        (!UpdatedBy.HasValue ? "" : ",\"UpdatedBy\":" + UpdatedBy.ToString() + "") + 
        (!UpdatedOn.HasValue ? "" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"") + 
        ",\"IsDeleted\":\"" + IsDeleted.ToString() + "\"" + 
        ",\"SysRowVersion\":" + SysRowVersion.ToString() + "" +
        (string.IsNullOrEmpty(SysRef) ? "" : ",\"SysRef\":\"" + SysRef + "\"") + "}"; 
	}

	/// <summary>
	/// Return url parameter equivalent of the current object.
	/// </summary>
	/// <return>string</return>
	public string ToStringUrl() { 
	  // Drops double quotes and the closing brace but leaves the opening brace, so
	  // {"EntryID":4,"BankFK":2,...} becomes {EntryID:4,BankFK:2,...
	  return ToStringUrlParameters(false).Replace("\"", "").Replace("}", "").Replace(",null", "");
	}

    /// <summary>
    /// Get instance of parent WhtDeduction with an FK relationship to this instance.
    /// </summary>
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WhtDeductionFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtOnBankInterestWhtDeductionFKs")]
    public virtual WhtDeduction WhtDeductionWhtDeductionFK {
      get {
        // A key below 1 means no deduction, so null is returned without a query.
        if (WhtDeductionFK < 1) return null;
		if (_whtDeductionWhtDeductionFK != null) return _whtDeductionWhtDeductionFK;
        // Loads once and caches the result. FirstOrDefault gives null when no row matches, and
        // since null is not stored, the query repeats on the next get. A cached instance is kept
        // even if WhtDeductionFK changes afterwards.
        return _whtDeductionWhtDeductionFK = DTO.WhtDeduction_X("SELECT TOP 1 * FROM WhtDeduction WHERE WhtDeduction.EntryID = " + WhtDeductionFK.ToString()).FirstOrDefault(); 
      }
    }
    WhtDeduction _whtDeductionWhtDeductionFK;

    /// <summary>
    /// Get instance of parent Bank with an FK relationship to this instance.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtOnBankInterestBankFKs")]
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("BankFK")]
    public virtual Bank BankBankFK {
      // Same lookup-and-cache pattern, keyed by BankFK and reading Bank.
      get {
        if (BankFK < 1) return null;
		if (_bankBankFK != null) return _bankBankFK;
        return _bankBankFK = DTO.Bank_X("SELECT TOP 1 * FROM Bank WHERE Bank.EntryID = " + BankFK.ToString()).FirstOrDefault(); 
      }
    }
    Bank _bankBankFK;

    /// <summary>
    /// Get instance of parent CustomerBankAccount with an FK relationship to this instance.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtOnBankInterestCustomerBankAccountFKs")]
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerBankAccountFK")]
    public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK {
      get {
        // Only a null key returns early here; any set value, including 0, goes on to the query.
        if (!CustomerBankAccountFK.HasValue) return null;
		if (_customerBankAccountCustomerBankAccountFK != null) return _customerBankAccountCustomerBankAccountFK;
        return _customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT TOP 1 * FROM CustomerBankAccount WHERE CustomerBankAccount.EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault(); 
      }
    }
    CustomerBankAccount _customerBankAccountCustomerBankAccountFK;

    /// <summary>
    /// Get instance of parent InvestmentType with an FK relationship to this instance.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WhtOnBankInterestInvestmentTypeFKs")]
	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("InvestmentTypeFK")]
    public virtual InvestmentType InvestmentTypeInvestmentTypeFK {
      // Same lookup-and-cache pattern, keyed by InvestmentTypeFK and reading InvestmentType.
      get {
        if (InvestmentTypeFK < 1) return null;
		if (_investmentTypeInvestmentTypeFK != null) return _investmentTypeInvestmentTypeFK;
        return _investmentTypeInvestmentTypeFK = DTO.InvestmentType_X("SELECT TOP 1 * FROM InvestmentType WHERE InvestmentType.EntryID = " + InvestmentTypeFK.ToString()).FirstOrDefault(); 
      }
    }
    InvestmentType _investmentTypeInvestmentTypeFK;

    /// <summary>
    /// List returning an SQL query for listing WhtOnBankInterest.
    /// </summary>
    /// <param name="search">string</param>
    /// <param name="pageNo">int</param>
    /// <param name="pageSize">int</param>
    /// <return>string</return>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
      // Paging is 1-based over the shared static SysDataSP: the offset is (pageNo - 1) * pageSize,
      // so pageNo 2 with pageSize 25 gives LIMIT 25,25. The WHERE clause begins with the two
      // session values on either side of "=", each read with "1" as second argument, followed by
      // the search text run through Utils.valNull.
      return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " LIMIT " + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
	}

  /// <summary>
  /// Get first WhtOnBankInterest.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowFirst(int id, string search = "")
  {
    // Rows from EntryID id upward with id included, so id 5 matches 5, 6, 7 and so on, with no
    // ordering in the text.
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID >= " + id.ToString(CultureInfo.InvariantCulture);
  }
 
  /// <summary>
  /// Get last WhtOnBankInterest.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowLast(int id, string search = "")
  {
    // Rows from id downward, id included.
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID <= " + id.ToString(CultureInfo.InvariantCulture);
  }
 
  /// <summary>
  /// Get previous WhtOnBankInterest.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowPrevious(int id, string search = "")
  {
    // Strictly below id, so the nearest previous row is the largest EntryID returned.
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID < " + id.ToString(CultureInfo.InvariantCulture);
  }
 
  /// <summary>
  /// Get next WhtOnBankInterest.
  /// </summary>
  /// <param name="id">int</param>
  /// <param name="search">search</param>
  /// <return>string</return>
  public static string RowNext(int id, string search = "")
  {
    // Strictly above id, so the next row is the smallest EntryID returned.
    return @"SELECT * FROM " + SysDataSP + " WHERE " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " AND EntryID > " + id.ToString(CultureInfo.InvariantCulture);
  }

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int BankFK { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      /// <summary>
      /// Null means no account; this key is tested with HasValue instead of the below-1 check used
      /// for the other keys.
      /// </summary>
      public int? CustomerBankAccountFK { get; set; }
      public int EntryID { get; set; }
      /// <summary>
      /// Left out of the serialized form when exactly 0.
      /// </summary>
      public decimal InvestmentAmount { get; set; }
      public int InvestmentTypeFK { get; set; }
      public bool IsDeleted { get; set; }
      public string SysRef { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      /// <summary>
      /// Left out when 0, like InvestmentAmount; it is also the value matched against WhtRate_ in
      /// _SelectSQL.
      /// </summary>
      public decimal WhtDeducted { get; set; }
      public int WhtDeductionFK { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public static string SysDataSP { get; set; }
  }
}
