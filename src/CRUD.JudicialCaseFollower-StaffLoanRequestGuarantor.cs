/*
 * Reads JudicialCaseFollower rows in several ways and creates StaffLoanRequestGuarantor rows,
 * building query text from OTWB.B fragments and passing it to MyCode.Utils helpers whose readers
 * DTO maps to lists. FindAase reloads a follower by EntryID, rejects a SysRowVersion mismatch and
 * applies the cross-user permission check before returning the stored record. The read overloads
 * differ only in how the text is built: default paging, a single ID, a filter with paging, two
 * int-checked strings, a validated column value, or an appended time filter. The guarantor create
 * validates with BusinessLogic.ValidateBeforePost and fills four parallel strings before a single
 * MyCode.Utils.I call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;
using A;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region JudicialCaseFollower
        /// <summary>
        /// Returns early as soon as DTO.Config finds any row for UpdatedBy. Otherwise, an active,
        /// undeleted creator record triggers the GetDTAsync query, and no row or a first cell equal
        /// to B(1534) throws.
        /// </summary>
        internal static async System.Threading.Tasks.Task<JudicialCaseFollower> FindAase(JudicialCaseFollower _record)
        {
            var _Records = await CRUD.JudicialCaseFollower(_record.EntryID);
            // Zero rows and more than one row both throw the same exception, so the code below
            // works only with a unique record.
            if (_Records == null || _Records.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var _storedRecord = _Records.First();
            if (_storedRecord.SysRowVersion != _record.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            if (_record.UpdatedBy.HasValue && _storedRecord.CreatedBy.HasValue && _storedRecord.CreatedBy.Value != _record.UpdatedBy.Value)
            {
                var _auth = await DTO.Config(OTWB.B(14533) + _record.UpdatedBy.Value + OTWB.B(14705));
                if (_auth != null && _auth.Count > 0)
                    return _storedRecord;
                // Both session lookups fall back to B(1525) when no value is stored.
                var _user = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + _storedRecord.CreatedBy.Value + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                if (_user != null && _user.Count > 0 && _user[0].IsActive && !_user[0].IsDeleted)
                {
                    var _ds = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + _record.UpdatedBy.Value + OTWB.B(2226) + _storedRecord.CreatedBy.Value + OTWB.B(1492969), false);
                    if (_ds == null || _ds.Rows.Count == 0 || _ds.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }
            return _storedRecord;
        }
        #endregion
        /// <summary>
        /// Returns the default first page with an empty filter.
        /// </summary>
        internal static async Task<List<JudicialCaseFollower>> JudicialCaseFollower()
        {
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.JudicialCaseFollower.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JudicialCaseFollower(reader);
        }


        internal static async Task<List<JudicialCaseFollower>> JudicialCaseFollower(int entryID)
        {
            var reader = await MyCode.Utils.V(OTWB.B(2424237) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JudicialCaseFollower(reader);
        }

        internal static async System.Threading.Tasks.Task<List<JudicialCaseFollower>> JudicialCaseFollower(string filter, int startRowIndex, int maximumRows)
        {
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.JudicialCaseFollower.ALL(filter, startRowIndex, maximumRows));
            return DTO.JudicialCaseFollower(reader);
        }


        internal static async System.Threading.Tasks.Task<List<JudicialCaseFollower>> JudicialCaseFollower(string filter, string d1)
        {
            int outval;
            // Each argument must either equal B(1525) ignoring case or parse as an int, and each
            // check throws its own exception. For example, filter "12" with d1 "x" passes the
            // first check and throws at the second. A null argument fails at ToLower. Both strings
            // are then appended as written.
            if (filter.ToLower() != OTWB.B(1525) && !int.TryParse(filter, out outval))
            {
                throw new Exception(OTWB.B(1654843));
            }

            if (d1.ToLower() != OTWB.B(1525) && !int.TryParse(d1, out outval))
            {
                throw new Exception(OTWB.B(2424364));
            }

            var reader = await MyCode.Utils.V(OTWB.B(2424441) + filter + OTWB.B(2424103) + d1);
            return DTO.JudicialCaseFollower(reader);
        }

        internal static async System.Threading.Tasks.Task<List<JudicialCaseFollower>> JudicialCaseFollower(string filter, string fieldName, int fieldValue, int startRowIndex, int maximumRows)
        {
            // fieldName is checked by IsColumnName before use; fieldValue is appended as an
            // invariant-culture int.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.JudicialCaseFollower.ALL(filter, startRowIndex, maximumRows) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.JudicialCaseFollower(reader);
        }

        internal static async System.Threading.Tasks.Task<List<JudicialCaseFollower>> JudicialCaseFollower(string filter, int startRowIndex, int maximumRows, string timeFilter)
        {
            // timeFilter is appended verbatim after the ALL query, so it is used only when
            // IsFilterCondition approves it; otherwise a plain Exception is thrown before any
            // read.
            if (!IsFilterCondition(timeFilter)) throw new Exception("Invalid filter");
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.JudicialCaseFollower.ALL(filter, startRowIndex, maximumRows) + timeFilter);
            return DTO.JudicialCaseFollower(reader);
        }


        #region __vwStaffLoanRequestGuarantor
        /// <summary>
        /// Despite sharing its name with the read methods, this overload is the create path: it
        /// validates with CrudAction.Create and ends in MyCode.Utils.I, not V.
        /// </summary>
        internal static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(StaffLoanRequestGuarantor _StaffLoanRequestGuarantor)
        {
            await BusinessLogic.ValidateBeforePost(_StaffLoanRequestGuarantor, MyCode.Utils.CrudAction.Create);
            var sqlSelect = "";
            var sqlInsertTs = "";
            var sqlInsert = "";
            var sqlInsertValues = "";
            string val;

            val = MyCode.Utils.valNull(_StaffLoanRequestGuarantor.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // sqlSelect receives only StaffLoanRequestFK and GuarantorFK, so only that pair forms
            // the fifth argument; the other columns go into the three remaining strings.
            sqlSelect += OTWB.B(1601407) + val;
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(1601460);
            sqlInsertTs += OTWB.B(1601501) + val;

            val = MyCode.Utils.valNull(_StaffLoanRequestGuarantor.GuarantorFK.ToString(CultureInfo.InvariantCulture), true);
            sqlSelect += OTWB.B(2424583) + val;
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(2424622);
            sqlInsertTs += OTWB.B(2424649) + val;

            val = MyCode.Utils.valNull(_StaffLoanRequestGuarantor.WasRepaidPromptly.ToString(CultureInfo.InvariantCulture), true);
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(2424682);
            sqlInsertTs += OTWB.B(2424721) + val;

            val = MyCode.Utils.valNull(_StaffLoanRequestGuarantor.CreatedBy.ToString(), true);
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(1492285);
            sqlInsertTs += OTWB.B(1492308) + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_StaffLoanRequestGuarantor.CreatedOn));
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(1492337);
            sqlInsertTs += OTWB.B(1492360) + val;

            // CreatedBy and CreatedOn come from the object. The next three columns take the fixed
            // constants B(1525), B(1525) and B(1534), under the fragment IDs that the edit methods
            // use for UpdatedBy, UpdatedOn and IsDeleted.
            val = OTWB.B(1525);
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(1492389);
            sqlInsertTs += OTWB.B(1492412) + val;

            val = OTWB.B(1525);
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(1492441);
            sqlInsertTs += OTWB.B(1492464) + val;

            val = OTWB.B(1534);
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(1492493);
            sqlInsertTs += OTWB.B(1492516) + val;

            // This column is added after the audit columns. Because all three strings grow in
            // step, its name and value stay at matching positions.
            val = MyCode.Utils.valNull(_StaffLoanRequestGuarantor.HasAgreedToGuarantorTermsAndConditions.ToString(CultureInfo.InvariantCulture), true);
            sqlInsertValues += OTWB.B(2226) + val;
            sqlInsert += OTWB.B(2424766);
            sqlInsertTs += OTWB.B(2424847) + val;

            // Substring(2) trims the leading characters of the first fragment in each list, and
            // Substring(5) does the same for sqlSelect, which is also the only string that gets
            // the Replace.
            var reader = await MyCode.Utils.I(OTWB.B(2424934), sqlInsert.Substring(2), sqlInsertValues.Substring(2), sqlInsertTs.Substring(2), sqlSelect.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.StaffLoanRequestGuarantor(reader);
        }
        #endregion
	}
}
