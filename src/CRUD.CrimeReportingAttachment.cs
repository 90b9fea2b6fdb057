/*
 * Reads, removes and edits CrimeReportingAttachment records, with a shared concurrency and
 * ownership check. Query text is assembled from CrimeReportingAttachment.ALL or from OTWB.B
 * results, passed to Utils.V, and turned into objects by DTO.CrimeReportingAttachment. Remove and
 * FCrimeReportingAttachment both call UCrimeReportingAttachment first. It loads the stored row,
 * compares SysRowVersion and runs the ownership check, so a stale or unauthorised request throws
 * before Utils.M or Utils.K is reached. FCrimeReportingAttachment sends only the columns whose
 * values differ from the stored row.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Attachments
        /// <summary>
        /// Default listing: an empty condition with the page number and page size defaults from
        /// Utils.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachment()
            => DTO.CrimeReportingAttachment(await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachment(string Where, int _Page, int _PageSize)
            => DTO.CrimeReportingAttachment(await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachment.ALL(Where, _Page, _PageSize)));

        /// <summary>
        /// Key lookup; UCrimeReportingAttachment requires it to return exactly one row for an
        /// existing EntryID.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachment(int Entry)
            => DTO.CrimeReportingAttachment(await Utils.V(OTWB.B(2621122) + Entry.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        /// <summary>
        /// EntryID must parse as an int unless, lowered, it equals the OTWB.B(1525) value.
        /// CrimeReportingFK longer than 250 characters is rejected unless it equals that same
        /// value. Both checks throw before any query text is built, and a null argument throws at
        /// ToLower.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachmentByFK(string EntryID, string CrimeReportingFK)
        {
            if (EntryID.ToLower() != OTWB.B(1525) && !int.TryParse(EntryID, out int intResult))
                throw new Exception(OTWB.B(2520085));

            if (CrimeReportingFK.ToLower() != OTWB.B(1525) && CrimeReportingFK.Length > 250)
                throw new Exception(OTWB.B(1510688));

            // CrimeReportingFK goes through SingleQuotesExceptNull. EntryID is appended as given,
            // since it has already been checked to be an integer or the excluded value.
            return DTO.CrimeReportingAttachment(await Utils.V(OTWB.B(2621258) + EntryID + OTWB.B(1510186) +
                                                              ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CrimeReportingFK)));
        }

        /// <summary>
        /// OrderBy is appended directly after the ALL query, so IsFilterCondition must accept it.
        /// The throw expression inside the conditional raises the exception before Utils.V is
        /// called.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachment(string Where, int Page, int PageSize, string OrderBy)
            => DTO.CrimeReportingAttachment(await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachment.ALL(Where, Page, PageSize) + (IsFilterCondition(OrderBy) ? OrderBy : throw new Exception("Invalid filter"))));

        /// <summary>
        /// OrderBy gets the same IsFilterCondition check. OrderDir is an int written in invariant
        /// format between two OTWB.B fragments.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachment(string Where, string OrderBy, int OrderDir, int Page, int PageSize)
            => DTO.CrimeReportingAttachment(await Utils.V(ErpWeb.Services.Models.CrimeReportingAttachment.ALL(Where, Page, PageSize) +
                                            OTWB.B(1493668) + (IsFilterCondition(OrderBy) ? OrderBy : throw new Exception("Invalid filter")) + OTWB.B(1493675) + OrderDir.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        /// <summary>
        /// Validates with the Delete action, then calls UCrimeReportingAttachment for its checks,
        /// which throw on a missing row, a stale SysRowVersion or denied access. Only after that is
        /// the EntryID condition sent to Utils.M with the table text from OTWB.B(2621061).
        /// </summary>
        private static async Task<int> Remove(CrimeReportingAttachment                 CrimeReportingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CrimeReportingAttachment, Utils.CrudAction.Delete);

            var Table = OTWB.B(2621061);
            var Values = "";
            var EntryID = "";
            await UCrimeReportingAttachment(CrimeReportingAttachment);
            EntryID = CrimeReportingAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID)) EntryID = OTWB.B(1525);
            Values = Values + OTWB.B(1492638) + EntryID;

            // Substring(5) drops the first five characters of the condition, which begins with the
            // OTWB.B(1492638) text. The key condition in FCrimeReportingAttachment is trimmed and
            // rewritten the same way.
            return await Utils.M(Table, Values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Diffs the incoming attachment against the stored row from UCrimeReportingAttachment.
        /// Each field is rendered with valNull for both versions, and when the texts differ, a
        /// fragment carrying the incoming value is appended to queryFields. The key goes separately
        /// into queryValues and becomes the condition for Utils.K. Returns null when nothing
        /// differs, so callers must read null as "no change", not as failure.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> FCrimeReportingAttachment(CrimeReportingAttachment                 CrimeReportingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CrimeReportingAttachment, Utils.CrudAction.Edit);

            var queryFields = "";
            var queryValues = "";
            CrimeReportingAttachment _CrimeReportingAttachment = await UCrimeReportingAttachment(CrimeReportingAttachment);
            CrimeReportingAttachment CrimeReportingAttachment_CurrentVersion = _CrimeReportingAttachment;
            _CrimeReportingAttachment = null;

            string _Current, _New;

            // _Current receives the incoming value and _New the stored one; only _Current is ever
            // written.
            _Current = Utils.valNull(CrimeReportingAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            queryValues = queryValues + OTWB.B(1492638) + _Current;
            // CreatedBy and CreatedOn are never compared, so they cannot change through this
            // method.
            _Current = Utils.valNull(CrimeReportingAttachment.CrimeReportingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.CrimeReportingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_Current != _New) queryFields = queryFields + OTWB.B(2519755) + _Current;

            _Current = Utils.valNull(CrimeReportingAttachment.Filename);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.Filename);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1510240) + _Current;

            _Current = Utils.valNull(CrimeReportingAttachment.FileSize.ToString(), true);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.FileSize.ToString(), true);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1510288) + _Current;

            _Current = Utils.valNull(CrimeReportingAttachment.MimeType);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.MimeType);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1510336) + _Current;

            _Current = Utils.valNull(CrimeReportingAttachment.Notes);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.Notes);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1493964) + _Current;

            _Current = Utils.valNull(CrimeReportingAttachment.AttachmentType.ToString(), true);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.AttachmentType.ToString(), true);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1510396) + _Current;

            // UpdatedBy and UpdatedOn are diffed like any other field, so a request that changes
            // only them still produces an update.
            _Current = Utils.valNull(CrimeReportingAttachment.UpdatedBy.ToString(), true);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.UpdatedBy.ToString(), true);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1492412) + _Current;

            _Current = Utils.valNull(Utils.ToDateString(CrimeReportingAttachment.UpdatedOn));
            _New = Utils.valNull(Utils.ToDateString(CrimeReportingAttachment_CurrentVersion.UpdatedOn));
            if (_Current != _New) queryFields = queryFields + OTWB.B(1492464) + _Current;

            _Current = Utils.valNull(CrimeReportingAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _New = Utils.valNull(CrimeReportingAttachment_CurrentVersion.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_Current != _New) queryFields = queryFields + OTWB.B(1492516) + _Current;
            
            // no changes?
            if (queryFields == "") return null;

            // Substring(2) drops the first two characters of the changed-field list, the separator
            // before the first changed column.
            return DTO.CrimeReportingAttachment(await Utils.K(OTWB.B(2621061), queryFields.Substring(2), queryValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));

        }

        /// <summary>
        /// Concurrency and ownership gate shared by Remove and FCrimeReportingAttachment. It throws
        /// unless exactly one stored row exists and its SysRowVersion matches the caller's. When
        /// UpdatedBy and the stored CreatedBy are both set and differ, a non-empty DTO.Config
        /// result returns at once. Otherwise, if the first user-data row is active and not deleted,
        /// the GetDTAsync query must return a first cell other than the OTWB.B(1534) value, or the
        /// call throws.
        /// </summary>
        public static async Task<CrimeReportingAttachment> UCrimeReportingAttachment(CrimeReportingAttachment                 CrimeReportingAttachment)
        {
            // test for matching last version
            var list = await CRUD.CrimeReportingAttachment(CrimeReportingAttachment.EntryID);
            if (list == null || list.Count != 1) throw new Exception(OTWB.B(1492669));

            CrimeReportingAttachment _CrimeReportingAttachment = list[0];

            if (_CrimeReportingAttachment.SysRowVersion != CrimeReportingAttachment.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            if (CrimeReportingAttachment.UpdatedBy.HasValue && _CrimeReportingAttachment.CreatedBy.HasValue &&
                _CrimeReportingAttachment.CreatedBy.Value != CrimeReportingAttachment.UpdatedBy.Value)
            {
                var cfgList = await DTO.Config(OTWB.B(14533) + CrimeReportingAttachment.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (cfgList != null && cfgList.Count > 0) return _CrimeReportingAttachment;

                var userList = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                                                  OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
                                                  OTWB.B(393186) + _CrimeReportingAttachment.CreatedBy.Value.ToString() +
                                                  OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // No rows, or a first row that is inactive or deleted, skips the GetDTAsync query
                // and lets the call succeed.
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(OTWB.B(1492892) + CrimeReportingAttachment.UpdatedBy.Value.ToString() + OTWB.B(2226) +
                                                    _CrimeReportingAttachment.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                    dt = null;
                }
                cfgList = null;
                userList = null;
            }

            return _CrimeReportingAttachment;
        }

        #endregion
    }
}
