/*
 * Reads cash flow balance lists and creates, updates and deletes courier agent attachment records.
 * Reads go to Utils.V, writes go to Utils.I, Utils.K or Utils.M, and results are mapped with
 * DTO.CashFlowBalance or DTO.CourierAgentAttachment. Each attachment write calls
 * BusinessLogic.ValidateBeforePost first. Update and delete then await UpdateLogStatus, and update
 * uses its return value as the stored copy it compares against. Create fills four parallel strings
 * from the same values, while update sends only the columns whose rendered value changed and
 * returns null when none did.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using System.IO;
using ErpWeb.Services.Models;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends the cash flow ID as invariant integer text.
        /// </summary>
        public static async Task<List<CashFlowBalance>> CashFlowBalanceByCashFlow(int cashFlowId)
        {
            var data = await Utils.V(global::A.OTWB.B(1549151) + cashFlowId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var res = DTO.CashFlowBalance(data);
            return res;
        }
        /// <summary>
        /// SORT must lowercase to the B(1525) text or parse as an integer, or an exception is
        /// thrown. The parsed value T is not used.
        /// </summary>
        public static async Task<List<CashFlowBalance>> CashFlowBalanceByKey(string SORT)
        {
            if (SORT.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SORT, out int T)) { throw new Exception(global::A.OTWB.B(1545108)); }

            // SORT is appended exactly as the caller passed it.
            var data = await Utils.V(global::A.OTWB.B(1549222) + SORT);

            var res = DTO.CashFlowBalance(data);
            return res;
        }
        /// <summary>
        /// Forwards ALL, SEARCH and SKIP to CashFlowBalance.ALL in that order.
        /// </summary>
        public static async Task<List<CashFlowBalance>> CashFlowBalanceSearch(string ALL, int SEARCH, int SKIP)
        {
            var data = await Utils.V(CashFlowBalance.ALL(ALL, SEARCH, SKIP));
            var res = DTO.CashFlowBalance(data);
            return res;
        }
        /// <summary>
        /// Pages balance rows, adding a sort expression and a SKIP value after the ALL text.
        /// </summary>
        public static async Task<List<CashFlowBalance>> CashFlowBalanceSearchPaged(string SEARCH, string SORT, int SKIP, int SEARCH_BY, int ALL)
        {
            // Allows an optional "order by", then comma-separated names made of word characters,
            // dots and brackets, each with an optional asc or desc, in any letter case. For
            // example, "order by [Amount] desc, Id" passes and "Id; x" throws. A null or empty
            // SORT skips the check.
            if (!string.IsNullOrEmpty(SORT) && !Regex.IsMatch(SORT, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) { throw new Exception("Invalid sort expression."); }

            // SORT and SKIP are joined to the ALL text through two B pieces, with SKIP written as
            // invariant integer text.
            var data = await Utils.V(CashFlowBalance.ALL(SEARCH, SEARCH_BY, ALL) + global::A.OTWB.B(1493668) + SORT + global::A.OTWB.B(1493675) + SKIP.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var res = DTO.CashFlowBalance(data);
            return res;
        }
        public static async Task<List<CashFlowBalance>> CashFlowBalanceSearchWhere(string SEARCH, int SEARCH_BY, int ALL, string Session_Where_bk)
        {
            // The stored filter must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(Session_Where_bk)) throw new Exception("Invalid filter");
            var data = await Utils.V(CashFlowBalance.ALL(SEARCH, SEARCH_BY, ALL) + Session_Where_bk);
            var res = DTO.CashFlowBalance(data);
            return res;
        }
        /// <summary>
        /// Builds four parallel strings for the insert. rec_change gets a fixed piece per field,
        /// sql_value gets a separator plus the value, rec_type gets a field piece plus the value,
        /// and rec_key gets pieces only for CourierAgentFK and Filename.
        /// </summary>
        public static async Task<List<CourierAgentAttachment>> CourierAgentAttachmentCreate(CourierAgentAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);
            var rec_change = "";
            var rec_key = "";
            var rec_value = "";
            var sql_value = "";
            var rec_type = "";

            // Each string begins with a separator that Substring(2) or Substring(5) removes before
            // the insert.
            rec_value = Utils.valNull(attachment.CourierAgentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            rec_key += global::A.OTWB.B(1549345) + rec_value;
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1535182);
            rec_type += global::A.OTWB.B(1535215) + rec_value;
            rec_value = Utils.valNull(attachment.Filename);
            rec_key += global::A.OTWB.B(1510186) + rec_value;
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1510219);
            rec_type += global::A.OTWB.B(1510240) + rec_value;
            rec_value = Utils.valNull(attachment.FileSize.ToString(), true);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1510267);
            rec_type += global::A.OTWB.B(1510288) + rec_value;
            rec_value = Utils.valNull(attachment.MimeType);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1510315);
            rec_type += global::A.OTWB.B(1510336) + rec_value;
            rec_value = Utils.valNull(attachment.Notes);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1493949);
            rec_type += global::A.OTWB.B(1493964) + rec_value;
            rec_value = Utils.valNull(attachment.AttachmentType.ToString(), true);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1510363);
            rec_type += global::A.OTWB.B(1510396) + rec_value;
            rec_value = Utils.valNull(attachment.CreatedBy.ToString(), true);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1492285);
            rec_type += global::A.OTWB.B(1492308) + rec_value;
            rec_value = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1492337);
            rec_type += global::A.OTWB.B(1492360) + rec_value;
            // The last three fields do not come from the attachment; they are fixed texts from
            // B(1525), B(1525) and B(1534).
            rec_value = global::A.OTWB.B(1525);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1492389);
            rec_type += global::A.OTWB.B(1492412) + rec_value;
            rec_value = global::A.OTWB.B(1525);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1492441);
            rec_type += global::A.OTWB.B(1492464) + rec_value;
            rec_value = global::A.OTWB.B(1534);
            sql_value += global::A.OTWB.B(2226) + rec_value;
            rec_change += global::A.OTWB.B(1492493);
            rec_type += global::A.OTWB.B(1492516) + rec_value;

            // rec_key has its first five characters dropped and one B-derived substring replaced,
            // as the other conditions in this file are.
            var data = await Utils.I(global::A.OTWB.B(1549390), rec_change.Substring(2), sql_value.Substring(2), rec_type.Substring(2), rec_key.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            var res = DTO.CourierAgentAttachment(data);
            return res;
        }
        /// <summary>
        /// Updates only the changed fields of the attachment keyed by EntryID, and returns null
        /// when nothing differs.
        /// </summary>
        public static async Task<List<CourierAgentAttachment>> CourierAgentAttachmentUpdate(CourierAgentAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);
            var rec_change = "";
            var criteria = "";
            var rec_value = "";
            var value1 = "";

            // previous is the stored baseline for every comparison below, so it must be fetched
            // first.
            var previous = await UpdateLogStatus(attachment);

            // criteria starts with the same B(1492638) piece that DeleteCashFlow uses for its key
            // text.
            rec_value = Utils.valNull(attachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            criteria += global::A.OTWB.B(1492638) + rec_value;
            rec_value = Utils.valNull(attachment.CourierAgentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            value1 = Utils.valNull(previous.CourierAgentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each changed field is appended with the same piece that Create puts before that
            // field's value in rec_type.
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1535215) + rec_value; }
            rec_value = Utils.valNull(attachment.Filename);
            value1 = Utils.valNull(previous.Filename);
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1510240) + rec_value; }
            rec_value = Utils.valNull(attachment.FileSize.ToString(), true);
            value1 = Utils.valNull(previous.FileSize.ToString(), true);
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1510288) + rec_value; }
            rec_value = Utils.valNull(attachment.MimeType);
            value1 = Utils.valNull(previous.MimeType);
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1510336) + rec_value; }
            rec_value = Utils.valNull(attachment.Notes);
            value1 = Utils.valNull(previous.Notes);
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1493964) + rec_value; }
            rec_value = Utils.valNull(attachment.AttachmentType.ToString(), true);
            value1 = Utils.valNull(previous.AttachmentType.ToString(), true);
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1510396) + rec_value; }
            rec_value = Utils.valNull(attachment.UpdatedBy.ToString(), true);
            value1 = Utils.valNull(previous.UpdatedBy.ToString(), true);
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1492412) + rec_value; }
            rec_value = Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
            value1 = Utils.valNull(Utils.ToDateString(previous.UpdatedOn)); 
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1492464) + rec_value; }
            rec_value = Utils.valNull(attachment.IsDeleted.ToString(), true);
            value1 = Utils.valNull(previous.IsDeleted.ToString(), true);  
            if (rec_value != value1) { rec_change = rec_change + global::A.OTWB.B(1492516) + rec_value; }

            // When no field changed, no update is sent.
            if (rec_change == "") { return null; }

            // Substring(2) drops the first two characters of the change list before it goes to
            // Utils.K.
            var data = await Utils.K(global::A.OTWB.B(1549390), rec_change.Substring(2), criteria.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var res = DTO.CourierAgentAttachment(data);
            return res;
        }
        /// <summary>
        /// Deletes the attachment by EntryID and returns the integer that Utils.M gives back.
        /// </summary>
        public static async Task<int> CourierAgentAttachmentDelete(CourierAgentAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);
            var criteria = "";
            var value = "";

            // UpdateLogStatus runs before the delete; its return value is not kept here.
            await UpdateLogStatus(attachment);

            value = attachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) { value = global::A.OTWB.B(1525); }

            criteria = criteria + global::A.OTWB.B(1492638) + value;

            var data = await Utils.M(global::A.OTWB.B(1549390), criteria.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return data;
        }

    }
}
