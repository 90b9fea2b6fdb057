/*
 * Reads, creates, edits and deletes download-folder attachment rows. Each method builds SQL text
 * and hands it to Utils.V, Utils.I, Utils.K or Utils.M. The read methods, CREATE and Edit map the
 * returned reader into a list through a DTO mapper. Caller text is checked before it is appended,
 * by an integer parse, a length cap or IsFilterCondition. CREATE, Edit and DELETE on
 * DownloadFolderAttachmentType first run BusinessLogic.ValidateBeforePost. Edit and DELETE then
 * call Delete(item), which reloads the stored row and checks its row version and access, so a
 * missing or stale row throws before any write.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Web;
    using System.Net.Http; 
    using System.IO; 
    using System.Globalization;

    using MyCode;


    public partial class CRUD
    {

        public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment()
        {
            // Passes an empty filter plus the Utils default page number and page size to the ALL
            // query builder.
            var data = await Utils.V(Models.DownloadFolderAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            var items = DTO.DownloadFolderAttachment(data);
            return items;
        }

        public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment(int menuCategoryID)
        {
            // menuCategoryID is formatted with the invariant culture, so the number appended to
            // the fixed query prefix carries no culture-specific digits or separators.
            var data = await Utils.V(global::A.OTWB.B(2636480) + menuCategoryID.ToString(CultureInfo.InvariantCulture));
            var items = DTO.DownloadFolderAttachment(data);
            return items;
        }

        public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment(string whereClause, string searchText)
        {
            // whereClause must either equal the sentinel constant or parse as an int. The
            // comparison is done lower-cased, so letter case does not matter. Anything else throws
            // before the text is appended to the query unquoted.
            if (whereClause.ToLower() != global::A.OTWB.B(1525) && int.TryParse(whereClause, out _) == false)
            {
                throw new Exception(global::A.OTWB.B(2636616));
            }
            // The 250-character cap is waived only when searchText equals the same sentinel; for
            // example, a 251-character search string throws.
            if (searchText.ToLower() != global::A.OTWB.B(1525) && searchText.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }
            // whereClause goes in as it stands, while searchText is wrapped by
            // SingleQuotesExceptNull and placed after the second fixed fragment.
            var data = await Utils.V(global::A.OTWB.B(2636709) + whereClause + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(searchText));
            var items = DTO.DownloadFolderAttachment(data);
            return items;
        }

        public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment(string DocumentUploadAttachmentMasterID, int rowpagenumber, int rowpagecount)
        {
            // Same reader-to-list path as the parameterless overload, but with the caller's key
            // and paging values passed to ALL.
            var data = await Utils.V(Models.DownloadFolderAttachment.ALL(DocumentUploadAttachmentMasterID, rowpagenumber, rowpagecount));
            var items = DTO.DownloadFolderAttachment(data);
            return items;
        }

        public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment(string documentUploadAttachmentMasterID, string searchtext, int filterID, int rowpagenumber, int rowpagecount)
        {
            // Single quotes in searchtext are doubled, so O'Neil becomes O''Neil. A null
            // searchtext is concatenated as an empty string. filterID follows a second fixed
            // fragment in invariant-culture form.
            var data = await Utils.V(Models.DownloadFolderAttachment.ALL(documentUploadAttachmentMasterID, rowpagenumber, rowpagecount) + global::A.OTWB.B(1493668) + searchtext?.Replace("'", "''") + global::A.OTWB.B(1493675) + filterID.ToString(CultureInfo.InvariantCulture));
            var items = DTO.DownloadFolderAttachment(data);
            return items;
        }

        public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment(string documentUploadAttachmentMasterID, int rowpagenumber, int rowpagecount, string whereClause)
        {
            // whereClause is appended verbatim after the ALL query, so it must pass
            // IsFilterCondition first; otherwise no query runs.
            if (!IsFilterCondition(whereClause)) throw new System.Exception("Invalid filter");
            var data = await Utils.V(Models.DownloadFolderAttachment.ALL(documentUploadAttachmentMasterID, rowpagenumber, rowpagecount) + whereClause);
            var items = DTO.DownloadFolderAttachment(data);
            return items;
        }


        public static async Task<List<DownloadFolderAttachmentType>> CREATE(DownloadFolderAttachmentType item)
        {
            // Validation runs before any SQL text is built, so a rejected item never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // Four parallel builders, named by their argument positions against
            // Create(DrivingLicense): columns holds the column list, sets the values, whereclause
            // the column assignments and colvals the match condition.
            var columns = "";
            var colvals = "";
            var sets = "";
            var whereclause = "";
            var val = "";
            // Only this name field is added to colvals, so the condition handed to Utils.I matches
            // on the type name alone.
            val = item.DocumentDownloadAttachmentTypeName.valNull();
                      colvals += global::A.OTWB.B(2636863) + val;
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(2636948);
                      whereclause += global::A.OTWB.B(2637021) + val;

            val = item.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(1511118);
                      whereclause += global::A.OTWB.B(1511143) + val;

            val = item.CreatedBy.ToString().valNull(true);
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(1492285);
                      whereclause += global::A.OTWB.B(1492308) + val;

            val = item.CreatedOn.ToDateString().valNull();
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(1492337);
                      whereclause += global::A.OTWB.B(1492360) + val;

            // The next three columns are not taken from item. The first two get the same fixed
            // constant that the lookup overload treats as a sentinel, and the third gets another
            // constant. A new row therefore starts with those values whatever the caller set.
            val = global::A.OTWB.B(1525);
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(1492389);
                      whereclause += global::A.OTWB.B(1492412) + val;

            val = global::A.OTWB.B(1525);
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(1492441);
                      whereclause += global::A.OTWB.B(1492464) + val;

            val = global::A.OTWB.B(1534);
                      sets += global::A.OTWB.B(2226) + val;
                      columns += global::A.OTWB.B(1492493);
                      whereclause += global::A.OTWB.B(1492516) + val;

            // Each builder starts with a separator. Substring(2) trims a two-character lead from
            // the lists, and Substring(5) trims the five-character lead of the first condition
            // fragment. The Replace then rewrites one fixed fragment of the condition into
            // another.
            var data = await Utils.I(
                              global::A.OTWB.B(2637100),
                              columns.Substring(2),
                              sets.Substring(2),
                              whereclause.Substring(2),
                              colvals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            var items = DTO.DownloadFolderAttachmentType(data);
            return items;
        }


        public static async Task<List<DownloadFolderAttachmentType>> Edit(DownloadFolderAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            var sets = "";
            var columns = "";
            var vals = "";
            var val = "";
            // Delete(item) reloads the stored row by EntryID and enforces a single match, the row
            // version and the creator access check. The row it returns is the baseline for the
            // comparisons below.
            DownloadFolderAttachmentType currentDTO = await Delete(item);
            var original_item = currentDTO;
            currentDTO = null;


            // The builder names are swapped relative to CREATE: here sets carries the EntryID key
            // condition and columns collects the changed assignments.
            vals = item.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
                      sets += global::A.OTWB.B(1492638) + vals;

            vals = item.DocumentDownloadAttachmentTypeName.valNull();
            val = original_item.DocumentDownloadAttachmentTypeName.valNull();
                      // Only values that differ from the stored row are added. CreatedBy and
                      // CreatedOn are never compared, so an edit cannot change them.
                      if (vals != val) columns += global::A.OTWB.B(2637021) + vals;

            vals = item.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
            val = original_item.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);

            if (vals != val) columns += global::A.OTWB.B(1511143) + vals;

            vals = item.UpdatedBy.ToString().valNull(true);
            val = original_item.UpdatedBy.ToString().valNull(true);

            if (vals != val) columns += global::A.OTWB.B(1492412) + vals;

            vals = item.UpdatedOn.ToDateString().valNull();
            val = original_item.UpdatedOn.ToDateString().valNull();

            if (vals != val) columns += global::A.OTWB.B(1492464) + vals;

            vals = item.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            val = original_item.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);

            if (vals != val) columns += global::A.OTWB.B(1492516) + vals;

            // If no compared field changed, nothing is sent and the caller gets null rather than
            // an empty list; resubmitting an unchanged item, for example, returns null.
            if (columns == "") return null;

            // columns.Substring(2) drops the separator before the first changed assignment. The
            // key condition is trimmed and rewritten the same way as in CREATE.
            var data = await Utils.K(
                                  global::A.OTWB.B(2637100),
                                  columns.Substring(2),
                                  sets.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            var items = DTO.DownloadFolderAttachmentType(data);
            return items;
        }


        public static async Task<int> DELETE(DownloadFolderAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            var sets = "";
            var columns = "";
            // The reload through Delete makes a stale row version or a failed creator check throw
            // before Utils.M runs.
            DownloadFolderAttachmentType currentDTO = await Delete(item);
            var original_item = currentDTO;
            currentDTO = null;

            columns = item.EntryID.ToString(CultureInfo.InvariantCulture);
                      if (string.IsNullOrEmpty(columns)) columns = global::A.OTWB.B(1525);
                      sets += global::A.OTWB.B(1492638) + columns;

            // The condition is EntryID alone, and the returned count comes straight from Utils.M.
            var rowsAffected = await Utils.M(
                                    global::A.OTWB.B(2637100),
                                    sets.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return rowsAffected;
        }
    }

}
