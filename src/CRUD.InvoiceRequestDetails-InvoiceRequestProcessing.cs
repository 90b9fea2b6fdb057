/*
 * Reads invoice request details and invoice request processing records, and creates, edits and
 * deletes processing records. Create and Edit build SQL fragments by joining texts from
 * StringTable.Get with field values, then pass them to Utils.I or Utils.K. Edit and Delete first
 * await SingleModel, which reloads the row by EntryID and requires an exact SysRowVersion match.
 * When the updater is not the creator and no Config row matches, SingleModel also checks the
 * creator's user record and a database result. Only the InvoiceRequestProcessing(int) read binds
 * its input as a SqlParameter; the other reads pass assembled text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Net.Http;
using System.Web.UI;
using System.IO;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Read
        public static async Task<List<InvoiceRequestDetails>> InvoiceRequestDetails(string Search, int PageIndex, int PageSize, string Filter)
        {
            // Filter is appended verbatim after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.InvoiceRequestDetails.ALL(Search, PageIndex, PageSize) + Filter);
            List<InvoiceRequestDetails> list = DTO.InvoiceRequestDetails(reader);
            return list;
        }

        //Create
        public static async Task<List<InvoiceRequestProcessing>> Create(InvoiceRequestProcessing model)
        {
            // Validation runs first. Four accumulators follow: fields for column names, pValues
            // for values, pSet for assignments, and pfields for the key condition. Only
            // InvoiceRequestFK, InvoiceRequestProcessingActionFK, ActionBy and DateStarted are
            // added to pfields.
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            string fields = "";
            string pfields = "";
            string Value = "";
            string pValues = "";
            string pSet = "";

            // Ids are formatted with the invariant culture and then passed through the valNull
            // extension with true.
            Value = (model.InvoiceRequestFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            pfields = pfields + StringTable.Get(1556313) + Value;
            // Every value is appended after the string-table text with key 2226, so pValues and
            // pSet keep one fixed prefix per entry.
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1556362);
            pSet = pSet + StringTable.Get(1556399) + Value;

            Value = (model.InvoiceRequestProcessingActionFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            pfields = pfields + StringTable.Get(2707646) + Value;
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(2707727);
            pSet = pSet + StringTable.Get(2707796) + Value;

            Value = (model.ActionBy).ToString(CultureInfo.InvariantCulture).valNull(true);
            pfields = pfields + StringTable.Get(1588574) + Value;
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1529909);
            pSet = pSet + StringTable.Get(1529930) + Value;

            // Dates go through Utils.ToDateString before valNull, the same conversion Edit uses
            // when it compares dates.
            Value = Utils.valNull(Utils.ToDateString(model.DateStarted));
            pfields += StringTable.Get(1494544) + Value;
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1494583);
            pSet = pSet + StringTable.Get(1494610) + Value;

            Value = Utils.valNull(Utils.ToDateString(model.DateCompleted));
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1508966);
            pSet = pSet + StringTable.Get(1508997) + Value;

            Value = Utils.valNull((model.Notes));
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1493949);
            pSet = pSet + StringTable.Get(1493964) + Value;

            Value = Utils.valNull((model.CreatedBy).ToString(), true);
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1492285);
            pSet = pSet + StringTable.Get(1492308) + Value;

            Value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1492337);
            pSet = pSet + StringTable.Get(1492360) + Value;

            // The last three columns take fixed string-table texts instead of model values: key
            // 1525 for the first two and key 1534 for the third.
            Value = StringTable.Get(1525);
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1492389);
            pSet = pSet + StringTable.Get(1492412) + Value;

            Value = StringTable.Get(1525);
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1492441);
            pSet = pSet + StringTable.Get(1492464) + Value;

            Value = StringTable.Get(1534);
            pValues = pValues + StringTable.Get(2226) + Value;
            fields += StringTable.Get(1492493);
            pSet = pSet + StringTable.Get(1492516) + Value;

            // Each accumulator loses its leading prefix through Substring(2) or Substring(5), and
            // one string-table text is replaced by another in the key condition, before all five
            // go to Utils.I.
            var reader = await Utils.I(StringTable.Get(2707871), fields.Substring(2), pValues.Substring(2), pSet.Substring(2), pfields.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            List<InvoiceRequestProcessing> list = DTO.InvoiceRequestProcessing(reader);
            return list;
        }

        public static async Task<List<InvoiceRequestProcessing>> Edit(InvoiceRequestProcessing model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string where = "";
            string fields = "";
            string newRecord = "";
            string Value = "";

            // SingleModel throws if the row is missing, its SysRowVersion differs, or the change
            // is not permitted. The entity it returns is the baseline for the comparisons below.
            var entity = await CRUD.SingleModel(model);

            Value = (model.EntryID).ToString(CultureInfo.InvariantCulture).valNull(true);
            where = where + StringTable.Get(1492638) + Value;

            Value = (model.InvoiceRequestFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            // Despite its name, newRecord holds the stored entity's value, while Value holds the
            // incoming one. A column is added only when their converted texts differ.
            newRecord = (entity.InvoiceRequestFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            if (Value != newRecord)
                fields = fields + StringTable.Get(1556399) + Value;

            Value = (model.InvoiceRequestProcessingActionFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            newRecord = (entity.InvoiceRequestProcessingActionFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            if (Value != newRecord)
                fields = fields + StringTable.Get(2707796) + Value;

            Value = (model.ActionBy).ToString(CultureInfo.InvariantCulture).valNull(true);
            newRecord = (entity.ActionBy).ToString(CultureInfo.InvariantCulture).valNull(true);
            if (Value != newRecord)
                fields = fields + StringTable.Get(1529930) + Value;

            Value = Utils.valNull(Utils.ToDateString(model.DateStarted));
            newRecord = Utils.valNull(Utils.ToDateString(entity.DateStarted));
            if (Value != newRecord)
                fields = fields + StringTable.Get(1494610) + Value;

            Value = Utils.valNull(Utils.ToDateString(model.DateCompleted));
            newRecord = Utils.valNull(Utils.ToDateString(entity.DateCompleted));
            if (Value != newRecord)
                fields = fields + StringTable.Get(1508997) + Value;

            Value = Utils.valNull((model.Notes));
            newRecord = Utils.valNull((entity.Notes));
            if (Value != newRecord)
                fields = fields + StringTable.Get(1493964) + Value;

            Value = Utils.valNull((model.UpdatedBy).ToString(), true);
            newRecord = Utils.valNull((entity.UpdatedBy).ToString(), true);
            if (Value != newRecord)
                fields = fields + StringTable.Get(1492412) + Value;

            Value = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            newRecord = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            if (Value != newRecord)
                fields = fields + StringTable.Get(1492464) + Value;

            Value = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newRecord = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != newRecord)
                fields = fields + StringTable.Get(1492516) + Value;

            // When nothing differs, no update is sent and null is returned instead of a list.
            if (fields == "")
                return null;
            var reader = await Utils.K(StringTable.Get(2707871), fields.Substring(2), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            List<InvoiceRequestProcessing> list = DTO.InvoiceRequestProcessing(reader);
            return list;
        }

        //Delete
        public static async Task<int> Delete(InvoiceRequestProcessing model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            string where = "";
            string stringValue = "";
            // SingleModel is awaited only for its checks, so a stale or forbidden delete throws
            // before Utils.M runs. The returned entity is not used.
            var entity = await CRUD.SingleModel(model);

            stringValue = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(stringValue))
                stringValue = StringTable.Get(1525);
            where = where + StringTable.Get(1492638) + stringValue;
            // The key condition is trimmed and has its text replaced exactly as in Create before
            // it reaches Utils.M.
            var Affected = await Utils.M(StringTable.Get(2707871), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            return Affected;
        }

        //Check record existance
        public static async Task<InvoiceRequestProcessing> SingleModel(InvoiceRequestProcessing model)
        {
            List<InvoiceRequestProcessing> lst = await InvoiceRequestProcessing(model.EntryID);
            // Exactly one row must come back; otherwise the string-table message 1492669 is
            // thrown.
            if (lst == null || lst.Count != 1)
                throw new Exception(StringTable.Get(1492669));

            InvoiceRequestProcessing entity = lst[0];
            // This is an optimistic concurrency check: the caller's SysRowVersion must equal the
            // stored one.
            if (entity.SysRowVersion != model.SysRowVersion)
                throw new Exception(StringTable.Get(1492740));
            // The permission checks run only when both ids are present and, after casting to int,
            // differ.
            if (model.UpdatedBy != null && entity.CreatedBy != null && (int)entity.CreatedBy != (int)model.UpdatedBy)
            {
                // Any Config row returned for the updater's id skips every remaining check.
                List<Config> config = await DTO.Config(StringTable.Get(14533) + model.UpdatedBy + StringTable.Get(14705));
                if (config == null || config.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(StringTable.Get(393123) + Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) + StringTable.Get(393186) + entity.CreatedBy + StringTable.Get(16452) + 1 + StringTable.Get(16477) + 1);
                    // The database check runs only for a user record that is found, active and not
                    // deleted.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(StringTable.Get(1492892) + model.UpdatedBy + StringTable.Get(2226) + entity.CreatedBy + StringTable.Get(1492969), false, "", "");
                        // The change is denied when the query returns no row or its first cell
                        // equals the string-table text 1534.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == StringTable.Get(1534))
                        {
                            throw new Exception(StringTable.Get(1492988));
                        }
                        dt = null;
                    }
                }
            }

            // The stored entity is returned so callers can compare it with the incoming model.
            return entity;
        }

        public static async Task<List<InvoiceRequestProcessing>> InvoiceRequestProcessing()
        {
            // The default page comes from ALL with an empty filter and the Utils page defaults.
            var reader = await Utils.V(Models.InvoiceRequestProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<InvoiceRequestProcessing> list = DTO.InvoiceRequestProcessing(reader);
            return list;
        }


        public static async Task<List<InvoiceRequestProcessing>> InvoiceRequestProcessing(int EntryID)
        {
            // EntryID is bound as the @EntryID SqlParameter instead of being concatenated into the
            // query text.
            return DTO.InvoiceRequestProcessing(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestProcessing] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
