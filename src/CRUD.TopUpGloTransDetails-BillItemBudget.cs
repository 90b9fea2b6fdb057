/*
 * Deletes and reads TopUpGloTransDetails rows and inserts BillItemBudget rows, building SQL text
 * for Utils helpers and mapping readers through DTO methods. The delete path awaits
 * BusinessLogic.ValidateBeforePost and then ValidateDelete. ValidateDelete reloads the row by
 * EntryID, compares SysRowVersion and, for an editor other than the creator, runs config,
 * session-user and account-year checks before the delete statement is built. The read overloads
 * differ only in how their SQL is formed: the model's ALL query, a view lookup by id, an appended
 * column test or sort text, or a procedure call with four checked arguments.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// ValidateDelete runs before the key text is built. It throws on a missing row, a
        /// row-version mismatch or refused permission, so Utils.M is reached only after those
        /// checks pass.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteTopUpGloTransDetails(TopUpGloTransDetails _trans)
        {
            await BusinessLogic.ValidateBeforePost(_trans, Utils.CrudAction.Delete);
            string _keys = "";
            string _entryId = "";
            await ValidateDelete(_trans);
            _entryId = _trans.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_entryId))
                _entryId = "null";
            // " and EntryId = n" minus its five-character prefix gives "EntryId = n", and the
            // DBNULL-to-null replacement is applied to that text before Utils.M runs.
            _keys = _keys + @" and EntryId = " + _entryId;
            return await Utils.M("TopUpGloTransDetails", _keys.Substring(5).Replace(@"DBNULL", @"null"));
        }

        /// <summary>
        /// Returns the stored row once its checks pass. It needs exactly one row from the view
        /// lookup and an equal SysRowVersion. Further checks run only when UpdatedBy and the stored
        /// CreatedBy are both set and differ: a Config row for the editor returns at once;
        /// otherwise, if the session user lookup yields an active, undeleted user, the account-year
        /// query must answer 'OK'.
        /// </summary>
        public static async System.Threading.Tasks.Task<TopUpGloTransDetails> ValidateDelete(TopUpGloTransDetails _trans)
        {
            List<TopUpGloTransDetails> _items = await TopUpGloTransDetails(_trans.EntryID);
            if (_items == null || _items.Count != 1) throw new Exception("No transaction found!");
            TopUpGloTransDetails _curItem = _items[0];
            if (_curItem.SysRowVersion != _trans.SysRowVersion)
                throw new Exception("It seems that the data has changed externally. Please refresh and made the changes!");
            if (_trans.UpdatedBy.HasValue && _curItem.CreatedBy.HasValue && _curItem.CreatedBy.Value != _trans.UpdatedBy.Value)
            {
                List<Config> _cFConfig = await DTO.Config("and EntryId = " + _trans.UpdatedBy.Value.ToString() + "");
                if (_cFConfig != null && _cFConfig.Count > 0)
                    return _curItem;
                // Each fragment begins with "and", to follow whatever condition DTO.UserData
                // supplies. The text "null" is the default handed to Utils.GetSessionValue for
                // both session values.
                List<UserData> _uData = await DTO.UserData("" +
                    "and a.EntryId = " + (Utils.GetSessionValue(Sessions.UserEntryID, "null")) + " " +
                    "and userAccessForms.SessionId = " + (Utils.GetSessionValue(Sessions.SessionID, "null")) + " " +
                    "and a.HO = " + _curItem.CreatedBy.Value.ToString() + " " +
                    "and userAccessForms.IsDelegated = " + 1.ToString() + " " +
                    "and isactive = " + 1.ToString());
                if (_uData != null && _uData.Count > 0 && _uData[0].IsActive && !_uData[0].IsDeleted)
                {
                    // The query yields 'OK' when the current date lies between FromDate and ToDate
                    // or the row is active, and a NULL otherwise. It reads the editor's
                    // V_AccountYear row only where dbo.fn_avu(EntryID,4) matches the creator's.
                    DataTable dtYear = await Utils.GetDTAsync("select case when getdate() >= [FromDate] and getdate() <= ToDate then 'OK' else case when [IsActive] = 1 then 'OK' else cast(null as varchar) end end from V_AccountYear where EntryID = " + _trans.UpdatedBy.Value.ToString() + " and dbo.fn_avu(EntryID,4) =  (select dbo.fn_avu(EntryID,4) from V_AccountYear where EntryID = " + _curItem.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or anything other than 'OK', refuses the delete. If the user lookup
                    // finds nobody active, this check is skipped and the row is returned.
                    if (dtYear == null || dtYear.Rows.Count == 0 || dtYear.Rows[0][0].ToString() != "OK")
                    {
                        throw new Exception("No permission to delete the record!");
                    }
                    dtYear = null;
                }
                _cFConfig = null;
                _uData = null;
            }
            return _curItem;
        }
       
        /// <summary>
        /// Passes an empty filter with the default page number and size to the model's ALL query.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TopUpGloTransDetails>> TopUpGloTransDetails()
        {
            SqlDataReader _reader = await Utils.V(ErpWeb.Services.Models.TopUpGloTransDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TopUpGloTransDetails(_reader);
        }
        /// <summary>
        /// Reads straight from the V_TopUpGloTransDetails view by id. ValidateDelete relies on this
        /// returning exactly one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TopUpGloTransDetails>> TopUpGloTransDetails(int _entryid)
        {
            SqlDataReader _reader = await Utils.V("Select * from V_TopUpGloTransDetails where EntryId = " + _entryid.ToString(CultureInfo.InvariantCulture));
            return DTO.TopUpGloTransDetails(_reader);
        }
        

        /// <summary>
        /// The defaults give an empty filter and zero for both numbers, which are passed unchanged
        /// to ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TopUpGloTransDetails>> TopUpGloTransDetails(string qry = "", int n1 = 0, int n2 = 0)
        {
            SqlDataReader _reader = await Utils.V(ErpWeb.Services.Models.TopUpGloTransDetails.ALL(qry, n1, n2));
            return DTO.TopUpGloTransDetails(_reader);
        }

        public static async System.Threading.Tasks.Task<List<TopUpGloTransDetails>> TopUpGloTransDetails(string qry, string _col, int _val, int n1, int n2)
        {
            // _col must pass IsColumnName before it is pasted in. The value is an int formatted
            // with the invariant culture, so "BillItemFK" with 4 adds " and BillItemFK = 4".
            if (!IsColumnName(_col)) throw new ArgumentException("Invalid column name.", nameof(_col));
            SqlDataReader _reader = await Utils.V(ErpWeb.Services.Models.TopUpGloTransDetails.ALL(qry, n1, n2) + @" and " + _col + @" = " + _val.ToString(CultureInfo.InvariantCulture));
            return DTO.TopUpGloTransDetails(_reader);
        }

        public static async System.Threading.Tasks.Task<List<TopUpGloTransDetails>> TopUpGloTransDetailssp(string qry = "", int n1 = 0, int n2 = 0, string sort = null)
        {
            // sort is appended directly after the ALL text, and IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            SqlDataReader _reader = await Utils.V(ErpWeb.Services.Models.TopUpGloTransDetails.ALL(qry, n1, n2) + sort);
            return DTO.TopUpGloTransDetails(_reader);
        }

        /// <summary>
        /// Each of the four strings must equal "null" in any letter case or parse as an int, or the
        /// call throws before any SQL exists. The values then fill the procedure's four arguments
        /// in order, keeping their case: "5", "NULL", "10", "null" give "exec
        /// PROC_ALL_TopUpGloTransDetails 5, NULL, 10, null".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TopUpGloTransDetails>> TopUpGloTransDetails2(string qry, string n1, string n2, string n3)
        {
            int DummyVar;
            if (qry.ToLower() != "null" && !int.TryParse(qry, out DummyVar))
                throw new Exception("Invalid parameters!");
            if (n1.ToLower() != "null" && !int.TryParse(n1, out DummyVar))
                throw new Exception("Invalid parameters!");
            if (n2.ToLower() != "null" && !int.TryParse(n2, out DummyVar))
                throw new Exception("Invalid parameters!");
            if (n3.ToLower() != "null" && !int.TryParse(n3, out DummyVar))
                throw new Exception("Invalid parameters!");
            SqlDataReader _reader = await Utils.V(@"exec PROC_ALL_TopUpGloTransDetails " + qry + ", " + n1 + ", " + n2 + ", " + n3 + "");
            return DTO.TopUpGloTransDetails(_reader);
        }
        
        /// <summary>
        /// Inserts one BillItemBudget row after Create validation. Four strings grow per field:
        /// _cols holds names, _vals values, and _ps "\"Name\":value" pairs. _keys holds " and Name
        /// = value" for BillItemFK, BudgetYear and BudgetMonth only, and that trio is the match
        /// condition passed to Utils.I.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BillItemBudget>> BudgetSetUP(BillItemBudget _billitembudget)
        {
            await BusinessLogic.ValidateBeforePost(_billitembudget, Utils.CrudAction.Create);
            string _cols = "";
            string _keys = "";
            string _vals = "";
            string _ps = "";
            var _BillItemFK = Utils.valNull(_billitembudget.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            _keys = _keys + @" and BillItemFK = " + _BillItemFK;
            _cols = _cols + @", BillItemFK";
            _vals = _vals + @", " + _BillItemFK + "";
            _ps += ", \"BillItemFK\":" + _BillItemFK + "";
            var _BudgetYear = Utils.valNull(_billitembudget.BudgetYear.ToString(CultureInfo.InvariantCulture), true);
            _keys = _keys + @" and BudgetYear = " + _BudgetYear;
            _cols = _cols + @", BudgetYear";
            _vals = _vals + @", " + _BudgetYear + "";
            _ps += ", \"BudgetYear\":" + _BudgetYear + "";
            var _BudgetMonth = Utils.valNull(_billitembudget.BudgetMonth.ToString(), true);
            _keys = _keys + @" and BudgetMonth = " + _BudgetMonth;
            _cols = _cols + @", BudgetMonth";
            _vals = _vals + @", " + _BudgetMonth + "";
            _ps += ", \"BudgetMonth\":" + _BudgetMonth + "";
            // BudgetAmount and every field after it are left out of _keys, so they take no part in
            // the match condition.
            var _BudgetAmount = Utils.valNull(_billitembudget.BudgetAmount.ToString(CultureInfo.InvariantCulture), true);
            _cols = _cols + @", BudgetAmount";
            _vals = _vals + @", " + _BudgetAmount + "";
            _ps += ", \"BudgetAmount\":" + _BudgetAmount + "";
            // A null ActualAmount becomes "" before valNull, the same handling Post gives nullable
            // amounts.
            var _ActualAmount = Utils.valNull(_billitembudget.ActualAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            _cols = _cols + @", ActualAmount";
            _vals = _vals + @", " + _ActualAmount + "";
            _ps += ", \"ActualAmount\":" + _ActualAmount + "";
            var _VarianceNotes = Utils.valNull(_billitembudget.VarianceNotes);
            _cols = _cols + @", VarianceNotes";
            _vals = _vals + @", " + _VarianceNotes + "";
            _ps += ", \"VarianceNotes\":" + _VarianceNotes + "";
            var _CreatedBy = Utils.valNull(_billitembudget.CreatedBy.ToString(), true);
            _cols = _cols + @", CreatedBy";
            _vals = _vals + @", " + _CreatedBy + "";
            _ps += ", \"CreatedBy\":" + _CreatedBy + "";
            var _CreatedOn = Utils.valNull(Utils.ToDateString(_billitembudget.CreatedOn));
            _cols = _cols + @", CreatedOn";
            _vals = _vals + @", " + _CreatedOn + "";
            _ps += ", \"CreatedOn\":" + _CreatedOn + "";
            // UpdatedBy and UpdatedOn are written as the literal null, and IsActive as 1, whatever
            // the model holds.
            var _UpdatedBy = "null";
            _cols = _cols + @", UpdatedBy";
            _vals = _vals + @", " + _UpdatedBy + "";
            _ps += ", \"UpdatedBy\":" + _UpdatedBy + "";
            var _UpdatedOn = "null";
            _cols = _cols + @", UpdatedOn";
            _vals = _vals + @", " + _UpdatedOn + "";
            _ps += ", \"UpdatedOn\":" + _UpdatedOn + "";
            var _IsActive = "1";
            _cols = _cols + @", IsActive";
            _vals = _vals + @", " + _IsActive + "";
            _ps += ", \"IsActive\":" + _IsActive + "";
            // Substring(2) drops each leading ", ", and Substring(5) drops the leading " and " on
            // _keys. With the key values rendered as a, b and c, the condition becomes "BillItemFK
            // = a and BudgetYear = b and BudgetMonth = c".
            SqlDataReader _reader = await Utils.I("BillItemBudget", _cols.Substring(2), _vals.Substring(2), _ps.Substring(2), _keys.Substring(5).Replace(@"DBNULL", @"null"));
            return DTO.BillItemBudget(_reader);
        }
    }
}
