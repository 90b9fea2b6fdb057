/*
 * Creates, edits and deletes AllatiaCorporateAddress rows and provides the guarded reads they
 * depend on, in the same shape as the email code. Every write calls
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then load the stored row through
 * AllatiaCorporateAddress(row), which throws on a missing row, a changed SysRowVersion or a failed
 * approver check. SQL fragments, separators, the table name and messages are obtained from
 * global::A.OTWB.B calls with numeric arguments. The same argument recurs wherever the same piece
 * is needed, for example 1877232 for Id's assignment piece in both Create and Edit.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// _Params gathers column pieces, _Val the values, _Values the assignment pairs, and _c a
        /// condition on AllatiaAccountCorporateFK only. Each is trimmed with Substring before being
        /// passed to I.
        /// </summary>
        public static async Task<List<AllatiaCorporateAddress>> Create(AllatiaCorporateAddress _AllatiaCorporateAddress)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(_AllatiaCorporateAddress, ErpWeb.Services.MyCode.Utils.CrudAction.Create); string _Params = "", _Values = "", _Value = "", _c = "", _Val = "";
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1877223); _Values += global::A.OTWB.B(1877232) + _Value; _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.AllatiaAccountCorporateId.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1881605); _Values += global::A.OTWB.B(1881652) + _Value; _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.AllatiaAccountCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _c = _c + global::A.OTWB.B(1881705) + _Value; _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1881764); _Values += global::A.OTWB.B(1881811) + _Value; _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.CorporateAddress); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1881864); _Values += global::A.OTWB.B(1881901) + _Value; _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.CreatedBy.ToString(), true); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1492285); _Values += global::A.OTWB.B(1492308) + _Value; _Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_AllatiaCorporateAddress.CreatedOn)); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1492337); _Values += global::A.OTWB.B(1492360) + _Value; _Value = global::A.OTWB.B(1525); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1492389); _Values += global::A.OTWB.B(1492412) + _Value; _Value = global::A.OTWB.B(1525); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1492441); _Values += global::A.OTWB.B(1492464) + _Value; _Value = global::A.OTWB.B(1534); _Val = _Val + global::A.OTWB.B(2226) + _Value; _Params += global::A.OTWB.B(1492493); _Values += global::A.OTWB.B(1492516) + _Value; var d = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1881944), _Params.Substring(2), _Val.Substring(2), _Values.Substring(2), _c.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); var _lst = DTO.AllatiaCorporateAddress(d); return _lst;
        }
        /// <summary>
        /// __old is the stored row after the guard's checks. Any field whose valNull text differs
        /// appends its assignment to _Val, reusing the pieces Create used for _Values.
        /// </summary>
        public static async Task<List<AllatiaCorporateAddress>> Edit(AllatiaCorporateAddress _AllatiaCorporateAddress)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(_AllatiaCorporateAddress, ErpWeb.Services.MyCode.Utils.CrudAction.Edit); string _Val = "", _PK = "", _Value = "", _ValO = ""; AllatiaCorporateAddress __old = await AllatiaCorporateAddress(_AllatiaCorporateAddress);
            // EntryID feeds only _PK and is never compared; _PK.Substring(5) later cuts its first
            // five characters.
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _PK = _PK + global::A.OTWB.B(1492638) + _Value;
            // Example: if only Id changed, _Val becomes B(1877232) plus the new Id text, and
            // Substring(2) trims it before the call to K.
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _ValO = ErpWeb.Services.MyCode.Utils.valNull(__old.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1877232) + _Value;
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.AllatiaAccountCorporateId.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _ValO = ErpWeb.Services.MyCode.Utils.valNull(__old.AllatiaAccountCorporateId.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1881652) + _Value;
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.AllatiaAccountCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _ValO = ErpWeb.Services.MyCode.Utils.valNull(__old.AllatiaAccountCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1881811) + _Value;
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.CorporateAddress); _ValO = ErpWeb.Services.MyCode.Utils.valNull(__old.CorporateAddress); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1881901) + _Value;
            // UpdatedBy is nullable; a null gives an empty string before valNull, so null on both
            // sides counts as unchanged.
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.UpdatedBy.ToString(), true); _ValO = ErpWeb.Services.MyCode.Utils.valNull(__old.UpdatedBy.ToString(), true); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1492412) + _Value;
            _Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_AllatiaCorporateAddress.UpdatedOn)); _ValO = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(__old.UpdatedOn)); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1492464) + _Value;
            _Value = ErpWeb.Services.MyCode.Utils.valNull(_AllatiaCorporateAddress.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); _ValO = ErpWeb.Services.MyCode.Utils.valNull(__old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (_Value != _ValO) _Val = _Val + global::A.OTWB.B(1492516) + _Value;
            // When nothing differs no statement is sent, and null is returned rather than an empty
            // list.
            if (_Val == "") return null;
            // K gets the table piece, the assignments minus two characters and the key text minus
            // five, with the same B(1492606)-to-B(1492621) replacement as Create.
            var d = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1881944), _Val.Substring(2), _PK.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var _lst = DTO.AllatiaCorporateAddress(d); return _lst;
        }
        /// <summary>
        /// Runs the guard for its exceptions, so a missing, stale or refused row throws before any
        /// delete text is built.
        /// </summary>
        public static async Task<int> Delete(AllatiaCorporateAddress _AllatiaCorporateAddress)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(_AllatiaCorporateAddress, ErpWeb.Services.MyCode.Utils.CrudAction.Delete); string _PK = "", _Val = ""; AllatiaCorporateAddress __old = await AllatiaCorporateAddress(_AllatiaCorporateAddress);
            // The condition uses EntryID alone; its first five characters are cut and the same
            // replacement applied before the call to M, whose integer result is returned.
            _Val = _AllatiaCorporateAddress.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(_Val)) _Val = global::A.OTWB.B(1525); _PK = _PK + global::A.OTWB.B(1492638) + _Val; return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1881944), _PK.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Guard shared by Edit and Delete, returning the stored row only when every check passes.
        /// </summary>
        public static async Task<AllatiaCorporateAddress> AllatiaCorporateAddress(AllatiaCorporateAddress _AllatiaCorporateAddress)
        {
            // A count other than 1 covers both no match and duplicates.
            List<AllatiaCorporateAddress> _lst = await AllatiaCorporateAddress(_AllatiaCorporateAddress.EntryID); AllatiaCorporateAddress _result; if (_lst == null || _lst.Count != 1) throw new Exception(global::A.OTWB.B(1492669)); _result = _lst[0];
            // A different SysRowVersion means the caller's copy is older than the stored row, so
            // the write is refused.
            if (_result.SysRowVersion != _AllatiaCorporateAddress.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // Approver checks run only when both ids are set and differ; a creator editing their
            // own row skips them.
            if (_AllatiaCorporateAddress.UpdatedBy != null && _result.CreatedBy != null && _AllatiaCorporateAddress.UpdatedBy.Value != _result.CreatedBy.Value)
            {
                // A non-empty Config result for a filter built from B(14533), the editor's id and
                // B(14705) clears the editor with no further checks.
                List<Config> _lstCfg = await DTO.Config(global::A.OTWB.B(14533) + _AllatiaCorporateAddress.UpdatedBy.Value + global::A.OTWB.B(14705)); if (_lstCfg == null || _lstCfg.Count == 0)
                {
                    // Otherwise the session user and session id are combined with the creator and
                    // two 1.ToString() values into the user query. B(1525) is used when a session
                    // value is missing.
                    var usr = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + _result.CreatedBy + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // Only an active, not-deleted first match leads to the access query; with no
                    // match the edit proceeds.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        // The query text places UpdatedBy and CreatedBy around B(2226). Both are
                        // nullable, but the guard above ensures they hold values here.
                        var _dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + _AllatiaCorporateAddress.UpdatedBy + global::A.OTWB.B(2226) + _result.CreatedBy + global::A.OTWB.B(1492969), false);
                        // The edit is refused when the table is missing or empty, or when its
                        // first cell equals B(1534); any other value lets it through.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }

                }

            }

            return _result;
        }
        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddress(int _EntryID)
        {
            // EntryID is passed as a SqlParameter, and no IsDeleted filter applies, so flagged
            // rows are returned too.
            var d = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbAllatiaCorporateAddress WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", _EntryID)); var _lst = DTO.AllatiaCorporateAddress(d);
            return _lst;
        }
        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddressAllatiaAccountCorporateFK(int _AllatiaAccountCorporateFK)
        {
            // The FK is formatted with the invariant culture and appended to B(1881995).
            var d = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1881995) + _AllatiaAccountCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture)); var _lst = DTO.AllatiaCorporateAddress(d);
            return _lst;
        }
        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddress(string _ByDefaultSetChartId)
        {
            // The argument must equal B(1525) after lowercasing or parse as an int, otherwise an
            // exception with B(1882120) is thrown. A passing value is then appended to B(1882223)
            // as given.
            int i; if (_ByDefaultSetChartId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(_ByDefaultSetChartId, out i)) { throw new Exception(global::A.OTWB.B(1882120)); } var d = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1882223) + _ByDefaultSetChartId); var _lst = DTO.AllatiaCorporateAddress(d);
            return _lst;
        }
    }
}
