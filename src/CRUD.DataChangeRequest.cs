/*
 * Reads, deletes and adds DataChangeRequest records, and adds DataChangeRequestAttachment records.
 * It builds query text, hands it to Utils helpers and converts each result into a typed list with
 * DTO. Delete runs BusinessLogic.ValidateBeforePost first and then ValidateRecordAccess. That
 * method reloads the stored row through the parameterised DataChangeRequest(int) query and stops
 * the call on a missing row, a row-version mismatch or a cross-user change its checks refuse. The
 * filtered GetRecords overload checks every filter before composing a stored-procedure call.
 * CreateDataChangeRequestAttachments builds parallel column, value and condition strings and
 * passes them together to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Deletes by primary key only. C.EntryID alone forms the condition, so the other fields of
        /// C matter only to the validation and access checks (SysRowVersion, UpdatedBy). Returns
        /// whatever int Utils.M yields for the table name and condition.
        /// </summary>
        public static async Task<int> Delete(DataChangeRequest C)
        {
            #region validation
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            #endregion validation

            string strps = "";
            string EntryID = "";

            // Called for its checks. A missing row, a stale SysRowVersion or a refused cross-user
            // change throws here, before any condition is built.
            DataChangeRequest Record = await ValidateRecordAccess(C);

            EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty key text becomes the literal null, so the condition still has a right-hand
            // side.
            if (String.IsNullOrEmpty(EntryID)) EntryID = "null";
            strps = strps + " and EntryID=" + EntryID;
            // Substring(5) drops the leading " and " that each appended condition starts with, so
            // " and EntryID=57" becomes "EntryID=57". The Replace turns any empty quoted value
            // into null.
            int RR = await ErpWeb.Services.MyCode.Utils.M("DataChangeRequest", strps.Substring(5).Replace("=''", "=null"));
            return RR;
        }

        /// <summary>
        /// Returns the stored row for C.EntryID when the caller may change it. It throws
        /// NoRecForEntryID when zero or several rows come back and ConcurrentUpdate when
        /// SysRowVersion differs, so a client must send back the row version it last read.
        /// </summary>
        private static async Task<DataChangeRequest> ValidateRecordAccess(DataChangeRequest C)
        {
            #region validation
            List<DataChangeRequest> Records = await DataChangeRequest(C.EntryID);
            if (Records == null || Records.Count != 1)
                throw new Exception("NoRecForEntryID");

            var OldRecord = Records[0];
            if (OldRecord.SysRowVersion != C.SysRowVersion)
                throw new Exception("ConcurrentUpdate");

            // The cross-user checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. For example, CreatedBy 7 with UpdatedBy 7, or UpdatedBy null, goes
            // straight to returning the row.
            if ((C.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != C.UpdatedBy.Value))
            {
                // Any Config row matched by the updating user's id grants access at once and skips
                // the role and function checks below.
                List<Config> CS = await DTO.Config("EntryID=" + C.UpdatedBy.Value.ToString() + "");
                if (CS != null && CS.Count > 0)
                    return OldRecord;

                // Looks for the session user with an active DataAccessProfile for the current
                // session whose role the record's creator also holds. The session user id and
                // session id fall back to the text null when absent.
                List<UserData> DS = await DTO.UserData("Select UserData.* from UserData with(nolock) inner join DataAccessProfile with(nolock) on DataAccessProfile.UserDataEntryID=UserData.EntryID where UserData.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " and DataAccessProfile.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "' and DataAccessProfile.RoleTypeEntryID in (Select RoleTypeEntryID from DataAccessProfile with(nolock) where UserDataEntryID=" + OldRecord.CreatedBy.Value.ToString() +
                    ") and DataAccessProfile.IsActive=" + 1.ToString() +
                    " and UserData.IsActive=" + 1.ToString());

                // When no active, undeleted user row is found, this block is skipped and the
                // record is returned without the function check.
                if (DS != null && DS.Count > 0 && DS[0].IsActive && !DS[0].IsDeleted)
                {
                    // The database function decides for the updater/creator pair. An empty result
                    // or a first cell of "0" throws diffUpdatedByDataChangeRequest, and any other
                    // value allows the change.
                    DataTable DT = await Utils.GetDTAsync("Select dbo.fn_CanModifyRecordOf(" + C.UpdatedBy.Value.ToString() + ", " + OldRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("diffUpdatedByDataChangeRequest");
                }
            }
            #endregion validation

            return OldRecord;
        }

        /// <summary>
        /// Returns the first 25 records from T0057_DataChangeRequest
        /// </summary>
        public static async Task<List<DataChangeRequest>> DataChangeRequest()
        {
            #region Validation

            #endregion

            // Passes an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault to the
            // model's ALL query builder.
            return DTO.DataChangeRequest(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Returns single record from T0057_DataChangeRequest given the Primary Key
        /// </summary>
        public static async Task<List<DataChangeRequest>> GetRecord(int EntryID)
        {
            #region Validation
            #endregion

            // Primary-key select with a nolock hint. The int argument means the composed text is
            // always numeric.
            return DTO.DataChangeRequest(await ErpWeb.Services.MyCode.Utils.V("Select * from DataChangeRequest (nolock) Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns multiple records from T0057_DataChangeRequest based on filters supplied
        /// </summary>
        public static async Task<List<DataChangeRequest>> GetRecords(string EntryID, string CreatedBy, string RecordStatus, string CreatedOn)
        {
            #region Validation
            // Each filter must be the text null (any letter case) or valid: EntryID and CreatedBy
            // must parse as int, RecordStatus may hold at most 250 characters, and CreatedOn must
            // parse as a date. A null argument throws on ToLower before any check.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int tmp)) throw new Exception("InvalidEntryID");
            if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out tmp)) throw new Exception("InvalidCreatedBy");
            if (RecordStatus.ToLower() != "null" && RecordStatus.Length > 250) throw new Exception("InvalidRecordStatus");
            if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out DateTime d)) throw new Exception("InvalidCreatedOn");
            #endregion

            // EntryID and CreatedBy are inserted unquoted, since they are numbers or null. For
            // example, "5" and "null" give "@EntryID=5, @CreatedBy=null". RecordStatus and
            // CreatedOn go through SingleQuotesExceptNull.
            return DTO.DataChangeRequest(await ErpWeb.Services.MyCode.Utils.V("exec DataChangeRequest_Search @EntryID=" + EntryID + ", @CreatedBy=" + CreatedBy + ", @RecordStatus=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(RecordStatus) + ", @CreatedOn=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CreatedOn)));
        }

        /// <summary>
        /// Returns multiple records from T0057_DataChangeRequest based on paging requested
        /// </summary>
        public static async Task<List<DataChangeRequest>> GetRecords(string WhereClause, int Page, int PageSize)
        {
            #region Validation
            #endregion

            return DTO.DataChangeRequest(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequest.ALL(WhereClause, Page, PageSize)));
        }

        /// <summary>
        /// Returns multiple records from T0057_DataChangeRequest based on filters and sorting supplied
        /// </summary>
        public static async Task<List<DataChangeRequest>> GetRecords(string WhereClause, string SortField, int SortDirection, int Page, int PageSize)
        {
            // IsFilterCondition is applied to SortField before it is appended.
            if (!IsFilterCondition(SortField)) throw new Exception("Invalid filter");
            #region Validation
            #endregion

            // The sort clause follows the paged text. SortField "CreatedOn" with SortDirection 1
            // appends " Order By CreatedOn 1".
            return DTO.DataChangeRequest(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequest.ALL(WhereClause, Page, PageSize) + " Order By " + SortField + " " + SortDirection.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns multiple records from T0057_DataChangeRequest based on filters, paging and sorting supplied
        /// </summary>
        public static async Task<List<DataChangeRequest>> GetRecords(string WhereClause, int Page, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            #region Validation
            #endregion

            // OrderBy is appended with no separator, so it must carry its own leading space and
            // keywords, e.g. " Order By EntryID desc".
            return DTO.DataChangeRequest(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DataChangeRequest.ALL(WhereClause, Page, PageSize) + OrderBy));
        }

        #region Dataset functions

        /// <summary>
        /// Create T0057_DataChangeRequestAttachment records from a DataChangeRequestAttachment
        /// </summary>
        public static async Task<List<DataChangeRequestAttachment>> CreateDataChangeRequestAttachments(DataChangeRequestAttachment C)
        {
            #region validation
            // Create validation runs before any text is built.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            #endregion validation

            string Fs = "";
            string PsNameValue = "";
            string v = "";
            string Vs = "";
            string PsVs = "";

            #region fields
            // Each field adds to up to four strings: Fs (column names), Vs (values), PsVs
            // (column=value pairs) and PsNameValue (" and column=value" conditions). Only
            // DataChangeRequestFK and Filename enter PsNameValue. valNull gets true for numeric
            // fields and no flag for text and date strings.
            v = Utils.valNull(C.DataChangeRequestFK.ToString(CultureInfo.InvariantCulture), true);
            PsNameValue = PsNameValue + " and DataChangeRequestFK=" + v;
            Vs = Vs + ", " + v;
            Fs += ", DataChangeRequestFK";
            PsVs = PsVs + ", DataChangeRequestFK=" + v;

            v = Utils.valNull(C.Filename);
            PsNameValue = PsNameValue + " and Filename=" + v;
            Vs = Vs + ", " + v;
            Fs += ", Filename";
            PsVs = PsVs + ", Filename=" + v;

            v = Utils.valNull(C.FileSize.ToString(), true);
            Vs = Vs + ", " + v;
            Fs += ", FileSize";
            PsVs = PsVs + ", FileSize=" + v;

            v = Utils.valNull(C.MimeType);
            Vs = Vs + ", " + v;
            Fs += ", MimeType";
            PsVs = PsVs + ", MimeType=" + v;

            v = Utils.valNull(C.Notes);
            Vs = Vs + ", " + v;
            Fs += ", Notes";
            PsVs = PsVs + ", Notes=" + v;

            v = Utils.valNull(C.AttachmentType.ToString(), true);
            Vs = Vs + ", " + v;
            Fs += ", AttachmentType";
            PsVs = PsVs + ", AttachmentType=" + v;

            v = Utils.valNull(C.CreatedBy.ToString(), true);
            Vs = Vs + ", " + v;
            Fs += ", CreatedBy";
            PsVs = PsVs + ", CreatedBy=" + v;

            v = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Vs = Vs + ", " + v;
            Fs += ", CreatedOn";
            PsVs = PsVs + ", CreatedOn=" + v;

            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the incoming object holds.
            v = "null";
            Vs = Vs + ", " + v;
            Fs += ", UpdatedBy";
            PsVs = PsVs + ", UpdatedBy=" + v;

            v = "null";
            Vs = Vs + ", " + v;
            Fs += ", UpdatedOn";
            PsVs = PsVs + ", UpdatedOn=" + v;

            v = "0";
            Vs = Vs + ", " + v;
            Fs += ", IsDeleted";
            PsVs = PsVs + ", IsDeleted=" + v;

            #endregion fields

            // Substring(2) strips the leading ", " from the three comma lists, and Substring(5)
            // strips the leading " and " from the condition, whose empty quoted values become
            // null. With FK 42 the condition starts "DataChangeRequestFK=42 and Filename=".
            var R = await ErpWeb.Services.MyCode.Utils.I("DataChangeRequestAttachment", Fs.Substring(2), Vs.Substring(2), PsVs.Substring(2), PsNameValue.Substring(5).Replace("=''", "=null"));
            return DTO.DataChangeRequestAttachment(R);
        }
        #endregion


        public static async Task<List<DataChangeRequest>> DataChangeRequest(int EntryID)
        {
            // Parameterised key lookup against [dbo].[tbDataChangeRequest], used by
            // ValidateRecordAccess. The int argument selects this overload over the parameterless
            // page read of the same name.
            return DTO.DataChangeRequest(await Utils.V("SELECT * FROM [dbo].[tbDataChangeRequest] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }

}
