/*
 * Reads InvoiceRequestProcessingException rows and writes LeaveScheduleProcessingException rows.
 * It builds SQL text from string fragments, passes it to Utils helpers, and maps the returned
 * SqlDataReader to a list through the DTO methods. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then load the
 * stored row through GetLeaveScheduleProcessingException, which throws when the row is missing,
 * duplicated or has a different SysRowVersion, so a stale object stops before any SQL is sent.
 * Update sends only the columns whose formatted value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The id is an int formatted with the invariant culture, so only digits and an optional
        /// minus sign are appended, for example 42 becomes "42". The result list can hold zero or
        /// more rows, depending on what DTO reads.
        /// </summary>
        public static async Task<List<InvoiceRequestProcessingException>> GetInvoiceRequestProcessingException(int invoiceRequestProcessingExceptionId)
        {
            List<InvoiceRequestProcessingException> result;

            string sql = global::A.OTWB.B(1597565) + invoiceRequestProcessingExceptionId.ToString(CultureInfo.InvariantCulture);
            
            SqlDataReader sqlDataReader = await Utils.V(sql);
            
            result = DTO.InvoiceRequestProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<List<InvoiceRequestProcessingException>> FindInvoiceRequestProcessingExceptions(string invoiceRequestFK, string exceptionTypeFK, string dateRaised)
        {
            List<InvoiceRequestProcessingException> result;

            // Each filter argument must either equal the B(1525) text, ignoring case, or parse as
            // the expected type. Otherwise the method throws before any SQL is built: "12" passes,
            // while "12a" throws.
            if (invoiceRequestFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(invoiceRequestFK, out var _))
            {
                throw new Exception(global::A.OTWB.B(1557178));
            }

            if (exceptionTypeFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(exceptionTypeFK, out var _))
            {
                throw new Exception(global::A.OTWB.B(1591069));
            }

            // DateTime.TryParse only accepts or rejects the text under the current culture. The
            // caller's original string is what gets appended, not a reformatted date.
            if (dateRaised.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateRaised, out var _))
            {
                throw new Exception(global::A.OTWB.B(1591160));
            }

            // The three checked arguments are inserted verbatim in a fixed order, each behind its
            // own separator fragment, so the checks above are what limit their content.
            string sql = global::A.OTWB.B(1597719) + invoiceRequestFK + global::A.OTWB.B(1590279) + exceptionTypeFK + global::A.OTWB.B(1590402) + dateRaised;
            
            SqlDataReader sqlDataReader = await Utils.V(sql);

            result = DTO.InvoiceRequestProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<List<InvoiceRequestProcessingException>> GetInvoiceRequestProcessingExceptions(string startDate, int currentPage, int pageSize)
        {
            List<InvoiceRequestProcessingException> result;
            // The whole SQL text comes from InvoiceRequestProcessingException.ALL, and startDate
            // and the paging values are passed to it unchanged.
            string sql = Models.InvoiceRequestProcessingException.ALL(startDate, currentPage, pageSize);
            
            SqlDataReader sqlDataReader = await Utils.V(sql);

            result = DTO.InvoiceRequestProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<List<InvoiceRequestProcessingException>> GetInvoiceRequestProcessingExceptionsByField(string startDate, string fieldName, int fieldValue, int currentPage, int pageSize)
        {
            // IsColumnName must accept fieldName before it is concatenated into the SQL.
            // fieldValue is an int formatted with the invariant culture, so -5 becomes "-5".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            List<InvoiceRequestProcessingException> result;

            string sql = Models.InvoiceRequestProcessingException.ALL(startDate, currentPage, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture);
            
            SqlDataReader sqlDataReader = await Utils.V(sql);

            result = DTO.InvoiceRequestProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<List<InvoiceRequestProcessingException>> GetInvoiceRequestProcessingExceptionsWhere(string startDate, int currentPage, int pageSize, string strWhere)
        {
            List<InvoiceRequestProcessingException> result;

            // strWhere is appended straight after the text from ALL, with nothing inserted between
            // them.
            string sql = Models.InvoiceRequestProcessingException.ALL(startDate, currentPage, pageSize) + strWhere;

            SqlDataReader sqlDataReader = await Utils.V(sql);

            result = DTO.InvoiceRequestProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<List<LeaveScheduleProcessingException>> InsertLeaveScheduleProcessingException(LeaveScheduleProcessingException leaveScheduleProcessingException)
        {
            List<LeaveScheduleProcessingException> result;

            // Validation runs before any fragment is built, so if it throws, nothing is sent to
            // the database.
            await BusinessLogic.ValidateBeforePost(leaveScheduleProcessingException, Utils.CrudAction.Create);

            // The four accumulators grow by one piece per column, and each piece starts with a
            // separator fragment that the Substring calls at the end cut from the front. strVal
            // collects only LeaveScheduleFK, ExceptionTypeFK and DateRaised. strIns, strVar and
            // strValue collect every column.
            string strIns = "";
            string strVal = "";
            string strVar = "";
            string strValue = "";

            // Throughout this file, valNull gets a true flag for numeric and key values and no
            // flag for text and date values.
            string _leaveScheduleFK = Utils.valNull(leaveScheduleProcessingException.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            strVal = strVal + global::A.OTWB.B(1597891) + _leaveScheduleFK;
            strVar = strVar + global::A.OTWB.B(2226) + _leaveScheduleFK;
            strIns = strIns + global::A.OTWB.B(1597938);
            strValue = strValue + global::A.OTWB.B(1597973) + _leaveScheduleFK;
            
            string _exceptionTypeFK = Utils.valNull(leaveScheduleProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            strVal = strVal + global::A.OTWB.B(1590279) + _exceptionTypeFK;
            strVar = strVar + global::A.OTWB.B(2226) + _exceptionTypeFK;
            strIns = strIns + global::A.OTWB.B(1590326);
            strValue = strValue + global::A.OTWB.B(1590361) + _exceptionTypeFK;

            string _dateRaised = Utils.valNull(Utils.ToDateString(leaveScheduleProcessingException.DateRaised));
            strVal = strVal + global::A.OTWB.B(1590402) + _dateRaised;
            strVar = strVar + global::A.OTWB.B(2226) + _dateRaised;
            strIns = strIns + global::A.OTWB.B(1590439);
            strValue = strValue + global::A.OTWB.B(1590464) + _dateRaised;

            // From DateResolved onward, columns go only into strIns, strVar and strValue, so they
            // play no part in the strVal text.
            string _dateResolved = Utils.valNull(Utils.ToDateString(leaveScheduleProcessingException.DateResolved));
            strVar = strVar + global::A.OTWB.B(2226) + _dateResolved;
            strIns = strIns + global::A.OTWB.B(1590495);
            strValue = strValue + global::A.OTWB.B(1590524) + _dateResolved;

            string _exceptionNotes = Utils.valNull(leaveScheduleProcessingException.ExceptionNotes);
            strVar = strVar + global::A.OTWB.B(2226) + _exceptionNotes;
            strIns = strIns + global::A.OTWB.B(1590559);
            strValue = strValue + global::A.OTWB.B(1590592) + _exceptionNotes;

            string _resolutionNotes = Utils.valNull(leaveScheduleProcessingException.ResolutionNotes);
            strVar = strVar + global::A.OTWB.B(2226) + _resolutionNotes;
            strIns = strIns + global::A.OTWB.B(1590631);
            strValue = strValue + global::A.OTWB.B(1590666) + _resolutionNotes;

            string _createdBy = Utils.valNull(leaveScheduleProcessingException.CreatedBy.ToString(), true);
            strVar = strVar + global::A.OTWB.B(2226) + _createdBy;
            strIns = strIns + global::A.OTWB.B(1492285);
            strValue = strValue + global::A.OTWB.B(1492308) + _createdBy;

            string _createdOn = Utils.valNull(Utils.ToDateString(leaveScheduleProcessingException.CreatedOn));
            strVar = strVar + global::A.OTWB.B(2226) + _createdOn;
            strIns = strIns + global::A.OTWB.B(1492337);
            strValue = strValue + global::A.OTWB.B(1492360) + _createdOn;

            // UpdatedBy and UpdatedOn take the fixed B(1525) fragment, and IsDeleted takes
            // B(1534). The object's own values for these three columns never reach the insert.
            string _updatedBy = global::A.OTWB.B(1525);
            strVar = strVar + global::A.OTWB.B(2226) + _updatedBy;
            strIns = strIns + global::A.OTWB.B(1492389);
            strValue = strValue + global::A.OTWB.B(1492412) + _updatedBy;

            string _updatedOn = global::A.OTWB.B(1525);
            strVar = strVar + global::A.OTWB.B(2226) + _updatedOn;
            strIns = strIns + global::A.OTWB.B(1492441);
            strValue = strValue + global::A.OTWB.B(1492464) + _updatedOn;

            string _isDeleted = global::A.OTWB.B(1534);
            strVar = strVar + global::A.OTWB.B(2226) + _isDeleted;
            strIns = strIns + global::A.OTWB.B(1492493);
            strValue = strValue + global::A.OTWB.B(1492516) + _isDeleted;


            // Substring(2) and Substring(5) cut the first two and five characters from each list,
            // and those characters come from the fragment appended first. The cut lengths are
            // therefore tied to the leading fragments and their order. strVal also has the
            // B(1492606) text replaced by B(1492621) before it is passed.
            SqlDataReader sqlDataReader = await Utils.I(global::A.OTWB.B(1598014), strIns.Substring(2), strVar.Substring(2), strValue.Substring(2), strVal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            result = DTO.LeaveScheduleProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<List<LeaveScheduleProcessingException>> UpdateLeaveScheduleProcessingException(LeaveScheduleProcessingException leaveScheduleProcessingException)
        {
            List<LeaveScheduleProcessingException> result;

            await BusinessLogic.ValidateBeforePost(leaveScheduleProcessingException, Utils.CrudAction.Edit);

            string strVar = "";
            string strVal = "";
            string _obj = "";
            string _dbo = "";

            // The stored row is loaded before any comparison, so a missing, duplicated or stale
            // row throws here and nothing is written.
            var tmp = await GetLeaveScheduleProcessingException(leaveScheduleProcessingException);

            // EntryID goes only into strVal to identify the row. It is never compared with the
            // stored row or sent as a changed column.
            string _entryID = Utils.valNull(leaveScheduleProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strVal = strVal + global::A.OTWB.B(1492638) + _entryID;

            _obj = Utils.valNull(leaveScheduleProcessingException.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
           
            _dbo = Utils.valNull(tmp.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            
            // Each column compares the formatted new value with the formatted stored value and
            // appends a piece only when they differ. For example, if only ExceptionNotes changed,
            // strVar ends up holding just that one piece.
            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1597973) + _obj;

            _obj = Utils.valNull(leaveScheduleProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            
            _dbo = Utils.valNull(tmp.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            
            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1590361) + _obj;

            _obj = Utils.valNull(Utils.ToDateString(leaveScheduleProcessingException.DateRaised));
            
            _dbo = Utils.valNull(Utils.ToDateString(tmp.DateRaised));
            
            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1590464) + _obj;

            _obj = Utils.valNull(Utils.ToDateString(leaveScheduleProcessingException.DateResolved));
            
            _dbo = Utils.valNull(Utils.ToDateString(tmp.DateResolved));
            
            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1590524) + _obj;

            _obj = Utils.valNull(leaveScheduleProcessingException.ExceptionNotes);
            _dbo = Utils.valNull(tmp.ExceptionNotes);

            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1590592) + _obj;

            _obj = Utils.valNull(leaveScheduleProcessingException.ResolutionNotes);
            _dbo = Utils.valNull(tmp.ResolutionNotes);

            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1590666) + _obj;

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the other columns. CreatedBy
            // and CreatedOn are never compared, so an update never changes them.
            _obj = Utils.valNull(leaveScheduleProcessingException.UpdatedBy.ToString(), true);
            _dbo = Utils.valNull(tmp.UpdatedBy.ToString(), true);

            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1492412) + _obj;

            _obj = Utils.valNull(Utils.ToDateString(leaveScheduleProcessingException.UpdatedOn));
            _dbo = Utils.valNull(Utils.ToDateString(tmp.UpdatedOn));

            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1492464) + _obj;

            _obj = Utils.valNull(leaveScheduleProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _dbo = Utils.valNull(tmp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (_obj != _dbo) strVar = strVar + global::A.OTWB.B(1492516) + _obj;

            // When no column differs, the method returns null rather than an empty list, so
            // callers must handle null.
            if (strVar == "")
            {
                return null;
            }

            // Utils.K receives the table fragment, the changed-column list without its first two
            // characters, and the key text without its first five characters after the same
            // replacement used on insert.
            SqlDataReader sqlDataReader = await Utils.K(global::A.OTWB.B(1598014), strVar.Substring(2), strVal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            result = DTO.LeaveScheduleProcessingException(sqlDataReader);

            return result;
        }

        public static async Task<int> DeleteLeaveScheduleProcessingException(LeaveScheduleProcessingException leaveScheduleProcessingException)
        {
            int result;

            await BusinessLogic.ValidateBeforePost(leaveScheduleProcessingException, Utils.CrudAction.Delete);

            string strIns = "";

            // Loading the row acts as the existence and row-version check, so a stale object
            // throws here before the delete is sent.
            var old = await GetLeaveScheduleProcessingException(leaveScheduleProcessingException);

            string _entryID = leaveScheduleProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(_entryID))
                _entryID = global::A.OTWB.B(1525);

            // Only EntryID enters the key text, which is trimmed by Substring(5) and run through
            // the same replacement before Utils.M is called.
            strIns = strIns + global::A.OTWB.B(1492638) + _entryID;

            // The int from Utils.M is returned unchanged as the method result.
            int i = await Utils.M(global::A.OTWB.B(1598014), strIns.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            result = i;

            return result;
        }
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored LeaveScheduleProcessingException that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<LeaveScheduleProcessingException> GetLeaveScheduleProcessingException(LeaveScheduleProcessingException item)
        {
            System.Collections.Generic.List<LeaveScheduleProcessingException> rows = await CRUD.LeaveScheduleProcessingException(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            LeaveScheduleProcessingException row = rows[0];
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
