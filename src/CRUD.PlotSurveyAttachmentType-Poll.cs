/*
 * Reads PlotSurveyAttachmentType rows and writes Poll rows by building SQL text as strings,
 * running it through the Utils query helpers, and mapping the results with the DTO converters.
 * Each Poll write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. It
 * then grows several parallel string accumulators and hands them to Utils.I for insert, Utils.K
 * for update or Utils.M for delete. UpdatePoll compares each field against the Poll returned by
 * CRUD.A and sends only the fields that differ. GetPollDetails loads one poll and attaches lookup
 * lists gathered from several other CRUD calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty search with the default page number and size from Utils, so the caller
        /// gets only the first default-sized page.
        /// </summary>
        public static async Task<List<PlotSurveyAttachmentType>> GetPlotSurveyAttachmentTypes()
        {
            return DTO.PlotSurveyAttachmentType(await Utils.V(PlotSurveyAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<PlotSurveyAttachmentType>> GetPlotSurveyAttachmentTypeById(int id)
        {
            // The id is written in invariant culture and appended to a fixed query prefix. The
            // result is still a list, so callers must handle zero or several matching rows.
            return DTO.PlotSurveyAttachmentType(await Utils.V(global::A.OTWB.B(2806753) + id.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<PlotSurveyAttachmentType>> GetPlotSurveyAttachmentTypeByName(string name)
        {
            // The 150-character limit is skipped when the lower-cased name equals a fixed marker
            // value. Any other name longer than 150 characters throws before a query is built.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2806842));
            }
            return DTO.PlotSurveyAttachmentType(await Utils.V(global::A.OTWB.B(2806994) + Utils.SingleQuotesExceptNull(name)));
        }
        public static async Task<List<PlotSurveyAttachmentType>> GetPlotSurveyAttachmentTypes(string search, int page, int pageSize)
        {
            return DTO.PlotSurveyAttachmentType(await Utils.V(PlotSurveyAttachmentType.ALL(search, page, pageSize)));
        }
        public static async Task<List<PlotSurveyAttachmentType>> GetPlotSurveyAttachmentTypesByField(string search, string fieldName, int value, int page, int pageSize)
        {
            // fieldName is concatenated straight into the query text, so IsColumnName must accept
            // it before anything is built. value is formatted with the invariant culture so the
            // number text does not depend on the server culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.PlotSurveyAttachmentType(await Utils.V(PlotSurveyAttachmentType.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<PlotSurveyAttachmentType>> GetPlotSurveyAttachmentTypes(string search, int page, int pageSize, string extraFilter)
        {
            // extraFilter is appended unchanged after the ALL query. IsFilterCondition gates it,
            // and a rejected filter throws before any query runs.
            if (!IsFilterCondition(extraFilter)) throw new Exception("Invalid filter");
            return DTO.PlotSurveyAttachmentType(await Utils.V(PlotSurveyAttachmentType.ALL(search, page, pageSize) + extraFilter));
        }
        public static async Task<List<Poll>> CreatePoll(Poll poll)
        {
            // Validation runs before any string is built, so an exception from it stops the insert
            // with nothing sent.
            await BusinessLogic.ValidateBeforePost(poll, Utils.CrudAction.Create);
            // Each field adds a separator-prefixed fragment to values, columns and updates. Only
            // the first two fields, PollName and StartDate, also add to whereClause, so the match
            // condition passed to Utils.I compares just those two.
            string columns, whereClause, value, values, updates;
            columns = whereClause = value = values = updates = "";
            value = Utils.valNull(poll.PollName);
            whereClause = whereClause + global::A.OTWB.B(2807172) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2807205);
            updates = updates + global::A.OTWB.B(2807226) + value;
            value = Utils.valNull(Utils.ToDateString(poll.StartDate));
            whereClause = whereClause + global::A.OTWB.B(1512789) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1512824);
            updates = updates + global::A.OTWB.B(1512847) + value;
            // From EndDate onward nothing is added to whereClause, so two polls with the same name
            // and start date but different end dates produce the same match condition.
            value = Utils.valNull(Utils.ToDateString(poll.EndDate));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1512907);
            updates = updates + global::A.OTWB.B(1512926) + value;
            value = Utils.valNull(poll.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(poll.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;
            // The last three columns get fixed values instead of properties of poll, so on create
            // the caller cannot set them.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;
            // Every fragment starts with a separator, so Substring(2) drops the leading two
            // characters of columns, values and updates, and Substring(5) drops the leading five
            // of whereClause. If a prefix changes length, these offsets must change with it or the
            // first column name is cut.
            return DTO.Poll(await Utils.I(global::A.OTWB.B(2807253), columns.Substring(2), values.Substring(2), updates.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        public static async Task<List<Poll>> UpdatePoll(Poll poll)
        {
            // Validation runs as Edit before the stored copy is fetched, so a rejected edit never
            // reaches CRUD.A.
            await BusinessLogic.ValidateBeforePost(poll, Utils.CrudAction.Edit);
            string updates, whereClause, newValue, oldValue;
            updates = whereClause = newValue = oldValue = "";
            Poll existing = await CRUD.A(poll);
            // EntryID is the only key put in whereClause, so the update targets exactly that id.
            newValue = Utils.valNull(poll.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(1492638) + newValue;
            // From here each field is added to updates only when its formatted new value differs
            // from the stored one. For example, an unchanged PollName adds nothing.
            newValue = Utils.valNull(poll.PollName);
            oldValue = Utils.valNull(existing.PollName);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(2807226) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(poll.StartDate));
            oldValue = Utils.valNull(Utils.ToDateString(existing.StartDate));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1512847) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(poll.EndDate));
            oldValue = Utils.valNull(Utils.ToDateString(existing.EndDate));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1512926) + newValue;
            // Only the Updated audit fields and IsDeleted are compared. CreatedBy and CreatedOn
            // are never sent on update.
            newValue = Utils.valNull(poll.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(poll.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(poll.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492516) + newValue;
            // When no field differs, the method returns null without calling Utils.K, so callers
            // must tell null apart from an empty list.
            if (updates == "") return null;
            return DTO.Poll(await Utils.K(global::A.OTWB.B(2807253), updates.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        public static async Task<int> DeletePoll(Poll poll)
        {
            // After validation, CRUD.A is awaited and its result is ignored. An exception from it
            // still stops the delete.
            await BusinessLogic.ValidateBeforePost(poll, Utils.CrudAction.Delete);
            string whereClause, id;
            whereClause = id = "";
            await CRUD.A(poll);
            id = poll.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = global::A.OTWB.B(1525);
            }
            whereClause = whereClause + global::A.OTWB.B(1492638) + id;
            // Utils.M receives the table text and the EntryID condition trimmed the same way as in
            // the other writes, and its integer result is returned as is.
            return await Utils.M(global::A.OTWB.B(2807253), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public static async Task<Poll> GetPollDetails(Poll poll)
        {
            List<Poll> polls;
            Poll result;
            List<Poll> pollingMasters;
            List<Config> pollTypes;
            List<UserData> createdByUsers;
            List<Config> statuses;
            List<UserData> updatedByUsers;
            DataTable documents;
            DataTable types;
            // The poll is resolved first. When the first call yields no rows, the method returns
            // null before any lookup runs.
            polls = await CRUD.Get(poll);
            result = polls.FirstOrDefault();
            if (result == null) return null;
            // The same CRUD.Get(poll) call runs a second time, and its whole list becomes
            // PollingMasters.
            pollingMasters = await CRUD.Get(poll);
            // The typed null arguments choose the Config and UserData overloads. Each list is
            // reduced with FirstOrDefault, so an empty lookup leaves that property null.
            pollTypes = await CRUD.CheckCRUD((Config)null);
            createdByUsers = await CRUD.CheckBeforeUpdate((UserData)null);
            statuses = await CRUD.CheckCRUD((Config)null);
            updatedByUsers = await CRUD.CheckBeforeUpdate((UserData)null);
            documents = await CRUD.GetDataTable((Attachment)null);
            types = await CRUD.GetDataTable((Config)null);
            result.PollingMasters = pollingMasters;
            result.PollType = pollTypes.FirstOrDefault<Config>();
            result.CreatedByName = createdByUsers.FirstOrDefault<UserData>();
            result.UpdatedByName = updatedByUsers.FirstOrDefault<UserData>();
            result.Status = statuses.FirstOrDefault<Config>();
            // The two DataTables are converted through DTO.Attachment and DTO.Config into
            // Documents and TypeList.
            result.Documents = DTO.Attachment(documents);
            result.TypeList = DTO.Config(types);
            return result;
        }
    }
}
