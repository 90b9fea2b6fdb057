/*
 * Reads and writes ChatUserAttachment rows and inserts ChatUserAttachmentType rows. Each method
 * builds SQL text by concatenation, hands it to a Utils helper, and maps the reader back into
 * model lists through the matching DTO method. ChatUserAttachmentBeforeUpdate re-reads the stored
 * row through the single-record overload and rejects a stale SysRowVersion. When someone other
 * than the creator edits, it then uses a Config entry, the creator's user row and the
 * GetChatVisibility procedure to decide whether the edit may go ahead. The list overloads differ
 * only in how the column list, paging and filter text are put together.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row so callers can compare old against new values; every refusal is a
        /// thrown Exception, never a null result.
        /// </summary>
        public static async Task<ChatUserAttachment> ChatUserAttachmentBeforeUpdate(ChatUserAttachment ob)
        {
            List<ChatUserAttachment> found = await CRUD.ChatUserAttachment(ob.EntryID);
            // The lookup uses TOP 1, so the count is zero or one; zero, which includes a row
            // already marked for delete, ends here.
            if (found == null || found.Count != 1) throw new Exception("Record was not found.");
            var current = found[0];
            // Optimistic concurrency: the caller must send back the SysRowVersion it read, so any
            // change made since then is refused.
            if(current.SysRowVersion != ob.SysRowVersion) throw new Exception("Another user is currently updating this field. Please try again later.");
            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ;
            // a creator editing their own row, or a row with no creator, goes straight to the
            // return.
            if(ob.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy != ob.UpdatedBy) {
                List<Config> UserConfig = await DTO.Config("SELECT * FROM [Config] WHERE KeyCode='UserOrganizationID' AND [Value]='" + ob.UpdatedBy.Value.ToString() + "' AND MarkForDelete=0 AND IsActive=1");
                // An active, undeleted Config row with KeyCode UserOrganizationID whose Value
                // equals the updater's id skips the visibility check entirely.
                if (UserConfig != null && UserConfig.Count > 0) return current;
                // Looks up the creator among confirmed, active users whose OrganizationCode and
                // DepartmentCode match the session's UserEntryID and SessionID values, with "0"
                // used when a session value is absent.
                var NewUser = await DTO.UserData(
                    "SELECT TOP 1 * "
                    + " FROM VwUserData WHERE OrganizationCode='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
                    + " AND DepartmentCode='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
                    + " AND EntryID=" + current.CreatedBy.Value.ToString()
                    + " AND IsConfirmed=" + 1
                    + " AND IsActive=" + 1
                );
                // If the creator is not found, or is inactive or deleted, no visibility check is
                // made and the row is returned.
                if(NewUser != null && NewUser.Count > 0 && NewUser[0].IsActive && !NewUser[0].IsDeleted) {
                    DataTable TaskUserVisibilty = await Utils.GetDTAsync(
                        "EXEC [GetChatVisibility] " + ob.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + "", false, "", "");
                    // GetChatVisibility receives the updater, then the creator; only a first cell
                    // of exactly "1" lets the edit through, and a null or empty result counts as
                    // not visible.
                    if(TaskUserVisibilty == null || TaskUserVisibilty.Rows.Count == 0 || TaskUserVisibilty.Rows[0][0].ToString() != "1")
                        throw new Exception("The record owner is currently not visible to you. Please try again later.");
                }
            }
            return current;
        }

        public static async Task<List<ChatUserAttachment>> ChatUserAttachment(int Entryid)
        {
            // MarkForDelete=0 means soft-deleted rows are never returned by this lookup.
            SqlDataReader dr = await Utils.V("SELECT TOP 1 * "
                        + " FROM   ChatUserAttachment "
                        + " WHERE  MarkForDelete=0 AND EntryID=" + Entryid.ToString(CultureInfo.InvariantCulture));
            return DTO.ChatUserAttachment(dr);
        }
        public static async Task<List<ChatUserAttachment>> ChatUserAttachment()
        {
            // Uses the default page number and size with an empty column argument.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ChatUserAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatUserAttachment(dr);
        }

        public static async Task<List<ChatUserAttachment>> ChatUserAttachment(string Cols, string Condition)
        {
            // Cols must be "true" in any letter case or a whole integer such as "5", which yields
            // SELECT 5; a column list such as "EntryID, Name" is rejected, and a null Cols or
            // Condition throws on ToLower.
            if ((Cols.ToLower() != "true") && !int.TryParse(Cols, out int a))
            { throw new Exception("String was not recognized as a valid parameter");  }
            // A Condition longer than 250 characters is refused unless it is the literal "true".
            if (Condition.ToLower() != "true" && Condition.Length > 250) { throw new Exception("Condition character length is more than standard"); }
            SqlDataReader dr = await Utils.V("SELECT " + Cols
                                + " FROM   ChatUserAttachment "
                                + " WHERE  MarkForDelete=0 AND " + Utils.SingleQuotesExceptNull(Condition));

            return DTO.ChatUserAttachment(dr);
        }

        public static async Task<List<ChatUserAttachment>> ChatUserAttachment(string Cols, int pg, int pgSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ChatUserAttachment.ALL(Cols, pg, pgSize));

            return DTO.ChatUserAttachment(dr);
        }

        public static async Task<List<ChatUserAttachment>> ChatUserAttachment(string Cols, string ColumnName, int Entryid, int pg, int pgSize)  {
            // ColumnName is spliced into the SQL text, so it must pass IsColumnName first or an
            // ArgumentException is thrown.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // With ColumnName "UserID" and Entryid 42, the text " And UserID=42" is appended after
            // the ALL output.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ChatUserAttachment.ALL(Cols, pg, pgSize) + " And " + ColumnName + "=" + Entryid.ToString(CultureInfo.InvariantCulture));

            return DTO.ChatUserAttachment(dr);
        }

        public static async Task<List<ChatUserAttachment>> ChatUserAttachment(string Cols, int pg, int pgSize, string Condition)
        {
            // Unlike the Cols/Condition overload, Condition gets no length check and no quoting
            // here; it is appended directly after the ALL text, so it must carry its own leading
            // space and keyword.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ChatUserAttachment.ALL(Cols, pg, pgSize)
                + Condition);

            return DTO.ChatUserAttachment(dr);
        }

        /// <summary>
        /// Inserts a ChatUserAttachmentType once BusinessLogic.ValidateBeforePost accepts it for
        /// Create, and returns the rows mapped by DTO.ChatUserAttachmentType.
        /// </summary>
        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(ChatUserAttachmentType ob)  {
            await BusinessLogic.ValidateBeforePost(ob, Utils.CrudAction.Create);
            string columns = "";
            string cols = "";
            string insert_Cols = "";
            string value = string.Empty;
            string parms = ""; 
            value = Utils.valNull(ob.ChatUserAttachmentTypeName);
            // Four strings grow in step: insert_Cols holds column names, cols holds the values in
            // the same order, parms holds name=value pairs, and columns holds only the type name.
            // Each entry starts with a separator that is cut off before the call.
            columns = columns + ",ChatUserAttachmentTypeName=" + value; cols = cols + ", " + value; insert_Cols += ", ChatUserAttachmentTypeName"; parms += ",ChatUserAttachmentTypeName=" + value; 
            value = Utils.valNull(ob.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            cols = cols + ", " + value; insert_Cols += ", IsRequired"; parms += ",IsRequired=" + value; 
            value = Utils.valNull(ob.CreatedBy.ToString(), true);
            cols = cols + ", " + value; insert_Cols += ", CreatedBy"; parms += ",CreatedBy=" + value; 
            value = Utils.valNull(Utils.ToDateString(ob.CreatedOn));
            cols = cols + ", " + value; insert_Cols += ", CreatedOn"; parms += ",CreatedOn=" + value; 
            // These columns ignore the model: UpdatedBy, UpdatedOn and MarkForDelete are always
            // written as 0 and IsActive as 1.
            value = "0";
            cols = cols + ", " + value; insert_Cols += ", UpdatedBy"; parms += ",UpdatedBy=" + value; 
            value = "0";
            cols = cols + ", " + value; insert_Cols += ", UpdatedOn"; parms += ",UpdatedOn=" + value; 
            value = "0";
            cols = cols + ", " + value; insert_Cols += ", MarkForDelete"; parms += ",MarkForDelete=" + value; 
            value = "1";
            cols = cols + ", " + value; insert_Cols += ", IsActive"; parms += ",IsActive=" + value; 
            // The leading separators are trimmed: ", IsRequired" lists lose two characters and
            // ",Name=" lists lose one. columns also has square brackets stripped, so it ends as
            // ChatUserAttachmentTypeName=<value>.
            SqlDataReader dr = await Utils.I("ChatUserAttachmentType", insert_Cols.Substring(2), cols.Substring(2), parms.Substring(1), columns.Substring(1).Replace("[", "").Replace("]", ""));

            return DTO.ChatUserAttachmentType(dr);  
        }
    }
}
