/*
 * Edits, deletes and searches FAQ records and lists fare types, building literal query text for
 * Utils helpers and turning their results into lists through DTO. EditFAQ and DeleteFAQ validate
 * the FAQ, then call FAQForUpdate. FAQForUpdate reloads the stored record, requires an identical
 * row version, and may run admin, user and edit-permission lookups when the updater is not the
 * creator. EditFAQ sends only the fields that differ from the stored copy and returns null when
 * none do. The search methods build on FAQ.ALL with paging values and ordering or category text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FareType>> EditFareType(FareType f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Edit);
            // The format " 0" writes the id after a space, so EntryID 42 appears as " 42" in the
            // query. The row is read after validation, but nothing is written.
            return DTO.FareType(await Utils.V($"SELECT * from FareType WHERE FareTypeEntryID = {f.EntryID: 0}"));
        }
        public static async Task<List<FareType>> AllFareTypes()
        {
            return DTO.FareType(await Utils.V(Models.FareType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

               
        static async Task<FAQ> FAQForUpdate(FAQ f)
        {
            List<FAQ> rows = await FAQ(f.EntryID);
            // A missing or duplicated row for the id throws, as does a null list.
            if (rows == null || rows.Count != 1)
                throw new Exception("Record not found.");

            FAQ prev = rows[0];
            // A SysRowVersion different from the one the caller holds throws.
            if (prev.SysRowVersion != f.SysRowVersion)
                throw new Exception("Record has been changed by another user.");

            if (f.UpdatedBy.HasValue && prev.CreatedBy.HasValue && prev.CreatedBy.Value != f.UpdatedBy.Value)
            {
                // An updater with a Config row marked IsAdmin=1 skips the remaining checks.
                List<Config> config = await DTO.Config("select * from Config where UserFK=" + f.UpdatedBy.Value.ToString() + " and IsAdmin=1");
                if (config != null && config.Count > 0)
                    return prev;

                List<UserData> users = await DTO.UserData("exec UserDataGet " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@EntryID=" + prev.CreatedBy.Value.ToString() + ",@IsActive=" + 1.ToString() + ",@Top=" + 1.ToString());
                // The dbo.CanEditFor check runs only for an active, non-deleted creator. An empty,
                // inactive or deleted result returns prev unchecked.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditFor(" + f.UpdatedBy.Value.ToString() + "," + prev.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The permission result is read as text, so only an empty result or the exact
                    // string "False" denies the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return prev;
        }
        public static async Task<List<FAQ>> EditFAQ(FAQ f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Edit);

            string qry = "";
            string recIds = "";
            string currVal="";
            string prevVal = "";

            //post update
            FAQ prev = await FAQForUpdate(f);
            // recIds holds the EntryID only: for 42 it becomes ",42", and later "42" after
            // Substring(1).
            currVal = Utils.valNull(f.EntryID.ToString(CultureInfo.InvariantCulture), true);
            recIds = recIds + "," + currVal;

            currVal =Utils.valNull( f.Question);
            prevVal = Utils.valNull(prev.Question);
            // Each field is compared after valNull on both sides; only changed ones join qry as
            // ",Name=value".
            if (currVal != prevVal)
                qry = qry + ",Question=" + currVal;

            currVal = Utils.valNull(f.Answer);
            prevVal = Utils.valNull(prev.Answer);
            if (currVal != prevVal)
                qry = qry + ",Answer=" + currVal;

            currVal = Utils.valNull(f.upVoteCount.ToString(), true);
            prevVal = Utils.valNull(prev.upVoteCount.ToString(),true);
            if (currVal != prevVal)
                qry = qry + ",upVoteCount=" + currVal;

            currVal = Utils.valNull(f.downVoteCount.ToString(), true);
            prevVal = Utils.valNull(prev.downVoteCount.ToString(), true);
            if (currVal != prevVal)
                qry = qry + ",downVoteCount=" + currVal;

            currVal = Utils.valNull(f.UpdatedBy.ToString(),true);
            prevVal = Utils.valNull(prev.UpdatedBy.ToString(), true);
            if (currVal != prevVal)
                qry = qry + ",UpdatedBy=" + currVal;

            currVal = Utils.valNull(Utils.ToDateString(f.UpdatedOn));
            prevVal = Utils.valNull(Utils.ToDateString(prev.UpdatedOn));
            if (currVal != prevVal)
                qry = qry + ",UpdatedOn=" + currVal;


            currVal = Utils.valNull(f.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            prevVal = Utils.valNull(prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (currVal != prevVal)
                qry = qry + ",IsDeleted=" + currVal;


            currVal = Utils.valNull(f.CategoryFK.ToString(),true);
            prevVal = Utils.valNull(prev.CategoryFK.ToString(), true);
            if (currVal != prevVal)
                qry = qry + ",CategoryFK=" + currVal;

            currVal = Utils.valNull(f.ClientUrl);
            prevVal = Utils.valNull(prev.ClientUrl);
            if (currVal != prevVal)
                qry = qry + ",ClientUrl=" + currVal;





            // No changed field means null is returned and no write is sent.
            if (qry == "")
                return null;

            // Substring(1) drops qry's leading comma, and any single quote in recIds is doubled
            // before the call.
            return DTO.FAQ(await Utils.K("FAQNoAlias",qry.Substring(1), recIds.Substring(1).Replace("'", "''")));
        }


        public static async Task<List<FAQ>> SearchFAQs(string searchText,int recSkip,int recTake)
        {            
            return DTO.FAQ(await Utils.V(Models.FAQ.ALL(searchText, recSkip, recTake)));
        }

        public static async Task<List<FAQ>> FAQ(int EntryID)//get one row
        {            
            return DTO.FAQ(await Utils.V("select TOP 1 a.* from FAQView a where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<FAQ>> AllFAQs()//get all
        {            
            // ALL is called with an empty search, 1 and 25.
            return DTO.FAQ(await Utils.V(Models.FAQ.ALL("",1,25)));
        }
        public static async Task<List<FAQ>> FAQsByText(string text)
        {
            // The text "0" is exempt from the 800-character limit; any other text over the limit
            // throws before the query.
            if (text.ToLower() != "0" && text.Length > 800)
                throw new Exception("Search text is too long.");

            return DTO.FAQ(await Utils.V("select a.* from FAQView a where Question=" + Utils.SingleQuotesExceptNull(text)));
        }
        public static async Task<List<FAQ>> FAQsByCategory(string searchText, string OrderBy, int clientId, int recSkip, int recTake)
        {      
            // OrderBy is appended after a space, followed by the category condition; clientId 7
            // ends the query with " and [CategoryFK]= 7".
            return DTO.FAQ(await Utils.V(Models.FAQ.ALL(searchText, recSkip, recTake) + " " + OrderBy + " and [CategoryFK]= " + clientId.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<FAQ>> SearchFAQs(string searchText, int recSkip, int recTake, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.FAQ(await Utils.V(Models.FAQ.ALL(searchText, recSkip, recTake) + OrderBy));
        }


        public static async Task<int> DeleteFAQ(FAQ f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Delete);

            string recIds = "";
            string currVal = "";

            // The stored record is not used, but awaiting FAQForUpdate lets a version mismatch or
            // denied permission stop the delete.
            FAQ prev = await FAQForUpdate(f);
            currVal = f.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(currVal))
                currVal = "0";

            recIds = recIds + "," + currVal;

            return await Utils.M("FAQNoAlias",recIds.Substring(1).Replace("'", "''"));
        }

    }
}
