using System.Linq;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbDonationRequest", Schema = "dbo")]
  public partial class DonationRequest // tbDonationRequest
  {
    #region Private Fields
    private Customer _CustomerRequestedBy;
    private DonationPurpose _DonationPurposeDonationPurposeFK;
    private Frequency _FrequencyDonationFrequency;
    private CustomerGroup _CustomerGroupTargetGroupFK;
    private Currency _CurrencyCurrencyFK;
    #endregion Private Fields

    #region Primitive Properties
    public string _ModelName { get { return "DonationRequests"; } }
    public string _TableName { get { return "tbDonationRequest"; } }
    public string _SelectSQL { get { return "SELECT * FROM tbDonationRequest"; } }
    #endregion Primitive Properties

    #region Public Methods
    public override string ToString()
    {
      return this.ToStringUrlParameters(false).Replace("<Add>", "<").Replace("<gt>", "&gt;").Replace("<PCT>", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace("<Add>", "<").Replace("<gt>", "&gt;").Replace("reqs[", "{\"").Replace("]=", "\":\"").Replace("<HEAD>", "\"}");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "" +
      (EntryID < 1 ? "" : "reqs[EntryID]=" + EntryID.ToString() + "<PCT>") +
      (RequestedBy < 1 ? "" : !withParents ? "reqs[RequestedBy]=" + RequestedBy.ToString() + "<PCT>" :
      "reqs[CustomerRequestedBy]=" + CustomerRequestedBy.ToStringUrlParameters(withParents) + "<Head>") +
      (DonationPurposeFK < 1 ? "" : withParents ? "reqs[DonationPurposeDonationPurposeFK]=" + DonationPurposeDonationPurposeFK.ToStringUrlParameters(withParents) + "<Head>" :
        "reqs[DonationPurposeFK]=" + DonationPurposeFK.ToString() + "<PCT>") +
      (TargetAmount == 0 ? "" : "reqs[TargetAmount]=" + TargetAmount.ToString() + "<PCT>") +
      (!MinAmountPerDonor.HasValue ? "" : "reqs[MinAmountPerDonor]=" + MinAmountPerDonor.ToString() + "<PCT>") +
      (!MaxAmountPerDonor.HasValue ? "" : "reqs[MaxAmountPerDonor]=" + MaxAmountPerDonor.ToString() + "<PCT>") +
      (!DonationFrequency.HasValue ? "" : withParents ? "reqs[FrequencyDonationFrequency]=" + FrequencyDonationFrequency.ToStringUrlParameters(withParents) + "<Head>" :
        "reqs[DonationFrequency]=" + DonationFrequency.ToString() + "<PCT>") +
      "reqs[CanExceedTarget]=" + CanExceedTarget.ToString() + "<PCT>" +
      "reqs[StartDate]=" + StartDate.ToString() + "<PCT>" +
      (!StopDate.HasValue ? "" : "reqs[StopDate]=" + StopDate.ToString() + "<PCT>") +
      (!TargetGroupFK.HasValue ? "" : withParents ? "reqs[CustomerGroupTargetGroupFK]=" + CustomerGroupTargetGroupFK.ToStringUrlParameters(withParents) + "<Head>" :
        "reqs[TargetGroupFK]=" + TargetGroupFK.ToString() + "<PCT>") +
      "reqs[TrackExpenditure]=" + TrackExpenditure.ToString() + "<PCT>" +
      (!CreatedBy.HasValue ? "" : "reqs[CreatedBy]=" + CreatedBy.ToString() + "<PCT>") +
      (!CreatedOn.HasValue ? "" : "reqs[CreatedOn]=" + CreatedOn.ToString() + "<PCT>") +
      (!UpdatedBy.HasValue ? "" : "reqs[UpdatedBy]=" + UpdatedBy.ToString() + "<PCT>") +
      (!UpdatedOn.HasValue ? "" : "reqs[UpdatedOn]=" + UpdatedOn.ToString() + "<PCT>") +
      "reqs[IsDeleted]=" + IsDeleted.ToString() + "<PCT>" +
      "reqs[SysRowVersion]=" + SysRowVersion.ToString() + "<PCT>" +
      (string.IsNullOrEmpty(SysRef) ? "" : "reqs[SysRef]=" + SysRef + "<PCT>") +
      (!CurrencyFK.HasValue ? "" : withParents ? "reqs[CurrencyCurrencyFK]=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "<Head>" :
        "reqs[CurrencyFK]=" + CurrencyFK.ToString() + "<PCT>") +
      "";
    }
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("reqs[", "").Replace("]=", "").Replace("<PCT>", "");
    }
    #endregion Public Methods

    #region Public Children
    #region Public Async Task<ICollection<Child>> Methods
    public virtual async Task<ICollection<Donation>> DonationDonationRequestFKs(string sqlFilter = "")
    {
      return await Task.Run(() => DTO.Donation_X("SELECT * FROM tbDonation WHERE DonationRequestFK=" + EntryID + (Utils.valTrim(sqlFilter) == "" ? "" : "&" + sqlFilter)));
    }
    public virtual async Task<ICollection<DonationRequestAttachment>> DonationRequestAttachmentDonationRequestFKs(string sqlFilter = "")
    {
      return await Task.Run(() => DTO.DonationRequestAttachment_X("SELECT * FROM tbDonationRequestAttachment WHERE DonationRequestFK=" + EntryID + (Utils.valTrim(sqlFilter) == "" ? "" : "&" + sqlFilter)));
    }

    #endregion Public Async Task<ICollection<Child>> Methods

    #region Public Methods
    #region Public Methods Check for null instances
    [ForeignKey("RequestedBy")]
    [InverseProperty("DonationRequestRequestedBys")]
    public virtual Customer CustomerRequestedBy { get { return RequestedBy >= 1 ? _CustomerRequestedBy ?? (_CustomerRequestedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + RequestedBy).FirstOrDefault()) : null; } }
    [ForeignKey("DonationPurposeFK")]
    [InverseProperty("DonationRequestDonationPurposeFKs")]
    public virtual DonationPurpose DonationPurposeDonationPurposeFK { get { return DonationPurposeFK >= 1 ? _DonationPurposeDonationPurposeFK ?? (_DonationPurposeDonationPurposeFK = DTO.DonationPurpose_X("SELECT * FROM tbDonationPurpose WHERE EntryID = " + DonationPurposeFK).FirstOrDefault()) : null; } }
    [ForeignKey("DonationFrequency")]
    [InverseProperty("DonationRequestDonationFrequencys")]
    public virtual Frequency FrequencyDonationFrequency { get { return DonationFrequency.HasValue ? _FrequencyDonationFrequency ?? (_FrequencyDonationFrequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DonationFrequency).FirstOrDefault()) : null; } }
    [ForeignKey("TargetGroupFK")]
    [InverseProperty("DonationRequestTargetGroupFKs")]
    public virtual CustomerGroup CustomerGroupTargetGroupFK { get { return TargetGroupFK.HasValue ? _CustomerGroupTargetGroupFK ?? (_CustomerGroupTargetGroupFK = DTO.CustomerGroup_X("-1=" + TargetGroupFK).FirstOrDefault()) : null; } }
    [ForeignKey("CurrencyFK")]
    [InverseProperty("DonationRequestCurrencyFKs")]
    public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()) : null; } }
    #endregion Public Methods Check for null instances
    #endregion Public Methods
    #endregion Public Children

    #region Public Static
    public static string SysDataSP { private get; set; } = "DonationRequests_S";

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC " + SysDataSP + " " +
      Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", -1, " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
      Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", -1, " + Utils.valNull(search) + ", 'First', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
      Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", -1, " + Utils.valNull(search) + ", 'Last', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
      Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", -1, " + Utils.valNull(search) + ", 'Previous', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " " +
      Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", -1, " + Utils.valNull(search) + ", 'Next', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endregion Public Static
    public bool CanExceedTarget { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int? CurrencyFK { get; set; }
    public int? DonationFrequency { get; set; }
    public int DonationPurposeFK { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public decimal? MaxAmountPerDonor { get; set; }
    public decimal? MinAmountPerDonor { get; set; }
    public int RequestedBy { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime? StopDate { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public decimal TargetAmount { get; set; }
    public int? TargetGroupFK { get; set; }
    public bool TrackExpenditure { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
  } // DonationRequest // tbDonationRequest

  public partial class DonationRequest_Search // Search
  {
    #if REPEAT // built in DonationRequest_Search.cs
    public string SysDataSP { private get; set; } = "DonationRequests_S";
    #endif

    public string Search()
    {
      return "EXEC " + SysDataSP + " " +
      Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
      ", " + Utils.valNull(EntryID_1?.ToString(), true) +
      ", " + Utils.valNull(EntryID_2?.ToString(), true) +
      ", " + Utils.valNull(RequestedBy_1?.ToString(), true) +
      ", " + Utils.valNull(RequestedBy_2?.ToString(), true) +
      ", " + Utils.valNull(DonationPurposeFK_1?.ToString(), true) +
      ", " + Utils.valNull(DonationPurposeFK_2?.ToString(), true) +
      ", " + Utils.valNull(TargetAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
      ", " + Utils.valNull(TargetAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
      ", " + Utils.valNull(MinAmountPerDonor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
      ", " + Utils.valNull(MinAmountPerDonor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
      ", " + Utils.valNull(MaxAmountPerDonor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
      ", " + Utils.valNull(MaxAmountPerDonor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
      ", " + Utils.valNull(DonationFrequency_1?.ToString(), true) +
      ", " + Utils.valNull(DonationFrequency_2?.ToString(), true) +
      ", " + Utils.valNull(CanExceedTarget_1?.ToString(), true) +
      ", " + Utils.valNull(Utils.ToDateString(StartDate_1)) +
      ", " + Utils.valNull(Utils.ToDateString(StartDate_2)) +
      ", " + Utils.valNull(Utils.ToDateString(StopDate_1)) +
      ", " + Utils.valNull(Utils.ToDateString(StopDate_2)) +
      ", " + Utils.valNull(TargetGroupFK_1?.ToString(), true) +
      ", " + Utils.valNull(TargetGroupFK_2?.ToString(), true) +
      ", " + Utils.valNull(TrackExpenditure_1?.ToString(), true) +
      ", " + Utils.valNull(CurrencyFK_1?.ToString(), true) +
      ", " + Utils.valNull(CurrencyFK_2?.ToString(), true) +
    "";
    }
  } // class DonationRequest_Search // Search
} // namespace ErpWeb.Services.Models
