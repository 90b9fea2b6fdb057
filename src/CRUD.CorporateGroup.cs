/*
 * Reads CorporateGroup lists through overloads that splice their parameters into SQL text, and
 * holds private create, edit and delete helpers for CorporateGroupMembers. The list overloads
 * check their string inputs before building text: numeric inputs must parse as int unless they
 * match one OTWB.B literal, the title is length-capped, and sort or order text is checked by a
 * regex or by IsFilterCondition. The member helpers follow the same pattern as the CorporateGroup
 * writers: validate with BusinessLogic.ValidateBeforePost, build separator-prefixed fragments,
 * then trim the first separator. Edit and delete first call CRUD.CorporateGroupMembersCheck, which
 * loads the stored row and applies its version and permission checks.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ___list
        public static async Task<List<CorporateGroup>> CorporateGroup(int is_active)
        {
            // is_active is formatted with the invariant culture and appended directly after one
            // OTWB.B fragment.
            return DTO.CorporateGroup(await Utils.V(global::A.OTWB.B(1828533) + is_active.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each string argument may be the OTWB.B(1525) literal, compared after ToLower, instead of
        /// a value. Otherwise is_active and both keys must parse as int, so "12" passes and "abc"
        /// throws, and title may hold at most 250 characters. A null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<CorporateGroup>> CorporateGroup(string is_active, string title, string fk_StaffMembership, string fk_PlatformProductDel)
        {
            if (is_active.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(is_active, out _))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }

            if (title.ToLower() != global::A.OTWB.B(1525) && title.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1828602));
            }

            if (fk_StaffMembership.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(fk_StaffMembership, out _))
            {
                throw new Exception(global::A.OTWB.B(1712443));
            }

            if (fk_PlatformProductDel.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(fk_PlatformProductDel, out _))
            {
                throw new Exception(global::A.OTWB.B(1651742));
            }

            // Only title is quoted, through Utils.SingleQuotesExceptNull. The other three are
            // appended as their already-checked text.
            return DTO.CorporateGroup(await Utils.V(global::A.OTWB.B(1828734) + is_active + global::A.OTWB.B(1828888) + Utils.SingleQuotesExceptNull(title) + global::A.OTWB.B(1712639) + fk_StaffMembership + global::A.OTWB.B(1828949) + fk_PlatformProductDel + global::A.OTWB.B(1508159)));
        }
        public static async Task<List<CorporateGroup>> CorporateGroup(string is_active, int firstRec, int lastRec)
        {
            return DTO.CorporateGroup(await Utils.V(Models.CorporateGroup.ALL(is_active, firstRec, lastRec)));
        }
        /// <summary>
        /// sortBy may be empty; otherwise it may contain only letters, digits, underscores, dots
        /// and square brackets. "[Name]" or "dbo.Name" passes, while a value with a space or a
        /// comma throws ArgumentException. sortDir is formatted with the invariant culture.
        /// </summary>
        public static async Task<List<CorporateGroup>> CorporateGroup(string is_active, string sortBy, int sortDir, int firstRec, int lastRec)
        {
            if (!string.IsNullOrEmpty(sortBy) && !Regex.IsMatch(sortBy, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid sort column.", nameof(sortBy));
            }

            return DTO.CorporateGroup(await Utils.V(Models.CorporateGroup.ALL(is_active, firstRec, lastRec) + global::A.OTWB.B(1493668) + sortBy + global::A.OTWB.B(1493675) + sortDir.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CorporateGroup>> CorporateGroup(string is_active, int firstRec, int lastRec, string orderBy)
        {
            // orderBy is appended verbatim once IsFilterCondition accepts it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.CorporateGroup(await Utils.V(Models.CorporateGroup.ALL(is_active, firstRec, lastRec) + orderBy));
        }
        #endregion

        #region ___edit
        /// <summary>
        /// The four strings are passed to Utils.I in the same order as BeforeCreate's arguments.
        /// _set1 holds the columns, _P the values and _V the assignments. _set5 holds a condition
        /// over CorporateFK and CorporateGroupFK only. The table name also comes from OTWB.B.
        /// </summary>
        private async Task<List<CorporateGroupMembers>> Create(CorporateGroupMembers ObjData)
        {
            await BusinessLogic.ValidateBeforePost(ObjData, Utils.CrudAction.Create);

            string
                _set1 = "",
                _set5 = "",
                _N = "",
                _P = "",
                _V = "";
            _N = Utils.valNull(ObjData.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            _set5 += global::A.OTWB.B(1573513) + _N;
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1573552);
            _V += global::A.OTWB.B(1573579) + _N;

            _N = Utils.valNull(ObjData.CorporateGroupFK.ToString(CultureInfo.InvariantCulture), true);
            _set5 += global::A.OTWB.B(1829028) + _N;
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1826973);
            _V += global::A.OTWB.B(1827010) + _N;

            _N = Utils.valNull(ObjData.CreatedBy.ToString(), true);
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1492285);
            _V += global::A.OTWB.B(1492308) + _N;

            _N = Utils.valNull(Utils.ToDateString(ObjData.CreatedOn));
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1492337);
            _V += global::A.OTWB.B(1492360) + _N;

            // The last three columns take fixed OTWB.B values rather than reading ObjData, so
            // anything the model carries for them is ignored on create.
            _N = global::A.OTWB.B(1525);
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1492389);
            _V += global::A.OTWB.B(1492412) + _N;

            _N = global::A.OTWB.B(1525);
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1492441);
            _V += global::A.OTWB.B(1492464) + _N;

            _N = global::A.OTWB.B(1534);
            _P += global::A.OTWB.B(2226) + _N;
            _set1 += global::A.OTWB.B(1492493);
            _V += global::A.OTWB.B(1492516) + _N;

            return DTO.CorporateGroupMembers(await Utils.I(global::A.OTWB.B(1829077), _set1.Substring(2), _P.Substring(2), _V.Substring(2), _set5.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Collects assignments only for columns whose formatted value differs from the row
        /// returned by CorporateGroupMembersCheck, which throws on a missing row, a version
        /// mismatch or a failed permission check. CreatedBy and CreatedOn are never written here.
        /// The method returns null when nothing changed.
        /// </summary>
        private async Task<List<CorporateGroupMembers>> Edit(CorporateGroupMembers ObjData)
        {
            await BusinessLogic.ValidateBeforePost(ObjData, Utils.CrudAction.Edit);

            string
                _set1 = "",
                _set5 = "",
                _N = "",
                _O = "";
            CorporateGroupMembers _ORIGOBJ = await CRUD.CorporateGroupMembersCheck(ObjData);

            // _set5 holds only the EntryID key condition, and its leading separator is cut by
            // Substring(5) before the call.
            _N = Utils.valNull(ObjData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _set5 += global::A.OTWB.B(1492638) + _N;

            _N = Utils.valNull(ObjData.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            _O = Utils.valNull(_ORIGOBJ.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (_N != _O) _set1 += global::A.OTWB.B(1573579) + _N;

            _N = Utils.valNull(ObjData.CorporateGroupFK.ToString(CultureInfo.InvariantCulture), true);
            _O = Utils.valNull(_ORIGOBJ.CorporateGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (_N != _O) _set1 += global::A.OTWB.B(1827010) + _N;

            _N = Utils.valNull(ObjData.UpdatedBy.ToString(), true);
            _O = Utils.valNull(_ORIGOBJ.UpdatedBy.ToString(), true);
            if (_N != _O) _set1 += global::A.OTWB.B(1492412) + _N;

            _N = Utils.valNull(Utils.ToDateString(ObjData.UpdatedOn));
            _O = Utils.valNull(Utils.ToDateString(_ORIGOBJ.UpdatedOn));
            if (_N != _O) _set1 += global::A.OTWB.B(1492464) + _N;

            _N = Utils.valNull(ObjData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _O = Utils.valNull(_ORIGOBJ.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_N != _O) _set1 += global::A.OTWB.B(1492516) + _N;

            if (_set1 == "")
            {
                return null;
            }
            else
            {
                return DTO.CorporateGroupMembers(await Utils.K(global::A.OTWB.B(1829077), _set1.Substring(2), _set5.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            }
        }
        /// <summary>
        /// CorporateGroupMembersCheck runs first, so its row, version and permission checks throw
        /// before the delete. The method then passes a single EntryID condition to Utils.M and
        /// returns its int.
        /// </summary>
        private async Task<int> Delete(CorporateGroupMembers ObjData)
        {
            await BusinessLogic.ValidateBeforePost(ObjData, Utils.CrudAction.Delete);

            string _set1 = "",
                _N = "";
            CorporateGroupMembers _ORIGOBJ = await CRUD.CorporateGroupMembersCheck(ObjData);

            _N = ObjData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_N))
            {
                _N = global::A.OTWB.B(1525);
            }
            _set1 += global::A.OTWB.B(1492638) + _N;

            return await Utils.M(global::A.OTWB.B(1829077), _set1.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endregion
    }
}
