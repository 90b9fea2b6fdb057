/*
 * Reads CustomerTaxAuthorityAttachmentType rows through four query overloads, and writes
 * ExceptionType rows through Create, Edit and Delete. Each read builds SQL text, passes it to
 * Utils.V and maps the result with a DTO method. Each write first calls
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call CheckBeforePost, which reloads the
 * stored row through the private ExceptionType(int) lookup, so a stale SysRowVersion or a refused
 * cross-user change throws before the SQL for the change is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services;


namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        public static async Task<List<CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType(string where)
        {
            // The length limit is skipped when where is the text "null" in any casing, and any
            // other value over 150 characters is rejected. A null argument throws at ToLower.
            if (where.ToLower() != "null" && where.Length > 150)
            {
                throw new Exception("Invalid 'where'");
            }

            // The filter text goes through Utils.SingleQuotesExceptNull and is appended after the
            // table alias cc.
            return DTO.CustomerTaxAuthorityAttachmentType(await Utils.V("select * from CustomerTaxAuthorityAttachmentTypes cc " + Utils.SingleQuotesExceptNull(where)));
        }

        public static async Task<List<CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType(string where, int limit, int start)
        {
            SqlDataReader sdr = await Utils.V(Models.CustomerTaxAuthorityAttachmentType.ALL(where, limit, start));
            return DTO.CustomerTaxAuthorityAttachmentType(sdr);
        }

        public static async Task<List<CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType(string where, string having, int havingValue, int limit, int start)
        {
            // The having text and havingValue are appended with single spaces, and havingValue is
            // formatted with the invariant culture. For example, having "and Total >" with
            // havingValue 10 gives a query ending in "and Total > 10".
            SqlDataReader sdr = await Utils.V(Models.CustomerTaxAuthorityAttachmentType.ALL(where, limit, start) + " " + having + " " + havingValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerTaxAuthorityAttachmentType(sdr);
        }

        public static async Task<List<CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType(string where, int limit, int start, string having)
        {
            // having must pass IsFilterCondition and is then appended to the ALL query directly,
            // with no separator added.
            if (!IsFilterCondition(having)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(Models.CustomerTaxAuthorityAttachmentType.ALL(where, limit, start) + having);
            return DTO.CustomerTaxAuthorityAttachmentType(sdr);
        }


        // POST
        public static async Task<List<ExceptionType>> Create(ExceptionType exceptionType)
        {
            // Validation runs before any SQL text is built, so a rejected object reaches no
            // insert.
            await BusinessLogic.ValidateBeforePost(exceptionType, Utils.CrudAction.Create);
            // Four lists are built in step: _fields holds column names, _values the matching
            // values, s holds column = value pairs, and _fieldsAndValues holds only the name pair.
            // Each entry starts with ", ", so Substring(2) later drops the first separator.
            string s = "", _fields = "", _values = "", _fieldsAndValues = "", _auditTrail = "";

            // -----------------------------------

            _auditTrail = Utils.valNull(exceptionType.ExceptionTypeName);
            _fieldsAndValues += ", ExceptionTypeName = " + _auditTrail;
            _fields += ", ExceptionTypeName";
            _values += ", " + _auditTrail;
            s += ", ExceptionTypeName = " + _auditTrail;
            // -----------------------------------
            _auditTrail = Utils.valNull(exceptionType.CreatedBy.ToString(), true);
            s += ", CreatedBy = " + _auditTrail;
            _fields += ", CreatedBy";
            _values += ", " + _auditTrail;
            // -----------------------------------
            _auditTrail = Utils.valNull(Utils.ToDateString(exceptionType.CreatedOn));
            s += ", CreatedOn = " + _auditTrail;
            _fields += ", CreatedOn";
            _values += ", " + _auditTrail;
            // -----------------------------------
            _auditTrail = "null";
            s += ", UpdatedBy = " + _auditTrail;
            _fields += ", UpdatedBy";
            _values += ", " + _auditTrail;
            // -----------------------------------
            _auditTrail = "null";
            s += ", UpdatedOn = " + _auditTrail;
            _fields += ", UpdatedOn";
            _values += ", " + _auditTrail;
            // -----------------------------------
            _auditTrail = "0";
            s += ", IsDeleted = " + _auditTrail;
            _fields += ", IsDeleted";
            _values += ", " + _auditTrail;

            // After Substring(2), _fields reads "ExceptionTypeName, CreatedBy, CreatedOn,
            // UpdatedBy, UpdatedOn, IsDeleted", and _values lists the matching values in the same
            // order.
            return DTO.ExceptionType(await Utils.I("ExceptionTypes", _fields.Substring(2), _values.Substring(2), s.Substring(2), _fieldsAndValues.Substring(2).Replace(",", " and ")));
        }

        // PUT
        public static async Task<List<ExceptionType>> Edit(ExceptionType exceptionType)
        {
            // Edit validation comes before the concurrency check, so an invalid object fails
            // before the stored row is read.
            await BusinessLogic.ValidateBeforePost(exceptionType, Utils.CrudAction.Edit);
            string s = "", _fieldsAndValues = "", _auditTrail = "", _auditTrailTemp = "";

            // Check if any other user has updated the reocrd since we read it
            ExceptionType _sdrBeforePost = await CheckBeforePost(exceptionType);
            ExceptionType _beforePost = _sdrBeforePost;
            _sdrBeforePost = null;

            // EntryID is not compared. It only forms the key condition "EntryID = n" that is
            // passed to Utils.K.
            _auditTrail = Utils.valNull(exceptionType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _fieldsAndValues += ", EntryID = " + _auditTrail;

            // -----------------------------------

            _auditTrail = Utils.valNull(exceptionType.ExceptionTypeName);
            _auditTrailTemp = Utils.valNull(_beforePost.ExceptionTypeName);
            if (_auditTrail != _auditTrailTemp) s += ", ExceptionTypeName = " + _auditTrail;
            // -----------------------------------
            _auditTrail = Utils.valNull(exceptionType.UpdatedBy.ToString(), true);
            _auditTrailTemp = Utils.valNull(_beforePost.UpdatedBy.ToString(), true);
            if (_auditTrail != _auditTrailTemp) s += ", UpdatedBy = " + _auditTrail;
            // -----------------------------------
            _auditTrail = Utils.valNull(Utils.ToDateString(exceptionType.UpdatedOn));
            _auditTrailTemp = Utils.valNull(Utils.ToDateString(_beforePost.UpdatedOn));
            if (_auditTrail != _auditTrailTemp) s += ", UpdatedOn = " + _auditTrail;
            // -----------------------------------
            _auditTrail = Utils.valNull(exceptionType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _auditTrailTemp = Utils.valNull(_beforePost.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_auditTrail != _auditTrailTemp) s += ", IsDeleted = " + _auditTrail;

            // When no column changed, null is returned and nothing is written, so callers must
            // handle a null list.
            if (s == "") return null;

            return DTO.ExceptionType(await Utils.K("ExceptionTypes", s.Substring(2), _fieldsAndValues.Substring(2).Replace(",", " and ")));
        }

        // DELETE
        public static async Task<int> Delete(ExceptionType exceptionType)
        {
            await BusinessLogic.ValidateBeforePost(exceptionType, Utils.CrudAction.Delete);
            string s = "", _fieldsAndValues = "";

            // Check if any other user has updated the reocrd since we read it
            ExceptionType _sdrBeforePost = await CheckBeforePost(exceptionType);
            ExceptionType _beforePost = _sdrBeforePost;
            _sdrBeforePost = null;

            // EntryID is an int, so the key is always a number. For EntryID 42, the condition
            // passed to Utils.M is "EntryID = 42" after Substring(2).
            _fieldsAndValues = exceptionType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_fieldsAndValues)) _fieldsAndValues = "null";
            s += ", EntryID = " + _fieldsAndValues;
            return await Utils.M("ExceptionTypes", s.Substring(2).Replace(",", " and "));
        }

        // The record of this entry ID
        private static async Task<List<ExceptionType>> ExceptionType(int entryID)
        {
            // The entry ID is sent as the SQL parameter @EntryID rather than spliced into the
            // text.
            return DTO.ExceptionType(await Utils.V("select * from ExceptionTypes where EntryID = @EntryID", new SqlParameter("@EntryID", entryID)));
        }

        // Check if any other user has updated the record since we read it
        private static async Task<ExceptionType> CheckBeforePost(ExceptionType exceptionType)
        {
            List<ExceptionType> _records = await ExceptionType(exceptionType.EntryID);
            // Exactly one row is required: zero rows, several rows or a null list all raise the
            // same not-found error.
            if (_records == null || _records.Count != 1) throw new Exception("The record was not found");

            ExceptionType _current = _records[0];
            // This is optimistic concurrency: the caller's SysRowVersion must equal the stored
            // one, so a change based on an older read fails.
            if (_current.SysRowVersion != exceptionType.SysRowVersion) throw new Exception("The record has been changed by another user");

            // The permission chain runs only when the object names an updater, the stored row
            // names a creator, and the two differ. Editing your own record, or leaving UpdatedBy
            // unset, skips it.
            if (exceptionType.UpdatedBy.HasValue && _current.CreatedBy.HasValue && _current.CreatedBy.Value != exceptionType.UpdatedBy.Value)
            {
                List<Config> _configs = await DTO.Config("where UserID = " + exceptionType.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // A Config row for the updater with IsDeleted = 0 grants the change at once,
                // before any user lookup.
                if (_configs != null && _configs.Count > 0) return _current;

                // The creator's UserData is fetched using the session's user and session IDs (the
                // text "null" when unset), with limit 1 and start 1.
                List<UserData> _users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&where=EntryID = " + _current.CreatedBy.Value.ToString() + "&limit=" + 1.ToString() + "&start=" + 1.ToString());
                // dbo.CanEditRecordOf is consulted only when the creator is found, active and not
                // deleted. A creator who is missing, inactive or deleted leaves the change
                // allowed.
                if (_users != null && _users.Count > 0 && _users[0].IsActive && !_users[0].IsDeleted)
                {
                    DataTable _dt = await Utils.GetDTAsync("select dbo.CanEditRecordOf(" + exceptionType.UpdatedBy.Value.ToString() + ", " + _current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" refuses the change. For
                    // example, updater 7 and creator 3 with no Config row, an active creator and a
                    // function result of 0 throws.
                    if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record");
                    }
                }
            }

            return _current;
        }
    }
}
