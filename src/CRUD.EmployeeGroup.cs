using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //EmployeeGroup
        public static async Task<List<EmployeeGroup>> EmployeeGroup()
        {
            // Uses an empty filter, page 1 and page size 25, so only the first 25 rows that
            // EmployeeGroup.ALL selects come back.
            var _DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EmployeeGroup.ALL(
            "", 1, 25));
            return DTO.EmployeeGroup(_DR); ;
        }
        public static async Task<List<EmployeeGroup>> EmployeeGroup(int ID)
        {
            // The ID is formatted with InvariantCulture so the digits appended to the A.OTWB.B
            // prefix do not depend on the server culture. The list is empty when nothing matches.
            var _DR = await ErpWeb.Services.MyCode.Utils.V(
                global::A.OTWB.B(1832148) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeGroup(_DR); ;
        }


        public static async Task<int> EmployeeGroupDELETE(EmployeeGroup pobjEmployeeGroup)
        {
            // Validation runs before the stored row is loaded, so a validation failure throws
            // before any database read.
            await BusinessLogic.ValidateBeforePost(pobjEmployeeGroup, Utils.CrudAction.Delete);
            // This call throws if the row is gone, its SysRowVersion differs from the caller's, or
            // the editor fails the permission check. The delete below is reached only when it
            // returns normally.
            var _CurrentServer = await EmployeeGroup(pobjEmployeeGroup);
            var pobj = _CurrentServer;
            _CurrentServer = null;
            var pstrEntryID = "";
            pstrEntryID = pobjEmployeeGroup.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pstrEntryID))
                pstrEntryID = "0";
            // The clause starts with " AND " so it can be stripped uniformly later. For example,
            // EntryID 12 gives " AND EntryID = 12", and after Substring(5) it becomes "EntryID =
            // 12".
            var pstrEntryIDs = " AND EntryID = " + pstrEntryID;


            var pstrSql = "";
            pstrSql = pstrSql + pstrEntryIDs;
            // M receives the table string from A.OTWB.B and the key condition, with any remaining
            // " AND " separators turned into commas. The method returns whatever int M yields.
            var _res = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1832109),
                pstrSql.Substring(5).Replace(" AND ", ","));
            return _res;
        }
        public static async Task<List<EmployeeGroup>> EmployeeGroupINSERT(EmployeeGroup pobjEmployeeGroup)
        {
            // Create validation must pass before any of the string lists are assembled.
            await BusinessLogic.ValidateBeforePost(pobjEmployeeGroup, Utils.CrudAction.Create);
            // There are four parallel accumulators. pstrValues gathers the values, and
            // pstrColumnNames gathers an A.OTWB.B fragment plus the value for each column.
            // pstrColNamesOnly gathers ",Column" names, and pstrWhere gathers condition fragments.
            // Each is built with a leading separator that is cut off before the call to I.
            var pstrValues = "";
            var pstrColumnNames = "";
            var pstrColNamesOnly = "";
            var pstrWhere = "";
            var _val = "";
            // valNull is called with true for the key and numeric-looking fields and without it
            // for text fields. Update normalizes values the same way, so its comparisons line up.
            _val = Utils.valNull(pobjEmployeeGroup.ParentFK.ToString(), true);
            // Only ParentFK, EmployeeGroupName, DepartmentFK and UserdataFK feed pstrWhere. That
            // condition is the last argument passed to I. The other columns are inserted but are
            // not part of it.
            pstrWhere = pstrWhere + global::A.OTWB.B(1515402) + _val;
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1515456) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",ParentFK";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.EmployeeGroupName);
            pstrWhere = pstrWhere + global::A.OTWB.B(1831881) + _val;
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1831971) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",EmployeeGroupName";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.DepartmentFK.ToString(), true);
            pstrWhere = pstrWhere + global::A.OTWB.B(1596423) + _val;
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1596493) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",DepartmentFK";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.MemberSql);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1677224) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",MemberSql";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.Notes);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1493964) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",Notes";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.CreatedBy.ToString(), true);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1492308) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",CreatedBy";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(Utils.ToDateString(pobjEmployeeGroup.CreatedOn));
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1492360) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",CreatedOn";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            // These two columns and IsDeleted below take fixed A.OTWB.B strings instead of object
            // properties, so values the caller set for them are not written on insert.
            _val = global::A.OTWB.B(1525);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1492412) + _val;
            pstrColNamesOnly = pstrColNamesOnly + global::A.OTWB.B(1492389);
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = global::A.OTWB.B(1525);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1492464) + _val;
            pstrColNamesOnly = pstrColNamesOnly + global::A.OTWB.B(1492441);
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = global::A.OTWB.B(1534);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1492516) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",IsDeleted";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.Email);
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1677268) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",Email";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            _val = Utils.valNull(pobjEmployeeGroup.UserdataFK.ToString(), true);
            pstrWhere = pstrWhere + global::A.OTWB.B(1832016) + _val;
            pstrColumnNames = pstrColumnNames + global::A.OTWB.B(1832078) + _val;
            pstrColNamesOnly = pstrColNamesOnly + ",UserdataFK";
            pstrValues = pstrValues + global::A.OTWB.B(2226) + _val;
            var _DR = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1832109),
                pstrColNamesOnly.Substring(1), pstrValues.Substring(2), pstrColumnNames.Substring(2),
                pstrWhere.Substring(5).Replace(" AND ", ","));
            return DTO.EmployeeGroup(_DR); ;
        }
        public static async Task<List<EmployeeGroup>> EmployeeGroupUPDATE(EmployeeGroup
            pobjEmployeeGroup)
        {
            // Edit validation runs first. The stored row is then loaded as the baseline for
            // comparison.
            await BusinessLogic.ValidateBeforePost(pobjEmployeeGroup, Utils.CrudAction.Edit);
            var pstrValues = "";
            var pstrEntryIDs = "";

            // This call throws on a missing, stale or unauthorized edit, so the comparisons below
            // always run against a verified current row.
            var _EditItem = await EmployeeGroup(pobjEmployeeGroup);
            var _OldItem = _EditItem;
            _EditItem = null;
            string _val;
            // EntryID goes only into the key clause and is never part of the SET list.
            _val = Utils.valNull(pobjEmployeeGroup.EntryID.ToString(System.Globalization.CultureInfo
            .InvariantCulture), true);
            pstrEntryIDs = pstrEntryIDs + " AND EntryID = " + _val;
            _val = Utils.valNull(pobjEmployeeGroup.ParentFK.ToString(), true);
            var _oldVal = Utils.valNull(_OldItem.ParentFK.ToString(), true);
            // A column is appended only when its normalized new value differs from the normalized
            // stored value. For example, if only Notes changed, pstrValues ends up holding a
            // single pair.
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1515456) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.EmployeeGroupName);
            _oldVal = Utils.valNull(_OldItem.EmployeeGroupName);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1831971) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.DepartmentFK.ToString(), true);
            _oldVal = Utils.valNull(_OldItem.DepartmentFK.ToString(), true);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1596493) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.MemberSql);
            _oldVal = Utils.valNull(_OldItem.MemberSql);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1677224) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.Notes);
            _oldVal = Utils.valNull(_OldItem.Notes);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1493964) + _val;
            }
            // UpdatedBy and UpdatedOn are compared like every other field, so they are written
            // only if the caller changed them. CreatedBy and CreatedOn are never part of an
            // update.
            _val = Utils.valNull(pobjEmployeeGroup.UpdatedBy.ToString(), true);
            _oldVal = Utils.valNull(_OldItem.UpdatedBy.ToString(), true);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1492412) + _val;
            }
            _val = Utils.valNull(Utils.ToDateString(pobjEmployeeGroup.UpdatedOn));
            _oldVal = Utils.valNull(Utils.ToDateString(_OldItem.UpdatedOn));
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1492464) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.IsDeleted.ToString(System.Globalization
            .CultureInfo.InvariantCulture), true);
            _oldVal = Utils.valNull(_OldItem.IsDeleted.ToString(System.Globalization.CultureInfo
            .InvariantCulture), true);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1492516) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.Email);
            _oldVal = Utils.valNull(_OldItem.Email);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1677268) + _val;
            }
            _val = Utils.valNull(pobjEmployeeGroup.UserdataFK.ToString(), true);
            _oldVal = Utils.valNull(_OldItem.UserdataFK.ToString(), true);
            if (_oldVal != _val)
            {
                pstrValues = pstrValues + global::A.OTWB.B(1832078) + _val;
            }
            // When nothing differs, the method returns null without calling K. Callers must
            // therefore handle null rather than an empty list.
            if (pstrValues == "")
            {
                return null;
            }
            // K receives the table string, the SET list with its two-character prefix removed, and
            // the key clause with its leading " AND " removed.
            var _DR = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1832109),
        pstrValues.Substring(2), pstrEntryIDs.Substring(5)
        .Replace(" AND ", ","));
            return DTO.EmployeeGroup(_DR); ;
        }

        /// <summary>
        /// Loads the stored row by EntryID and applies three checks in order: existence, row
        /// version, then ownership. It returns the stored row, not the caller's object.
        /// </summary>
        public static async Task<EmployeeGroup> EmployeeGroup(EmployeeGroup pobjEmployeeGroup)
        {
            var _obj = await EmployeeGroup(pobjEmployeeGroup.EntryID);
            // A null result, zero rows or more than one row all raise the same exception.
            if (_obj == null || _obj.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            var _COrgObj = _obj[0];
            // Optimistic concurrency check: a row saved since the caller read it carries a
            // different SysRowVersion, so the stale edit is rejected.
            if (!(_COrgObj.SysRowVersion == pobjEmployeeGroup.SysRowVersion))
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // The ownership path runs only when UpdatedBy and CreatedBy are both set and differ. A
            // creator editing their own row, or a row with no creator, skips it.
            if (pobjEmployeeGroup.UpdatedBy != null && _COrgObj.CreatedBy != null && _COrgObj.CreatedBy.Value != pobjEmployeeGroup.UpdatedBy.Value)
            {
                // A non-empty Config result for the editor accepts the edit immediately and skips
                // the user and permission queries.
                var users = await DTO.Config(global::A.OTWB.B(14533) + pobjEmployeeGroup.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (users != null && users.Count > 0)
                {
                    return _COrgObj;
                }
                // The user query is built from the session user ID, the session ID, the creator's
                // ID and two literal 1 values. If it returns no active, non-deleted row, the
                // permission query is skipped and the stored row is returned.
                var _User = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "") + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "") + global::A.OTWB.B(393186) + _COrgObj.CreatedBy.Value.ToString() + 
                    global::A.OTWB.B(16452) + 1.ToString() + 
                    global::A.OTWB.B(16477) + 1.ToString());
                if (_User != null && _User.Count > 0 && _User[0].IsActive && !_User[0].IsDeleted)
                {
                    var _dtReportingTo = await ErpWeb.Services.MyCode.Utils.GetDTAsync
                        (global::A.OTWB.B(1492892) + pobjEmployeeGroup.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226)
                        + _COrgObj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                    // The edit is refused if the permission query returns no table or no rows, or
                    // if its first cell equals the same A.OTWB.B string that insert writes for
                    // IsDeleted.
                    if (_dtReportingTo == null || _dtReportingTo.Rows.Count == 0 || _dtReportingTo.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    _dtReportingTo = null;
                }
                users = null;
                _User = null;
            }

            return _COrgObj;
        }

        }
}
