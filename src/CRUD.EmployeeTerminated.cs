/*
 * Edits, deletes and reads EmployeeTerminated rows. Edit and Delete both validate through
 * BusinessLogic and then call the EmployeeTerminated(model) check. That check demands one matching
 * row with an unchanged SysRowVersion and may run a permission chain when the updater differs from
 * the creator. Edit compares each field with the stored copy and sends only changed columns to
 * Utils.K, while Delete sends an EntryID condition to Utils.M. The other overloads build select
 * text for Utils.V and map the reader with DTO.EmployeeTerminated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmployeeTerminated>> Edit(EmployeeTerminated oModel)
        {
            // Business validation happens before the stored row is read.
            await BusinessLogic.ValidateBeforePost(oModel, Utils.CrudAction.Edit);

            string _strUpdateFields = "";
            string _strUpdateValues = "";
            string _strValue;
            string _strHistValue;
            EmployeeTerminated _oHist;

            // Loads the stored row for the field comparison; a missing row, stale SysRowVersion or
            // refused permission throws here.
            _oHist = await CRUD.EmployeeTerminated(oModel);


            // EntryID is the only term of the update condition; with a valNull result of 17, the
            // condition later becomes "EntryID = 17".
            _strHistValue = Utils.valNull(oModel.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _strUpdateValues += " AND EntryID = " + _strHistValue;

            // Both sides go through the same formatting, so the compare is text against text, and
            // only differing fields are appended as ", Col=value".
            _strValue = Utils.valNull(oModel.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            _strHistValue = Utils.valNull(_oHist.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (_strValue != _strHistValue) _strUpdateFields += ", EmployeeFK=" + _strValue;

            _strValue = Utils.valNull(Utils.ToDateString(oModel.DateTerminated));
            _strHistValue = Utils.valNull(Utils.ToDateString(_oHist.DateTerminated));
            if (_strValue != _strHistValue) _strUpdateFields += ", DateTerminated=" + _strValue;

            _strValue = Utils.valNull(oModel.TerminationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            _strHistValue = Utils.valNull(_oHist.TerminationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (_strValue != _strHistValue) _strUpdateFields += ", TerminationTypeFK=" + _strValue;

            _strValue = Utils.valNull(oModel.Notes);
            _strHistValue = Utils.valNull(_oHist.Notes);
            if (_strValue != _strHistValue) _strUpdateFields += ", Notes=" + _strValue;

            // UpdatedBy and UpdatedOn follow the same rule, so they are written only when the
            // caller changed them.
            _strValue = Utils.valNull(oModel.UpdatedBy.ToString(), true);
            _strHistValue = Utils.valNull(_oHist.UpdatedBy.ToString(), true);
            if (_strValue != _strHistValue) _strUpdateFields += ", UpdatedBy=" + _strValue;

            _strValue = Utils.valNull(Utils.ToDateString(oModel.UpdatedOn));
            _strHistValue = Utils.valNull(Utils.ToDateString(_oHist.UpdatedOn));
            if (_strValue != _strHistValue) _strUpdateFields += ", UpdatedOn=" + _strValue;

            _strValue = Utils.valNull(oModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _strHistValue = Utils.valNull(_oHist.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_strValue != _strHistValue) _strUpdateFields += ", IsDeleted=" + _strValue;

            List<EmployeeTerminated> _Result;
            // When no field differs, no update is sent and null is returned instead of a list, so
            // callers must handle null.
            if (_strUpdateFields == "")
            {
                _Result = null;
            }
            else
            {
                // Substring(2) drops the leading ", " of the assignments and Substring(5) drops
                // the leading " AND " of the condition.
                var _DR = await Utils.K("dbo.EmployeeTerminated", _strUpdateFields.Substring(2), _strUpdateValues.Substring(5).Replace(", ", " and "));
                _Result = DTO.EmployeeTerminated(_DR);
            }

            return _Result;
        }

        public static async Task<int> Delete(EmployeeTerminated oModel)
        {
            await BusinessLogic.ValidateBeforePost(oModel, Utils.CrudAction.Delete);

            string _strUpdateValues = "";
            string _strUpdateCriteria = "";
            int _Result;

            EmployeeTerminated _oHist;

            // Called for its checks: a missing row, changed SysRowVersion or refused permission
            // throws before anything is deleted.
            _oHist = await CRUD.EmployeeTerminated(oModel);
            _strUpdateCriteria = oModel.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(_strUpdateCriteria)) _strUpdateCriteria = "null";
            // After Substring(2), an EntryID of 17 gives the condition "EntryID = 17".
            _strUpdateValues += ", EntryID = " + _strUpdateCriteria;

            // Returns whatever integer Utils.M reports for the delete.
            _Result = await Utils.M("dbo.EmployeeTerminated", _strUpdateValues.Substring(2).Replace(", ", " and "));

            return _Result;
        }

        public static async Task<EmployeeTerminated> EmployeeTerminated(EmployeeTerminated oModel)
        {
            List<EmployeeTerminated> _oLst = await EmployeeTerminated(oModel.EntryID);
            // Zero or several rows for the EntryID are both rejected.
            if (_oLst == null || _oLst.Count != 1) throw new Exception("RowVersion error.");
            EmployeeTerminated _o = _oLst[0];
            // Rejects the change when the row's SysRowVersion moved on after the caller read it.
            if (_o.SysRowVersion != oModel.SysRowVersion) throw new Exception("Another user modified this information.");

            // The permission chain applies only to a different, known updater; null ids skip it.
            if (oModel.UpdatedBy != null && _o.CreatedBy != null && (_o.CreatedBy.Value != oModel.UpdatedBy.Value))
            {
                // Any Config row for the updater with ConfigID 1 exempts that user from the
                // remaining checks.
                List<Config> _users = await DTO.Config("UserEntryID=" + oModel.UpdatedBy.Value.ToString() + " and ConfigID=1");
                if (_users == null || _users.Count == 0)
                {
                    // Looks up the session's own user, and only if that user holds RoleFK 1 and
                    // SiteFK 1 and is not the creator; the session id is quote-escaped first.
                    List<UserData> _oData = await DTO.UserData("" +
                        "select top 1 u.* from userdata u " +
                        "inner join userrole ur on ur.UserFK=u.entryid " +
                        "inner join userSite d on d.UserFK=u.entryid " +
                        "where u.entryid=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " " +
                        "   and u.SessionID='" + EscapeSqlText(Utils.GetSessionValue(Sessions.SessionID, "null")) + "' " +
                        "   and u.entryid<>" + _o.CreatedBy.Value.ToString() + " " +
                        "   and ur.RoleFK=1 and d.SiteFK=1");
                    // Only an active, non-deleted user row leads on to the Access check.
                    if (_oData != null && _oData.Count > 0 && _oData[0].IsActive && !_oData[0].IsDeleted)
                    {
                        DataTable _dt = await Utils.GetDTAsync("" +
                            "select * from Access " +
                            "   where UserFK=" + oModel.UpdatedBy.Value.ToString() + " " +
                            "   and TableName='Employee' and UpdateBy='" + _o.CreatedBy.Value.ToString() + "' " +
                            "   and AccessType='Delete' and AccessTime>DateAdd(second,-IdleSeconds,getdate())", false, "", "");
                        // Throws when no Access row falls inside the IdleSeconds window, or when
                        // the first column of that row reads "1"; since the query selects *, the
                        // first column depends on the table layout.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Contact admin to request access.");
                        }
                        _dt = null;
                    }
                    _oData = null;
                }
                _users = null;
            }

            return _o;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a '...' SQL literal, for example a'b
        /// becomes a''b; a null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }

        #region Select and Passive Access

        public static async Task<List<EmployeeTerminated>> EmployeeTerminated(string strWhere, int intPageNum, int intPageSize)
        {
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.EmployeeTerminated.ALL(strWhere, intPageNum, intPageSize));
            return DTO.EmployeeTerminated(drd);
        }

        public static async Task<List<EmployeeTerminated>> EmployeeTerminated()
        {
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.EmployeeTerminated.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeTerminated(drd);
        }

        public static async Task<List<EmployeeTerminated>> EmployeeTerminated(int intEntryID)
        {
            SqlDataReader drd = await Utils.V(@"
                SELECT *
	                FROM dbo.EmployeeTerminated EntryID
                WHERE
                    EntryID=" + intEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeTerminated(drd);
        }

        public static async Task<List<EmployeeTerminated>> EmployeeTerminated(string strWhere, int intPageNum, int intPageSize, string strHiddenFields)
        {
            // strHiddenFields is appended to the ALL text unchanged.
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.EmployeeTerminated.ALL(strWhere, intPageNum, intPageSize)
                        + strHiddenFields);
            return DTO.EmployeeTerminated(drd);
        }

        public static async Task<List<EmployeeTerminated>> EmployeeTerminated(string strWhere, string strHiddenField, int intHiddenValue, int intPageNum, int intPageSize)
        {
            // IsColumnName must approve the field name before it is concatenated, and the value is
            // an int formatted with the invariant culture.
            if (!IsColumnName(strHiddenField)) throw new ArgumentException("Invalid column name.", nameof(strHiddenField));
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.EmployeeTerminated.ALL(strWhere, intPageNum, intPageSize)
                        + " and " + strHiddenField + "=" + intHiddenValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeTerminated(drd);
        }

        public static async Task<List<EmployeeTerminated>> EmployeeTerminated(string strWhere)
        {
            // "null" in any case yields "EntryID IS NULL"; anything else must parse as int, and
            // "12" yields "EntryID=12".
            if (strWhere.ToLower() != "null" && !int.TryParse(strWhere, out int intEntryID))
            {
                throw new Exception("Wrong EntryID Parameter");
            }
            SqlDataReader drd = await Utils.V(@"
                SELECT *
	                FROM dbo.EmployeeTerminated EntryID
	                WHERE EntryID" + (strWhere.ToLower() == "null" ? " IS NULL" : "=" + strWhere));
            return DTO.EmployeeTerminated(drd);
        } 
        #endregion
    }
}
