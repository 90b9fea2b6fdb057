using System;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
  public partial class Medical_Search {
    #region Properties
    #if REPEAT // built in Medical_Search.Criteria.cs
    public int? EntryID_1 { get; set; }
    public int? EntryID_2 { get; set; }
    public int? EmployeeFK_1 { get; set; }
    public int? EmployeeFK_2 { get; set; }
    public DateTime? DateRequested_1 { get; set; }
    public DateTime? DateRequested_2 { get; set; }
    public string Ailment_1 { get; set; }
    public int? HospitalFK_1 { get; set; }
    public int? HospitalFK_2 { get; set; }
    public string HODNotes_1 { get; set; }
    public string HRNotes_1 { get; set; }
    public DateTime? ExpectedVisitDate_1 { get; set; }
    public DateTime? ExpectedVisitDate_2 { get; set; }
    public DateTime? ActualVisitDate_1 { get; set; }
    public DateTime? ActualVisitDate_2 { get; set; }
    public int? PatientFK_1 { get; set; }
    public int? PatientFK_2 { get; set; }
    #endif
    #endregion
    #region Methods
    #endregion
    #region UI Access
    public string Search() {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"+
        (EntryID_1 == null ? "" : $" , @EntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}") +
        (EntryID_2 == null ? "" : $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}") +
        (EmployeeFK_1 == null ? "" : $", @EmployeeFK_1 = {Utils.valNull(EmployeeFK_1.ToString(), true)}") +
        (EmployeeFK_2 == null ? "" : $", @EmployeeFK_2 = {Utils.valNull(EmployeeFK_2.ToString(), true)}") +
        (DateRequested_1 == null ? "" : $", @DateRequested_1 = {Utils.valNull(Utils.ToDateString(DateRequested_1))}")+
        (DateRequested_2 == null ? "" : $", @DateRequested_2 = {Utils.valNull(Utils.ToDateString(DateRequested_2))}")+
        (Ailment_1 == null ? "" : $", @Ailment_1 = {Utils.valNull(Ailment_1, false)}")+
        (HospitalFK_1 == null ? "" : $", @HospitalFK_1 = {Utils.valNull(HospitalFK_1.ToString(), true)}") +
        (HospitalFK_2 == null ? "" : $", @HospitalFK_2 = {Utils.valNull(HospitalFK_2.ToString(), true)}") +
        (HODNotes_1 == null ? "" : $", @HODNotes_1 = {Utils.valNull(HODNotes_1, false)}")+
        (HRNotes_1 == null ? "" : $", @HRNotes_1 = {Utils.valNull(HRNotes_1, false)}")+
        (ExpectedVisitDate_1 == null ? "" : $", @ExpectedVisitDate_1 = {Utils.valNull(Utils.ToDateString(ExpectedVisitDate_1))}")+
        (ExpectedVisitDate_2 == null ? "" : $", @ExpectedVisitDate_2 = {Utils.valNull(Utils.ToDateString(ExpectedVisitDate_2))}")+
        (ActualVisitDate_1 == null ? "" : $", @ActualVisitDate_1 = {Utils.valNull(Utils.ToDateString(ActualVisitDate_1))}")+
        (ActualVisitDate_2 == null ? "" : $", @ActualVisitDate_2 = {Utils.valNull(Utils.ToDateString(ActualVisitDate_2))}")+
        (PatientFK_1 == null ? "" : $", @PatientFK_1 = {Utils.valNull(PatientFK_1.ToString(), true)}") +
        (PatientFK_2 == null ? "" : $", @PatientFK_2 = {Utils.valNull(PatientFK_2.ToString(), true)}")+
        "";
    }
    #endregion
  }
}
