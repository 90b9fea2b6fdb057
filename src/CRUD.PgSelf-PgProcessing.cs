/*
 * Inserts, updates and deletes tbPgSelf rows and reads PgProcessing rows in several filtered
 * forms. UpdatePgSelf and DeletePgSelf first call GetOriginalPgSelf, which loads the row through
 * the parameterised PgSelf(int) query and throws on a stale SysRowVersion. When the updater
 * differs from the creator, it also consults Config, UserData and a DropDownSetting join before
 * letting the change through. Each writer starts with BusinessLogic.ValidateBeforePost for its
 * CrudAction, and the PgProcessing readers append caller text to PgProcessing.ALL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column step extends four comma-prefixed strings: condition with the bracketed name,
        /// title with the value, json with name=value, and, for Href only, fieldandvalue with an
        /// AND match; UpdatedBy, UpdatedOn and IsDeleted are written as 0.
        /// </summary>
        public static async Task<List<PgSelf>> InsertPgSelf(PgSelf _)
        {
            await BusinessLogic.ValidateBeforePost(_, Utils.CrudAction.Create);
            var condition = "";
            var fieldandvalue = "";
            var fieldname = "";
            var title = "";
            var json = "";
            fieldname = Utils.valNull(_.Href);
            fieldandvalue += " AND [Href]=" + fieldname;
            title += "," + fieldname;
            condition += ",[Href]";
            json += ",[Href]=" + fieldname;
            fieldname = Utils.valNull(_.Title);
            title += "," + fieldname;
            condition += ",[Title]";
            json += ",[Title]=" + fieldname;
            fieldname = Utils.valNull(_.CreatedBy.ToString(), true);
            title += "," + fieldname;
            condition += ",[CreatedBy]";
            json += ",[CreatedBy]=" + fieldname;
            fieldname = Utils.valNull(Utils.ToDateString(_.CreatedOn));
            title += "," + fieldname;
            condition += ",[CreatedOn]";
            json += ",[CreatedOn]=" + fieldname;
            fieldname = "0";
            title += "," + fieldname;
            condition += ",[UpdatedBy]";
            json += ",[UpdatedBy]=" + fieldname;
            fieldname = "0";
            title += "," + fieldname;
            condition += ",[UpdatedOn]";
            json += ",[UpdatedOn]=" + fieldname;
            fieldname = "0";
            title += "," + fieldname;
            condition += ",[IsDeleted]";
            json += ",[IsDeleted]=" + fieldname;
            // Substring removes each leading separator, " AND " in the case of fieldandvalue; any
            // null text left in it becomes two double quotes, so " AND [Href]=null" turns into
            // [Href]="".
            SqlDataReader _Reader = await Utils.I("tbPgSelf", condition.Substring(1), title.Substring(1), json.Substring(1), fieldandvalue.Substring(5).Replace("null", "\"\""));
            return DTO.PgSelf(_Reader);
        }

        #region T

        public static async Task<int> DeletePgSelf(PgSelf _)
        {
            await BusinessLogic.ValidateBeforePost(_, Utils.CrudAction.Delete);
            var json = "";
            var entryid = "";
            // Called so that a stale or unpermitted delete throws before Utils.M runs.
            var _original = await GetOriginalPgSelf(_);

            entryid = _.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(entryid)) entryid = "0";
            json = json + ",\"EntryID\":" + entryid;
            return await Utils.M("tbPgSelf", json.Substring(5).Replace(",}", "}"));
        }
        #endregion
        #region Helpers
        /// <summary>
        /// Returns the stored row when EntryID matches exactly one row carrying the caller's
        /// SysRowVersion, and throws otherwise. When UpdatedBy and CreatedBy both have values and
        /// differ, a matching Config row allows the change outright; without one, the UserData and
        /// DropDownSetting checks below decide.
        /// </summary>
        public static async Task<PgSelf> GetOriginalPgSelf(PgSelf _)
        {
            var _original = (await PgSelf(_.EntryID));
            if (_original == null || _original.Count != 1) throw new Exception("Record(s) not found!!");
            var item = _original[0];
            if (item.SysRowVersion != _.SysRowVersion) throw new Exception("Record has changed,Please refresh the page to see the updated changes!!");
            if (_.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != _.UpdatedBy.Value)
            {
                var _permission = await DTO.Config("Select * From Config Where EntryID=7 and ConfigOptions like 'PgSelf-" + _.UpdatedBy.Value.ToString() + "'");
                if (_permission == null || _permission.Count == 0)
                {
                    var _antherUser = await DTO.UserData(" Select * From UserData Where UserDataID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " And SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' And EntryID=" + item.CreatedBy.Value.ToString() + " and Option1=" + 1.ToString() + " and Option2=" + 1.ToString());
                    // If no active, undeleted UserData row ties the session user and session to
                    // the creator, the stored row is returned here too; only a match goes on to
                    // the DropDownSetting lookup.
                    if (_antherUser == null || _antherUser.Count <= 0 || !_antherUser[0].IsActive || _antherUser[0].IsDeleted) return item;
                    var _adminAccess = await Utils.GetDTAsync("Select ds.dsValue [DefaultView] from DropDownSetting ds Inner Join DropDownEntry de on de.EntryID=ds.EntryID Where ds.EntryID=72 and de.EntryID=71 and ds.NumberValue=" + _.UpdatedBy.Value.ToString() + " And de.NumberValue=" + item.CreatedBy.Value.ToString() + " ", false);
                    // With that match, the change proceeds only if the join yields a first value
                    // with non-empty text; no rows or empty text throws.
                    if (_adminAccess == null || _adminAccess.Rows.Count == 0 || _adminAccess.Rows[0][0].ToString() == "") throw new Exception("Sorry, you do not have permission to modify the record.!!");
                    _adminAccess = null;
                }
                _permission = null;
            }
            return item;
        }

        /// <summary>
        /// Compares each editable column's valNull text with the stored row from GetOriginalPgSelf
        /// and adds only the differing columns to json; EntryID feeds condition as the row filter.
        /// </summary>
        public static async Task<List<PgSelf>> UpdatePgSelf(PgSelf _)
        {
            await BusinessLogic.ValidateBeforePost(_, Utils.CrudAction.Edit);
            var json = "";
            var condition = "";
            var fieldname = "";
            var originalvalue = "";
            PgSelf _original = await GetOriginalPgSelf(_);

            fieldname = Utils.valNull(_.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += " And [EntryID]=" + fieldname;
            fieldname = Utils.valNull(_.Href);
            originalvalue = Utils.valNull(_original.Href);
            if (fieldname != originalvalue)
            {
                json += "\"Href\":\"" + fieldname;
            }
            fieldname = Utils.valNull(_.Title);
            originalvalue = Utils.valNull(_original.Title);
            if (fieldname != originalvalue)
            {
                json += "\"Title\":\"" + fieldname;
            }
            fieldname = Utils.valNull(_.UpdatedBy.ToString(), true);
            originalvalue = Utils.valNull(_original.UpdatedBy.ToString(), true);
            if (fieldname != originalvalue)
            {
                json += "\"UpdatedBy\":" + fieldname;
            }
            fieldname = Utils.valNull(Utils.ToDateString(_.UpdatedOn));
            originalvalue = Utils.valNull(Utils.ToDateString(_original.UpdatedOn));
            if (fieldname != originalvalue)
            {
                json += "\"UpdatedOn\":\"" + fieldname;
            }
            fieldname = Utils.valNull(_.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            originalvalue = Utils.valNull(_original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldname != originalvalue)
            {
                json += "\"IsDeleted\":" + fieldname;
            }
            // Nothing changed returns null and sends no update.
            if (json == "") return null;
            // condition.Substring(5) strips the leading " And ", e.g. " And [EntryID]=12" becomes
            // "[EntryID]=12".
            SqlDataReader _Reader = await Utils.K("tbPgSelf", json.Substring(2), condition.Substring(5).Replace(",}", "}"));
            return DTO.PgSelf(_Reader);
        }
        #endregion

        public static async Task<List<PgProcessing>> PgProcessingFiltered(string _, int _PageNumber, int _PageSize, string _Condition)
        {
            // _Condition is appended verbatim, so IsFilterCondition must accept it or this throws
            // first.
            if (!IsFilterCondition(_Condition)) throw new Exception("Invalid filter");
            return DTO.PgProcessing(await Utils.V(Models.PgProcessing.ALL(_, _PageNumber, _PageSize) + _Condition));
        }

        public static async Task<List<PgProcessing>> PgProcessingSearch(string _, string _Href, int _CreatedBy, int _PageNumber, int _PageSize)
        {
            // A null _Href becomes empty text and quotes are doubled, so a'b is searched as a''b,
            // and empty text gives '%%', which matches any non-null Href. The Or clause is
            // appended without parentheses, and SQL evaluates AND before OR.
            return DTO.PgProcessing(await Utils.V(Models.PgProcessing.ALL(_, _PageNumber, _PageSize) + " And Href Like '%" + (_Href ?? "").Replace("'", "''") + "%' Or CreatedBy=" + _CreatedBy.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PgProcessing>> PgProcessingPaged(string _, int _PageNumber, int _PageSize)
        {
            return DTO.PgProcessing(await Utils.V(Models.PgProcessing.ALL(_, _PageNumber, _PageSize)));
        }

        public static async Task<List<PgProcessing>> PgProcessingByHref(string _)
        {
            // The text "null" in any letter case selects rows whose Href IS NULL and skips the
            // 50-character limit. Any other value longer than 50 characters throws; shorter values
            // are quoted by SingleQuotesExceptNull. A null argument throws at ToLower.
            if (_.ToLower() != "null" && _.Length > 50) throw new Exception("HRef: Max 50 chars only!!");
            return DTO.PgProcessing(await Utils.V("Select * From PgProcessing Where Href" + (_.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(_))));
        }

        public static async Task<List<PgSelf>> PgSelf(int EntryID)
        {
            // EntryID is sent as a SqlParameter instead of being concatenated; GetOriginalPgSelf
            // relies on this lookup.
            return DTO.PgSelf(await Utils.V("SELECT * FROM [dbo].[tbPgSelf] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
