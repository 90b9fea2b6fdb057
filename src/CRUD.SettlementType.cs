/*
 * Reads, updates and deletes SettlementType rows by building SQL text and turning each returned
 * reader into a list through DTO.SettlementType. Update and Delete follow the same order. First
 * BusinessLogic.ValidateBeforePost runs, then RevalidateEntryModifiedByOtherUser reloads the
 * stored row by EntryID, rejects a missing or stale copy, and may check the updater's organisation
 * when the updater is not the creator. Update uses that reloaded row as the old values, so only
 * columns whose formatted value changed reach the SET text. The read overloads differ only in how
 * their query text is built.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Configuration;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data.Common;
using System.Runtime.Remoting.Contexts;
using System.Runtime.CompilerServices;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of the entry, or throws. Exactly one row must match EntryID, and
        /// its SysRowVersion must equal the caller's. When UpdatedBy and the stored CreatedBy are
        /// both set and differ, the checks below must also pass. Example: stored CreatedBy 4 with
        /// incoming UpdatedBy 9 runs them, while UpdatedBy 4 or a null UpdatedBy skips them.
        /// </summary>
        private async static Task<SettlementType> RevalidateEntryModifiedByOtherUser(SettlementType SettlementType)
        {
            List<SettlementType> _SettlementTypeList;
            SettlementType _SettlementType;
            _SettlementTypeList = await CRUD.SettlementType(SettlementType.EntryID);
            // Zero rows and more than one row both count as missing.
            if (_SettlementTypeList == null || _SettlementTypeList.Count != 1) throw new Exception("Settlement type does not exist, may be deleted by other user.");
            _SettlementType = _SettlementTypeList[0];
            // The caller's SysRowVersion must be the one it read, so a save by anyone since then
            // blocks this write.
            if (_SettlementType.SysRowVersion != SettlementType.SysRowVersion) throw new Exception("Settlement type has been modified by other user, please press cancel button and check what has changed.");
            if (SettlementType.UpdatedBy.HasValue && _SettlementType.CreatedBy.HasValue && _SettlementType.CreatedBy.Value != SettlementType.UpdatedBy.Value)
            {
                List<Config> _ConfigList;
                List<UserData> _UserDataList;
                // If the updater owns any Config row, every remaining check is skipped and the
                // stored row is returned.
                _ConfigList = await DTO.Config("SELECT [EntryID] "+ "      ,[ProjectName] "+ "      ,[UserEntryID] "+ "      ,[FinancialYear] "+ "FROM [Config]"+ " WHERE ([UserEntryID] = "+SettlementType.UpdatedBy.Value.ToString()+") ORDER BY [EntryID]");
                if(_ConfigList==null || _ConfigList.Count == 0)
                {
                    // Looks up an active, non-deleted UserData row for the current session and the
                    // record's creator. Missing session values fall back to "1". Single quotes in
                    // the session id are doubled so it stays inside its quoted literal.
                    _UserDataList = await DTO.UserData("SELECT [EntryID], [SessionID], [UserEntryID], [CompanyType] FROM [UserData]" + " WHERE EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " AND SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1").Replace("'", "''") + "' AND UserEntryID = " + _SettlementType.CreatedBy.Value.ToString() + " AND Active = " + 1.ToString() + " AND Deleted = " + 0.ToString());
                    if (_UserDataList != null && _UserDataList.Count > 0 && _UserDataList[0].IsActive && !_UserDataList[0].IsDeleted)                {
                        DataTable _dt;
                        // Looks for the updater's Config row whose FinancialYear equals the
                        // creator's.
                        _dt = await MyCode.Utils.GetDTAsync("SELECT [EntryID] FROM [Config] WHERE ([UserEntryID] = " + SettlementType.UpdatedBy.Value.ToString() + ") AND FinancialYear = (SELECT [FinancialYear] FROM [Config] WHERE [UserEntryID] = " + _SettlementType.CreatedBy.Value.ToString() + ")");
                        // No row, or an empty first cell, means the updater does not share the
                        // creator's financial year, so the change is refused. An empty or inactive
                        // UserData result above never reaches this test.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("You are not under this organization.");
                        }
                        _dt = null;
                    }
                    _UserDataList = null;
                }
                _ConfigList = null;
            }
            return _SettlementType;
        }
        /// <summary>
        /// Returns the int from Utils.M for the table and the EntryID condition. Validation and the
        /// concurrency check throw before anything is sent.
        /// </summary>
        public async static Task<int> Delete(SettlementType SettlementType)
        {
            int _ReturnValue;
            string _WhereClause;
            string _EntryID;
            SettlementType _SettlementType;
            await BusinessLogic.ValidateBeforePost(SettlementType, MyCode.Utils.CrudAction.Delete);
            _WhereClause = "";
            _EntryID = "";
            // Called for its checks, which throw on a missing row, a stale SysRowVersion or a
            // failed organisation test.
            _SettlementType = await CRUD.RevalidateEntryModifiedByOtherUser(SettlementType);
            _EntryID = SettlementType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) { _EntryID = "1"; }
            _WhereClause = _WhereClause + (" AND [EntryID]" + " = " + _EntryID);
            // Substring(5) drops the leading " AND ", so " AND [EntryID] = 12" becomes "[EntryID]
            // = 12". With a single condition, the Replace finds nothing left to change.
            _ReturnValue = await MyCode.Utils.M("SettlementType", _WhereClause.Substring(5).Replace(" AND ", " WHERE "));
            return _ReturnValue;
        }
        /// <summary>
        /// Returns the rows read back after the change, or null when no column differs from the
        /// stored copy. Both sides of each pair are formatted the same way before comparing.
        /// </summary>
        public async static Task<List<SettlementType>> Update(SettlementType SettlementType)
        {
            List<SettlementType> _ReturnValue;
            string _WhereClause;
            string _SetClause;
            string _NewValue;
            string _OldValue;
            SettlementType _SettlementType;
           
            await BusinessLogic.ValidateBeforePost(SettlementType, MyCode.Utils.CrudAction.Edit);  //for all update, we need to do the validation first , as different page my have different update validation
            _WhereClause = "";
            _SetClause = "";
            _NewValue = "";
            _OldValue = "";
            // Must run before the comparisons, because the returned row supplies every old value.
            _SettlementType = await CRUD.RevalidateEntryModifiedByOtherUser(SettlementType);
            _NewValue = MyCode.Utils.valNull(SettlementType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _WhereClause = _WhereClause + (" AND [EntryID]" + " = " + _NewValue);
            _NewValue = MyCode.Utils.valNull(SettlementType.SettlementTypeName);
            _OldValue = MyCode.Utils.valNull(_SettlementType.SettlementTypeName);
            // Example: stored name "Cash" and incoming "Card" append ", [SettlementTypeName] = "
            // plus the formatted new name. Equal names add nothing.
            if (_NewValue != _OldValue)
            {
                _SetClause = _SetClause + ", [SettlementTypeName] = " + _NewValue;
            }
            _NewValue = MyCode.Utils.valNull(SettlementType.UpdatedBy.ToString(), true);
            _OldValue = MyCode.Utils.valNull(_SettlementType.UpdatedBy.ToString(), true);
            if (_NewValue != _OldValue)
            {
                _SetClause = _SetClause + ", [UpdatedBy] = " + _NewValue;
            }
            // Dates are compared after ToDateString, so two values that format alike count as
            // unchanged.
            _NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(SettlementType.UpdatedOn));
            _OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_SettlementType.UpdatedOn));
            if (_NewValue != _OldValue)
            {
                _SetClause = _SetClause + ", [UpdatedOn] = " + _NewValue;
            }
            _NewValue = MyCode.Utils.valNull(SettlementType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = MyCode.Utils.valNull(_SettlementType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_NewValue != _OldValue)
            {
                _SetClause = _SetClause + ", [IsDeleted] = " + _NewValue;
            }
            // Nothing changed, so no statement is sent and callers receive null rather than an
            // empty list.
            if (_SetClause == "")
            {
                return null;
            }
            // Substring(2) removes the first ", ", so ", [UpdatedBy] = 9" becomes "[UpdatedBy] =
            // 9".
            SqlDataReader _rd = await MyCode.Utils.K("SettlementType", _SetClause.Substring(2), _WhereClause.Substring(5).Replace(" AND ", " WHERE "));
            _ReturnValue = ErpWeb.Services.Models.DTO.SettlementType(_rd);
            return _ReturnValue;
        }
        public async static Task<List<SettlementType>> SettlementType()
        {
            // First page of all rows, using the default page number and size from Utils and an
            // empty filter.
            SqlDataReader _rd = await MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.SettlementType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SettlementType(_rd);
        }
        public async static Task<List<SettlementType>> SettlementType(int EntryID)
        {
            SqlDataReader _rd = await MyCode.Utils.GetDataReaderAsync("SELECT * FROM [SettlementType] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SettlementType(_rd);
        }
        public async static Task<List<SettlementType>> SettlementType(string SettlementTypeName)
        {
            // Names over 50 characters throw before any query. The name must not be null, since
            // ToLower is called on it.
            if (SettlementTypeName.ToLower() != "1" && SettlementTypeName.Length > 50)
            {
                throw new Exception("Settlement type name cannot be longer than 50 characters.");
            }
            SqlDataReader _rd = await MyCode.Utils.GetDataReaderAsync("SELECT * FROM [SettlementType] WHERE [SettlementTypeName] = " + MyCode.Utils.SingleQuotesExceptNull(SettlementTypeName));
            return DTO.SettlementType(_rd);
        }
        public async static Task<List<SettlementType>> SettlementType(string WhereClause, int PageNo, int PageSize)
        {
            SqlDataReader _rd = await MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.SettlementType.ALL(WhereClause, PageNo, PageSize));
            return DTO.SettlementType(_rd);
        }
        public async static Task<List<SettlementType>> SettlementType(string WhereClause, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            // The column name is joined unquoted, so it must first pass IsColumnName. Example:
            // "EntryID" and 5 append " AND EntryID = 5" to the paged query.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader _rd = await MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.SettlementType.ALL(WhereClause, PageNo, PageSize) + " AND " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SettlementType(_rd);
        }
        public async static Task<List<SettlementType>> SettlementType(string WhereClause, int PageNo, int PageSize, string OrderBy)
        {
            // OrderBy is appended after the paged query text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader _rd = await MyCode.Utils.GetDataReaderAsync(ErpWeb.Services.Models.SettlementType.ALL(WhereClause, PageNo, PageSize) + OrderBy);
            return DTO.SettlementType(_rd);
        }
    }
}
