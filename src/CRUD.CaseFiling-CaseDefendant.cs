/*
 * Adds to the CRUD partial class an insert for case filings and an access check plus several reads
 * for case defendants. CaseFilingInsert builds four parallel strings for the new row (column
 * names, values, name-value pairs and a short key list) and passes them all to Utils.I.
 * CaseDefendantVerifyAccess repeats the stored-row, version and creator checks used by the update
 * paths. Every read builds query text, runs it through Utils.V and maps the reader with
 * DTO.CaseDefendant.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;
using A;  using OTWB=A.OTWB; //Reference to library
using Newtonsoft.Json;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each field's text is added to HdrFld, HdrVal and ValVal. Only the first five fields,
        /// FilingTypeFK through DateFiled, also go into ValFld, which becomes the final argument.
        /// The order of appends fixes the column order, so the three lists must stay aligned.
        /// </summary>
        public static async Task<List<CaseFiling>> CaseFilingInsert(CaseFiling C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string HdrFld = "", HdrVal = "", ValFld = "", ValVal = "", Val = "";
            // valNull is passed true for key and numeric fields but called without it for text and
            // dates; a new field should follow the same split.
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.FilingTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ValFld = ValFld + OTWB.B(1655747) + Val; HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1655788); ValVal = ValVal + OTWB.B(1655817) + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.ApplicationName);
            ValFld = ValFld + OTWB.B(1655852) + Val; HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1655899); ValVal = ValVal + OTWB.B(1655934) + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.FiledByApplicantFK.ToString(), true);
            ValFld = ValFld + OTWB.B(1655975) + Val; HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1656028); ValVal = ValVal + OTWB.B(1656069) + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.FiledByDefendantFK.ToString(), true);
            ValFld = ValFld + OTWB.B(1656116) + Val; HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1656169); ValVal = ValVal + OTWB.B(1656210) + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateFiled));
            ValFld = ValFld + OTWB.B(1656257) + Val; HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1656292); ValVal = ValVal + OTWB.B(1656315) + Val;
            // From BillDetailsFK onward nothing is added to ValFld, so these fields take no part
            // in the final argument.
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.BillDetailsFK.ToString(), true);
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1547161); ValVal = ValVal + OTWB.B(1547192) + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1492285); ValVal = ValVal + OTWB.B(1492308) + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1492337); ValVal = ValVal + OTWB.B(1492360) + Val;
            // UpdatedBy, UpdatedOn and IsDeleted take fixed constants here rather than values from
            // C, so anything the caller set for them is ignored on insert.
            Val = OTWB.B(1525);
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1492389); ValVal = ValVal + OTWB.B(1492412) + Val;
            Val = OTWB.B(1525);
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1492441); ValVal = ValVal + OTWB.B(1492464) + Val;
            Val = OTWB.B(1534);
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1492493); ValVal = ValVal + OTWB.B(1492516) + Val;
            // TotalMonetaryClaim may be null. The ?. and ?? turn null into an empty string before
            // valNull sees it.
            Val = ErpWeb.Services.MyCode.Utils.valNull(C.TotalMonetaryClaim?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            HdrVal = HdrVal + OTWB.B(2226) + Val; HdrFld += OTWB.B(1656344); ValVal = ValVal + OTWB.B(1656385) + Val;
            // Each Substring removes the characters that the first separator added at the front of
            // its string. The Replace then rewrites ValFld's separators before the call.
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1656432), HdrFld.Substring(2), HdrVal.Substring(2), ValVal.Substring(2), ValFld.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CaseFiling(SQLReader);
        }
        /// <summary>
        /// Returns the stored row when C's SysRowVersion matches and the updater may change it. It
        /// throws when the row is not found exactly once, when the versions differ, or when the
        /// final lookup denies the updater.
        /// </summary>
        public static async Task<CaseDefendant> CaseDefendantVerifyAccess(CaseDefendant C)
        {
            List<CaseDefendant> RL = await CaseDefendant(C.EntryID);
            if (RL == null || RL.Count != 1) { throw new Exception(OTWB.B(1492669)); }
            CaseDefendant R = RL[0];
            if (!(R.SysRowVersion == C.SysRowVersion)) { throw new Exception(OTWB.B(1492740)); }
            // Returns at once unless UpdatedBy and CreatedBy are both present and name different
            // users.
            if (!(C.UpdatedBy.HasValue && R.CreatedBy.HasValue && R.CreatedBy.Value != C.UpdatedBy.Value)) {  return R; }
            List<Config> Cfg = await DTO.Config(OTWB.B(14533) + C.UpdatedBy.Value.ToString() + OTWB.B(14705));
            if (Cfg != null && Cfg.Count > 0) { return R; }
            List<UserData> U = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + R.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
            // A failed or inactive user lookup does not throw; control reaches the final return R.
            if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted) {
                DataTable DataT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + OTWB.B(2226) + R.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                if (DataT == null || DataT.Rows.Count == 0 || DataT.Rows[0][0].ToString() == OTWB.B(1534)) { throw new Exception(OTWB.B(1492988)); }
            }
            return R;
        }
        /// <summary>
        /// Used by CaseDefendantVerifyAccess, which requires exactly one row back.
        /// </summary>
        public static async Task<List<CaseDefendant>> CaseDefendant(int EntryID)
        {
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1655424) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseDefendant(SQLReader);
        }
        /// <summary>
        /// Takes the first page at the default size, with an empty filter.
        /// </summary>
        public static async Task<List<CaseDefendant>> CaseDefendantAll()
        {
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseDefendant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CaseDefendant(SQLReader);
        }
        public static async Task<List<CaseDefendant>> CaseDefendantAll(string Filter, int PageNumber, int PageSize)
        {
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseDefendant.ALL(Filter, PageNumber, PageSize));
            return DTO.CaseDefendant(SQLReader);
        }
        /// <summary>
        /// Each key must either equal OTWB.B(1525) ignoring case or parse, the two keys as int and
        /// the date with DateTime.TryParse in the current culture, and each failure throws its own
        /// message. The original strings, not the parsed values, go into the query, so "007" is
        /// sent as "007". ToLower is called on every argument, so none may be null.
        /// </summary>
        public static async Task<List<CaseDefendant>> CaseDefendantSearch(string FirstKey, string SecondKey, string DateValue)
        {
            int ParsedInt; DateTime ParsedDate;
            if (FirstKey.ToLower() != OTWB.B(1525) && !int.TryParse(FirstKey, out ParsedInt)) { throw new Exception(OTWB.B(1654843)); }
            if (SecondKey.ToLower() != OTWB.B(1525) && !int.TryParse(SecondKey, out ParsedInt)) { throw new Exception(OTWB.B(1655537)); }
            if (DateValue.ToLower() != OTWB.B(1525) && !DateTime.TryParse(DateValue, out ParsedDate)) { throw new Exception(OTWB.B(1495405)); }
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1655620) + FirstKey + OTWB.B(1655142) + SecondKey + OTWB.B(1494544) + DateValue);
            return DTO.CaseDefendant(SQLReader);
        }
        /// <summary>
        /// The field name must pass IsColumnName before it is concatenated; the int value uses the
        /// invariant culture.
        /// </summary>
        public static async Task<List<CaseDefendant>> CaseDefendantByField(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseDefendant.ALL(Filter, PageNumber, PageSize) + OTWB.B(1493668) + FieldName + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseDefendant(SQLReader);
        }
        /// <summary>
        /// Differs from the three-argument overload only by appending Suffix, which must first pass
        /// IsFilterCondition.
        /// </summary>
        public static async Task<List<CaseDefendant>> CaseDefendantAll(string Filter, int PageNumber, int PageSize, string Suffix)
        {
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader SQLReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseDefendant.ALL(Filter, PageNumber, PageSize) + Suffix);
            return DTO.CaseDefendant(SQLReader);
        }
        
    }
}
