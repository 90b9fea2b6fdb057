/*
 * Reads ChatBotq rows and creates, edits and deletes ChatBotSession rows, taking every SQL
 * fragment, table name and error message from OTWB.B by number. The ChatBotq methods pass a built
 * statement to Utils.V and map the reader with DTO.ChatBotq. The session writes each start with
 * BusinessLogic.ValidateBeforePost, and Edit and Delete then call ChatBotSessionCheck, so a
 * missing, stale or forbidden record throws before any write. Create, Edit and Delete pass the
 * same OTWB.B(1835520) value as the first argument to Utils.I, Utils.K and Utils.M. Edit reuses
 * the assignment fragments that Create writes, keeping the two consistent column for column.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// count is appended in invariant culture, so a value such as 20 is added as the digits 20
        /// whatever the server culture.
        /// </summary>
        public static async Task<List<ChatBotq>> ChatBotqTop(int count)
            {
                SqlDataReader reader;
				List<ChatBotq> result;
                reader = await Utils.V(OTWB.B(1834958) + count.ToString(CultureInfo.InvariantCulture));
                result = DTO.ChatBotq(reader);
				return result;
            }

        /// <summary>
        /// A text longer than 50 characters, or a clientKey that is not an integer, throws unless
        /// the value, lowercased, equals OTWB.B(1525). The checks are chained with else if, so a
        /// long text reports only the first error even when clientKey is also bad. The raw
        /// clientKey text, not the parsed number, is what goes into the statement.
        /// </summary>
        public static async Task<List<ChatBotq>> ChatBotqSearch(string text, string clientKey)
            {
                SqlDataReader reader;
				List<ChatBotq> result;
                int clientId = 0;
                if (text.ToLower() != OTWB.B(1525) && text.Length > 50)
                {
                    throw new System.Exception(OTWB.B(1835061));
                }
                else if (clientKey.ToLower() != OTWB.B(1525) && !int.TryParse(clientKey, out clientId))
                {
                    throw new System.Exception(OTWB.B(1835174));
                }
                reader = await Utils.V(OTWB.B(1835265) + Utils.SingleQuotesExceptNull(text) + OTWB.B(1834602) + clientKey);
                result = DTO.ChatBotq(reader);
				return result;
            }

        /// <summary>
        /// text must pass IsFilterCondition. It is placed between two OTWB.B fragments after the
        /// paged query and is followed by number in invariant culture.
        /// </summary>
        public static async Task<List<ChatBotq>> ChatBotqList(string condition, string text, int number, int start, int length)
            {
                if (!IsFilterCondition(text)) throw new Exception("Invalid filter");
                SqlDataReader reader;
				List<ChatBotq> result;
                reader = await Utils.V(ChatBotq.ALL(condition, start, length) + OTWB.B(1493668) + text + OTWB.B(1493675) + number.ToString(CultureInfo.InvariantCulture));
                result = DTO.ChatBotq(reader);
				return result;
            }

        public static async Task<List<ChatBotq>> ChatBotqList(string condition, int start, int length)
            {
                SqlDataReader reader;
				List<ChatBotq> result;
                reader = await Utils.V(ChatBotq.ALL(condition, start, length));
                result = DTO.ChatBotq(reader);
				return result;
            }

        /// <summary>
        /// suffix is appended verbatim after the paged query once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<ChatBotq>> ChatBotqList(string condition, int start, int length, string suffix)
            {
                if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
                SqlDataReader reader;
				List<ChatBotq> result;
                reader = await Utils.V(ChatBotq.ALL(condition, start, length) + suffix);
                result = DTO.ChatBotq(reader);
				return result;
            }

        /// <summary>
        /// Builds strings in parallel for each column. keys is the match text for Utils.I and holds
        /// only ChatLoginFK, SessionCount and ChatBotClientFK, while values, columns and
        /// assignments receive every column. Each piece starts with a separator, which is removed
        /// once at the end. CreatedBy and CreatedOn come from the session object, while three
        /// columns get fixed OTWB.B values instead of session data.
        /// </summary>
        public static async Task<List<ChatBotSession>> Create(ChatBotSession session)
            {
                SqlDataReader reader;
				List<ChatBotSession> result;
                await BusinessLogic.ValidateBeforePost(session, Utils.CrudAction.Create);
                string columns = "";
                string keys = "";
                string value = "";
                string values = "";
                string assignments = "";
                // valNull with true is used for numeric fields and without it for the ToDateString
                // results. Edit formats the same fields the same way, so the two paths agree.
                value = Utils.valNull(session.ChatLoginFK.ToString(CultureInfo.InvariantCulture), true);
                keys = keys + OTWB.B(1835376) + value;
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1497570);
                assignments = assignments + OTWB.B(1497597) + value;
                value = Utils.valNull(session.SessionCount.ToString(CultureInfo.InvariantCulture), true);
                keys = keys + OTWB.B(1835415) + value;
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1835456);
                assignments = assignments + OTWB.B(1835485) + value;
                value = Utils.valNull(Utils.ToDateString(session.StartTime));
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1536595);
                assignments = assignments + OTWB.B(1536618) + value;
                value = Utils.valNull(Utils.ToDateString(session.EndTime));
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1536678);
                assignments = assignments + OTWB.B(1536697) + value;
                value = Utils.valNull(session.CreatedBy.ToString(), true);
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1492285);
                assignments = assignments + OTWB.B(1492308) + value;
                value = Utils.valNull(Utils.ToDateString(session.CreatedOn));
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1492337);
                assignments = assignments + OTWB.B(1492360) + value;
                // These three columns take fixed values on every insert, and the session's own
                // values for them are not read here.
                value = OTWB.B(1525);
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1492389);
                assignments = assignments + OTWB.B(1492412) + value;
                value = OTWB.B(1525);
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1492441);
                assignments = assignments + OTWB.B(1492464) + value;
                value = OTWB.B(1534);
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1492493);
                assignments = assignments + OTWB.B(1492516) + value;
                value = Utils.valNull(session.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
                keys = keys + OTWB.B(1834602) + value;
                values = values + OTWB.B(2226) + value;
                columns += OTWB.B(1834649);
                assignments = assignments + OTWB.B(1834684) + value;
                // Separators are cut in one step: Substring(2) on columns, values and assignments,
                // and Substring(5) on keys. The key text alone then gets a Replace between two
                // OTWB.B values.
                reader = await Utils.I(OTWB.B(1835520), columns.Substring(2), values.Substring(2), assignments.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                result = DTO.ChatBotSession(reader);
				return result;
            }

        /// <summary>
        /// Requires ChatBotSessionCheck to pass first, and its returned row supplies the old
        /// values. Each field is formatted the same way on both sides, and only differing fields
        /// are appended to changes, using the fragment Create uses for the same column. When
        /// nothing changed it returns null and Utils.K is not called.
        /// </summary>
        public static async Task<List<ChatBotSession>> Edit(ChatBotSession session)
            {
                SqlDataReader reader;
				List<ChatBotSession> result;
                await BusinessLogic.ValidateBeforePost(session, Utils.CrudAction.Edit);
                string changes = "";
                string keys = "";
                string newValue = "";
                string oldValue = "";
                ChatBotSession existing = await CRUD.ChatBotSessionCheck(session);
                // EntryID is the only key for the edit, whereas Create matches on ChatLoginFK,
                // SessionCount and ChatBotClientFK.
                newValue = Utils.valNull(session.EntryID.ToString(CultureInfo.InvariantCulture), true);
                keys = keys + OTWB.B(1492638) + newValue;
                newValue = Utils.valNull(session.ChatLoginFK.ToString(CultureInfo.InvariantCulture), true);
                oldValue = Utils.valNull(existing.ChatLoginFK.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) changes = changes + OTWB.B(1497597) + newValue;
                newValue = Utils.valNull(session.SessionCount.ToString(CultureInfo.InvariantCulture), true);
                oldValue = Utils.valNull(existing.SessionCount.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) changes = changes + OTWB.B(1835485) + newValue;
                newValue = Utils.valNull(Utils.ToDateString(session.StartTime));
                oldValue = Utils.valNull(Utils.ToDateString(existing.StartTime));
                if (newValue != oldValue) changes = changes + OTWB.B(1536618) + newValue;
                newValue = Utils.valNull(Utils.ToDateString(session.EndTime));
                oldValue = Utils.valNull(Utils.ToDateString(existing.EndTime));
                if (newValue != oldValue) changes = changes + OTWB.B(1536697) + newValue;
                newValue = Utils.valNull(session.UpdatedBy.ToString(), true);
                oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
                if (newValue != oldValue) changes = changes + OTWB.B(1492412) + newValue;
                newValue = Utils.valNull(Utils.ToDateString(session.UpdatedOn));
                oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
                if (newValue != oldValue) changes = changes + OTWB.B(1492464) + newValue;
                newValue = Utils.valNull(session.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) changes = changes + OTWB.B(1492516) + newValue;
                newValue = Utils.valNull(session.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
                oldValue = Utils.valNull(existing.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) changes = changes + OTWB.B(1834684) + newValue;
                if (changes == "")
                {
                    return null;
                }
                // changes.Substring(2) and keys.Substring(5) strip the leading separators, and the
                // key text gets the same Replace that Create applies.
                reader = await Utils.K(OTWB.B(1835520), changes.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                result = DTO.ChatBotSession(reader);
				return result;
            }

        /// <summary>
        /// ChatBotSessionCheck runs only for its exceptions; its row is discarded and the key is
        /// taken from session.EntryID. Returns the int from Utils.M.
        /// </summary>
        public static async Task<int> Delete(ChatBotSession session)
            {
                int affected;
                await BusinessLogic.ValidateBeforePost(session, Utils.CrudAction.Delete);
                string keys = "";
                string id = "";
                await CRUD.ChatBotSessionCheck(session);
                id = session.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(id)) id = OTWB.B(1525);
                keys = keys + OTWB.B(1492638) + id;
                affected = await Utils.M(OTWB.B(1835520), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return affected;
            }
    }
}
