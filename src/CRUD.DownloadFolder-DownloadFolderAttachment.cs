/*
 * Lists DownloadFolder rows and creates, edits and deletes DownloadFolderAttachment rows. SQL text
 * is built for Utils.V, Utils.I, Utils.K and Utils.M, and each reader is disposed by a using block
 * once the DTO mapper has read it. Edit and Delete first run BusinessLogic.ValidateBeforePost,
 * then the private DownloadFolderAttachment(obj) check. That check reloads the row by EntryID and
 * requires the same SysRowVersion; for an editor other than the creator, it runs Config, user and
 * name lookups that may throw coded errors. Create fills column, value, SET and match lists side
 * by side, Edit sends only changed columns, and Delete targets one EntryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Net.Security;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// By default the filter is a single space and the page number and page size are 0; ALL
        /// decides how these are treated.
        /// </summary>
        public static async Task<List<DownloadFolder>> DownloadFolder(string Filter = " ", int pageNum = 0, int pageSize = 0)
        {
            using (var dr = await Utils.V(ErpWeb.Services.Models.DownloadFolder.ALL(Filter, pageNum, pageSize)))
            {
                return DTO.DownloadFolder(dr);
            }
        }

        public static async Task<List<DownloadFolder>> DownloadFolder(string Filter, string UserDBName, int UserEntryID, int pageNum, int pageSize)
        {
            // UserDBName is wrapped in brackets with any ']' doubled, so a]b becomes [a]]b], and
            // null becomes []. The access function receives a fixed first argument and the user's
            // id.
            using (var dr = await Utils.V(ErpWeb.Services.Models.DownloadFolder.ALL(Filter, pageNum, pageSize) + @" where [" + (UserDBName ?? "").Replace("]", "]]") + @"]..udf_HasRecordAccess(3205151," + UserEntryID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.DownloadFolder(dr);
            }
        }

        public static async Task<List<DownloadFolder>> DownloadFolder(string Filter, int pageNum, int pageSize, string Where)
        {
            // Where must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            using (var dr = await Utils.V(ErpWeb.Services.Models.DownloadFolder.ALL(Filter, pageNum, pageSize) + Where))
            {
                return DTO.DownloadFolder(dr);
            }
        }

        /// <summary>
        /// Every column enters the column, value and SET lists, but only DownloadFolderFK and
        /// Filename enter the match condition cols.
        /// </summary>
        public static async Task<List<DownloadFolderAttachment>> Create(DownloadFolderAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // columns holds the names and columnsNoCast the values in the same order; cols holds
            // the match condition and param the SET pairs. Each entry starts with its separator.
            string columns = "";
            string columnsNoCast = "";
            string cols = "";
            string param = "";

            string myValue = "";
            myValue = Utils.valNull(obj.DownloadFolderFK.ToString(CultureInfo.InvariantCulture), true); columns += ", [DownloadFolderFK]"; columnsNoCast += ", " + myValue; cols += " AND [DownloadFolderFK] = " + myValue; param += ", [DownloadFolderFK]=" + myValue;
            myValue = Utils.valNull(obj.Filename); columns += ", [Filename]"; columnsNoCast += ", " + myValue; cols += " AND [Filename] = " + myValue; param += ", [Filename]=" + myValue;
            myValue = Utils.valNull(obj.FileSize.ToString(), true); columns += ", [FileSize]"; columnsNoCast += ", " + myValue; param += ", [FileSize]=" + myValue;
            myValue = Utils.valNull(obj.MimeType); columns += ", [MimeType]"; columnsNoCast += ", " + myValue; param += ", [MimeType]=" + myValue;
            myValue = Utils.valNull(obj.AttachmentType.ToString(), true); columns += ", [AttachmentType]"; columnsNoCast += ", " + myValue; param += ", [AttachmentType]=" + myValue;
            myValue = Utils.valNull(obj.Notes); columns += ", [Notes]"; columnsNoCast += ", " + myValue; param += ", [Notes]=" + myValue;
            myValue = Utils.valNull(obj.CreatedBy.ToString(), true); columns += ", [CreatedBy]"; columnsNoCast += ", " + myValue; param += ", [CreatedBy]=" + myValue;
            myValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); columns += ", [CreatedOn]"; columnsNoCast += ", " + myValue; param += ", [CreatedOn]=" + myValue;
            // A new row gets NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted.
            myValue = @"NULL"; columns += ", [UpdatedBy]"; columnsNoCast += ", " + myValue; param += ", [UpdatedBy]=" + myValue;
            myValue = @"NULL"; columns += ", [UpdatedOn]"; columnsNoCast += ", " + myValue; param += ", [UpdatedOn]=" + myValue;
            myValue = "0"; columns += ", [IsDeleted]"; columnsNoCast += ", " + myValue; param += ", [IsDeleted]=" + myValue;

            // Substring(2) and Substring(5) strip the leading ", " and " AND ". For example, cols
            // " AND [DownloadFolderFK] = 3 AND [Filename] = F" becomes "[DownloadFolderFK] = 3 AND
            // [Filename] = F".
            using (var dr = await Utils.I(@"[dbo].[DownloadFolderAttachment]", columns.Substring(2), columnsNoCast.Substring(2), param.Substring(2), cols.Substring(5).Replace(@"COLUMN_NAME", @"ColumnName")))
            {
                return DTO.DownloadFolderAttachment(dr);
            }
        }

        /// <summary>
        /// Returns null when no compared field changed. CreatedBy and CreatedOn are not compared,
        /// so Edit never sends them.
        /// </summary>
        public static async Task<List<DownloadFolderAttachment>> Edit(DownloadFolderAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string updated = "";
            string cols = "";

            string strNew = "";
            string strOld = "";

            // The stored-row check runs before any comparison, and a throw there means nothing is
            // written. old keeps the stored copy after objOld is set to null.
            DownloadFolderAttachment objOld = await DownloadFolderAttachment(obj);
            DownloadFolderAttachment old = objOld; objOld = null;

            strNew = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The EntryID condition is passed in the form "[EntryID]X" followed by the value. For
            // example, ", [EntryID]X12" becomes "[EntryID]X12" after Substring(2).
            cols += ", [EntryID]X" + strNew;
            strNew = Utils.valNull(obj.DownloadFolderFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(old.DownloadFolderFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as formatted text, and a difference appends ", [Column]="
            // with the new value. For example, FileSize 2048 over a stored 1024 adds ",
            // [FileSize]=" with the formatted 2048.
            if (strNew != strOld) updated += ", [DownloadFolderFK]=" + strNew;
            strNew = Utils.valNull(obj.Filename);
            strOld = Utils.valNull(old.Filename);
            if (strNew != strOld) updated += ", [Filename]=" + strNew;
            strNew = Utils.valNull(obj.FileSize.ToString(), true);
            strOld = Utils.valNull(old.FileSize.ToString(), true);
            if (strNew != strOld) updated += ", [FileSize]=" + strNew;
            strNew = Utils.valNull(obj.MimeType);
            strOld = Utils.valNull(old.MimeType);
            if (strNew != strOld) updated += ", [MimeType]=" + strNew;
            strNew = Utils.valNull(obj.AttachmentType.ToString(), true);
            strOld = Utils.valNull(old.AttachmentType.ToString(), true);
            if (strNew != strOld) updated += ", [AttachmentType]=" + strNew;
            strNew = Utils.valNull(obj.Notes);
            strOld = Utils.valNull(old.Notes);
            if (strNew != strOld) updated += ", [Notes]=" + strNew;
            strNew = Utils.valNull(obj.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (strNew != strOld) updated += ", [UpdatedBy]=" + strNew;
            strNew = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (strNew != strOld) updated += ", [UpdatedOn]=" + strNew;
            strNew = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) updated += ", [IsDeleted]=" + strNew;

            if (updated == "") return null;

            // The SET list loses its leading ", ", and the COLUMN_NAME replacement changes only
            // text that contains it.
            using (var dr = await Utils.K(@"[dbo].[DownloadFolderAttachment]", updated.Substring(2), cols.Substring(2).Replace(@"COLUMN_NAME", @"ColumnName")))
            {
                return DTO.DownloadFolderAttachment(dr);
            }
        }

        /// <summary>
        /// Deletes by EntryID and returns the int from Utils.M once validation and the stored-row
        /// check pass.
        /// </summary>
        public static async Task<int> Delete(DownloadFolderAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string cols = "";
            string myValue = "";

            DownloadFolderAttachment objOld = await DownloadFolderAttachment(obj);
            DownloadFolderAttachment old = objOld; objOld = null;

            // Uses the same "[EntryID]X" condition form as Edit, e.g. "[EntryID]X12".
            myValue = obj.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(myValue)) myValue = @"NULL";
            cols += ", [EntryID]X" + myValue;
            return await Utils.M(@"[dbo].[DownloadFolderAttachment]", cols.Substring(2).Replace(@"COLUMN_NAME", @"ColumnName"));
        }

        /// <summary>
        /// Reloads the entity through the int overload and returns the stored copy. It throws
        /// 500023 when not exactly one row matches and 500008 on a SysRowVersion mismatch. It
        /// throws 500021 when, for a non-creator editor with no Config rows and an active user row,
        /// the name lookup returns nothing or a first cell of "0".
        /// </summary>
        private static async Task<DownloadFolderAttachment> DownloadFolderAttachment(DownloadFolderAttachment obj)
        {
            List<DownloadFolderAttachment> l = null;
            l = await DownloadFolderAttachment(obj.EntryID);
            if (l == null || l.Count != 1) throw new Exception(@"500023");
            DownloadFolderAttachment rv = l[0];
            if (!(rv.SysRowVersion == obj.SysRowVersion)) throw new Exception(@"500008");
            // The extra checks run only for a set editor and a set creator that differ.
            if (obj.UpdatedBy.HasValue && rv.CreatedBy.HasValue && (rv.CreatedBy.Value != obj.UpdatedBy.Value))
            {
                List<Config> lC = null;
                // The Config text joins Constants.Constant_AllowOtherToEdit, the editor id and a
                // closing quote; any Config row skips the remaining checks.
                lC = await DTO.Config(Constants.Constant_AllowOtherToEdit + obj.UpdatedBy.Value.ToString() + @"'");
                if (lC == null || lC.Count == 0)
                {
                    List<UserData> liu = null;
                    // Both session reads pass "NULL" as the second argument of GetSessionValue.
                    // The creator id, a fixed number and two 1 arguments are passed to the
                    // function text.
                    liu = await DTO.UserData(@".dbo.udf_CanUser4Table(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") + @"," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"NULL") + "," + rv.CreatedBy.Value.ToString() + @", 3205260, " + 1.ToString() + @", " + 1.ToString());
                    if (liu != null && liu.Count > 0 && liu[0].IsActive && !liu[0].IsDeleted)
                    {
                        // The name query covers both the editor and the creator, but only the
                        // first row's first cell is tested.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"select FullName from Users where EntryID in (" + obj.UpdatedBy.Value.ToString() + @", " + rv.CreatedBy.Value.ToString() + @")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == @"0")) throw new Exception(@"500021");
                        dt = null;
                    }
                }
            }
            return rv;
        }
    }
}
