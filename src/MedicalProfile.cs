using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
  #if REPEAT // built in MedicalProfile.Mapped.cs
  [Table("tbMedicalProfile", Schema = "dbo")]
  #endif
  public partial class MedicalProfile {
    #region Properties
    #if REPEAT // built in MedicalProfile.Mapped.cs
    public string _ModelName { get { return "MedicalProfile"; } }
    public string _TableName { get { return "tbMedicalProfile"; } }
    #endif
    public string _SelectSQL { get { return $"" +
      $"" +
      ""; } }
    #if REPEAT // built in MedicalProfile.Mapped.cs
    public override string ToString() { return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", ""); }
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\"", "\\\""); }
    public string ToStringUrlParameters(bool withParents = false) { return $"{{" +
      (EntryID >= 1 ? $"EntryID={EntryID.ToString()}&" : "") +
      (NoncorporateFK >= 1 ? (withParents ? $"NoncorporateNoncorporateFK={{{NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)}}}&" : $"NoncorporateFK={NoncorporateFK.ToString()}&") : "") +
      (MedicalItemFK >= 1 ? (withParents ? $"MedicalItemMedicalItemFK={{{MedicalItemMedicalItemFK.ToStringUrlParameters(withParents)}}}&" : $"MedicalItemFK={MedicalItemFK.ToString()}&") : "") +
    $"EntryDate={EntryDate.ToString()}&" +
    $"Notes={Notes}&" +
    (CreatedBy == null ? "CreatedBy=null&" : $"CreatedBy={CreatedBy.ToString()}&") +
    (CreatedOn == null ? "CreatedOn=null&" : $"CreatedOn={CreatedOn.ToString()}&") +
    (UpdatedBy == null ? "UpdatedBy=null&" : $"UpdatedBy={UpdatedBy.ToString()}&") +
    (UpdatedOn == null ? "UpdatedOn=null&" : $"UpdatedOn={UpdatedOn.ToString()}&") +
    $"IsDeleted={IsDeleted.ToString()}&" +
    $"SysRowVersion={SysRowVersion.ToString()}&" +
    $"SysRef={SysRef}&" +
    $"}}"; }
    public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", ""); }
    #endif
    #endregion
    #region Includes
    #if REPEAT // built in MedicalProfile.Mapped.cs
    private Noncorporate _NoncorporateNoncorporateFK;
    private MedicalItem _MedicalItemMedicalItemFK;
    #endif
    [InverseProperty("MedicalProfileNoncorporateFKs"), ForeignKey("NoncorporateFK")]
    public virtual Noncorporate NoncorporateNoncorporateFK { get {
        Noncorporate valRet;
        if (NoncorporateFK >= 1) { valRet = _NoncorporateNoncorporateFK; if (valRet == null) { valRet = this._NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM [dbo].[tbNoncorporate] where EntryID = " + NoncorporateFK.ToString()).FirstOrDefault(); } } else { valRet = null; }
        return valRet;
      } }
    [ForeignKey("MedicalItemFK"), InverseProperty("MedicalProfileMedicalItemFKs")]
    public virtual MedicalItem MedicalItemMedicalItemFK { get {
        MedicalItem valRet;
        if (MedicalItemFK >= 1) { valRet = _MedicalItemMedicalItemFK; if (valRet == null) { valRet = this._MedicalItemMedicalItemFK = DTO.MedicalItem_X("SELECT * FROM [dbo].[tbMedicalItem] where EntryID = " + MedicalItemFK.ToString()).FirstOrDefault(); } } else { valRet = null; }
        return valRet;
      } }
    #endregion
    #region UI Access
    #if REPEAT // built in MedicalProfile.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        $" , @Search = {Utils.valNull(search)}" +
        $" , @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
        $" , @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowFirst(int id, string search = "") {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        $" , @Search = {Utils.valNull(search)}" +
        $" ,@FirstRowEntryId = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowLast(int id, string search = "") {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        $" , @Search = {Utils.valNull(search)}" +
        $" ,@LastRowEntryId = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowPrevious(int id, string search = "") {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        $" , @Search = {Utils.valNull(search)}" +
        $" ,@PrevRowEntryId = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowNext(int id, string search = "") {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        $" , @Search = {Utils.valNull(search)}" +
        $" ,@NextRowEntryId = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif
    #endregion
  }
}
