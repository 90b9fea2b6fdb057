using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PIN Attempt CRUD

        /// <summary>
        /// Unfiltered read: passes an empty column string plus the default page number and page
        /// size to ALL.
        /// </summary>
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt() => DTO.VerificationPinAttempt(await Utils.V(Models.VerificationPinAttempt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// Appends the invariant-formatted integer to a fixed fragment. Update passes an EntryID
        /// here and requires exactly one row back.
        /// </summary>
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(int top) => DTO.VerificationPinAttempt(await Utils.V(global::A.OTWB.B(1808143) + top.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(string top)
        {
            // Accepts top only when it parses as an int or equals the fixed fragment in lower
            // case. Anything else throws before querying, and a null top throws on ToLower.
            if (top.ToLower() != global::A.OTWB.B(1525)/* "all" */ && !int.TryParse(top, out _))
            {
                throw new Exception(global::A.OTWB.B(1562533)/* "CRud.VerificationPinAttempt(top) int.TryParse(top, out _)" */);
            }
            // top is appended verbatim, so only the values accepted above reach the query.
            return DTO.VerificationPinAttempt(await Utils.V(global::A.OTWB.B(1808228)/* "SELECT TOP ( " */ + top));
        }

        /// <summary>
        /// Forwards the column string and the two paging numbers unchanged to ALL.
        /// </summary>
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(string selectColumns, Int32 topRows, Int32 topIndex) => DTO.VerificationPinAttempt(await Utils.V(Models.VerificationPinAttempt.ALL(selectColumns, topRows, topIndex)));

        /// <summary>
        /// The throw expression runs while the argument is being built, so an invalid whereClause
        /// throws before Utils.V is called.
        /// </summary>
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(string selectColumns, Int32 topRows, Int32 topIndex, string whereClause) => DTO.VerificationPinAttempt(await Utils.V(Models.VerificationPinAttempt.ALL(selectColumns, topRows, topIndex) + (IsFilterCondition(whereClause) ? whereClause : throw new Exception("Invalid filter"))));

        /// <summary>
        /// whereClause and then the invariant-formatted entryId are appended after fixed fragments.
        /// </summary>
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(string selectColumns, string whereClause, int entryId, Int32 topRows, Int32 topIndex) => DTO.VerificationPinAttempt(await Utils.V(Models.VerificationPinAttempt.ALL(selectColumns, topRows, topIndex) + global::A.OTWB.B(1493668)/* " WHERE " */ + whereClause + global::A.OTWB.B(1493675)/* " EntryID = " */ + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture)));


        /// Update
        public static async Task<VerificationPinAttempt> Update(VerificationPinAttempt _VerificationPinAttempt)
        {
            var currVerificationPinAttempt_DT = await VerificationPinAttempt(_VerificationPinAttempt.EntryID);
            // Zero rows, or more than one, for the EntryID throws before any other check.
            if (currVerificationPinAttempt_DT == null || currVerificationPinAttempt_DT.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669)/* "Current verificationpinattempt not found." */);

            var currVerificationPinAttempt = currVerificationPinAttempt_DT[0];
            // A caller holding a different SysRowVersion is rejected, so edits are not made over
            // another user's change.
            if (!(currVerificationPinAttempt.SysRowVersion == _VerificationPinAttempt.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740)/* "Retrieve fresh copy of verificationpinattempt as you have old copy it appears. Who changed? verificationpinattempt\r\n" */);

            // The access check runs only when both UpdatedBy and CreatedBy are set and differ. A
            // creator editing their own row skips it.
            if (_VerificationPinAttempt.UpdatedBy.HasValue && currVerificationPinAttempt.CreatedBy.HasValue && currVerificationPinAttempt.CreatedBy.Value != _VerificationPinAttempt.UpdatedBy.Value)
            {
                var _currentUser = await Models.DTO.Config(global::A.OTWB.B(14533)/* "SELECT EntryID, AppName, EntryValue, EntryValue FROM Config WHERE IsDeleted = 0 AND EntryID = " */ + _VerificationPinAttempt.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty config result for the updater skips all further checks.
                if (_currentUser == null || _currentUser.Count == 0)
                {
                    // Session values fall back to the fixed fragment when the session lacks them.
                    var UserData = await DTO.UserData(global::A.OTWB.B(393123)/* "select \'CreatedBy\' = ( select  count(*) from UserData where IsDeleted = 0 and IsActive = 1 and Login = " */ + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)/* " AND SessionID = " */ + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186)/* " AND EntryID = " */ + currVerificationPinAttempt.CreatedBy.Value.ToString() + global::A.OTWB.B(16452)/* ")\r\n,\'IsIAdmin\' = ( select count(*) from UserGroupRight where SysViewID = " */ + 1.ToString() + global::A.OTWB.B(16477)/* " AND RoleID in ( select RoleID from Login where IsDeleted = 0 and IsActive = 1 and Login = " */ + 1.ToString());
                    // The config query and its check run only for an active, non-deleted user.
                    // Otherwise the stored row is returned unchecked.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        var LST_CI = await Utils.GetDTAsync(global::A.OTWB.B(1492892)/* "select number = 1, S.AppName, S.EntryValue, S.EntryValue from dbo.Config S where S.IsDeleted = 0 and S.EntryID = " */ + _VerificationPinAttempt.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226)/* " OR S.EntryID = " */ + currVerificationPinAttempt.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969)/* " ORDER BY S.EntryID DESC" */, false, "", "");
                        // A null table, no rows, or a first cell equal to the fixed fragment all
                        // throw.
                        if (LST_CI == null || LST_CI.Rows.Count == 0 || LST_CI.Rows[0][0].ToString() == global::A.OTWB.B(1534)/* "0" */)
                        {
                            throw new Exception(global::A.OTWB.B(1492988)/* "You are not an admin." */);
                        }

                        LST_CI = null;
                    }
                    _currentUser = null;
                    UserData = null;
                }
            }

            // Returns the stored row; UpdateVerificationPin and DeleteVerificationPin compare
            // against it or use it as a guard.
            return currVerificationPinAttempt;
        }

        #endregion PIN Attempt CRUD

        #region Verify Resource CRUD

        /// Create
        public static async Task<List<VerifyResource>> Create(VerifyResource _VerifyResource)
        {
            // Validation runs first, so a rejected instance builds no SQL.
            await BusinessLogic.ValidateBeforePost(_VerifyResource, Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            // Only the name is added to where, which Utils.I receives as its final argument. Every
            // field is also appended to values, columns and sets.
            value = Utils.valNull(_VerifyResource.VerifyResourceName);
            where = where + global::A.OTWB.B(1808366) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1808419);
            sets = sets + global::A.OTWB.B(1808460) + value;

            value = Utils.valNull(_VerifyResource.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            sets = sets + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(_VerifyResource.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            sets = sets + global::A.OTWB.B(1492360) + value;

            // UpdatedBy, UpdatedOn and IsDeleted use fixed fragments rather than instance values,
            // so whatever the instance holds for them is ignored on create.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            sets = sets + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            sets = sets + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            sets = sets + global::A.OTWB.B(1492516) + value;

            // columns, values and sets are never empty here, because all six fields are appended
            // unconditionally before trimming.
            var dr = await Utils.I(global::A.OTWB.B(1808507), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VerifyResource(dr);
        }

        /// Update
        public static async Task<List<VerifyResource>> Update(VerifyResource _VerifyResource)
        {
            await BusinessLogic.ValidateBeforePost(_VerifyResource, Utils.CrudAction.Edit);

            string sets = "";
            string where = "";
            string value = "";
            string oldValue = "";

            // The stored copy comes from VerifyUpdate, and every comparison below is made against
            // it.
            var currVerifyResource = await VerifyUpdate(_VerifyResource);

            // where identifies the row by EntryID only.
            value = Utils.valNull(_VerifyResource.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + value;

            value = Utils.valNull(_VerifyResource.VerifyResourceName);
            oldValue = Utils.valNull(currVerifyResource.VerifyResourceName);
            // The new and stored values are formatted the same way, so an unchanged name adds
            // nothing to sets.
            if (value != oldValue) sets = sets + global::A.OTWB.B(1808460) + value;

            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            value = Utils.valNull(_VerifyResource.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(currVerifyResource.UpdatedBy.ToString(), true);
            if (value != oldValue) sets = sets + global::A.OTWB.B(1492412) + value;

            value = Utils.valNull(Utils.ToDateString(_VerifyResource.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(currVerifyResource.UpdatedOn));
            if (value != oldValue) sets = sets + global::A.OTWB.B(1492464) + value;

            value = Utils.valNull(_VerifyResource.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(currVerifyResource.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets = sets + global::A.OTWB.B(1492516) + value;

            // Returns null rather than an empty list when nothing changed, so callers must handle
            // null.
            if (sets == "")
                return null;

            // Only the changed columns are sent, keyed by the EntryID clause built above.
            var dr = await Utils.K(global::A.OTWB.B(1808507), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VerifyResource(dr);
        }

        #endregion Verify Resource CRUD
    }
}
