using A;

namespace ErpWeb.Services.Models
{
  /// <summary>
  ///
  /// Search filter for online jobs.
  ///
  /// </summary>
  public partial class OnlineJob_Search
  {
    private string _sysDataSP = OTWB.B(1333006);

    #if REPEAT // built in OnlineJob_Search.Criteria.cs
    public OnlineJob_Search() : base()
    {
    }
    #endif

    #if REPEAT // built in OnlineJob_Search.Criteria.cs
    public string SysDataSP
    {
      private get => this._sysDataSP;
      set => this._sysDataSP = value;
    }
    #endif

    #if REPEAT // built in OnlineJob_Search.Criteria.cs
    public string Search() => OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, OTWB.B(1525)) + (!this.EntryID_1.HasValue ? "" : OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.VacancyFK_1.HasValue ? "" : OTWB.B(407252) + ErpWeb.Services.MyCode.Utils.valNull(this.VacancyFK_1.ToString(), true)) + (!this.VacancyFK_2.HasValue ? "" : OTWB.B(407287) + ErpWeb.Services.MyCode.Utils.valNull(this.VacancyFK_2.ToString(), true)) + (!this.EmployeeFK_1.HasValue ? "" : OTWB.B(203252) + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeFK_1.ToString(), true)) + (!this.EmployeeFK_2.HasValue ? "" : OTWB.B(203289) + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeFK_2.ToString(), true)) + (!this.EmployeeAgencyFK_1.HasValue ? "" : OTWB.B(1333037) + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeAgencyFK_1.ToString(), true)) + (!this.EmployeeAgencyFK_2.HasValue ? "" : OTWB.B(1333086) + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeAgencyFK_2.ToString(), true)) + (!this.EmployeeRankFK_1.HasValue ? "" : OTWB.B(1333135) + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeRankFK_1.ToString(), true)) + (!this.EmployeeRankFK_2.HasValue ? "" : OTWB.B(1333180) + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeRankFK_2.ToString(), true)) + (!this.DepartmentFK_1.HasValue ? "" : OTWB.B(268137) + ErpWeb.Services.MyCode.Utils.valNull(this.DepartmentFK_1.ToString(), true)) + (!this.DepartmentFK_2.HasValue ? "" : OTWB.B(268178) + ErpWeb.Services.MyCode.Utils.valNull(this.DepartmentFK_2.ToString(), true)) + (!this.ExpectedDurationDays_1.HasValue ? "" : OTWB.B(1333225) + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDurationDays_1.ToString(), true)) + (!this.ExpectedDurationDays_2.HasValue ? "" : OTWB.B(1333282) + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDurationDays_2.ToString(), true)) + (!this.DateOfferAccepted_1.HasValue ? "" : OTWB.B(1333339) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateOfferAccepted_1))) + (!this.DateOfferAccepted_2.HasValue ? "" : OTWB.B(1333390) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateOfferAccepted_2))) + (!this.StartDate_1.HasValue ? "" : OTWB.B(195106) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StartDate_1))) + (!this.StartDate_2.HasValue ? "" : OTWB.B(195141) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StartDate_2))) + (!this.EndDate_1.HasValue ? "" : OTWB.B(195176) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EndDate_1))) + (!this.EndDate_2.HasValue ? "" : OTWB.B(195207) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EndDate_2))) + (!this.Salary_1.HasValue ? "" : OTWB.B(1333441) + ErpWeb.Services.MyCode.Utils.valNull(this.Salary_1.ToString(), true)) + (!this.Salary_2.HasValue ? "" : OTWB.B(1333470) + ErpWeb.Services.MyCode.Utils.valNull(this.Salary_2.ToString(), true)) + (!this.CurrencyFK_1.HasValue ? "" : OTWB.B(190519) + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true)) + (!this.CurrencyFK_2.HasValue ? "" : OTWB.B(190556) + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true)) + (!this.SalaryFrequencyFK_1.HasValue ? "" : OTWB.B(1333499) + ErpWeb.Services.MyCode.Utils.valNull(this.SalaryFrequencyFK_1.ToString(), true)) + (!this.SalaryFrequencyFK_2.HasValue ? "" : OTWB.B(1333550) + ErpWeb.Services.MyCode.Utils.valNull(this.SalaryFrequencyFK_2.ToString(), true)) + (!this.ReportingFrequencyFK_1.HasValue ? "" : OTWB.B(560768) + ErpWeb.Services.MyCode.Utils.valNull(this.ReportingFrequencyFK_1.ToString(), true)) + (!this.ReportingFrequencyFK_2.HasValue ? "" : OTWB.B(560825) + ErpWeb.Services.MyCode.Utils.valNull(this.ReportingFrequencyFK_2.ToString(), true)) + (this.Notes_1 == null ? "" : OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false));
    #endif
  }
}
