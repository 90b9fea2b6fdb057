/*
 * Maps a dbo.tbMedicalItem row to an entity and renders its column values as brace-wrapped
 * name=value text, which ToString, ToStringJson and ToStringUrl then reshape. It loads the
 * MedicalProfile rows whose MedicalItemFK matches this EntryID. Its static methods build EXEC
 * statements for the stored procedure named by the shared SysDataSP, for paged listing and for
 * first, last, previous and next row navigation. Each statement also embeds the logged-in user and
 * session id read from session values, so SysDataSP must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
  [Table("tbMedicalItem", Schema = "dbo")]
  public partial class MedicalItem {
    #region Properties
    public string _ModelName { get { return "MedicalItem"; } }
    public string _TableName { get { return "tbMedicalItem"; } }
    public string _SelectSQL { get { return $"" +
      $"" +
      ""; } }
    /// <summary>
    /// Swaps braces for square brackets and removes every ampersand, so
    /// "{EntryID=5&amp;MedicalItemName=Gauze&amp;...}" becomes
    /// "[EntryID=5MedicalItemName=Gauze...]".
    /// </summary>
    public override string ToString() { return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", ""); }
    /// <summary>
    /// Keeps the ampersands but escapes CR, LF and double quotes with backslashes, so the text can
    /// sit inside a JSON string literal.
    /// </summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\"", "\\\""); }
    /// <summary>
    /// Every field is written as name=value followed by an ampersand, except the final
    /// SysRowVersion. EntryID is left out when below 1, as on an unsaved row with 0. Null audit
    /// columns print the literal word null. MedicalItemName is inserted exactly as stored.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) { return $"{{" +
      (EntryID >= 1 ? $"EntryID={EntryID.ToString()}&" : "") +
    $"MedicalItemName={MedicalItemName}&" +
    (CreatedBy == null ? "CreatedBy=null&" : $"CreatedBy={CreatedBy.ToString()}&") +
    (CreatedOn == null ? "CreatedOn=null&" : $"CreatedOn={CreatedOn.ToString()}&") +
    (UpdatedBy == null ? "UpdatedBy=null&" : $"UpdatedBy={UpdatedBy.ToString()}&") +
    (UpdatedOn == null ? "UpdatedOn=null&" : $"UpdatedOn={UpdatedOn.ToString()}&") +
    $"IsDeleted={IsDeleted.ToString()}&" +
    $"SysRowVersion={SysRowVersion.ToString()}" +
    $"}}"; }
    /// <summary>
    /// Drops braces and ampersands, so field pairs run together without separators.
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", ""); }
    #endregion
    #region Relationships
    /// <summary>
    /// The filter must pass CRUD.IsFilterCondition or an "Invalid filter" exception is thrown. A
    /// non-empty filter is joined with AND after the foreign key match, EntryID goes in as a SQL
    /// parameter, and DTO.MedicalProfile maps the rows.
    /// </summary>
    public virtual async Task<ICollection<MedicalProfile>> MedicalProfileMedicalItemFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.MedicalProfile(await MyCode.Utils.V("SELECT * FROM [dbo].[tbMedicalProfile] WHERE [MedicalItemFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
    #endregion
    #region UI Access
    /// <summary>
    /// Page number and size are formatted with the invariant culture so the digits are never
    /// localized; the defaults request page 1 of 25 rows.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      return $"EXEC [dbo].[{SysDataSP}] " +
        $" @LoggedInEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} " +
        $" , @LoggedInSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        $" , @Search = {Utils.valNull(search)}" +
        $" , @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}" +
        $" , @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    /// <summary>
    /// The four Row methods share one prefix and differ only in which row-id parameter they pass to
    /// the procedure alongside the search text.
    /// </summary>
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
    #endregion
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string MedicalItemName { get; set; }
      /// <summary>
      /// Static, so one value is shared by every MedicalItem; if it is null the statement names
      /// [dbo].[].
      /// </summary>
      public static string SysDataSP { get; set; }
  }
}
