/*
 * Maps one fee row of tbInspectionTypeFees and builds the SQL text used to read it and its
 * neighbours. Row columns are plain properties, while five getters load the referenced inspection
 * type, currency, frequency, revenue and posting chart rows through DTO queries on first read and
 * keep them in private fields. ToStringUrlParameters is the single serializer; ToString,
 * ToStringJson and ToStringUrl only rewrite its output by character substitution. The static ALL
 * and Row* builders all call one stored procedure, passing the session user and session id first.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  [Table("tbInspectionTypeFees", Schema = "dbo")]
  public class InspectionTypeFees
  {
    public int EntryID { get; set; }
    public int InspectionTypeFK { get; set; }
    public decimal InspectionFee { get; set; }
    public int? CurrencyFK { get; set; }
    public int FeeFrequencyFK { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int RevenueFK { get; set; }
    public int? PostingChartFK { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public bool IsDeleted { get; set; }
    public long SysRowVersion { get; set; }
    public string SysRef { get; set; }

    /// <summary>
    /// Caches for the navigation getters; each stays null until its getter is read with a key set,
    /// and nothing here clears it when the key property is changed later.
    /// </summary>
    private InspectionType _inspectionTypeInspectionTypeFK;
    private Currency _currencyCurrencyFK;
    private Frequency _frequencyFeeFrequencyFK;
    private Revenue _revenueRevenueFK;
    private PostingChart _postingChartPostingChartFK;

    /// <summary>
    /// Procedure name shared by ALL and the Row* builders, whose first argument selects the
    /// 'tbInspectionTypeFees.Search' action.
    /// </summary>
    private static string SysDataSP = "tbInspectionTypeFees";

    public string _ModelName { get { return "InspectionTypeFees"; } }
    public string _TableName { get { return "tbInspectionTypeFees"; } }
    public string _SelectSQL { get { return "SELECT TOP 1 * FROM viInspectionTypeFees"; } }
    /// <summary>The query of the row with this EntryID (CRUD.DiscountType-InspectionTypeFees.cs).</summary>
    public static string ByPK(int id)
    {
        // Invariant culture keeps the number's text independent of the thread culture, so id 42
        // yields "... WHERE EntryID = 42".
        return "SELECT * FROM viInspectionTypeFees WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public override string ToString()
    {
      // Uses the flat form without parents; every '&' is removed and no closing quote is added, so
      // EntryID 5 gives text beginning "{EntryID:'5StartDate:'".
      return ToStringUrlParameters().Replace("?", "{").Replace("=", ":'").Replace("&", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // Parents are embedded before the replacements run, so their own '?' and '=' markers are
      // rewritten too and each parent turns into a nested '{' group under its 'FK\Name' key.
      return ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", ":'").Replace("FKName", @"'FK\Name'").Replace("'true'", "true").Replace("'false'", "false");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // A field is written as "Name=value&" only when set: int keys below 1, a zero fee, null
      // nullables and an empty SysRef are skipped, while StartDate, IsDeleted and SysRowVersion
      // are always written. The dates, the fee and the flag use current-culture default
      // formatting. With withParents, a set key is replaced by its parent's serialization, which
      // runs the getter's query on first use and passes withParents on, so grandparents are nested
      // too. Example: EntryID 7, fee 12.5, rest default gives
      // "?EntryID=7&InspectionFee=12.5&StartDate=…&IsDeleted=False&SysRowVersion=0&".
      return ""
      + "?"
        + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
        + (InspectionTypeFK < 1 ? "" : withParents ? "InspectionTypeFKName=" + InspectionTypeInspectionTypeFK.ToStringUrlParameters(withParents) + "&" : "InspectionTypeFK=" + InspectionTypeFK.ToString() + "&")
        + (InspectionFee == 0 ? "" : "InspectionFee=" + InspectionFee.ToString() + "&")
        + (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyFKName=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
        + (FeeFrequencyFK < 1 ? "" : withParents ? "FeeFrequencyFKName=" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + "&" : "FeeFrequencyFK=" + FeeFrequencyFK.ToString() + "&")
        + "StartDate=" + StartDate + "&"
        + (!EndDate.HasValue ? "" : "EndDate=" + EndDate + "&")
        + (RevenueFK < 1 ? "" : withParents ? "RevenueFKName=" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "&" : "RevenueFK=" + RevenueFK.ToString() + "&")
        + (!PostingChartFK.HasValue ? "" : withParents ? "PostingChartFKName=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&")
        + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
        + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
        + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
        + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
        + "IsDeleted=" + IsDeleted + "&"
        + "SysRowVersion=" + SysRowVersion.ToString() + "&"
        + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
        + ""
      + "";

    }

    public string ToStringUrl()
    {
      // Drops the '?' and every '&', so pairs run together, e.g.
      // "EntryID=7InspectionFee=12.5StartDate=…".
      return ToStringUrlParameters().Replace("?", "").Replace("&", "");
    }

    [InverseProperty("InspectionTypeFeesInspectionTypeFKs")]
    [ForeignKey("InspectionTypeFK")]
    public virtual InspectionType InspectionTypeInspectionTypeFK
    {
      // A key below 1 returns null without a query; otherwise the first matching row is fetched
      // once and cached. When no row matches, FirstOrDefault leaves the cache null, so the next
      // read queries again.
      get
      {
        if (InspectionTypeFK < 1)
          return null;
        if (_inspectionTypeInspectionTypeFK == null)
          _inspectionTypeInspectionTypeFK = DTO.InspectionType_X("SELECT * FROM tbInspectionType WHERE EntryID = " + InspectionTypeFK.ToString()).FirstOrDefault();
        return _inspectionTypeInspectionTypeFK;
      }
    }

    [InverseProperty("InspectionTypeFeesCurrencyFKs")]
    [ForeignKey("CurrencyFK")]
    public virtual Currency CurrencyCurrencyFK
    {
      // Only a null key short-circuits here; a stored 0 or negative CurrencyFK still runs the
      // query.
      get
      {
        if (!CurrencyFK.HasValue)
          return null;
        if (_currencyCurrencyFK == null)
          _currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault();
        return _currencyCurrencyFK;
      }
    }

    [ForeignKey("FeeFrequencyFK")]
    [InverseProperty("InspectionTypeFeesFeeFrequencyFKs")]
    public virtual Frequency FrequencyFeeFrequencyFK
    {
      // Same load-once pattern as the inspection type getter, guarded by FeeFrequencyFK below 1.
      get
      {
        if (FeeFrequencyFK < 1)
          return null;
        if (_frequencyFeeFrequencyFK == null)
          _frequencyFeeFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FeeFrequencyFK.ToString()).FirstOrDefault();
        return _frequencyFeeFrequencyFK;
      }
    }

    [InverseProperty("InspectionTypeFeesRevenueFKs")]
    [ForeignKey("RevenueFK")]
    public virtual Revenue RevenueRevenueFK
    {
      get
      {
        // Required key, so a value below 1 is treated as unset.
        if (RevenueFK < 1)
          return null;
        if (_revenueRevenueFK == null)
          _revenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + RevenueFK.ToString()).FirstOrDefault();
        return _revenueRevenueFK;
      }
    }

    [ForeignKey("PostingChartFK")]
    [InverseProperty("InspectionTypeFeesPostingChartFKs")]
    public virtual PostingChart PostingChartPostingChartFK
    {
      get
      {
        // Like the currency getter, only null skips the query.
        if (!PostingChartFK.HasValue)
          return null;
        if (_postingChartPostingChartFK == null)
          _postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault();
        return _postingChartPostingChartFK;
      }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Produces "EXEC tbInspectionTypeFees 'tbInspectionTypeFees.Search', <user>, <session>,
      // @Search = …, @PageNo = 1, @PageSize = 25" with the defaults. A missing user or session
      // value falls back to "0", and the page numbers use invariant culture.
      return @"EXEC " + SysDataSP + @" 'tbInspectionTypeFees.Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + @", @Search = " + Utils.valNull(search)
        + @", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
        + @", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      // Same prefix and search as ALL, but a named row parameter carrying id replaces the paging
      // pair; RowLast, RowPrevious and RowNext differ only in that parameter name.
      return @"EXEC " + SysDataSP + @" 'tbInspectionTypeFees.Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + @", @Search = " + Utils.valNull(search)
        + @", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return @"EXEC " + SysDataSP + @" 'tbInspectionTypeFees.Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + @", @Search = " + Utils.valNull(search)
        + @", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return @"EXEC " + SysDataSP + @" 'tbInspectionTypeFees.Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + @", @Search = " + Utils.valNull(search)
        + @", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      // Keep the search text identical to the one used for the list, because the procedure
      // receives it with every step.
      return @"EXEC " + SysDataSP + @" 'tbInspectionTypeFees.Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + @", @Search = " + Utils.valNull(search)
        + @", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
    }
  }
}
