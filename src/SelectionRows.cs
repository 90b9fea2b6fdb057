using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  [Table("tbSelectionRows", Schema = "dbo")]
  public partial class SelectionRows
  {
    #region Declarations
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int entryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int eid;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int objectsFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int selectionPurposeFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int selectedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime dateSelected;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? confirmedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateConfirmed;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? processedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateProcessed;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? createdBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? createdOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? updatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? updatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long sysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string sysRef;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? replacementFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes;
    private Objects objectsObjectsFK;
    private SelectionPurpose selectionPurposeSelectionPurposeFK;
    private UserData userDataSelectedBy;
    private UserData userDataConfirmedBy;
    private UserData userDataProcessedBy;
    private SelectionRows selectionRowsReplacementFK;
    #endregion
    public SelectionRows() { }
    #region Service Model Details
    private static string sysDataSP = "ErpSp_Sys";
    public string _ModelName => "SelectionRows";
    public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
    public string _TableName => "tbSelectionRows";
    public string _SelectSQL => "SELECT * FROM [dbo].[tbSelectionRows] where 1=1";
    #endregion
    public override string ToString()
    {
      return ToStringUrlParameters().Replace(":", "=").Replace("<", "&").Replace(";", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace(":", "=").Replace("<", "&").Replace("≥", ":").Replace("Ω", ",");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "&amp;" +
        (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + ";") +
(ObjectsFK < 1 ? "" : (withParents ? "ObjectsFKWπ" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "≤;" : "ObjectsFK:" + ObjectsFK.ToString() + ";")) +
        (Eid < 1 ? "" : "Eid:" + Eid.ToString() + ";") +
(SelectionPurposeFK < 1 ? "" : (withParents ? "SelectionPurposeFKWπ" + SelectionPurposeSelectionPurposeFK.ToStringUrlParameters(withParents) + "≤;" : "SelectionPurposeFK:" + SelectionPurposeFK.ToString() + ";")) +
(SelectedBy < 1 ? "" : (withParents ? "SelectedByWπ" + UserDataSelectedBy.ToStringUrlParameters(withParents) + "≤;" : "SelectedBy:" + SelectedBy.ToString() + ";")) +
        "DateSelectedDgY: " + DateSelected.ToString() + ";" +
(!ConfirmedBy.HasValue ? "" : (withParents ? "ConfirmedByWπ" + UserDataConfirmedBy.ToStringUrlParameters(withParents) + "≤;" : "ConfirmedBy:" + ConfirmedBy.ToString() + ";")) +
        (!DateConfirmed.HasValue ? "DateConfirmed:null;" : "DateConfirmedDgY" + DateConfirmed.ToString() + ";") +
(!ProcessedBy.HasValue ? "" : (withParents ? "ProcessedByWπ" + UserDataProcessedBy.ToStringUrlParameters(withParents) + "≤;" : "ProcessedBy:" + ProcessedBy.ToString() + ";")) +
        (!DateProcessed.HasValue ? "DateProcessed:null;" : "DateProcessedDgY" + DateProcessed.ToString() + ";") +
        (!CreatedBy.HasValue ? "CreatedBy:null;" : "CreatedBy:" + CreatedBy.ToString() + ";") +
        (!CreatedOn.HasValue ? "CreatedOn:null;" : "CreatedOn:" + CreatedOn.ToString() + ";") +
        (!UpdatedBy.HasValue ? "UpdatedBy:null;" : "UpdatedBy:" + UpdatedBy.ToString() + ";") +
        (!UpdatedOn.HasValue ? "UpdatedOn:null;" : "UpdatedOn:" + UpdatedOn.ToString() + ";") +
        "IsDeleted:" + IsDeleted.ToString() + ";" +
        "SysRowVersion:" + SysRowVersion.ToString() + ";" +
        (string.IsNullOrEmpty(SysRef) ? "SysRef:null;" : "SysRef:" + SysRef + ";") +
(!ReplacementFK.HasValue ? "" : (withParents ? "ReplacementFKWπ" + SelectionRowsReplacementFK.ToStringUrlParameters(withParents) + "≤;" : "ReplacementFK:" + ReplacementFK.ToString() + ";")) +
        (string.IsNullOrEmpty(Notes) ? "Notes:null;" : "Notes:" + Notes + ";") +
        ";";
    }
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("&amp;", "").Replace(";", "").Replace(";", "");
    }
    #region Model Assocations and Navigation Properties
    /// <summary>
    /// Get a collection of "SelectionRows" objects by its "SelectionRowsReplacementFK" relationship.
    /// </summary>
    /// <returns>ICollection<SelectionRows></returns>
    public async virtual Task<ICollection<SelectionRows>> SelectionRowsReplacementFKs(string sqlFilter = "")
    {
      return await DTO.SelectionRows("ReplacementFK:" + ReplacementFK.ToString() + sqlFilter);
    }
    /// <summary>
    /// Get a collection of "WsWrittenPaymentTrans" objects by its "WsWrittenPaymentTransSelectionRowsFK" relationship.
    /// </summary>
    /// <returns>ICollection<WsWrittenPaymentTrans></returns>
    public async virtual Task<ICollection<WsWrittenPaymentTrans>> WsWrittenPaymentTransSelectionRowsFKs(string sqlFilter = "")
    {
      return await DTO.WsWrittenPaymentTrans("SelectionRowsFK:" + EntryID.ToString() + sqlFilter);
    }
    /// <summary>
    /// Get the "Objects" of the "SelectionRows".
    /// </summary>
    /// <returns>Objects</returns>
    [InverseProperty("SelectionRowsObjectsFKs")]
    [ForeignKey("ObjectsFK")]
    public virtual Objects ObjectsObjectsFK => ObjectsFK < 1 ? null : objectsObjectsFK ?? (objectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault());
    /// <summary>
    /// Get the "SelectionPurpose" of the "SelectionRows".
    /// </summary>
    /// <returns>SelectionPurpose</returns>
    [InverseProperty("SelectionRowsSelectionPurposeFKs")]
    [ForeignKey("SelectionPurposeFK")]
    public virtual SelectionPurpose SelectionPurposeSelectionPurposeFK => SelectionPurposeFK < 1 ? null : selectionPurposeSelectionPurposeFK ?? (selectionPurposeSelectionPurposeFK = DTO.SelectionPurpose_X("SELECT * FROM tbSelectionPurpose WHERE EntryID=" + SelectionPurposeFK.ToString()).FirstOrDefault());
    /// <summary>
    /// Get the "UserData" of the "SelectionRows".
    /// </summary>
    /// <returns>UserData</returns>
    [ForeignKey("SelectedBy")]
    [InverseProperty("SelectionRowsSelectedBys")]
    public virtual UserData UserDataSelectedBy => SelectedBy < 1 ? null : userDataSelectedBy ?? (userDataSelectedBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + SelectedBy.ToString()).FirstOrDefault());
    /// <summary>
    /// Get the "UserData" of the "SelectionRows".
    /// </summary>
    /// <returns>UserData</returns>
    [ForeignKey("ConfirmedBy")]
    [InverseProperty("SelectionRowsConfirmedBys")]
    public virtual UserData UserDataConfirmedBy => !ConfirmedBy.HasValue ? null : userDataConfirmedBy ?? (userDataConfirmedBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + ConfirmedBy.ToString()).FirstOrDefault());
    /// <summary>
    /// Get the "UserData" of the "SelectionRows".
    /// </summary>
    /// <returns>UserData</returns>
    [ForeignKey("ProcessedBy")]
    [InverseProperty("SelectionRowsProcessedBys")]
    public virtual UserData UserDataProcessedBy => !ProcessedBy.HasValue ? null : userDataProcessedBy ?? (userDataProcessedBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + ProcessedBy.ToString()).FirstOrDefault());
    /// <summary>
    /// Get the "SelectionRows" of the "SelectionRows".
    /// </summary>
    /// <returns>SelectionRows</returns>
    [ForeignKey("ReplacementFK")]
    [InverseProperty("SelectionRowsReplacementFKs")]
    public virtual SelectionRows SelectionRowsReplacementFK => !ReplacementFK.HasValue ? null : selectionRowsReplacementFK ?? (selectionRowsReplacementFK = DTO.SelectionRows_X("SELECT * FROM tbSelectionRows WHERE EntryID=" + ReplacementFK.ToString()).FirstOrDefault());
    #endregion
    #region Data Access Methods
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC " + SysDataSP + ".[spSel_SelectionRows_ALL] @EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @TransactionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + ".[spSel_SelectionRows_RowFirst] @EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @TransactionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @SelectionRowsID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + ".[spSel_SelectionRows_RowLast] @EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @TransactionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @SelectionRowsID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + ".[spSel_SelectionRows_RowPrevious] @EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @TransactionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @SelectionRowsID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + ".[spSel_SelectionRows_RowNext] @EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @TransactionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @SelectionRowsID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    #endregion
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? ConfirmedBy { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public DateTime? DateConfirmed { get; set; }
      public DateTime? DateProcessed { get; set; }
      public DateTime DateSelected { get; set; }
      public int Eid { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      public string Notes { get; set; }
      public int ObjectsFK { get; set; }
      public int? ProcessedBy { get; set; }
      public int? ReplacementFK { get; set; }
      public int SelectedBy { get; set; }
      public int SelectionPurposeFK { get; set; }
      public string SysRef { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
  }
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class SelectionRows_Search
  {
    #region Declarations
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? entryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? entryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? objectsFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? objectsFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? eid_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? eid_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? selectionPurposeFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? selectionPurposeFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? selectedBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? selectedBy_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateSelected_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateSelected_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? confirmedBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? confirmedBy_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateConfirmed_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateConfirmed_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? processedBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? processedBy_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateProcessed_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateProcessed_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? replacementFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? replacementFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes_2;
    #endregion
    private string sysDataSP = "ErpSp_Sys";
    public SelectionRows_Search() { }

      public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
      #if REPEAT // built in SelectionRows_Search.cs
      public string Search()
      {
        return "EXEC " + SysDataSP + ".[spSel_SelectionRows_Search] @EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @TransactionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
          (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
          (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
          (!ObjectsFK_1.HasValue ? "" : ", @ObjectsFK_1=" + MyCode.Utils.valNull(ObjectsFK_1.ToString(), true)) +
          (!ObjectsFK_2.HasValue ? "" : ", @ObjectsFK_2=" + MyCode.Utils.valNull(ObjectsFK_2.ToString(), true)) +
          (!Eid_1.HasValue ? "" : ", @Eid_1=" + MyCode.Utils.valNull(Eid_1.ToString(), true)) +
          (!Eid_2.HasValue ? "" : ", @Eid_2=" + MyCode.Utils.valNull(Eid_2.ToString(), true)) +
          (!SelectionPurposeFK_1.HasValue ? "" : ", @SelectionPurposeFK_1=" + MyCode.Utils.valNull(SelectionPurposeFK_1.ToString(), true)) +
          (!SelectionPurposeFK_2.HasValue ? "" : ", @SelectionPurposeFK_2=" + MyCode.Utils.valNull(SelectionPurposeFK_2.ToString(), true)) +
          (!SelectedBy_1.HasValue ? "" : ", @SelectedBy_1=" + MyCode.Utils.valNull(SelectedBy_1.ToString(), true)) +
          (!SelectedBy_2.HasValue ? "" : ", @SelectedBy_2=" + MyCode.Utils.valNull(SelectedBy_2.ToString(), true)) +
          (!DateSelected_1.HasValue ? "" : ", @DateSelected_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSelected_1))) +
          (!DateSelected_2.HasValue ? "" : ", @DateSelected_2=" +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSelected_2))) +
          (!ConfirmedBy_1.HasValue ? "" : ", @ConfirmedBy_1=" + MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true)) +
          (!ConfirmedBy_2.HasValue ? "" : ", @ConfirmedBy_2=" + MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true)) +
          (!DateConfirmed_1.HasValue ? "" : ", @DateConfirmed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1))) +
          (!DateConfirmed_2.HasValue ? "" : ", @DateConfirmed_2=" +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2))) +
          (!ProcessedBy_1.HasValue ? "" : ", @ProcessedBy_1=" + MyCode.Utils.valNull(ProcessedBy_1.ToString(), true)) +
          (!ProcessedBy_2.HasValue ? "" : ", @ProcessedBy_2=" + MyCode.Utils.valNull(ProcessedBy_2.ToString(), true)) +
          (!DateProcessed_1.HasValue ? "" : ", @DateProcessed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateProcessed_1))) +
          (!DateProcessed_2.HasValue ? "" : ", @DateProcessed_2=" +  MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateProcessed_2))) +
          (!ReplacementFK_1.HasValue ? "" : ", @ReplacementFK_1=" + MyCode.Utils.valNull(ReplacementFK_1.ToString(), true)) +
          (!ReplacementFK_2.HasValue ? "" : ", @ReplacementFK_2=" + MyCode.Utils.valNull(ReplacementFK_2.ToString(), true)) +
(Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false));
    }
      #endif
  }
}
