/*
 * Reads, edits and deletes DetainedSuspectAttachment rows, taking SQL fragments and messages from
 * the statically imported DetainedSuspectAttachmentTexts constants. Reads build SQL from those
 * prefixes or from DetainedSuspectAttachment.ALL and map the Utils.V reader through
 * DTO.DetainedSuspectAttachment. Edit and delete both run BusinessLogic.ValidateBeforePost and
 * then DetainedSuspectAttachmentCheck, which reloads the stored row, enforces its row version and
 * applies the creator/manager permission rules. Only then is the built text handed to Utils.K or
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.Models.DetainedSuspectAttachmentTexts;

namespace ErpWeb.Services.Models
{
    /* ------------------ S E R V I C E     L A Y E R ------------------------ */
    public partial class CRUD
    {
        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspectAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DetainedSuspectAttachment(dr);
        }

        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(int EntryID)
        {
            // EntryID is appended as invariant-culture digits after the
            // _DetainedSuspectAttachmentByEntryID prefix.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(_DetainedSuspectAttachmentByEntryID + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DetainedSuspectAttachment(dr);
        }
        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(string DetainedSuspectFK, string Filename)
        {
            int intDetainedSuspectFK;
            // Either argument may be the _NullValue marker, compared after lowercasing; otherwise
            // the FK must parse as an int and Filename may hold at most 250 characters. Null
            // references throw at ToLower.
            if (DetainedSuspectFK.ToLower() != _NullValue && !int.TryParse(DetainedSuspectFK, out intDetainedSuspectFK))
                throw new Exception(_InvalidDetainedSuspectFK);
            if (Filename.ToLower() != _NullValue && Filename.Length > 250)
                throw new Exception(_FilenameTooLong);

            // The FK is appended unquoted, while Filename goes through SingleQuotesExceptNull
            // before following _AndFilename.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(_DetainedSuspectAttachmentByFKAndFilename + DetainedSuspectFK + _AndFilename + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Filename));
            return DTO.DetainedSuspectAttachment(dr);
        }
        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(string WhereClause, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspectAttachment.ALL(WhereClause, PageNumber, PageSize));
            return DTO.DetainedSuspectAttachment(dr);
        }
        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(string WhereClause, int PageNumber, int PageSize, string OrderByClauseAndSortOrder)
        {
            // The order text is appended after the ALL output only when IsFilterCondition accepts
            // it; otherwise "Invalid filter" is thrown.
            if (!IsFilterCondition(OrderByClauseAndSortOrder)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspectAttachment.ALL(WhereClause, PageNumber, PageSize) + OrderByClauseAndSortOrder);
            return DTO.DetainedSuspectAttachment(dr);
        }
        public static async Task<List<DetainedSuspectAttachment>> DetainedSuspectAttachment(string WhereClause, string OrderByClause, int SortOrder, int PageNumber, int PageSize)
        {
            // OrderByClause is appended as given between _OrderBy and _SortOrder, and SortOrder as
            // invariant-culture digits.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DetainedSuspectAttachment.ALL(WhereClause, PageNumber, PageSize) + _OrderBy + OrderByClause + _SortOrder + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.DetainedSuspectAttachment(dr);
        }

        public static async Task<List<DetainedSuspectAttachment>> DetVals(DetainedSuspectAttachment rec)
        {
            // RegAdd collects assignments for changed columns only; strEntryID holds the key
            // condition.
            string RegAdd = "", strEntryID = "", fld1 = "", where_fld2 = "";

            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            RegAdd = "";
            strEntryID = "";

            // Must run after validation and before the comparisons: it throws when the row is
            // missing, changed since the caller read it or not editable by this user, and its
            // result holds the stored values to diff against.
            DetainedSuspectAttachment orgVals = await DetainedSuspectAttachmentCheck(rec);
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strEntryID = strEntryID + __EntryID + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.DetainedSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.DetainedSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through valNull the same way, so a column is added only when the
            // formatted texts differ; e.g. FK stored as 12 and sent as 15 adds __DetainedSuspectFK
            // followed by the formatted 15.
            if (fld1 != where_fld2) RegAdd = RegAdd + __DetainedSuspectFK + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.Filename);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.Filename);
            if (fld1 != where_fld2) RegAdd = RegAdd + __Filename + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.FileSize.ToString(), true);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.FileSize.ToString(), true);
            if (fld1 != where_fld2) RegAdd = RegAdd + __FileSize + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.MimeType);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.MimeType);
            if (fld1 != where_fld2) RegAdd = RegAdd + __MimeType + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.Notes);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.Notes);
            if (fld1 != where_fld2) RegAdd = RegAdd + __Notes + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.AttachmentType.ToString(), true);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.AttachmentType.ToString(), true);
            if (fld1 != where_fld2) RegAdd = RegAdd + __AttachmentType + fld1;
            // CreatedBy and CreatedOn are not compared, so this method never changes them.
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.UpdatedBy.ToString(), true);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.UpdatedBy.ToString(), true);
            if (fld1 != where_fld2) RegAdd = RegAdd + __UpdatedBy + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(rec.UpdatedOn));
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(orgVals.UpdatedOn));
            if (fld1 != where_fld2) RegAdd = RegAdd + __UpdatedOn + fld1;
            fld1 = ErpWeb.Services.MyCode.Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            where_fld2 = ErpWeb.Services.MyCode.Utils.valNull(orgVals.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fld1 != where_fld2) RegAdd = RegAdd + __IsDeleted + fld1;

            // With no difference no update is sent and null is returned instead of a list, so
            // callers must allow for null.
            if (RegAdd == "") return null;
            // Substring(2) and Substring(5) trim fixed-width leading separators from the first
            // fragment, so each __ prefix constant must begin with one of that width; _O in the
            // key becomes _C.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(TableName, RegAdd.Substring(2), strEntryID.Substring(5).Replace(_O, _C));

            return DTO.DetainedSuspectAttachment(dr);
        }
        public static async Task<int> DelVals(DetainedSuspectAttachment rec)
        {
            int RetVal = 0;
            string RegAdd = "", strEntryID = "";

            // Delete goes through the same stored-row, version and permission check as an edit; a
            // failure throws before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            RegAdd = "";
            strEntryID = "";

            DetainedSuspectAttachment orgVals = await DetainedSuspectAttachmentCheck(rec);

            strEntryID = rec.EntryID.ToString(CultureInfo.InvariantCulture);
            
                if (string.IsNullOrEmpty(strEntryID)) strEntryID = null;
                RegAdd = RegAdd + __EntryID + strEntryID;

            RetVal = await ErpWeb.Services.MyCode.Utils.M(TableName, RegAdd.Substring(5).Replace(_O, _C));
            return RetVal;
        }

        private static async Task<DetainedSuspectAttachment> DetainedSuspectAttachmentCheck(DetainedSuspectAttachment rec)
        {
            List<DetainedSuspectAttachment> recs = await DetainedSuspectAttachment(rec.EntryID);
            // Zero or several rows for the EntryID both produce _RecordNotFound.
            if (recs == null || recs.Count != 1) throw new Exception(_RecordNotFound);

            DetainedSuspectAttachment orgVals = recs[0];
            // A stale SysRowVersion is rejected with _RecordChanged, so saves based on an old read
            // fail.
            if (orgVals.SysRowVersion != rec.SysRowVersion) throw new Exception(_RecordChanged);

            // Checks run only when UpdatedBy and CreatedBy are both set and differ.
            if (rec.UpdatedBy.HasValue && orgVals.CreatedBy.HasValue && orgVals.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(_ConfigByUserPrefix + rec.UpdatedBy.Value.ToString() + _ConfigByUserSuffix);
                // Any Config row for the updating user grants access at once.
                if (configs != null && configs.Count > 0) return orgVals;

                // Combines the session user and session id, each defaulting to _NullValue, with
                // the creator's id, and appends 1 after both _PageNumber and _PageSize.
                List<UserData> users = await DTO.UserData(_UserDataByUser + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _NullValue)
                    + _UserDataSessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, _NullValue)
                    + _UserDataEntryID + orgVals.CreatedBy.Value.ToString()
                    + _PageNumber + 1.ToString() + _PageSize + 1.ToString());

                // Only the first user row counts; if none is returned or it is inactive or
                // deleted, the permission query is skipped and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(_EditPermissionPrefix + rec.UpdatedBy.Value.ToString() + _Separator + orgVals.CreatedBy.Value.ToString() + _EditPermissionSuffix, false, "", "");
                    // No permission row, or a first cell whose text equals _Denied, throws
                    // _NotAuthorized.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == _Denied)
                        throw new Exception(_NotAuthorized);
                }
            }
            return orgVals;
        }
    }
}
