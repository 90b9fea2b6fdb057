/*
 * Updates, deletes and reads court filing attachment records. Update and Delete each run
 * BusinessLogic.ValidateBeforePost first and then CheckConcurrency. CheckConcurrency reloads the
 * stored row through the single-ID read overload and refuses a stale or unpermitted change. Update
 * compares each field of the stored row with the incoming object, builds an assignment list of
 * only the changed fields plus an EntryID condition, and trims their leading separators before
 * passing them on. The read overloads build query text from filters, paging, sort or an ID and map
 * the resulting reader through DTO.CourtFilingAttachment.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Update an existing
        /// </summary>
        /// <param name="oCourtFilingAttachment"></param>
        /// <returns>Returns the updated rows, or null when nothing changed</returns>
        public async static Task<List<CourtFilingAttachment>> Update(
            CourtFilingAttachment oCourtFilingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(oCourtFilingAttachment,
                Utils.CrudAction.Edit);

            String ps;
            String col;
            String vOld;
            String vNew;

            // The stored row is needed both to refuse a stale edit and as the baseline for the
            // per-field comparisons below.
            CourtFilingAttachment oCourtFilingAttachmentOLD = await
                CheckConcurrency(oCourtFilingAttachment);

            // ps collects ', name=value' pieces for changed fields and col collects ' AND name =
            // value' conditions; both leading separators are stripped when they are passed on.
            ps = "";
            col = "";

            // The key condition is always added, whether or not any other field changed.
            vNew = Utils.valNull(oCourtFilingAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);

            col += " AND EntryID = " + vNew;

            // Old and new values go through the same Utils.valNull conversion, so the comparison
            // is between the same textual forms; a field joins ps only when these differ.
            vOld = Utils.valNull(oCourtFilingAttachmentOLD.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true);
            vNew = Utils.valNull(oCourtFilingAttachment.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true);

            if (vOld != vNew)
                ps +=
                    ", @CourtFilingFK=" + Utils.valNull(oCourtFilingAttachment.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true)
                    ;

            vOld = Utils.valNull(oCourtFilingAttachmentOLD.Filename);
            vNew = Utils.valNull(oCourtFilingAttachment.Filename);

            if (vOld != vNew)
                ps += ", Filename=" +
                    Utils.valNull(oCourtFilingAttachment.Filename);

            vOld = Utils.valNull(oCourtFilingAttachmentOLD.FileSize.ToString(), true);
            vNew = Utils.valNull(oCourtFilingAttachment.FileSize.ToString(), true);

            if (vOld != vNew)
                ps += ", FileSize=" +
                    Utils.valNull(oCourtFilingAttachment.FileSize.ToString(), true)
                    ;

            vOld = Utils.valNull(oCourtFilingAttachmentOLD.MimeType);
            vNew = Utils.valNull(oCourtFilingAttachment.MimeType);

            if (vOld != vNew)
                ps +=
                    ", @MimeType=" + Utils.valNull(oCourtFilingAttachment.MimeType)
                    ;

            vOld = Utils.valNull(oCourtFilingAttachmentOLD.Notes);
            vNew = Utils.valNull(oCourtFilingAttachment.Notes);

            if (vOld != vNew)
                ps += ", Notes=" + Utils.valNull(oCourtFilingAttachment.Notes)
                    ;

            vOld = Utils.valNull(oCourtFilingAttachmentOLD.AttachmentType.ToString(), true);
            vNew = Utils.valNull(oCourtFilingAttachment.AttachmentType.ToString(), true);

            if (vOld != vNew)
                ps +=
                    ", @AttachmentType=" + Utils.valNull(oCourtFilingAttachment.AttachmentType.ToString(), true)
                    ;

            vOld = Utils.valNull(oCourtFilingAttachmentOLD.UpdatedBy.ToString(), true);
            vNew = Utils.valNull(oCourtFilingAttachment.UpdatedBy.ToString(), true);

            if (vOld != vNew)
                ps += ", UpdatedBy=" + Utils.valNull(oCourtFilingAttachment.UpdatedBy.ToString(), true)
                    ;


            // Dates are compared as strings from Utils.ToDateString, so two values that format the
            // same count as unchanged.
            vOld = Utils.valNull(Utils.ToDateString(oCourtFilingAttachmentOLD.UpdatedOn));
            vNew = Utils.valNull(Utils.ToDateString(oCourtFilingAttachment.UpdatedOn));

            if (vOld != vNew)
                ps +=
                    ", @UpdatedOn=" + Utils.valNull(Utils.ToDateString(oCourtFilingAttachment.UpdatedOn))
                    ;


            vOld = Utils.valNull(oCourtFilingAttachmentOLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vNew = Utils.valNull(oCourtFilingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (vOld != vNew)
                ps +=
                    ", @IsDeleted=" + Utils.valNull(oCourtFilingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true)
                    ;


            // When no field differs, nothing is written and the caller gets null rather than an
            // empty list, for example when an edit resubmits exactly the stored values.
            if (ps == "")
            {
                return null;
            }

            // Substring(2) drops the first ', ' and Substring(5) drops the first ' AND '; with
            // only Notes changed and EntryID 42, the pieces become 'Notes=...' and 'EntryID = 42'.
            SqlDataReader sdrSelected = await Utils.K("CrudCourOpenAttachment",
                ps.Substring(2), col.Substring(5).Replace("@", ""));

            // The returned reader is mapped through the same DTO mapper the read overloads use.
            List<CourtFilingAttachment> retItems = DTO.
                CourtFilingAttachment(sdrSelected)
                    ;

            return retItems;
        }

        /// <summary>
        /// Delete an existing
        /// </summary>
        /// <param name="oCourtFilingAttachment"></param>
        /// <returns>Returns the result of the delete</returns>
        public async static Task<Int32> Delete(
            CourtFilingAttachment oCourtFilingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(oCourtFilingAttachment,
                Utils.CrudAction.Delete);

            String ps;
            String col;

            // The concurrency and permission check must pass before the delete is issued.
            CourtFilingAttachment oCourtFilingAttachmentOLD = await
                CheckConcurrency(oCourtFilingAttachment);

            ps = "";
            col = oCourtFilingAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(col))
            {
                col = "null";
            }

            // For EntryID 42 this builds ' AND EntryID = 42', and Substring(5) below reduces it to
            // 'EntryID = 42'.
            ps = ps + " AND EntryID = " +
                col;

            // The Int32 result of Utils.M is returned unchanged to the caller.
            return await Utils.M(
                "CrudCourOpenAttachment",
                ps.Substring(5).Replace("@", "")
                );
        }

        /// <summary>
        /// Checks that the stored record is unchanged and may be changed by the current user
        /// </summary>
        /// <param name="oCourtFilingAttachment"></param>
        /// <returns>Returns the stored record</returns>
        private async static Task<CourtFilingAttachment> CheckConcurrency(
            CourtFilingAttachment oCourtFilingAttachment)
        {
            // Reuses the single-ID read overload at the end of this class; zero matches and
            // several matches are both refused, as is a null list.
            List<CourtFilingAttachment> items = await CourtFilingAttachment(oCourtFilingAttachment.EntryID);

            if (items == null || items.Count != 1)
                throw new Exception("");

            CourtFilingAttachment oCourtFilingAttachmentOLD = items[0];

            // A differing SysRowVersion means the row changed since the caller read it, so the
            // edit or delete is refused.
            if (oCourtFilingAttachmentOLD.SysRowVersion != oCourtFilingAttachment.SysRowVersion)
                throw new Exception("");

            // The permission checks run only when an updater is given, the stored row has a
            // creator, and the two differ; a user changing a record they created skips them.
            if (oCourtFilingAttachment.UpdatedBy.HasValue
                && oCourtFilingAttachmentOLD.CreatedBy.HasValue
                && oCourtFilingAttachmentOLD.CreatedBy.Value != oCourtFilingAttachment.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" +
                    oCourtFilingAttachment.UpdatedBy.Value.ToString() + "");

                // Any config row found for the updater ends the checks early and allows the
                // change.
                if (configs != null && configs.Count > 0)
                    return oCourtFilingAttachmentOLD;

                List<UserData> users = await DTO.UserData("" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" +
                    Utils.GetSessionValue(Sessions.SessionID, "null") + "" +
                    oCourtFilingAttachmentOLD.CreatedBy.Value.ToString() + "" +
                    "1" + "" + "1");

                // The DataTable check applies only when the creator lookup returns an active,
                // non-deleted user; if no user is found, or the user is inactive or deleted, the
                // change is allowed.
                if (users != null
                    && users.Count > 0
                    && users[0].IsActive
                    && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" +
                        oCourtFilingAttachment.UpdatedBy.Value.ToString() + "" +
                        oCourtFilingAttachmentOLD.CreatedBy.Value.ToString() + "",
                        false, "", "");

                    // A null table, no rows or an empty first cell refuses the change.
                    if (dt == null
                        || dt.Rows.Count == 0
                        || dt.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }

            // Update diffs against this stored copy, so it reflects the row as it was before the
            // change.
            return oCourtFilingAttachmentOLD;
        }

        /// <summary>
        /// Gets the filing attachments
        /// </summary>
        /// <returns>Returns a list of objects</returns>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment()
        {
            // No filter is applied, and the page number and size come from the Utils defaults.
            SqlDataReader sdr = await Utils.V(Models
                .CourtFilingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CourtFilingAttachment(sdr);
        }

        /// <summary>
        /// Gets the filing attachments
        /// </summary>
        /// <returns>Returns a list of objects</returns>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment(string Filters, int PageNumber,
            int RecordsPerPage)
        {
            SqlDataReader sdr = await Utils.V(Models
                .CourtFilingAttachment.ALL(Filters, PageNumber, RecordsPerPage));

            return DTO.CourtFilingAttachment(sdr);
        }

        /// <summary>
        /// Gets the filing attachments
        /// </summary>
        /// <returns>Returns a list of objects</returns>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment(string Filters, int PageNumber,
            int RecordsPerPage, string SortField)
        {
            // SortField is appended directly after the ALL text, so it is checked with
            // IsFilterCondition first and a rejected value throws.
            if (!IsFilterCondition(SortField)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(Models
                .CourtFilingAttachment.ALL(Filters, PageNumber, RecordsPerPage) +
                SortField);

            return DTO.CourtFilingAttachment(sdr);
        }

        /// <summary>
        /// Gets the filing attachments
        /// </summary>
        /// <returns>Returns a list of objects</returns>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment(string Filters,
            string FilterField, int FilterValue, int PageNumber, int RecordsPerPage)
        {
            // The invariant culture keeps the number text the same whatever the server locale.
            SqlDataReader sdr = await Utils.V(Models
                .CourtFilingAttachment.ALL(Filters, PageNumber, RecordsPerPage) +
                "" + FilterField + "" + FilterValue.ToString(CultureInfo.InvariantCulture));

            return DTO.CourtFilingAttachment(sdr);
        }

        /// <summary>
        /// Gets the filing attachments
        /// </summary>
        /// <param name="FilterField">Filter field</param>
        /// <param name="FilterValue">Filter value</param>
        /// <returns>Returns a list of objects</returns>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment(
            String FilterField, String FilterValue)
        {
            int nFilterField;

            // FilterField must be the literal 'null' in any letter case or parse as an integer; a
            // null FilterField throws from ToLower before either check.
            if (FilterField.ToLower() != "null"
                && !int.TryParse(FilterField, out nFilterField))
                throw new Exception("");

            // FilterValue is limited to 250 characters unless it is 'null';
            // Utils.SingleQuotesExceptNull then formats it for the query.
            if (FilterValue.ToLower() != "null"
                && FilterValue.Length > 250)
                throw new Exception("Invalid parameter FilterValue");

            SqlDataReader sdr = await Utils.V(String.Concat("", FilterField, "",
                Utils.SingleQuotesExceptNull(FilterValue)));

            return DTO.CourtFilingAttachment(sdr);
        }

        /// <summary>
        /// Gets the filing attachments by entry ID
        /// </summary>
        /// <param name="EntryID">Entry ID of the attachment</param>
        /// <returns>Returns a list of objects</returns>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment(int EntryID)
        {
            // CheckConcurrency relies on this overload and expects exactly one row back for an
            // existing EntryID.
            SqlDataReader sdr = await Utils.V("" +
                EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CourtFilingAttachment(sdr);
        }
    }
}
