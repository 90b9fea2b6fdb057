/*
 * Partial CRUD members for filtered LinkBook reads and for reading, deleting, creating and
 * updating LinkType rows. getLinkType is the shared guard: it reloads by EntryID, checks
 * SysRowVersion, and runs Config, sp_UserData_s and dbo.fn_CanEditRecord checks when editor and
 * creator differ. ILinkType and ULinkType call the guard after ValidateBeforePost. ILinkType sends
 * an EntryID condition to Utils.M, LinkType(LinkType) sends insert lists to Utils.I, and ULinkType
 * sends only changed columns to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ==================== LinkBook Methods ====================

        public static async Task<List<LinkBook>> LinkBook(string SearchString, int UserID, int LoginYear, string Filter)
        {
            // Filter must pass IsFilterCondition and is appended directly after ALL's text, so it
            // must supply its own separator.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var data = Utils.V(ErpWeb.Services.Models.LinkBook.ALL(SearchString, UserID, LoginYear) + Filter);
            return DTO.LinkBook(await data);
        }
        
        // ==================== LinkType Methods ====================

        public static async Task<List<LinkType>> LinkType(int EntryID)
        {
            // Looks a row up by EntryID, formatted with the invariant culture.
            var data = Utils.V("SELECT * FROM LinkType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LinkType(await data);
        }

        public static async Task<List<LinkType>> MLinkType(string LinkTypeName)
        {

            // "null" in any case bypasses the 150-character limit; a null LinkTypeName throws from
            // ToLower.
            bool valid = LinkTypeName.ToLower() == "null" || LinkTypeName.Length <= 150;
            if (!valid) { throw new Exception("LinkTypeName must not be longer than 150 characters."); }
            String EntryFilter = Utils.SingleQuotesExceptNull(LinkTypeName);
            var data = Utils.V("SELECT * FROM LinkType WHERE LinkTypeName = " + EntryFilter);
            return DTO.LinkType(await data);
        }

        public static async Task<List<LinkType>> LinkType()
        {
            var data = Utils.V(ErpWeb.Services.Models.LinkType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LinkType(await data);
        }

        public static async Task<List<LinkType>> LinkType(string SearchString, int Top, int Skip)
        {
            var data = Utils.V(ErpWeb.Services.Models.LinkType.ALL(SearchString, Top, Skip));
            return DTO.LinkType(await data);
        }

        private static async Task<LinkType> getLinkType(LinkType v)
        {
            // Exactly one row must exist for EntryID, and SysRowVersion must match, before the
            // permission branch is considered.
            List<LinkType> list = await CRUD.LinkType(v.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found.");
            LinkType og = list[0];
            if (og.SysRowVersion != v.SysRowVersion) throw new Exception("This record has been changed by another user. Please reload and try again.");
            if (v.UpdatedBy.HasValue && og.CreatedBy.HasValue && og.CreatedBy.Value != v.UpdatedBy.Value)
            {
                // A Config row with key AdminUserID whose value equals the editor id lets the edit
                // through immediately.
                List<Config> config = await DTO.Config("SELECT * FROM Config WHERE ConfigKey = 'AdminUserID' AND ConfigValue = '" + v.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0) return og;
                // The session id is wrapped in literal quotes here, so a missing session is sent
                // as 'null'; only the first returned user's flags are tested.
                List<UserData> users = await DTO.UserData("EXEC sp_UserData_s @LoginUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + og.CreatedBy.Value.ToString() + ", @PageNo=1, @PageSize=1");
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // fn_CanEditRecord receives editor and creator ids; a null table, no rows or a
                    // first cell of "0" throws.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecord(" + v.UpdatedBy.Value.ToString() + ", " + og.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return og;
        }

        public static async System.Threading.Tasks.Task<int> ILinkType(LinkType v)
        {
            // Validates as a Delete, then runs the guard for its throws only; the returned row is
            // not used.
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Delete);
            string sd = "", result = "";
            LinkType og = await getLinkType(v);

            result += v.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(result)) { result = "null"; }
            sd = sd + " AND EntryID=" + result;
// #LINKNAMETAG
            int affectedRows = await Utils.M("LinkType", sd.Substring(5).Replace("'null'", "null"));
            return affectedRows;
        }

        public static async Task<List<LinkType>> LinkType(LinkType v)
        {
            // Validates as a Create; only LinkTypeName goes into sd, the match condition.
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Create);
            string columns = "", sd = "", result = "", values = "", setValues = "";

            result = Utils.valNull(v.LinkTypeName);
            sd += " AND LinkTypeName=" + result; values += ", " + result; columns += ", LinkTypeName"; setValues += ", LinkTypeName=" + result;
            result = Utils.valNull(v.CreatedBy.ToString(), true);
            values += ", " + result; columns += ", CreatedBy"; setValues += ", CreatedBy=" + result;
            result = Utils.valNull(Utils.ToDateString(v.CreatedOn));
            values += ", " + result; columns += ", CreatedOn"; setValues += ", CreatedOn=" + result;
            // On create, UpdatedBy and UpdatedOn are fixed to null and IsDeleted to 0.
            result = "null";
            values += ", " + result; columns += ", UpdatedBy"; setValues += ", UpdatedBy=" + result;
            result = "null";
            values += ", " + result; columns += ", UpdatedOn"; setValues += ", UpdatedOn=" + result;
            result = "0";
            values += ", " + result; columns += ", IsDeleted"; setValues += ", IsDeleted=" + result;
// #LINKNAMETAG
            var rdr = await Utils.I("LinkType", columns.Substring(2), values.Substring(2), setValues.Substring(2), sd.Substring(5).Replace("'null'", "null"));
            return DTO.LinkType(rdr);
        }

        public static async Task<List<LinkType>> ULinkType(LinkType v)
        {
            // Validates as an Edit, and the guard's stored row becomes the baseline for
            // comparison.
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Edit);
            string sd = "", oneCondition = "";
            String valBefore = "", valAfter = "";
            LinkType old = await getLinkType(v);
            valAfter = Utils.valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            oneCondition = oneCondition + " AND EntryID=" + valAfter;
            // Each pair compares formatted old and new values, and only differing columns join sd;
            // CreatedBy and CreatedOn are never compared, so they are never written here.
            valBefore = Utils.valNull(old.LinkTypeName); valAfter = Utils.valNull(v.LinkTypeName);
            if (valBefore != valAfter) { sd += ", LinkTypeName=" + valAfter; }
            valBefore = Utils.valNull(old.UpdatedBy.ToString(), true); valAfter = Utils.valNull(v.UpdatedBy.ToString(), true);
            if (valBefore != valAfter) sd += ", UpdatedBy=" + valAfter;
            valBefore = Utils.valNull(Utils.ToDateString(old.UpdatedOn)); valAfter = Utils.valNull(Utils.ToDateString(v.UpdatedOn));
            if (valBefore != valAfter) sd += ", UpdatedOn=" + valAfter;
            valAfter = Utils.valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valBefore = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valBefore != valAfter) sd += ", IsDeleted=" + valAfter;
            // When nothing changed, it returns null without calling the database.
            if (sd == "") return null;
// #LINKNAMETAG
            var rdr = await Utils.K("LinkType", sd.Substring(2), oneCondition.Substring(5).Replace("'null'", "null"));
            return DTO.LinkType(rdr);
        }
    }
}
