/*
 * Reads FilingServiceAttachmentType rows by page, EntryID or name, and creates, updates and
 * deletes them through C, U and D. These three build their text with the same fragment pattern and
 * the same key, audit and Replace fragments as the HealthProfileItem methods. Each write first
 * runs BusinessLogic.ValidateBeforePost. U and D then call
 * GetFilingServiceAttachmentTypeBeforeUpdate, which rereads the row and enforces version and
 * ownership checks before anything is sent. U returns null when no compared field changed.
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
        public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType()
        {
            SqlDataReader R;
            // Passes an empty filter with the Utils default page number and page size.
            R = await Utils.V(Models.FilingServiceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.FilingServiceAttachmentType(R));
        }

        /// <summary>
        /// GetFilingServiceAttachmentTypeBeforeUpdate requires this lookup to return exactly one
        /// row for the EntryID.
        /// </summary>
        public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType(int EntryID)
        {
            SqlDataReader R;
            R = await Utils.V(global::A.OTWB.B(1671687) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FilingServiceAttachmentType(R);
        }

        public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType(string FilingServiceAttachmentTypeName)
        {
            // A name longer than 150 characters throws unless its lowercase form equals the
            // compared fragment: 150 characters pass and 151 throw. A null name throws
            // NullReferenceException at ToLower before any query runs.
            if ((FilingServiceAttachmentTypeName.ToLower() != global::A.OTWB.B(1525)) && (FilingServiceAttachmentTypeName.Length > 150))
                throw new Exception(global::A.OTWB.B(1671782));
            // The name is wrapped by SingleQuotesExceptNull before it is appended to the lookup
            // fragment.
            SqlDataReader R = await Utils.V(global::A.OTWB.B(1671940) + FilingServiceAttachmentTypeName.SingleQuotesExceptNull());
            return DTO.FilingServiceAttachmentType(R);
        }

        public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType(string FilingServiceAttachmentTypeName, int PageNo, int PageSize)
        {
            SqlDataReader R;
            // The name goes into ALL's first argument, the same slot the parameterless overload
            // fills with an empty string.
            R = await Utils.V(Models.FilingServiceAttachmentType.ALL(FilingServiceAttachmentTypeName, PageNo, PageSize));
            return (DTO.FilingServiceAttachmentType(R));
        }
        /// <summary>
        /// Creates a row and returns the list DTO builds from the reader that Utils.I returns. The
        /// column list and value list are appended in the same order, so each value lines up with
        /// its column.
        /// </summary>
        public static async Task<List<FilingServiceAttachmentType>> C(Models.FilingServiceAttachmentType _FilingServiceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_FilingServiceAttachmentType, Utils.CrudAction.Create);
            // C collects column fragments, CU the values, CL the key-value pairs and CT the audit
            // text. All four start from the same fragment.
            string C = global::A.OTWB.B(1525), CT = global::A.OTWB.B(1525), CV = global::A.OTWB.B(1525), CU = global::A.OTWB.B(1525), CL = global::A.OTWB.B(1525);
            // This local is reused as scratch for every column value, not only the name, so after
            // each group it holds the next value.
            string _FilingServiceAttachmentTypeName = _FilingServiceAttachmentType.FilingServiceAttachmentTypeName.valNull();
            CT = CT + global::A.OTWB.B(1671401) + _FilingServiceAttachmentTypeName;
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1671480);
            CL = CL + global::A.OTWB.B(1671547) + _FilingServiceAttachmentTypeName;
            // The invariant culture keeps the bool text independent of the thread culture before
            // valNull(true) is applied.
            _FilingServiceAttachmentTypeName = _FilingServiceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1511118);
            CL = CL + global::A.OTWB.B(1511143) + _FilingServiceAttachmentTypeName;
            // CreatedBy is nullable, and its ToString gives an empty string when it has no value.
            _FilingServiceAttachmentTypeName = _FilingServiceAttachmentType.CreatedBy.ToString().valNull(true);
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1492285);
            CL = CL + global::A.OTWB.B(1492308) + _FilingServiceAttachmentTypeName;
            _FilingServiceAttachmentTypeName = _FilingServiceAttachmentType.CreatedOn.ToDateString().valNull();
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1492337);
            CL = CL + global::A.OTWB.B(1492360) + _FilingServiceAttachmentTypeName;
            // The last three columns use fixed fragments rather than item values. Their key-value
            // fragments are the ones U pairs with UpdatedBy, UpdatedOn and IsDeleted.
            _FilingServiceAttachmentTypeName = global::A.OTWB.B(1525);
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1492389);
            CL = CL + global::A.OTWB.B(1492412) + _FilingServiceAttachmentTypeName;
            _FilingServiceAttachmentTypeName = global::A.OTWB.B(1525);
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1492441);
            CL = CL + global::A.OTWB.B(1492464) + _FilingServiceAttachmentTypeName;
            _FilingServiceAttachmentTypeName = global::A.OTWB.B(1534);
            CU = CU + global::A.OTWB.B(2226) + _FilingServiceAttachmentTypeName;
            C += global::A.OTWB.B(1492493);
            CL = CL + global::A.OTWB.B(1492516) + _FilingServiceAttachmentTypeName;
            // Each list was appended at least once, so the Substring trims cannot run on an empty
            // string. CT gets the same Replace used by U and D.
            SqlDataReader R = await Utils.I(global::A.OTWB.B(1671620), C.Substring(2), CU.Substring(2), CL.Substring(2), CT.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return (DTO.FilingServiceAttachmentType(R));
        }

        /// <summary>
        /// Updates a row with only the compared fields that differ from the stored row. Returns
        /// null when nothing differs.
        /// </summary>
        public static async Task<List<FilingServiceAttachmentType>> U(Models.FilingServiceAttachmentType _FilingServiceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_FilingServiceAttachmentType, Utils.CrudAction.Edit);
            string S = "", CT = "";
            // The stored row is loaded and checked before the diff is built, so a stale
            // SysRowVersion throws here.
            FilingServiceAttachmentType _OldFilingServiceAttachmentType = await GetFilingServiceAttachmentTypeBeforeUpdate(_FilingServiceAttachmentType);
            // The EntryID key goes only into CT, which later becomes the row selector passed to
            // Utils.K.
            string _New = _FilingServiceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            CT = CT + global::A.OTWB.B(1492638) + _New;
            _New = _FilingServiceAttachmentType.FilingServiceAttachmentTypeName.valNull();
            string _Old = _OldFilingServiceAttachmentType.FilingServiceAttachmentTypeName.valNull();
            // Each field is appended only when its new text differs from the stored text. For
            // example, a changed name plus an unchanged IsRequired appends only the name pair.
            if (_New != _Old) S = S + global::A.OTWB.B(1671547) + _New;
            _New = _FilingServiceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
            _Old = _OldFilingServiceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_New != _Old) S = S + global::A.OTWB.B(1511143) + _New;
            _New = _FilingServiceAttachmentType.UpdatedBy.ToString().valNull(true);
            _Old = _OldFilingServiceAttachmentType.UpdatedBy.ToString().valNull(true);
            if (_New != _Old) S = S + global::A.OTWB.B(1492412) + _New;
            _New = _FilingServiceAttachmentType.UpdatedOn.ToDateString().valNull();
            _Old = _OldFilingServiceAttachmentType.UpdatedOn.ToDateString().valNull();
            if (_New != _Old) S = S + global::A.OTWB.B(1492464) + _New;
            _New = _FilingServiceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            _Old = _OldFilingServiceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_New != _Old) S = S + global::A.OTWB.B(1492516) + _New;
            // Stopping here keeps S.Substring(2) from running on an empty string. It also means
            // callers must handle a null result.
            if (S == "") return null;
            SqlDataReader R = await Utils.K(global::A.OTWB.B(1671620), S.Substring(2), CT.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return (DTO.FilingServiceAttachmentType(R));
        }
        /// <summary>
        /// Deletes the row after validation and the version and ownership checks, then returns the
        /// int Utils.M gives back.
        /// </summary>
        public static async Task<int> D(Models.FilingServiceAttachmentType _FilingServiceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_FilingServiceAttachmentType, Utils.CrudAction.Delete);
            string CT = "";
            // The call is made for its checks: if the row is missing, stale or not editable by the
            // updater, it throws and nothing is deleted.
            FilingServiceAttachmentType _OldFilingServiceAttachmentType = await GetFilingServiceAttachmentTypeBeforeUpdate(_FilingServiceAttachmentType);
            string _Entry = _FilingServiceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_Entry))
                _Entry = global::A.OTWB.B(1525);
            CT = CT + global::A.OTWB.B(1492638) + _Entry;
            int R = await Utils.M(global::A.OTWB.B(1671620), CT.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return (R);
        }

        /// <summary>
        /// Returns the stored row for EntryID after the same checks GetCurrentItem makes for
        /// HealthProfileItem. It throws when the row count is not exactly one, when SysRowVersion
        /// differs, or when the rights query refuses.
        /// </summary>
        public async static Task<FilingServiceAttachmentType> GetFilingServiceAttachmentTypeBeforeUpdate(Models.FilingServiceAttachmentType V)
        {
            List<FilingServiceAttachmentType> _FilingServiceAttachmentType = await FilingServiceAttachmentType(V.EntryID);
            if (_FilingServiceAttachmentType == null || _FilingServiceAttachmentType.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            FilingServiceAttachmentType L = _FilingServiceAttachmentType[0];
            if (L.SysRowVersion != V.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The ownership checks apply only when UpdatedBy and CreatedBy both have values and
            // differ.
            if ((V.UpdatedBy.HasValue) && (L.CreatedBy.HasValue) && (L.CreatedBy.Value != V.UpdatedBy.Value))
            {
                List<Config> _Config = await DTO.Config(global::A.OTWB.B(14533) + V.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row skips the whole nested block, which has the same effect as
                // GetCurrentItem's early return.
                if (_Config == null || _Config.Count == 0)
                {
                    List<UserData> _UserData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + L.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // For a creator who is inactive or deleted, the rights query is skipped and
                    // the stored row is returned.
                    if ((_UserData != null) && (_UserData.Count > 0) && (_UserData[0].IsActive) && (!_UserData[0].IsDeleted))
                    {
                        DataTable _DataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + V.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + L.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, global::A.OTWB.B(1525), global::A.OTWB.B(1525));
                        // No table, no rows, or a first cell equal to the compared fragment means
                        // the edit is refused with an exception.
                        if ((_DataTable == null) || (_DataTable.Rows.Count == 0) || (_DataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                            throw new Exception(global::A.OTWB.B(1492988));
                        _DataTable = null;
                    }
                    _Config = null;
                    _UserData = null;
                }
            }
            return (L);
        }
    }
}
