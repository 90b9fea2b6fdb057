/*
 * Reads, edits and deletes tblPlotOwnerShipChangeProcessingAction rows through the Utils helpers
 * V, K and M, and turns each SqlDataReader into a list with
 * DTO.PlotOwnerShipChangeProcessingAction. The read overloads differ only in the SQL they build:
 * the default page, one EntryID, a criteria page, or a three-key match that treats the text 'null'
 * as SQL NULL. PutEdit and DeleteByEntryID first await BusinessLogic.ValidateBeforePost and then
 * call PlotOwnerShipChangeProcessingActionByEntryID. That method loads the stored row, throws on a
 * SysRowVersion mismatch and checks the updater's right to edit someone else's entry; only then is
 * the statement built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction()
        {
            List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction_List;
            // With no criteria, Utils.PageNumberDefault and Utils.PageSizeDefault give the default
            // page from ALL.
            SqlDataReader _Sdr = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            PlotOwnerShipChangeProcessingAction_List = DTO.PlotOwnerShipChangeProcessingAction(_Sdr);
            return PlotOwnerShipChangeProcessingAction_List;
        }

        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(
            int EntryID)
        {
            List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction_List;
            // Reads the table directly by EntryID rather than through ALL.
            // PlotOwnerShipChangeProcessingActionByEntryID depends on this overload to fetch the
            // stored row.
            SqlDataReader _Sdr = await Utils.V("SELECT * FROM tblPlotOwnerShipChangeProcessingAction WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            PlotOwnerShipChangeProcessingAction_List = DTO.PlotOwnerShipChangeProcessingAction(_Sdr);
            return PlotOwnerShipChangeProcessingAction_List;
        }

        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(
            string CriteriaSQL,
            int PageIndex,
            int PageSize)
        {
            List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction_List;
            // CriteriaSQL goes to ALL as its first argument together with PageIndex and PageSize,
            // so both filtering and paging are left to ALL.
            SqlDataReader _Sdr = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeProcessingAction.ALL(CriteriaSQL, PageIndex, PageSize));
            PlotOwnerShipChangeProcessingAction_List = DTO.PlotOwnerShipChangeProcessingAction(_Sdr);
            return PlotOwnerShipChangeProcessingAction_List;
        }

        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(
            string ProcessingActionFK,
            string ParentFK,
            string ActionBy)
        {
            List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction_List = null;
            int _Value;

            // Each key must be the text 'null' in any letter case or must parse as an Int32;
            // otherwise its Invalid exception is thrown before any query, e.g. ParentFK '7x'
            // throws 'ParentFK Invalid. '. A null argument throws NullReferenceException from
            // ToLower.
            if (ProcessingActionFK.ToLower() != "null" && !Int32.TryParse(ProcessingActionFK, out _Value))
            {
                throw new Exception("ProcessingActionFK Invalid. ");
            }

            if (ParentFK.ToLower() != "null" && !Int32.TryParse(ParentFK, out _Value))
            {
                throw new Exception("ParentFK Invalid. ");
            }

            if (ActionBy.ToLower() != "null" && !Int32.TryParse(ActionBy, out _Value))
            {
                throw new Exception("ActionBy Invalid. ");
            }

            // A 'null' key becomes an IS NULL test and a number becomes an equality; e.g. ('NULL',
            // '7', '3') gives 'WHERE ProcessingActionFK IS NULL AND ParentFK = 7 AND ActionBy =
            // 3'.
            SqlDataReader _Sdr = await Utils.V("SELECT * FROM tblPlotOwnerShipChangeProcessingAction WHERE ProcessingActionFK" + (ProcessingActionFK.ToLower() == "null" ? " IS NULL" : " = " + ProcessingActionFK) +
                " AND ParentFK" + (ParentFK.ToLower() == "null" ? " IS NULL" : " = " + ParentFK) +
                " AND ActionBy" + (ActionBy.ToLower() == "null" ? " IS NULL" : " = " + ActionBy));
            PlotOwnerShipChangeProcessingAction_List = DTO.PlotOwnerShipChangeProcessingAction(_Sdr);
            return PlotOwnerShipChangeProcessingAction_List;
        }

        // Start: Single Post
        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PutEdit(
            PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction)
        {
            string _UpdateSet_SQL = "";
            string _UpdateSet_SQL_Args = "";
            string _tmp1;
            string _tmp2;

            // Validation runs before the stored row is loaded, so a rejected edit sends no SQL.
            await BusinessLogic.ValidateBeforePost(PlotOwnerShipChangeProcessingAction, Utils.CrudAction.Edit);

            PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction_Current;

            _tmp1 = "";
            _tmp2 = "";

            // Throws if the row is missing, was changed since the caller read it, or may not be
            // edited by UpdatedBy. The returned row is the baseline for the comparisons below.
            PlotOwnerShipChangeProcessingAction_Current = await PlotOwnerShipChangeProcessingActionByEntryID(PlotOwnerShipChangeProcessingAction);
            // _UpdateSet_SQL_Args collects the ' AND EntryID = n' condition. _UpdateSet_SQL
            // collects ', col = value' only for fields whose formatted new value differs from the
            // stored one.
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _UpdateSet_SQL_Args = _UpdateSet_SQL_Args + " AND " + "EntryID = " + _tmp1;
            // Both sides are formatted identically, so equal values compare equal as text; e.g.
            // ActionBy stored as 3 and sent as 5 adds ', ActionBy = 5'. CreatedBy, CreatedOn and
            // SysRowVersion are never compared, so an edit never writes them.
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "ProcessingActionFK = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.ParentFK.ToString(), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.ParentFK.ToString(), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "ParentFK = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "ActionBy = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.ActionRequired);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.ActionRequired);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "ActionRequired = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "ExpectedDuration = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "DurationUnit = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.SortOrder);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.SortOrder);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "SortOrder = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "IsRequired = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.UpdatedBy.ToString(), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.UpdatedBy.ToString(), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "UpdatedBy = " + _tmp1;
            _tmp1 = Utils.valNull(Utils.ToDateString(PlotOwnerShipChangeProcessingAction.UpdatedOn));
            _tmp2 = Utils.valNull(Utils.ToDateString(PlotOwnerShipChangeProcessingAction_Current.UpdatedOn));
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "UpdatedOn = " + _tmp1;
            _tmp1 = Utils.valNull(PlotOwnerShipChangeProcessingAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _tmp2 = Utils.valNull(PlotOwnerShipChangeProcessingAction_Current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_tmp1 != _tmp2) _UpdateSet_SQL = _UpdateSet_SQL + ", " + "IsDeleted = " + _tmp1;

            // If nothing differs, no statement is sent and null is returned rather than an empty
            // list.
            if (_UpdateSet_SQL == "")
            {
                return null;
            }
            else
            {
                // Substring(2) and Substring(5) strip the leading ', ' and ' AND '. Any '= NULL'
                // in the condition becomes 'IS NULL', because an SQL equality with NULL never
                // matches a row.
                SqlDataReader _Sdr = await Utils.K("tblPlotOwnerShipChangeProcessingAction",
                _UpdateSet_SQL.Substring(2),
                _UpdateSet_SQL_Args.Substring(5).Replace("= NULL", "IS NULL"));
                return DTO.PlotOwnerShipChangeProcessingAction(_Sdr);
            }
        }

        public static async Task<int> DeleteByEntryID(PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction)
        {
            string _WhereClause_SQL = "";
            string _EntryID;
            Int32 _rowAffected = 0;

            PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction_Current;

            // Validation and then the stored-row check both run before the delete, and either may
            // throw and stop it.
            await BusinessLogic.ValidateBeforePost(PlotOwnerShipChangeProcessingAction, Utils.CrudAction.Delete);

            _WhereClause_SQL = "";

            PlotOwnerShipChangeProcessingAction_Current = await PlotOwnerShipChangeProcessingActionByEntryID(PlotOwnerShipChangeProcessingAction);
            // The condition trimmed to 'EntryID = n' goes to M, which returns the number of rows
            // affected; e.g. EntryID 12 gives 'EntryID = 12'.
            _EntryID = PlotOwnerShipChangeProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) _EntryID = "null";
            _WhereClause_SQL = _WhereClause_SQL + " AND " + "EntryID = " + _EntryID;

            _rowAffected = await Utils.M("tblPlotOwnerShipChangeProcessingAction",
                _WhereClause_SQL.Substring(5).Replace("= NULL", "IS NULL"));

            return _rowAffected;
        }
        // End: Single Post

        // Start: Others
        private static async Task<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingActionByEntryID(PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction)
        {
            List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction_List;
            // Exactly one row must come back for the EntryID; zero or several throw 'Data Invalid,
            // Update Failed'.
            PlotOwnerShipChangeProcessingAction_List = await CRUD.PlotOwnerShipChangeProcessingAction(PlotOwnerShipChangeProcessingAction.EntryID);
            if (!(PlotOwnerShipChangeProcessingAction_List != null && PlotOwnerShipChangeProcessingAction_List.Count == 1))
                throw new Exception("Data Invalid, Update Failed");
            PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction_Current = PlotOwnerShipChangeProcessingAction_List[0];

            // Check for user collaboration
            if (!(PlotOwnerShipChangeProcessingAction_Current.SysRowVersion == PlotOwnerShipChangeProcessingAction.SysRowVersion))
                throw new Exception("Simultaneous changes detected! Please re-check.");

            // The rights check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (PlotOwnerShipChangeProcessingAction.UpdatedBy.HasValue && PlotOwnerShipChangeProcessingAction_Current.CreatedBy.HasValue && 
                PlotOwnerShipChangeProcessingAction_Current.CreatedBy.Value != PlotOwnerShipChangeProcessingAction.UpdatedBy.Value)
            {
                // A Config row whose Description equals the updater's id skips the remaining
                // checks and allows the change.
                List<Config> Config = await DTO.Config("WHERE Description = '" + PlotOwnerShipChangeProcessingAction.UpdatedBy.Value + "'");
                if (Config == null || Config.Count == 0)
                {
                    // Looks up the creator in vUserDataActive for the current session's user and
                    // session ids, with CompanyFK and BranchFK fixed at 1.
                    List <UserData> UserData = await DTO.UserData("SELECT * FROM vUserDataActive " + "WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                    " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID = " + PlotOwnerShipChangeProcessingAction_Current.CreatedBy + " " +
                                    " AND CompanyFK = " + 1 + " " +
                                    " AND BranchFK = " + 1);
                    // The rights query runs only when that creator row is found active and not
                    // deleted.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // The CASE yields AdvYN.Yes only when the updater's
                        // RightToEditOthersRecord in tblUserPassRight equals Yes and the creator
                        // appears as ManagingWhomFK in fnUserManagingWhom(updater); otherwise it
                        // yields AdvYN.No.
                        DataTable _Result = await Utils.GetDTAsync("SELECT CASE WHEN ((SELECT RightToEditOthersRecord FROM tblUserPassRight WHERE UserEntryID = " + PlotOwnerShipChangeProcessingAction.UpdatedBy.Value + ") = " + (int)Utils.AdvYN.Yes + ") AND " +
                            "EXISTS (SELECT * FROM fnUserManagingWhom(" + PlotOwnerShipChangeProcessingAction.UpdatedBy.Value + ") WHERE ManagingWhomFK = " + PlotOwnerShipChangeProcessingAction_Current.CreatedBy + ") Then " + (int)Utils.AdvYN.Yes + " ELSE " + (int)Utils.AdvYN.No + " END");
                        // Any result other than a first cell equal to Yes throws, including a null
                        // or empty table. The Yes branch does nothing and falls through to return
                        // the row.
                        if (_Result != null && _Result.Rows.Count > 0 && (_Result.Rows[0][0].ToString() == ((int)Utils.AdvYN.Yes).ToString() ))
                        {
                            ;
                        }
                        else
                        {
                            throw new Exception("Unauthorized Action And / Or Attempt, Kindly re-check.");
                        }
                    }
                }
            }

            return PlotOwnerShipChangeProcessingAction_Current;
        }

        // End: Others
    }
}
