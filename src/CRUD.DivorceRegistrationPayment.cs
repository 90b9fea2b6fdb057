/*
 * Updates, deletes and reads DivorceRegistrationPayment rows, with concurrency and ownership
 * checks. Both write paths first call UpdateDivorceRegistrationPayment. It reloads the stored row
 * by EntryID, rejects a stale SysRowVersion and, when the updater is not the creator, checks the
 * session user and a maccomps row before returning the stored row. SetDivorceRegistrationPayment
 * then compares each editable field of the incoming entity with that stored row and sends only the
 * changed columns; an entity with no changes produces no call and a null result. The read
 * overloads select by EntryID or by a column, or use paged text from
 * DivorceRegistrationPayment.ALL, and map the reader with DTO.DivorceRegistrationPayment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field differs from the stored row; otherwise it returns the rows
        /// mapped from the reader Utils.K yields. The comparison is between formatted strings, not
        /// typed values. For example, an Amount of 10 on both sides gives '10' and '10' and is left
        /// out, while a new Amount of 12 adds ', Amount=12'.
        /// </summary>
        public static async Task<List<DivorceRegistrationPayment>> SetDivorceRegistrationPayment(DivorceRegistrationPayment entity)
        {
            string _sSQL = "";
            string _sValues = "";
            string _sParam = "";
            string _sParamOld = "";

            // This call must come before the SET list is built. It throws on a missing row, a
            // stale row or a refused edit, and the row it returns is the baseline every field
            // below is compared against.
            DivorceRegistrationPayment _dtoOld = await UpdateDivorceRegistrationPayment(entity);

            _sParam = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(_sParam, true);
            // The key is kept apart from the SET list. Substring(7) later strips ' WHERE ', so the
            // key travels as 'EntryID=<id>'.
            _sValues = _sValues + " WHERE EntryID=" + _sParam;
            _sParam = entity.DivorceRegistrationFeeFK.ToString(CultureInfo.InvariantCulture);
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(_sParam, true);
            _sParamOld = _dtoOld.DivorceRegistrationFeeFK.ToString(CultureInfo.InvariantCulture);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_sParamOld, true);
            // Entity and stored row go through the same formatting, so only a real textual change
            // adds the column; unchanged columns are never rewritten.
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", DivorceRegistrationFeeFK=" + _sParam;
            _sParam = entity.Amount.ToString(CultureInfo.InvariantCulture);
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(_sParam, true);
            _sParamOld = _dtoOld.Amount.ToString(CultureInfo.InvariantCulture);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_sParamOld, true);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", Amount=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.TransDate));
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_dtoOld.TransDate));
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", TransDate=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.ValueDate));
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_dtoOld.ValueDate));
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", ValueDate=" + _sParam;
            _sParam = entity.BankAccountFK.ToString(CultureInfo.InvariantCulture);
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(_sParam, true);
            _sParamOld = _dtoOld.BankAccountFK.ToString(CultureInfo.InvariantCulture);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_sParamOld, true);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", BankAccountFK=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(entity.PaidBy.ToString(), true);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_dtoOld.PaidBy.ToString(), true);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", PaidBy=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(entity.PaymentRef);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_dtoOld.PaymentRef);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", PaymentRef=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(entity.ReceiptRef);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_dtoOld.ReceiptRef);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", ReceiptRef=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(entity.Notes);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_dtoOld.Notes);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", Notes=" + _sParam;
            // UpdatedBy and UpdatedOn are compared like any other field. They are written only if
            // the caller has set new values on the entity.
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(entity.UpdatedBy.ToString(), true);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_dtoOld.UpdatedBy.ToString(), true);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", UpdatedBy=" + _sParam;
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.UpdatedOn));
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_dtoOld.UpdatedOn));
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", UpdatedOn=" + _sParam;
            // IsDeleted takes part in the comparison, so setting it on the entity is written
            // through this same path.
            _sParam = entity.IsDeleted.ToString(CultureInfo.InvariantCulture);
            _sParam = ErpWeb.Services.MyCode.Utils.valNull(_sParam, true);
            _sParamOld = _dtoOld.IsDeleted.ToString(CultureInfo.InvariantCulture);
            _sParamOld = ErpWeb.Services.MyCode.Utils.valNull(_sParamOld, true);
            if (_sParam != _sParamOld) _sSQL = _sSQL + ", IsDeleted=" + _sParam;

            if (_sSQL == "") return null;
            else
            {
                // Substring(2) drops the leading ', ' of the SET list, and Substring(7) drops '
                // WHERE ' from the key. Single quotes in the key are then doubled, so EntryID 5
                // still gives 'EntryID=5'.
                SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(Procedures.InsertLog, _sSQL.Substring(2), _sValues.Substring(7).Replace("'", "''"));
                return DTO.DivorceRegistrationPayment(dr);
            }
        }
        /// <summary>
        /// Writes nothing despite its name. It returns the stored row when the entity may be
        /// changed and throws otherwise: on zero or several matches, on a SysRowVersion mismatch,
        /// or when the maccomps query refuses.
        /// </summary>
        public static async Task<DivorceRegistrationPayment> UpdateDivorceRegistrationPayment(DivorceRegistrationPayment entity)
        {
            List<DivorceRegistrationPayment> _lstDivorceRegistrationPayment = await DivorceRegistrationPayment(entity.EntryID);
            if (_lstDivorceRegistrationPayment == null || _lstDivorceRegistrationPayment.Count != 1) throw new Exception("Record could not be found.");
            DivorceRegistrationPayment _dtoOld = _lstDivorceRegistrationPayment[0];
            if (_dtoOld.SysRowVersion != entity.SysRowVersion) throw new Exception("The record has been changed, please reload and reapply your changes.");
            // The ownership step runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (entity.UpdatedBy.HasValue && _dtoOld.CreatedBy.HasValue && _dtoOld.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // Matches the session user by EntryID and SessionID. The row counts only if that
                // user is an admin, is the record's creator or has the other fixed EntryID in the
                // query, and is not deleted.
                List<UserData> _lstUserData = await DTO.UserData("SELECT * FROM usrusers a where a.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and a.SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " and (a.isadmin = 1 or a.EntryID=" + _dtoOld.CreatedBy.Value.ToString() + " or a.EntryID=" + 1.ToString() + ") and (a.isdeleted is null or a.isdeleted = 0) and 1=" + 1.ToString());
                // The maccomps query runs only when the first returned user is active and not
                // deleted.
                if (_lstUserData != null && _lstUserData.Count > 0 && _lstUserData[0].IsActive && !_lstUserData[0].IsDeleted)
                {
                    DataTable _dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT * FROM maccomps a Where a.CompEntryID=" + entity.UpdatedBy.Value.ToString() + " and a.UserEntryID=" + _dtoOld.CreatedBy.Value.ToString() + " and (a.isdeleted is null or a.isdeleted = 0)", false, "", "");
                    // No row, or a first column of '0', refuses the edit. Because the query
                    // selects *, which column comes first follows the maccomps column order.
                    if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("The record could not be updated.");
                    }
                    _dt = null;
                }
                _lstUserData = null;
            }
            return _dtoOld;
        }
        /// <summary>
        /// Runs the same validation, then passes 'EntryID=&lt;id&gt;' to Utils.M and returns its
        /// integer result.
        /// </summary>
        public static async Task<int> DeleteDivorceRegistrationPayment(DivorceRegistrationPayment entity)
        {
            _ = await UpdateDivorceRegistrationPayment(entity);
            string _sSQL = "";
            string _sParam = "";

            _sParam = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_sParam)) _sParam = "NULL";
            _sSQL = _sSQL + " WHERE EntryID=" + _sParam;
            // Substring(7) removes the ' WHERE ' prefix built above, and single quotes are doubled
            // before the call.
            return await ErpWeb.Services.MyCode.Utils.M(Procedures.InsertLog, _sSQL.Substring(7).Replace("'", "''"));
        }
        public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceRegistrationPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DivorceRegistrationPayment(dr);
        }
        public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment(int iEntryID)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM DivorceRegistrationPayment WHERE EntryID=" + iEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DivorceRegistrationPayment(dr);
        }
        /// <summary>
        /// sField is checked by IsColumnName, but sValue is appended as written, so a text value
        /// must carry its own quotes.
        /// </summary>
        public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment(string sField, string sValue)
        {
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM DivorceRegistrationPayment WHERE " + sField + "=" + sValue);
            return DTO.DivorceRegistrationPayment(dr);
        }
        public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment(string sSearch, int iPage, int iPageSize)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceRegistrationPayment.ALL(sSearch, iPage, iPageSize));
            return DTO.DivorceRegistrationPayment(dr);
        }
        public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment(string sSearch, string sField, int iValue, int iPage, int iPageSize)
        {
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            // The extra column test is joined with ' AND ' after the paged text from ALL, so that
            // text must accept a further condition.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceRegistrationPayment.ALL(sSearch, iPage, iPageSize) + " AND " + sField + "=" + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.DivorceRegistrationPayment(dr);
        }
        public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment(string sSearch, int iPage, int iPageSize, string sFilter)
        {
            // sFilter must pass IsFilterCondition and is appended directly, with no separator
            // added.
            if (!IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceRegistrationPayment.ALL(sSearch, iPage, iPageSize) + sFilter);
            return DTO.DivorceRegistrationPayment(dr);
        }

    }
}
