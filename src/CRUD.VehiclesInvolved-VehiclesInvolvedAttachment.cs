/*
 * Holds paged readers for vehicles-involved rows, plus insert, update and delete for their
 * attachments. Readers wrap VehiclesInvolved.ALL and accept either a column-and-value condition or
 * a raw filter, each checked before it is appended. Insert, Update and Delete run
 * BusinessLogic.ValidateBeforePost first, and Update and Delete then go through LoadForChange,
 * which rejects missing rows, stale row versions and editors without approval. Built SQL text is
 * trimmed of its leading separators and has "UtcNow" replaced by "now" before Utils I, K or M is
 * called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models {
public partial class CRUD {
     
  //"ALL" SELECT


  public static async Task<List<VehiclesInvolved>> VehiclesInvolved(string Oops, int pagenumber, int pagesize)
  {
    // Oops is passed as the first argument of ALL along with the page number and size.
    return DTO.VehiclesInvolved(await MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolved.ALL(Oops, pagenumber, pagesize)));
  }

  public static async Task<List<VehiclesInvolved>> VehiclesInvolved(string Oops, string FieldName, int FieldValue, int pagenumber, int pagesize)
  {
      // FieldName is joined into the query text, so it must pass IsColumnName or an
      // ArgumentException naming the parameter is thrown.
      if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
    // Adds an equality condition on FieldName, with FieldValue formatted using the invariant
    // culture.
    return DTO.VehiclesInvolved(await MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolved.ALL(Oops, pagenumber, pagesize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
  }

  public static async Task<List<VehiclesInvolved>> VehiclesInvolved(string Oops, int pagenumber, int pagesize, string FilterWhereClause)
  {
    // The raw filter is appended straight after ALL, so an invalid one throws "Invalid filter"
    // before any query runs.
    if (!IsFilterCondition(FilterWhereClause)) throw new Exception("Invalid filter");
    return DTO.VehiclesInvolved(await MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolved.ALL(Oops, pagenumber, pagesize) + FilterWhereClause));
  }


  //"VehiclesInvolvedAttachment" pINSERT


  public static async Task<List<VehiclesInvolvedAttachment>> Insert(VehiclesInvolvedAttachment pVehiclesInvolvedAttachment) {
    // Create-mode validation runs before any text is built.
    await BusinessLogic.ValidateBeforePost(pVehiclesInvolvedAttachment, Utils.CrudAction.Create);
    // insertFields and insertValues are matching comma-led lists, PostData holds name=value pairs
    // and insertFilter holds the condition handed to I.
    string insertFields="";
    string insertFilter="";
    string fld="";
    string insertValues="";
    string PostData="";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.VehiclesInvolvedFK.ToString(CultureInfo.InvariantCulture), true);
    insertFilter = insertFilter + global::A.OTWB.B(2934648) + fld;
    insertFields = insertFields + ", VehiclesInvolvedFK";
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", VehiclesInvolvedFK=" + fld;
    insertFields += ", Filename";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.Filename);
    insertFilter = insertFilter + global::A.OTWB.B(1510186) + fld;
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", Filename=" + fld;
    insertFields += ", FileSize";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.FileSize.ToString(), true);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", FileSize=" + fld;
    insertFields += ", MimeType";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.MimeType);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", MimeType=" + fld;
    insertFields += ", Notes";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.Notes);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", Notes=" + fld;
    insertFields += ", AttachmentType";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.AttachmentType.ToString(), true);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", AttachmentType=" + fld;
    insertFields += ", CreatedBy";
    fld = Utils.valNull(pVehiclesInvolvedAttachment.CreatedBy.ToString(), true);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", CreatedBy=" + fld;
    insertFields += ", CreatedOn";
    fld = Utils.valNull(Utils.ToDateString(pVehiclesInvolvedAttachment.CreatedOn));
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", CreatedOn=" + fld;
    insertFields += ", UpdatedBy";
    // UpdatedBy and UpdatedOn always get the B(1525) text and IsDeleted the B(1534) text, whatever
    // the incoming object holds.
    fld = global::A.OTWB.B(1525);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", UpdatedBy=" + fld;
    insertFields += ", UpdatedOn";
    fld = global::A.OTWB.B(1525);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", UpdatedOn=" + fld;
    insertFields += ", IsDeleted";
    fld = global::A.OTWB.B(1534);
    insertValues = insertValues + ", " + fld;
    PostData = PostData + ", IsDeleted=" + fld;
    return DTO.VehiclesInvolvedAttachment(await MyCode.Utils.I("VehiclesInvolvedAttachment", insertFields.Substring(2), insertValues.Substring(2), PostData.Substring(2), insertFilter.Substring(5).Replace("UtcNow", "now")));
  }


  //"VehiclesInvolvedAttachment" pUPDATEBYPK


  public static async Task<List<VehiclesInvolvedAttachment>> Update(VehiclesInvolvedAttachment pVehiclesInvolvedAttachment) {
    await BusinessLogic.ValidateBeforePost(pVehiclesInvolvedAttachment, Utils.CrudAction.Edit);
    string updateFlds="";
    string updateFilter="";
    string fld="", strVal="";
    // The stored row is loaded first; LoadForChange throws on a missing row, a stale version or a
    // refused approval.
    VehiclesInvolvedAttachment pOldVehiclesInvolvedAttachment = await LoadForChange(pVehiclesInvolvedAttachment);
    fld = Utils.valNull(pVehiclesInvolvedAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
    updateFilter = updateFilter + global::A.OTWB.B(1492638) + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.VehiclesInvolvedFK.ToString(CultureInfo.InvariantCulture), true);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.VehiclesInvolvedFK.ToString(CultureInfo.InvariantCulture), true);
    // Each column is added only when its formatted value changed. For example, if only Filename
    // goes from "a.pdf" to "b.pdf", updateFlds becomes ", Filename=" plus valNull("b.pdf"), which
    // Substring(2) later turns into "Filename=…".
    if (fld != strVal)
      updateFlds = updateFlds + ", VehiclesInvolvedFK=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.Filename);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.Filename);
    if (fld != strVal)
      updateFlds = updateFlds + ", Filename=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.FileSize.ToString(), true);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.FileSize.ToString(), true);
    if (fld != strVal)
      updateFlds = updateFlds + ", FileSize=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.MimeType);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.MimeType);
    if (fld != strVal)
      updateFlds = updateFlds + ", MimeType=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.Notes);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.Notes);
    if (fld != strVal)
      updateFlds = updateFlds + ", Notes=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.AttachmentType.ToString(), true);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.AttachmentType.ToString(), true);
    if (fld != strVal)
      updateFlds = updateFlds + ", AttachmentType=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.UpdatedBy.ToString(), true);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.UpdatedBy.ToString(), true);
    if (fld != strVal)
      updateFlds = updateFlds + ", UpdatedBy=" + fld;
    fld = Utils.valNull(Utils.ToDateString(pVehiclesInvolvedAttachment.UpdatedOn));
    strVal = Utils.valNull(Utils.ToDateString(pOldVehiclesInvolvedAttachment.UpdatedOn));
    if (fld != strVal)
      updateFlds = updateFlds + ", UpdatedOn=" + fld;
    fld = Utils.valNull(pVehiclesInvolvedAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
    strVal = Utils.valNull(pOldVehiclesInvolvedAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
    if (fld != strVal)
      updateFlds = updateFlds + ", IsDeleted=" + fld;
    // No changed column means no update; the caller receives null.
    if (updateFlds == "")
      return null;
    // The key condition is trimmed by five characters and has "UtcNow" replaced by "now" before K
    // runs.
    return DTO.VehiclesInvolvedAttachment(await MyCode.Utils.K("VehiclesInvolvedAttachment", updateFlds.Substring(2), updateFilter.Substring(5).Replace("UtcNow", "now")));
  }


  //"VehiclesInvolvedAttachment" pDELETEBYPK


  public static async Task<int> Delete(VehiclesInvolvedAttachment pVehiclesInvolvedAttachment) {
    await BusinessLogic.ValidateBeforePost(pVehiclesInvolvedAttachment, Utils.CrudAction.Delete);
    string PostData="";
    string id;
    // The result is discarded; the call is made so its checks can throw before the delete.
    await LoadForChange(pVehiclesInvolvedAttachment);
    id = pVehiclesInvolvedAttachment.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(id)) id = global::A.OTWB.B(1525);  PostData = PostData + global::A.OTWB.B(1492638) + id;
    // M deletes by the EntryID condition and its int result is returned.
    return await MyCode.Utils.M("VehiclesInvolvedAttachment", PostData.Substring(5).Replace("UtcNow", "now"));
  }


  //"VehiclesInvolvedAttachment" pSELECTBYPK


  public static async Task<VehiclesInvolvedAttachment> LoadForChange(VehiclesInvolvedAttachment pVehiclesInvolvedAttachment) {
    // Returns the stored attachment only if exactly one row exists for EntryID and its
    // SysRowVersion matches the caller's; a different editor must also pass the approval queries.
    List<VehiclesInvolvedAttachment> l=null;
    VehiclesInvolvedAttachment rt=null;
    l = await VehiclesInvolvedAttachment(pVehiclesInvolvedAttachment.EntryID);
    if (l == null || l.Count != 1)
      throw new System.Exception(global::A.OTWB.B(1492669));
    rt = l[0];
    if (rt.SysRowVersion != pVehiclesInvolvedAttachment.SysRowVersion)
      throw new System.Exception(global::A.OTWB.B(1492740));
    
    // The approval branch runs only when both UpdatedBy and CreatedBy are set and differ.
    if (pVehiclesInvolvedAttachment.UpdatedBy != null && rt.CreatedBy != null && rt.CreatedBy.Value != pVehiclesInvolvedAttachment.UpdatedBy.Value) {
      // A Config row found for the editor skips the user and status queries.
      List<Config> l3 = await DTO.Config(global::A.OTWB.B(14533) + pVehiclesInvolvedAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
      if (l3 == null || l3.Count == 0) {
        // (true ? 1 : 0) always yields 1, so both trailing values in the user query are 1; missing
        // session values fall back to the B(1525) text.
        List<UserData> l2 = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + rt.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + (true ? 1 : 0).ToString() + global::A.OTWB.B(16477) + (true ? 1 : 0).ToString());
        // The status query runs only for an active, not-deleted first user row; without one the
        // stored row is returned unchecked.
        if (l2 != null && l2.Count > 0 && l2[0].IsActive && !l2[0].IsDeleted) {
          DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + pVehiclesInvolvedAttachment.UpdatedBy.Value.ToString() + ", " + rt.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
          // No rows, or a first cell equal to the B(1534) text, throws and blocks the change.
          if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
            throw new System.Exception(global::A.OTWB.B(1492988));
          dt = null;
        }
        l2 = null;
        l3 = null;
      }
    }
    return rt;
  }


  public static async Task<List<VehiclesInvolvedAttachment>> VehiclesInvolvedAttachment(int EntryID)
  {
      // The id is sent as the @EntryID SQL parameter; the reader is mapped by
      // DTO.VehiclesInvolvedAttachment.
      return DTO.VehiclesInvolvedAttachment(await Utils.V("SELECT * FROM [dbo].[tbVehiclesInvolvedAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
  }
}
}
