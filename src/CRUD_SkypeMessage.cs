/*
 * Reads, updates, creates and deletes SkypeMessage rows by building SQL text and passing it to
 * Utils helpers, and DTO.SkypeMessage turns each returned reader into a list of SkypeMessage
 * objects. The two SkypeMessage overloads load either the default page or one row by EntryID.
 * Every write first runs BusinessLogic.ValidateBeforePost with the matching CrudAction. DoSave and
 * DoDelete then call CheckBeforePost, which reloads the stored row, refuses a stale SysRowVersion
 * and checks whether the updating user may change the creator's records. DoSave writes only
 * changed columns, comparing against the row CheckBeforePost returns.
 */
#region USING_DIRECTIVES

using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SELECT

        /// <summary>
        /// Returns the rows for an empty first argument and the default page number and page size
        /// from Utils, not a page chosen by the caller.
        /// </summary>
        public static async Task<List<SkypeMessage>> SkypeMessage()
        {
            try
            {
                SqlDataReader rdr = await Utils.V(Models.SkypeMessage.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.SkypeMessage(rdr);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }

        public static async Task<List<SkypeMessage>> SkypeMessage(int keyId)
        {
            try
            {
                // The key is formatted with the invariant culture, so the number in the SQL text
                // carries no culture-specific characters.
                SqlDataReader rdr = await Utils.V("select * from SkypeMessage where EntryID = " + keyId.ToString(CultureInfo.InvariantCulture));
                return DTO.SkypeMessage(rdr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Reloads the stored row and either returns it or throws; DoSave uses the returned row as
        /// the baseline for its comparison.
        /// </summary>
        private static async Task<SkypeMessage> CheckBeforePost(SkypeMessage newSkypeMessage)
        {
            var existingList = await CRUD.SkypeMessage(newSkypeMessage.EntryID);
            // Zero rows and duplicate EntryID rows are both treated as not found.
            if (existingList == null || existingList.Count != 1)
            {
                throw new Exception("The SkypeMessage record could not be found.");
            }

            var existing = existingList[0];
            // The caller must send back the SysRowVersion it read; a different stored value means
            // another save happened in between, so this one is refused.
            if (existing.SysRowVersion != newSkypeMessage.SysRowVersion)
            {
                throw new Exception("The SkypeMessage record has been changed by another user.");
            }

            // The permission check runs only when UpdatedBy and CreatedBy are both set and differ,
            // so users editing their own records skip it.
            if (newSkypeMessage.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != newSkypeMessage.UpdatedBy.Value)
            {
                var configs = await DTO.Config("select * from Config where UserEntryID = " + newSkypeMessage.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // Any non-deleted Config row for the updating user lets the edit through without
                // the CanEditFor check.
                if (configs != null && configs.Count > 0)
                {
                    return existing;
                }

                // Fetches the creator as page 1 of size 1, using the session's user and session
                // IDs, or null when the session lacks them.
                var users = await DTO.UserData("exec UserData_Select @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "', @KeyID = " + existing.CreatedBy.Value.ToString()
                    + ", @CurrentPage = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // Only an active, non-deleted creator is protected; if the creator is missing,
                // inactive or deleted, the edit proceeds unchecked.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditFor(" + newSkypeMessage.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result or a first cell of 0 refuses the edit, and any other value
                    // allows it. Example: if CanEditFor(12, 7) returns 1, user 12 may change user
                    // 7's message.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change records of this user.");
                    }
                }
            }

            return existing;
        }

        /// <summary>
        /// Deletes by EntryID only, after the same validation and concurrency and permission checks
        /// as DoSave, and returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DoDelete(SkypeMessage newSkypeMessage)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(newSkypeMessage, Utils.CrudAction.Delete);

                var sql = "";
                string entryid_val = "";

                // The returned row is not used here; the call matters only for its exceptions,
                // which abort the delete.
                await CheckBeforePost(newSkypeMessage);

                entryid_val = (newSkypeMessage.EntryID).ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(entryid_val))
                {
                    entryid_val = "null";
                }

                sql += " and EntryID = " + entryid_val;

                // Substring(5) drops the leading " and ", so for EntryID 42 the clause becomes
                // "EntryID = 42".
                return await Utils.M(
                 "SkypeMessage",
                 sql.Substring(5).Replace("AND", "and")
                );
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates only the columns whose formatted new value differs from the stored one.
        /// CreatedBy, CreatedOn and SysRowVersion are never written here.
        /// </summary>
        public static async Task<List<SkypeMessage>> DoSave(SkypeMessage newSkypeMessage)
        {
            try
            {

                await BusinessLogic.ValidateBeforePost(newSkypeMessage, Utils.CrudAction.Edit);

                var oldSkypeMessage = await CheckBeforePost(newSkypeMessage);

                var sql = "";

                string entryid_val = "";

                string seQ = "";
                string g_val = "";
                string o_val = "";
                entryid_val = Utils.valNull((newSkypeMessage.EntryID).ToString(CultureInfo.InvariantCulture), true);
                seQ += " and EntryID = " + entryid_val;

                // New and old values go through the same formatting, so the string comparison
                // reflects a real change rather than a difference in formatting.
                g_val = Utils.valNull((newSkypeMessage.SkypeTopicFK).ToString(CultureInfo.InvariantCulture), true);
                o_val = Utils.valNull((oldSkypeMessage.SkypeTopicFK).ToString(CultureInfo.InvariantCulture), true);
                if (g_val != o_val) sql += ", SkypeTopicFK = " + g_val;

                g_val = Utils.valNull((newSkypeMessage.PostedBy).ToString(CultureInfo.InvariantCulture), true);
                o_val = Utils.valNull((oldSkypeMessage.PostedBy).ToString(CultureInfo.InvariantCulture), true);
                if (g_val != o_val) sql += ", PostedBy = " + g_val;

                g_val = Utils.valNull(Utils.ToDateString(newSkypeMessage.DatePosted));
                o_val = Utils.valNull(Utils.ToDateString(oldSkypeMessage.DatePosted));
                if (g_val != o_val) sql += ", DatePosted = " + g_val;

                g_val = Utils.valNull((newSkypeMessage.MessageBody));
                o_val = Utils.valNull((oldSkypeMessage.MessageBody));
                if (g_val != o_val) sql += ", MessageBody = " + g_val;

                g_val = Utils.valNull((newSkypeMessage.MessagesID).ToString(CultureInfo.InvariantCulture), true);
                o_val = Utils.valNull((oldSkypeMessage.MessagesID).ToString(CultureInfo.InvariantCulture), true);
                if (g_val != o_val) sql += ", MessagesID = " + g_val;

                g_val = Utils.valNull(newSkypeMessage.UpdatedBy.ToString(), true);
                o_val = Utils.valNull(oldSkypeMessage.UpdatedBy.ToString(), true);
                if (g_val != o_val) sql += ", UpdatedBy = " + g_val;

                g_val = Utils.valNull(Utils.ToDateString(newSkypeMessage.UpdatedOn));
                o_val = Utils.valNull(Utils.ToDateString(oldSkypeMessage.UpdatedOn));
                if (g_val != o_val) sql += ", UpdatedOn = " + g_val;

                g_val = Utils.valNull(newSkypeMessage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                o_val = Utils.valNull(oldSkypeMessage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (g_val != o_val) sql += ", IsDeleted = " + g_val;
                // When nothing changed, the method returns null rather than an empty list, so
                // callers must handle null.
                if (sql == "")
                {
                    return null;
                }

                // Substring(2) removes the leading ", ". For example, if only MessageBody and
                // UpdatedOn changed, the list starts at "MessageBody = ".
                SqlDataReader rdr = await Utils.K(
                "SkypeMessage",
                sql.Substring(2),
                seQ.Substring(5).Replace("AND", "and")
               );

                return DTO.SkypeMessage(rdr);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Has no concurrency or permission check, because no stored row exists yet to compare
        /// against.
        /// </summary>
        public static async Task<List<SkypeMessage>> DoCreate(SkypeMessage newSkypeMessage)
        {
            try
            {

                await BusinessLogic.ValidateBeforePost(newSkypeMessage, Utils.CrudAction.Create);

                var sql = "";

                string val_val = "";

                string colnames = "";

                string seQ = "";

                string setClause = "";

                // colnames and sql must gain entries in the same order so that each value lines up
                // with its column; setClause repeats the same pairs as assignments.
                colnames += ", SkypeTopicFK";
                val_val = Utils.valNull((newSkypeMessage.SkypeTopicFK).ToString(CultureInfo.InvariantCulture), true);
                // seQ collects only SkypeTopicFK, PostedBy and MessagesID; DatePosted, MessageBody
                // and the audit columns are left out of it.
                seQ += " and SkypeTopicFK = " + val_val;
                sql += ", " + val_val;
                setClause += ", SkypeTopicFK = " + val_val;

                colnames += ", PostedBy";
                val_val = Utils.valNull((newSkypeMessage.PostedBy).ToString(CultureInfo.InvariantCulture), true);
                seQ += " and PostedBy = " + val_val;
                sql += ", " + val_val;
                setClause += ", PostedBy = " + val_val;

                colnames += ", DatePosted";
                val_val = Utils.valNull(Utils.ToDateString(newSkypeMessage.DatePosted));
                sql += ", " + val_val;
                setClause += ", DatePosted = " + val_val;

                colnames += ", MessageBody";
                val_val = Utils.valNull((newSkypeMessage.MessageBody));
                sql += ", " + val_val;
                setClause += ", MessageBody = " + val_val;

                colnames += ", MessagesID";
                val_val = Utils.valNull((newSkypeMessage.MessagesID).ToString(CultureInfo.InvariantCulture), true);
                seQ += " and MessagesID = " + val_val;
                sql += ", " + val_val;
                setClause += ", MessagesID = " + val_val;

                colnames += ", CreatedBy";
                val_val = Utils.valNull(newSkypeMessage.CreatedBy.ToString(), true);
                sql += ", " + val_val;
                setClause += ", CreatedBy = " + val_val;

                colnames += ", CreatedOn";
                val_val = Utils.valNull(Utils.ToDateString(newSkypeMessage.CreatedOn));
                sql += ", " + val_val;
                setClause += ", CreatedOn = " + val_val;

                colnames += ", UpdatedBy";
                // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming object, so a new row
                // always starts with null update fields and IsDeleted set to 0.
                val_val = "null";
                sql += ", " + val_val;
                setClause += ", UpdatedBy = " + val_val;

                colnames += ", UpdatedOn";
                val_val = "null";
                sql += ", " + val_val;
                setClause += ", UpdatedOn = " + val_val;

                colnames += ", IsDeleted";
                val_val = "0";
                sql += ", " + val_val;
                setClause += ", IsDeleted = " + val_val;

                // Each list loses its leading separator, two characters for the comma lists and
                // five for " and ". For example, seQ becomes "SkypeTopicFK = 3 and PostedBy = 7
                // and MessagesID = 12".
                SqlDataReader rdr = await Utils.I(
                  "SkypeMessage",
                  colnames.Substring(2),
                  sql.Substring(2),
                  setClause.Substring(2),
                  seQ.Substring(5).Replace("AND", "and")
                 );

                return DTO.SkypeMessage(rdr);
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
