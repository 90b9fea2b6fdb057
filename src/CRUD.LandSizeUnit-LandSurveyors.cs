/*
 * Reads and deletes LandSizeUnit rows and inserts LandSurveyors rows, sending literal SQL text
 * through the Utils helpers and mapping readers through DTO. Reads select from vwLandSizeUnit,
 * either directly or through LandSizeUnit.ALL with paging, optionally extended by a column test or
 * a caller condition. LandSizeUnit_Validate_Common_Edit_Delete is the shared gate for edit and
 * delete: it loads the stored row, checks SysRowVersion, and checks rights when the editor is not
 * the creator. Writes call BusinessLogic.ValidateBeforePost before any SQL is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<LandSizeUnit>> LandSizeUnit_All()
        {
            var reader = await V(Models.LandSizeUnit.ALL());
            return DTO.LandSizeUnit(reader);
        }
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Detail(int EntryID)
        {
            var reader = await V("select * from vwLandSizeUnit where EntryID=" + EntryID.ToString(Utils.inv));
            return DTO.LandSizeUnit(reader);
        }
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Search(string Search)
        { 
            // The text "null", in any letter case, skips the 50-character limit; a null Search
            // throws at ToLower.
            if ((Search.ToLower() != "null") && (Search.Length > 50))
                throw new Exception("Invalid length.");
            var reader = await V("select * from vwLandSizeUnit where SearchParam like " + SingleQuotesExceptNull(Search));
            return DTO.LandSizeUnit(reader);
        }
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Filter(string Search, int pageNumber, int pageSize)
        {
            var reader = await V(Models.LandSizeUnit.ALL(Search, pageNumber, pageSize));
            return DTO.LandSizeUnit(reader);
        }
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Filter(string Search, string FilterBy, int FilterValue, int pageNumber, int pageSize)
        {
            // Allows only letters, digits and underscores, because FilterBy is pasted into the
            // WHERE text as a column name: "Plot_ID" passes, while "Plot ID" or "Id;x" throws.
            if (!string.IsNullOrEmpty(FilterBy) && FilterBy.Any(c => !char.IsLetterOrDigit(c) && c != '_'))
                throw new Exception("Invalid filter.");
            var reader = await V(Models.LandSizeUnit.ALL(Search,pageNumber,pageSize) + " WHERE " + FilterBy + "=" + FilterValue.ToString(Utils.inv));
            return DTO.LandSizeUnit(reader);
        }
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Filter(string Search, int pageNumber, int pageSize, string Where)
        {
            // Where is appended verbatim after the paged query, which is why it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            var reader = await V(Models.LandSizeUnit.ALL(Search, pageNumber, pageSize) + Where);
            return DTO.LandSizeUnit(reader);
        }

        /// <summary>
        /// Returns the stored row, so the caller compares against, or deletes, what the database
        /// holds. Throws "Record not found." unless exactly one row matches, and the concurrency
        /// message when SysRowVersion differs. Rights are checked only when UpdatedBy and CreatedBy
        /// are both set and differ.
        /// </summary>
        private async static Task<LandSizeUnit> LandSizeUnit_Validate_Common_Edit_Delete(LandSizeUnit O_)
        {
            var list = await CRUD.LandSizeUnit_Detail(O_.EntryID);
            if ((list == null) || (list.Count != 1)) throw new Exception(@"Record not found.");
            var O = list[0];
            if (O.SysRowVersion != O_.SysRowVersion) throw new Exception(@"Monitoring data is already updated please view updated and decide.");
            if (O_.UpdatedBy.HasValue && O.CreatedBy.HasValue)
                if (O.CreatedBy.Value != O_.UpdatedBy.Value)
                {

                    // A config row reached through the updater's UserLevelBasedPermissionFK counts
                    // as full permission and ends the check.
                    List<Config> permissions = await DTO.Config(@"select top 1 * from vwConfig where IsDeleted=0 and IsActive=1 and EntryID=(select top 1 UserLevelBasedPermissionFK from vwUser where IsDeleted=0 and IsActive=1 and EntryID=" + O_.UpdatedBy.Value.ToString() + ")");
                    if (permissions == null || permissions.Count == 0)
                    {

                        // Session values default to "0" when unset. If spUserAccess returns no
                        // active, non-deleted user, the check ends without an error.
                        List<UserData> users = await DTO.UserData(@"exec spUserAccess @UserFK=" + GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionFK=" + GetSessionValue(Sessions.SessionID, "0") + ",@TargetUserFK=" + O.CreatedBy.Value.ToString() + ",@OnlySupervisors=1,@OnlyNonAdmins=1");
                        if ((users != null) && (users.Count > 0) && (users[0].IsActive) && (!users[0].IsDeleted))
                        {
                            DataTable ret_ = await Utils.GetDTAsync(@"select EntryID from vwUser where EntryID in (select EntityFK from EntityManageData where UserEntityFK=" + O_.UpdatedBy.Value.ToString() + " and EntityPropertyFK=" + O.CreatedBy.Value.ToString() + " and IsSearchAllowed_=1)");
                            // The first EntryID returned must read exactly "1"; a null table, no
                            // rows or any other value throws.
                            if ((ret_ == null) || (ret_.Rows.Count == 0) || (ret_.Rows[0][0].ToString() != "1"))
                            {
                                throw new Exception(@"No authorization to view data entered by other users.");

                            }
                        }
                    }
                }
            return O;
        }
        /// <summary>
        /// Runs the Delete validation and the shared row-version and rights check before building
        /// the condition, so a stale or unauthorized request throws before M is called; returns M's
        /// integer result.
        /// </summary>
        public async static Task<int> LandSizeUnit_Delete(LandSizeUnit O_)
        {
            await BusinessLogic.ValidateBeforePost(O_, Utils.CrudAction.Delete);
            string proc = "";
            var O = await LandSizeUnit_Validate_Common_Edit_Delete(O_);

            // " and " is five characters long, so Substring(5) leaves "EntryID=n" for entry n.
            proc = proc + " and EntryID=" + O_.EntryID.ToString(Utils.inv);

            return await Utils.M("LandSizeUnit",proc.Substring(5).Replace(",)",")"));

        }


        /// <summary>
        /// Builds four lists in one pass: column names, values, bracketed assignments, and a where
        /// condition from PlotSurveyFK, SurveyorFK and SurveyDate only. With formatted values a, b
        /// and c, the condition becomes "PlotSurveyFK=a and SurveyorFK=b and SurveyDate=c" once
        /// Substring(5) drops the leading " and ". UpdatedBy and UpdatedOn are sent as NULL and
        /// CreatedOnDate as '1900-01-01', whatever O_ holds.
        /// </summary>
        public async static Task<List<LandSurveyors>> LandSurveyors_Create(LandSurveyors O_)
        {
            await BusinessLogic.ValidateBeforePost(O_, Utils.CrudAction.Create);
            string proc = "";
            string where = "";
            string val = "";
            string values = "";
            string proc_ = "";

            val = valNull(O_.PlotSurveyFK.ToString(Utils.inv), true);
            where = where + " and PlotSurveyFK=" + val;
            values = values + ", " + val;
            proc = proc + ", PlotSurveyFK";
            proc_ = proc_ + ", [PlotSurveyFK]=" + val;
            val = valNull(O_.SurveyorFK.ToString(Utils.inv), true);
            where = where + " and SurveyorFK=" + val;
            values = values + ", " + val;
            proc = proc + ", SurveyorFK";
            proc_ = proc_ + ", [SurveyorFK]=" + val;
            val = valNull(ToDateString(O_.SurveyDate));
            where = where + " and SurveyDate=" + val;
            values = values + ", " + val;
            proc = proc + ", SurveyDate";
            proc_ = proc_ + ", [SurveyDate]=" + val;
            val = valNull(O_.CreatedBy.ToString(),true);
            values = values + ", " + val;
            proc = proc + ", CreatedBy";
            proc_ = proc_ + ", [CreatedBy]=" + val;
            val = valNull(ToDateString(O_.CreatedOn));
            values = values + ", " + val;
            proc = proc + ", CreatedOn";
            proc_ = proc_ + ", [CreatedOn]=" + val;
            val = "NULL";
            values = values + ", " + val;
            proc = proc + ", UpdatedBy";
            proc_ = proc_ + ", [UpdatedBy]=" + val;
            val = "NULL";
            values = values + ", " + val;
            proc = proc + ", UpdatedOn";
            proc_ = proc_ + ", [UpdatedOn]=" + val;
            val = "'1900-01-01'";
            values = values + ", " + val;
            proc = proc + ", CreatedOnDate";
            proc_ = proc_ + ", [CreatedOnDate]=" + val;

            // Substring(2) removes the leading ", " that each list got from its first append.
            var reader = await Utils.I("LandSurveyors", proc.Substring(2), values.Substring(2), proc_.Substring(2), where.Substring(5).Replace(",)",")"));
            return DTO.LandSurveyors(reader);

        }

    }
}
