/*
 * Reads, updates and deletes rows of the vehicle license fee attachment table as part of the
 * shared CRUD class. Edits and deletes both run BusinessLogic.ValidateBeforePost first and then
 * FetchOldVehicleLicenseFeeAttachment. That method re-reads the stored row by EntryID and throws
 * unless exactly one row comes back with the same SysRowVersion, so a stale object stops before
 * anything is written. The update compares each column of the posted object with the stored row
 * and passes on only the changed ones. The read methods build a SELECT, run it through Utils.V and
 * map the result with DTO.VehicleLicenseFeeAttachment. The field and order-by variants first check
 * their raw text with IsColumnName or IsFilterCondition.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of VehicleLicenseFeeAttachment with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<VehicleLicenseFeeAttachment> FetchOldVehicleLicenseFeeAttachment(VehicleLicenseFeeAttachment row)
        {
            // EntryID is bound as the parameter @EntryID instead of being joined into the SQL
            // text.
            List<VehicleLicenseFeeAttachment> rows = DTO.VehicleLicenseFeeAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbVehicleLicenseFeeAttachment WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero rows means the record is gone and more than one means the key matched several
            // rows; both cases, and a null list, raise MsgUpdateCheckError.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // A row changed since the client read it carries a different SysRowVersion, so the
            // edit or delete is refused with MsgDBVersionConflict.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        /// <summary>
        /// Returns null, not an empty list, when no column differs from the stored row; otherwise
        /// it returns the rows mapped from the Utils.K result.
        /// </summary>
        public static async Task<List<VehicleLicenseFeeAttachment>> UpdateVehicleLicenseFeeAttachment(VehicleLicenseFeeAttachment _VehicleLicenseFeeAttachment)
        {
            await BusinessLogic.ValidateBeforePost(_VehicleLicenseFeeAttachment, Utils.CrudAction.Edit);
            string sql = "", strAction = "", strTest = "", strOld = "";

            // The fetch throws on a missing row or a version mismatch, which aborts the update
            // before any SQL is built; the stored row is then kept as
            // _oldVehicleLicenseFeeAttachment for the comparisons below.
            var _VehicleLicenseFeeAttachmentCOR = await FetchOldVehicleLicenseFeeAttachment(_VehicleLicenseFeeAttachment);
            VehicleLicenseFeeAttachment _oldVehicleLicenseFeeAttachment;
            _oldVehicleLicenseFeeAttachment = _VehicleLicenseFeeAttachmentCOR;
            _VehicleLicenseFeeAttachmentCOR = null;

            // EntryID only feeds strAction and is never added to sql, so the key cannot appear
            // among the changed columns.
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strAction += "," + "EntryID: " + strTest;
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.VehicleLicenseFeeFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.VehicleLicenseFeeFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as its valNull text on both sides, so a change counts only
            // if those texts differ; every changed column appends a piece of the form ",
            // Name=value".
            if (strTest != strOld)
                sql += ", " + "VehicleLicenseFeeFK" + "=" + strTest;
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.Filename);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.Filename);
            if (strTest != strOld)
            {
                sql += ", " + "Filename" + "=" + strTest;
            }
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.FileSize.ToString(), true);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.FileSize.ToString(), true);
            if (strTest != strOld)
            {
                sql += ", " + "FileSize" + "=" + strTest;
            }
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.MimeType);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.MimeType);
            if (strTest != strOld)
            {
                sql += ", " + "MimeType" + "=" + strTest;
            }
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.Notes);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.Notes);
            if (strTest != strOld)
            {
                sql += ", " + "Notes" + "=" + strTest;
            }
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.AttachmentType.ToString(), true);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.AttachmentType.ToString(), true);
            if (strTest != strOld)
            {
                sql += ", " + "AttachmentType" + "=" + strTest;
            }
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.UpdatedBy.ToString(), true);
            if (strTest != strOld)
            {
                sql += ", " + "UpdatedBy" + "=" + strTest;
            }
            // UpdatedOn is compared after Utils.ToDateString, so two times that format to the same
            // text count as unchanged.
            strTest = Utils.valNull(Utils.ToDateString(_VehicleLicenseFeeAttachment.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(_oldVehicleLicenseFeeAttachment.UpdatedOn));
            if (strTest != strOld)
            {
                sql += ", " + "UpdatedOn" + "=" + strTest;
            }
            strTest = Utils.valNull(_VehicleLicenseFeeAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(_oldVehicleLicenseFeeAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strTest != strOld)
            {
                sql += ", " + "IsDeleted" + "=" + strTest;
            }
                // With two changed columns, sql reads ", Notes=a, IsDeleted=b", and Substring(2)
                // drops the leading ", " to give "Notes=a, IsDeleted=b". The empty check has to
                // come first, because Substring(2) on an empty string throws.
                if (sql == "") return null;
                // Double quote characters are removed from the key text before it is passed along
                // with the column list.
                var drAuditTrailSP = await Utils.K("UPDATE_VehicleLicenseFeeAttachment", sql.Substring(2), strAction.Substring(5).Replace(@"""", ""));

                return DTO.VehicleLicenseFeeAttachment(drAuditTrailSP);
        }
        /// <summary>
        /// Runs the same validation and stale-row check as the update, then hands the key text to
        /// Utils.M and returns the integer it yields.
        /// </summary>
        public static async Task<int> DeleteVehicleLicenseFeeAttachment(VehicleLicenseFeeAttachment _VehicleLicenseFeeAttachment)
        {
            await BusinessLogic.ValidateBeforePost(_VehicleLicenseFeeAttachment, Utils.CrudAction.Delete);
            string Sql = "", strAction = "";
            // The fetched row is not read again. The call is made for its checks, which throw on a
            // missing row or a SysRowVersion mismatch before the delete is sent.
            var _oldVehicleLicenseFeeAttachment = await FetchOldVehicleLicenseFeeAttachment(_VehicleLicenseFeeAttachment);
            strAction = _VehicleLicenseFeeAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strAction)) strAction = "0";
            Sql += "," + "EntryID: " + strAction;
            int result = await Utils.M("UPDATE_VehicleLicenseFeeAttachment", Sql.Substring(5).Replace(@"""", ""));
            return result;
        }
        /// <summary>
        /// Re-reads a row through VehicleLicenseFeeAttachment(int). It returns the row only if
        /// exactly one exists, its SysRowVersion equals the given object's, and the ownership check
        /// below does not throw.
        /// </summary>
        public static async Task<VehicleLicenseFeeAttachment> FetchNewSaveVehicleLicenseFeeAttachment(VehicleLicenseFeeAttachment _VehicleLicenseFeeAttachment)
        {
            var result = await VehicleLicenseFeeAttachment(_VehicleLicenseFeeAttachment.EntryID);
            if (result == null || result.Count != 1) throw new Exception("Check To ensure Query Result at Fetch New Saved Data Is One Item Only");
            var newSaveVehicleLicenseFeeAttachment = result[0];
            if (newSaveVehicleLicenseFeeAttachment.SysRowVersion != _VehicleLicenseFeeAttachment.SysRowVersion) throw new Exception("Optimistic Concurrency Handling Failed: Database Row Was Changed Outside This Session");
            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and name different users. An edit by the creator, or one with either value missing,
            // skips it.
            if (_VehicleLicenseFeeAttachment.UpdatedBy.HasValue && newSaveVehicleLicenseFeeAttachment.CreatedBy.HasValue && newSaveVehicleLicenseFeeAttachment.CreatedBy.Value != _VehicleLicenseFeeAttachment.UpdatedBy.Value)
            {
                // GetAllowedUserData is asked about the creator, using the session's user and
                // session ids (with "0" as the default when they are absent) and asking for one
                // row on page 1.
                var allowedUserData = await DTO.UserData("EXEC GetAllowedUserData @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @EntryID=" + newSaveVehicleLicenseFeeAttachment.CreatedBy.Value.ToString() + ", @PageNumber=" + "1" + ", @ItemsForThisPage=" + "1");
                // Only an active, non-deleted creator leads to the second query. If the lookup
                // returns nothing, or an inactive or deleted user, the row is returned without
                // further checks.
                if (allowedUserData != null && allowedUserData.Count > 0 && allowedUserData[0].IsActive && !allowedUserData[0].IsDeleted)
                {
                    //Ensure CreatedBy belongs to same Entity
                    DataTable Dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"Select ISNULL(
                    (Select Id From (
                    Select EntryID as EntryID From UserData Where UserDataCreatedByFK= " + _VehicleLicenseFeeAttachment.UpdatedBy.Value.ToString() + @"
                    Union
                    Select EntryID as UserDataEntryID From UserData Where EntryID= " + newSaveVehicleLicenseFeeAttachment.CreatedBy.Value.ToString() + @"
                    ) List1) , 0) as Id", false, "", "");
                    // Access is refused when the query yields no table, no rows, or a first cell
                    // reading "1".
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "1")
                        throw new Exception("Unauthorized Access to Edit Data");
                    Dt = null;
                }
            }
            return newSaveVehicleLicenseFeeAttachment;
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachments()
        {
            // Fetches the default page (Utils.PageNumberDefault, Utils.PageSizeDefault) with an
            // empty filter.
            var drSP = await Utils.V(Models.VehicleLicenseFeeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleLicenseFeeAttachment(drSP);
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachment(int rEntryID)
        {
            // The int is formatted with the invariant culture, so the id text is plain digits with
            // an optional minus sign.
            var drSP = await Utils.V("Select * From [VehicleLicenseFeeAttachment] Where EntryID = " + rEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleLicenseFeeAttachment(drSP);
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentByField(string _FieldName, string _Value)
        {
            // Only the column name is checked. _Value is appended as given, so a text value must
            // arrive already quoted as a SQL literal.
            if (!IsColumnName(_FieldName)) throw new ArgumentException("Invalid column name.", nameof(_FieldName));
            var drSP = await Utils.V("Select * From [VehicleLicenseFeeAttachment] Where " + _FieldName + " = " + _Value);
            return DTO.VehicleLicenseFeeAttachment(drSP);
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentListFilter(string _Filter, int PagingPageNumber, int ItemsForThisPage)
        {
            var drSP = await Utils.V(Models.VehicleLicenseFeeAttachment.ALL(_Filter, PagingPageNumber, ItemsForThisPage));
            return DTO.VehicleLicenseFeeAttachment(drSP);
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentListByField(string _Filter, string _FieldName, int _Value, int PagingPageNumber, int ItemsForThisPage)
        {
            if (!IsColumnName(_FieldName)) throw new ArgumentException("Invalid column name.", nameof(_FieldName));
            // The condition is joined with " And " after the whole text that ALL returns for the
            // filter and page.
            var drSP = await Utils.V(Models.VehicleLicenseFeeAttachment.ALL(_Filter, PagingPageNumber, ItemsForThisPage) + " And " + _FieldName + " = " + _Value.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleLicenseFeeAttachment(drSP);
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentListFilter(string _Filter, int PagingPageNumber, int ItemsForThisPage, string _OrderBy)
        {
            // _OrderBy is appended with no separator, so it has to carry its own leading space,
            // e.g. " ORDER BY EntryID".
            if (!IsFilterCondition(_OrderBy)) throw new Exception("Invalid filter");
            var drSP = await Utils.V(Models.VehicleLicenseFeeAttachment.ALL(_Filter, PagingPageNumber, ItemsForThisPage) + _OrderBy);
            return DTO.VehicleLicenseFeeAttachment(drSP);
        }
    }
}
