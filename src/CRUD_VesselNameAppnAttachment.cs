/*
 * Edits, deletes and reads VesselNameAppnAttachment records. Edit and Delete first run business
 * validation, then load the stored record through the single-record VesselNameAppnAttachment(C)
 * overload, which throws on a missing row, a row-version mismatch or a failed creator/updater
 * check, so both stop before writing anything. Edit then builds its update text from only the
 * fields whose string forms differ from the stored copy. The read methods compose query text, pass
 * it to Utils.V and map the result with DTO.VesselNameAppnAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselNameAppnAttachment>> Edit(VesselNameAppnAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string A = "";
            string B = "";
            string CV = "";
            string CO = "";

            // AO is the stored copy that each field is compared against; getting it also runs the
            // concurrency and ownership checks.
            VesselNameAppnAttachment AO = await CRUD.VesselNameAppnAttachment(C);

            // EntryID is the record key: it goes into B and is never compared.
            CV = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A is still empty here, so B holds only the key prefix followed by the ID.
            B += A + global::A.OTWB.B(1492638) + CV;

            // VesselNameAppnFK
            CV = Utils.valNull(C.VesselNameAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CO = Utils.valNull(AO.VesselNameAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only changed fields are appended, each with its new value, in the order of these
            // blocks; unchanged fields leave A untouched.
            if (CV != CO) A += global::A.OTWB.B(1901886) + CV;

            // Filename
            CV = Utils.valNull(C.Filename);
            CO = Utils.valNull(AO.Filename);
            if (CV != CO) A += global::A.OTWB.B(1510240) + CV;

            // FileSize
            CV = Utils.valNull(C.FileSize.ToString(), true);
            CO = Utils.valNull(AO.FileSize.ToString(), true);
            if (CV != CO) A += global::A.OTWB.B(1510288) + CV;

            // MimeType
            CV = Utils.valNull(C.MimeType);
            CO = Utils.valNull(AO.MimeType);
            if (CV != CO) A += global::A.OTWB.B(1510336) + CV;

            // Notes
            CV = Utils.valNull(C.Notes);
            CO = Utils.valNull(AO.Notes);
            if (CV != CO) A += global::A.OTWB.B(1493964) + CV;

            // AttachmentType
            CV = Utils.valNull(C.AttachmentType.ToString(), true);
            CO = Utils.valNull(AO.AttachmentType.ToString(), true);
            if (CV != CO) A += global::A.OTWB.B(1510396) + CV;

            // UpdatedBy
            CV = Utils.valNull(C.UpdatedBy.ToString(), true);
            CO = Utils.valNull(AO.UpdatedBy.ToString(), true);
            if (CV != CO) A += global::A.OTWB.B(1492412) + CV;

            // UpdatedOn
            CV = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            CO = Utils.valNull(Utils.ToDateString(AO.UpdatedOn));
            // Dates are compared through Utils.ToDateString, so two values with the same formatted
            // string count as unchanged.
            if (CV != CO) A += global::A.OTWB.B(1492464) + CV;

            // IsDeleted
            CV = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CO = Utils.valNull(AO.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (CV != CO) A += global::A.OTWB.B(1492516) + CV;

            // When no field differs, nothing is sent and callers get null rather than an empty
            // list.
            if (A == "") return null;

            // Substring(2) drops the first two characters of A, which come from the first changed
            // field's prefix, and Substring(5) drops the first five characters of B's key prefix.
            var reader = await Utils.K(global::A.OTWB.B(1902937),
                A.Substring(2),
                B.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.VesselNameAppnAttachment(reader);
        }

        public static async Task<int> Delete(VesselNameAppnAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string A = "";
            string B = "";

            // The load runs for its checks: a stale SysRowVersion or a failed ownership check
            // throws here, so the delete below never runs.
            VesselNameAppnAttachment O = await CRUD.VesselNameAppnAttachment(C);

            B = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(B))
                B = global::A.OTWB.B(1525);
            A += global::A.OTWB.B(1492638) + B;

            // As in Edit, Substring(5) drops the first five characters of the key prefix before
            // the text is passed on.
            return await Utils.M(global::A.OTWB.B(1902937), A.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<VesselNameAppnAttachment> VesselNameAppnAttachment(VesselNameAppnAttachment C)
        {
            List<VesselNameAppnAttachment> A = await VesselNameAppnAttachment(C.EntryID);

            // Anything other than exactly one match for the EntryID, including an empty list,
            // throws.
            if (A == null || A.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var B = A[0];
            // Concurrency Check.
            if (B.SysRowVersion != C.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Extra checks run only when both IDs are set and differ; an updater of 7 editing a
            // row created by 7 skips straight to the return.
            if (C.UpdatedBy.HasValue && B.CreatedBy.HasValue && B.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> D = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // Any Config row found for the updater's ID ends the checks and returns the stored
                // record.
                if (D != null && D.Count > 0)
                {
                    return B;
                }

                List<UserData> E = await DTO.UserData(global::A.OTWB.B(393123) +
                                    Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                    global::A.OTWB.B(16392) +
                                    Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                    global::A.OTWB.B(393186) + B.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // The pair check runs only if the creator lookup finds an active, undeleted user;
                // otherwise the record is returned unchecked.
                if (E != null && E.Count > 0 && E[0].IsActive && !E[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + B.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));

                    // No rows, or a first cell equal to that compared value, throws and blocks the
                    // change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return B;
        }

        public static async Task<List<VesselNameAppnAttachment>> FirstRow()
        {
            // Uses an empty filter with the default page number and size.
            var reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppnAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselNameAppnAttachment(reader);
        }

        public static async Task<List<VesselNameAppnAttachment>> FilterFirst(string WhereFilter, string FilterValue)
        {
            // WhereFilter must, lower-cased, equal the compared value or parse as an integer: "12"
            // passes, "abc" throws.
            if (WhereFilter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(WhereFilter, out var intValue))
            {
                throw new Exception(global::A.OTWB.B(1903134));
            }

            // FilterValue is limited to 250 characters unless it equals that same value; it is
            // appended through Utils.SingleQuotesExceptNull.
            if (FilterValue.ToLower() != global::A.OTWB.B(1525) && FilterValue.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }

            var reader = await Utils.V(global::A.OTWB.B(1903227) + WhereFilter + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(FilterValue));
            return DTO.VesselNameAppnAttachment(reader);
        }

        public static async Task<List<VesselNameAppnAttachment>> FirstRows(string WhereFilter, int StartRowIndex, int RowsPerPage)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppnAttachment.ALL(WhereFilter, StartRowIndex, RowsPerPage));
            return DTO.VesselNameAppnAttachment(reader);
        }

        public static async Task<List<VesselNameAppnAttachment>> LastRows(string WhereFilter, string ColumnName, int ColumnValue, int StartRowIndex, int RowsPerPage)
        {
            // ColumnName is appended as raw text, so IsColumnName must accept it first;
            // ColumnValue is formatted with the invariant culture.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            var reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppnAttachment.ALL(WhereFilter, StartRowIndex, RowsPerPage) + global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselNameAppnAttachment(reader);
        }

        public static async Task<List<VesselNameAppnAttachment>> FirstRows(string WhereFilter, int StartRowIndex, int RowsPerPage, string STRWHERE)
        {
            // STRWHERE is appended unchanged after the paged query, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(STRWHERE)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppnAttachment.ALL(WhereFilter, StartRowIndex, RowsPerPage) + STRWHERE);
            return DTO.VesselNameAppnAttachment(reader);
        }

        /// <summary>
        /// Returns a list; the single-record overload above treats any count other than one as an
        /// error.
        /// </summary>
        public static async Task<List<VesselNameAppnAttachment>> VesselNameAppnAttachment(int EntryID)
        {
            var reader = await Utils.V(global::A.OTWB.B(1902998) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselNameAppnAttachment(reader);
        }
    }
}
