/*
 * Reads attachment rows, checks whether a caller may change a stored attachment, and writes
 * attachment-type rows. The read overloads validate any column name, filter, id or search text,
 * join it into query text for V and map the reader with DTO.NotifyAttachment. AfterPost reloads
 * the stored row and runs the same order of checks as GetAuthorizedEntry: exactly one row,
 * matching SysRowVersion, then config, permission and reporting-line lookups when the updater is
 * not the creator. PostNotifyAttachmentType builds insert fragments field by field, while
 * PutNotifyAttachmentType first gets the stored row from GetAuthorizedEntry and sends only fields
 * whose value text changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not the argument, once every check passes. Throws when the
        /// EntryID does not give exactly one row or when SysRowVersion differs.
        /// </summary>
        public async static System.Threading.Tasks.Task<NotifyAttachment> AfterPost(NotifyAttachment Notify)
        {
            var result = await NotifyAttachment(Notify.EntryID);
            if (result == null || result.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var orgNotify = result[0];
            if (orgNotify.SysRowVersion != Notify.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The authority checks run only when both UpdatedBy and the stored CreatedBy are set
            // and differ; an edit by the creator, or one with either id missing, skips them.
            if (Notify.UpdatedBy.HasValue && orgNotify.CreatedBy.HasValue && orgNotify.CreatedBy.Value != Notify.UpdatedBy.Value)
            {
                var ConfigArr = await DTO.Config(global::A.OTWB.B(14533) + Notify.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Any row from the DTO.Config lookup for the updater ends the checks and returns
                // the stored copy.
                if (ConfigArr != null && ConfigArr.Count > 0)
                    return orgNotify;
                // The user lookup combines the session's user and session ids with the creator id;
                // only an active, undeleted first row leads on to the GetDTAsync query.
                var UserDataArr = await DTO.UserData(global::A.OTWB.B(393123) + Sessions.UserEntryID.GetSessionValue(global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Sessions.SessionID.GetSessionValue(global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + orgNotify.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                if (UserDataArr != null && UserDataArr.Count > 0 && UserDataArr[0].IsActive && !UserDataArr[0].IsDeleted)
                {
                    var conflicts = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Notify.UpdatedBy.Value + global::A.OTWB.B(2226) + orgNotify.CreatedBy.Value + global::A.OTWB.B(1492969));
                    // Throws when that query gives no row, or when the text of its first cell
                    // equals the string compared here.
                    if (conflicts == null || conflicts.Rows.Count == 0 || conflicts.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                    conflicts = null;
                }
            }
            return orgNotify;
        }

        /// <summary>
        /// Pages through attachments using the query text NotifyAttachment.ALL builds from the
        /// search string, page index and page size.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachment>> NotifyAttachment(String Search, Int32 PageIndex, Int32 RowsPerPage)
        {
            var dr = await V(ErpWeb.Services.Models.NotifyAttachment.ALL(Search, PageIndex, RowsPerPage));
            return DTO.NotifyAttachment(dr);
        }

        /// <summary>
        /// FieldName must pass IsColumnName; it and the invariant-culture EntryID are then joined
        /// after the paged text.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachment>> NotifyAttachment(String Search, String FieldName, Int32 EntryID, Int32 PageIndex, Int32 RowsPerPage)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var dr = await V(ErpWeb.Services.Models.NotifyAttachment.ALL(Search, PageIndex, RowsPerPage) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyAttachment(dr);
        }

        /// <summary>
        /// SortOrder must pass IsFilterCondition and is appended after the paged text as is.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachment>> NotifyAttachment(String Search, Int32 PageIndex, Int32 RowsPerPage, String SortOrder)
        {
            if (!IsFilterCondition(SortOrder)) throw new Exception("Invalid filter");
            var dr = await V(ErpWeb.Services.Models.NotifyAttachment.ALL(Search, PageIndex, RowsPerPage) + SortOrder);
            return DTO.NotifyAttachment(dr);
        }

        /// <summary>
        /// First page at the default page number and size with an empty search.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachment>> NotifyAttachment()
        {
            var dr = await V(ErpWeb.Services.Models.NotifyAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NotifyAttachment(dr);
        }

        /// <summary>
        /// Appends the invariant-culture EntryID to a fixed query string; AfterPost calls this and
        /// requires exactly one row back.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachment>> NotifyAttachment(Int32 EntryID)
        {
            var dr = await V(global::A.OTWB.B(2479168) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyAttachment(dr);
        }

        /// <summary>
        /// NotifyEntryID must parse as an integer and Search be at most 250 characters, unless
        /// either equals, after ToLower, the marker string it is compared with; both must be
        /// non-null. Example: NotifyEntryID "abc" throws, and a Search of 250 characters passes
        /// while 251 throws.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachment>> NotifyAttachment(String NotifyEntryID, String Search)
        {
            int NotifyEntryIDValue;
            if (NotifyEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(NotifyEntryID, out NotifyEntryIDValue))
                throw new Exception(global::A.OTWB.B(2479287));
            if (Search.ToLower() != global::A.OTWB.B(1525) && Search.Length > 250)
                throw new Exception(global::A.OTWB.B(1510688));
            var dr = await V(global::A.OTWB.B(2479364) + NotifyEntryID + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(Search));
            return DTO.NotifyAttachment(dr);
        }

        /// <summary>
        /// Each field adds to four strings: par for the value list, fld for the column list, col
        /// for the assignment list, and colpar for the match condition, which holds only the type
        /// name.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachmentType>> PostNotifyAttachmentType(NotifyAttachmentType NotifyAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(NotifyAttachmentType, Utils.CrudAction.Create);
            string fld = "", col = "", val = "", par = "", colpar = "";
            val = Utils.valNull(NotifyAttachmentType.NotifyAttachmentTypeName);
            colpar = colpar + global::A.OTWB.B(2479485) + val;
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(2479550);
            col = col + global::A.OTWB.B(2479603) + val;
            val = Utils.valNull(NotifyAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(1511118);
            col = col + global::A.OTWB.B(1511143) + val;
            val = Utils.valNull(NotifyAttachmentType.CreatedBy.ToString(), true);
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(1492285);
            col = col + global::A.OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(NotifyAttachmentType.CreatedOn));
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(1492337);
            col = col + global::A.OTWB.B(1492360) + val;
            // The last three fields take fixed strings instead of argument values; their
            // assignment prefixes are the ones PutNotifyAttachmentType uses for UpdatedBy,
            // UpdatedOn and IsDeleted.
            val = global::A.OTWB.B(1525);
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(1492389);
            col = col + global::A.OTWB.B(1492412) + val;
            val = global::A.OTWB.B(1525);
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(1492441);
            col = col + global::A.OTWB.B(1492464) + val;
            val = global::A.OTWB.B(1534);
            par = par + global::A.OTWB.B(2226) + val;
            fld = fld + global::A.OTWB.B(1492493);
            col = col + global::A.OTWB.B(1492516) + val;
            // Substring(2) and Substring(5) assume each prefix adds a two-character separator to
            // fld, par and col and a five-character one to colpar; a prefix of another length
            // would cut into the first name or value.
            var dr = await I(global::A.OTWB.B(2479662), fld.Substring(2), par.Substring(2), col.Substring(2), colpar.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.NotifyAttachmentType(dr);
        }

        /// <summary>
        /// Relies on GetAuthorizedEntry to load the stored row and enforce the row version and
        /// authority checks before any comparison. par holds only the EntryID condition, and fld
        /// collects an assignment for each field whose valNull text differs from the stored one.
        /// CreatedBy and CreatedOn are never compared, so they stay as stored.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<NotifyAttachmentType>> PutNotifyAttachmentType(NotifyAttachmentType NotifyAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(NotifyAttachmentType, Utils.CrudAction.Edit);
            string fld = "", col = "", val = "", par = "";
            var OrgNotifyAttachmentType = await GetAuthorizedEntry(NotifyAttachmentType);

            val = Utils.valNull(NotifyAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            par = par + global::A.OTWB.B(1492638) + val;
            val = Utils.valNull(NotifyAttachmentType.NotifyAttachmentTypeName);
            var OrgValue = Utils.valNull(OrgNotifyAttachmentType.NotifyAttachmentTypeName);
            if (val != OrgValue) fld = fld + global::A.OTWB.B(2479603) + val;
            val = Utils.valNull(NotifyAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            var OrgIsRequired = Utils.valNull(OrgNotifyAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != OrgIsRequired) fld = fld + global::A.OTWB.B(1511143) + val;
            val = Utils.valNull(NotifyAttachmentType.UpdatedBy.ToString(), true);
            var OrgUpdatedBy = Utils.valNull(OrgNotifyAttachmentType.UpdatedBy.ToString(), true);
            if (val != OrgUpdatedBy) fld = fld + global::A.OTWB.B(1492412) + val;
            val = Utils.valNull(Utils.ToDateString(NotifyAttachmentType.UpdatedOn));
            var OrgUpdatedOn = Utils.valNull(Utils.ToDateString(OrgNotifyAttachmentType.UpdatedOn));
            if (val != OrgUpdatedOn) fld = fld + global::A.OTWB.B(1492464) + val;
            val = Utils.valNull(NotifyAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var OrgIsDeleted = Utils.valNull(OrgNotifyAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != OrgIsDeleted) fld = fld + global::A.OTWB.B(1492516) + val;
            // With nothing changed, returns null without calling K. Example: toggling only
            // IsRequired leaves fld with that one assignment, and Substring(2) strips its
            // separator.
            if (fld == "")
                return null;
            var dr = await K(global::A.OTWB.B(2479662), fld.Substring(2), par.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.NotifyAttachmentType(dr);
        }

    }
}
