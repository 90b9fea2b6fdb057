/*
 * Holds search criteria for medical items and turns them into an EXEC statement for the procedure
 * named by this instance's SysDataSP. The Bind attribute keeps SysDataSP from being filled by MVC
 * model binding.
 */
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class MedicalItem_Search {
    #region Properties
    public int? EntryID_1 { get; set; }
    public int? EntryID_2 { get; set; }
    public string MedicalItemName_1 { get; set; }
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
        (MedicalItemName_1 == null ? "" : $", @MedicalItemName_1 = {Utils.valNull(MedicalItemName_1, false)}")+
        "";
    }
    #endregion
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string SysDataSP { get; set; }
  }
}
