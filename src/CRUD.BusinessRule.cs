/*
 * Reads BusinessRule records and writes BusinessRule and BusinessRuleOverride data, building SQL
 * from pieces that mostly come from global::A.OTWB.B with a numeric argument. The SQL is passed to
 * Utils.V, Utils.I or Utils.M, and the readers are converted by DTO.BusinessRule or
 * DTO.BusinessRuleOverride. SubmitPostDB validates, then calls SubmitPutDB to confirm the stored
 * row, and only then builds a condition from the EntryID for Utils.M. SubmitPutDB loads the row
 * with a parameterized query and requires exactly one row and an equal SysRowVersion, with extra
 * lookups when the updater is not the creator. Search methods check caller text with
 * IsFilterCondition or a length limit before appending it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> SubmitPostDB(BusinessRule PostData)
        {
            string SInsert = "", SSource = "";

            /*******Validation Start for before Commit*******/
            await BusinessLogic.ValidateBeforePost(PostData, Utils.CrudAction.Delete);
            // ValidateBeforePost runs with CrudAction.Delete, and SubmitPutDB below throws unless
            // the stored row still matches, so the Utils.M call runs only after both pass.
            SInsert = ""; SSource = "";

            
            /***Validation END before commit***/

            /******DBCommit STARTS******/
            //1. Get Orignal values
            BusinessRule OriginalDBValues = await SubmitPutDB(PostData);

            SSource = PostData.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(SSource)) SSource = global::A.OTWB.B(1525);//For Identity
            // The condition is the B(1492638) piece followed by the EntryID text in the invariant
            // culture.
            SInsert += global::A.OTWB.B(1492638) + SSource;

            // Substring(5) drops the first five characters of the condition before the Replace,
            // and Utils.M's int result is returned unchanged.
            var ret = await Utils.M(global::A.OTWB.B(2313002), SInsert.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return ret;
        }// submitpost1 ends here

        public static async Task<List<BusinessRule>> GridData()
        {
            // An empty start-with value and the Utils page defaults go to ALL, so no caller input
            // reaches this query.
            SqlDataReader sqlDataReader = await Utils.V(Models.BusinessRule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            //2. Now convert
            return DTO.BusinessRule(sqlDataReader);
        }

        public static async Task<List<BusinessRule>> TitleSearch(string titleSearchValue)
        {
            // Unless its lower-case form equals B(1525), a title longer than 250 characters throws
            // before any query; a 251-character title fails, a 250-character one passes.
            if (titleSearchValue.ToLower() != global::A.OTWB.B(1525))
                if (titleSearchValue.Length > 250)
                    throw new Exception(global::A.OTWB.B(2313104));

            // The title is passed through Utils.SingleQuotesExceptNull and appended after the
            // B(2313215) piece.
            SqlDataReader sqlDataReader = await Utils.V(global::A.OTWB.B(2313215) + Utils.SingleQuotesExceptNull(titleSearchValue));
            //2. Now convert
            return DTO.BusinessRule(sqlDataReader);
        }

        public static async Task<List<BusinessRule>> ScrollData(string splitNavName, int seperatorValue, int currentValue)
        {
            // The three arguments go to ALL unchanged and in this order.
            SqlDataReader sqlDataReader = await Utils.V(Models.BusinessRule.ALL(splitNavName, seperatorValue, currentValue));
            //2. Now convert
            return DTO.BusinessRule(sqlDataReader);
        }

        public static async Task<List<BusinessRule>> LinkPartySearch(int PartyID)
        {
            // PartyID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign are appended.
            SqlDataReader sqlDataReader = await Utils.V(global::A.OTWB.B(2313039) + PartyID.ToString(CultureInfo.InvariantCulture));
            return DTO.BusinessRule(sqlDataReader);
        }

        public static async Task<List<BusinessRule>> AdvancedSearch(string FKName, string SortName, int currentValue, int FKData, int seperatorValue)
        {
            // SortName is placed verbatim in the SQL, so IsFilterCondition must accept it first;
            // otherwise "Invalid filter" is thrown.
            if (!IsFilterCondition(SortName)) throw new Exception("Invalid filter");
            // ALL receives FKName, FKData and seperatorValue. SortName goes between the B(1493668)
            // and B(1493675) pieces, and currentValue is appended last.
            SqlDataReader sqlDataReader = await Utils.V(Models.BusinessRule.ALL(FKName, FKData, seperatorValue) + global::A.OTWB.B(1493668) + SortName + global::A.OTWB.B(1493675) + currentValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BusinessRule(sqlDataReader);
        }
        public static async Task<List<BusinessRule>> RegularSearch(string FKName, int FKData, int seperatorValue, string searchString)
        {
            // searchString is appended verbatim after the ALL text, and only once
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(searchString)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.BusinessRule.ALL(FKName, FKData, seperatorValue) + searchString);
            return DTO.BusinessRule(sqlDataReader);
        }


        public static async Task<List<BusinessRuleOverride>> SubmitPostDBOverride(BusinessRuleOverride PostData)
        {
            string SInsert = "", SInsertVal = "", S = "", SUpate = "", SWhere = "";
            /*******Validation Start for before Commit*******/
            await BusinessLogic.ValidateBeforePost(PostData, Utils.CrudAction.Create);
            // SWhere receives pieces only for BusinessRuleFK, ExpiryDate, RequestedBy and
            // ClientName. SInsert, SInsertVal and SUpate receive a piece for every field in the
            // same order, so the columns and values stay aligned.
            SInsert = ""; SWhere = ""; S = ""; SInsertVal = ""; SUpate = "";

            S = Utils.valNull(PostData.BusinessRuleFK.ToString(CultureInfo.InvariantCulture), true);
            SWhere = SWhere + global::A.OTWB.B(2313328) + S; SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(2313373); SUpate = SUpate + global::A.OTWB.B(2313406) + S;

            S = Utils.valNull(PostData.ReasonForOverride);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(2313445); SUpate = SUpate + global::A.OTWB.B(2313484) + S;

            S = Utils.valNull(Utils.ToDateString(PostData.ExpiryDate));
            SWhere = SWhere + global::A.OTWB.B(2313529) + S; SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1593240); SUpate = SUpate + global::A.OTWB.B(1593265) + S;

            S = Utils.valNull(PostData.RequestedBy.ToString(CultureInfo.InvariantCulture), true);
            SWhere = SWhere + global::A.OTWB.B(2257139) + S; SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1586476); SUpate = SUpate + global::A.OTWB.B(1586503) + S;

            S = Utils.valNull(PostData.ReviewedBy.ToString(), true);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1493893); SUpate = SUpate + global::A.OTWB.B(1493918) + S;

            S = Utils.valNull(PostData.ApprovedBy.ToString(), true);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1556826); SUpate = SUpate + global::A.OTWB.B(1556851) + S;

            S = Utils.valNull(PostData.CreatedBy.ToString(), true);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1492285); SUpate = SUpate + global::A.OTWB.B(1492308) + S;

            S = Utils.valNull(Utils.ToDateString(PostData.CreatedOn));
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1492337); SUpate = SUpate + global::A.OTWB.B(1492360) + S;

            // Three of the entries take fixed pieces from B(1525), B(1525) and B(1534) instead of
            // fields of PostData.
            S = global::A.OTWB.B(1525);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1492389); SUpate = SUpate + global::A.OTWB.B(1492412) + S;

            S = global::A.OTWB.B(1525);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1492441); SUpate = SUpate + global::A.OTWB.B(1492464) + S;

            S = global::A.OTWB.B(1534);
            SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1492493); SUpate = SUpate + global::A.OTWB.B(1492516) + S;

            S = Utils.valNull(PostData.ClientName);
            SWhere = SWhere + global::A.OTWB.B(1841604) + S; SInsertVal = SInsertVal + global::A.OTWB.B(2226) + S; SInsert += global::A.OTWB.B(1546949); SUpate = SUpate + global::A.OTWB.B(1546974) + S;

            // Substring(2) and Substring(5) remove the leading separators. The condition then has
            // every B(1492606) replaced by B(1492621) before it goes to Utils.I with the table
            // piece B(2313566).
            SqlDataReader sqlDataReader = await Utils.I(global::A.OTWB.B(2313566), SInsert.Substring(2), SInsertVal.Substring(2), SUpate.Substring(2), SWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.BusinessRuleOverride(sqlDataReader);
        }// submitpost2 ends here

        public static async Task<List<BusinessRule>> BusinessRule(int EntryID)
        {
            // EntryID is sent as the @EntryID SqlParameter, not concatenated into the text.
            SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM [dbo].[tbBusinessRule] WHERE [EntryID] = @EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.BusinessRule(sqlDataReader);
        }

        public static async Task<BusinessRule> SubmitPutDB(BusinessRule PostData)
        {
            List<BusinessRule> data = await Models.CRUD.BusinessRule(PostData.EntryID);

            // Zero rows or more than one row throws with the B(1492669) message.
            if (data == null || data.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            else
            {
                var DBValue = data[0];

                // A differing SysRowVersion means the stored row changed after the caller read it,
                // so the call throws with the B(1492740) message.
                if (DBValue.SysRowVersion != PostData.SysRowVersion)
                    throw new Exception(global::A.OTWB.B(1492740));
                // The lookups below run only when UpdatedBy and the stored CreatedBy are both set
                // and differ.
                if (PostData.UpdatedBy != null && DBValue.CreatedBy != null && DBValue.CreatedBy.Value != PostData.UpdatedBy.Value)
                {
                    var UserConfigData = await DTO.Config(global::A.OTWB.B(14533) + PostData.UpdatedBy.Value + global::A.OTWB.B(14705));

                    // Any Config row for the updater returns the stored row at once and skips the
                    // remaining checks.
                    if (UserConfigData != null && UserConfigData.Count > 0)
                    {
                        return DBValue;
                    }

                    // The query combines the session's user entry and session ID, the stored
                    // creator and two literal 1 values.
                    var UserDetails = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(393186) + DBValue.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);

                    // Only an active, not deleted first match leads to the table check; otherwise
                    // the stored row is returned.
                    if (UserDetails != null && UserDetails.Count > 0 && UserDetails[0].IsActive && !UserDetails[0].IsDeleted)//Exclude user inactive and deleted 
                    {
                        var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + PostData.UpdatedBy.Value + global::A.OTWB.B(2226) + DBValue.CreatedBy.Value + global::A.OTWB.B(1492969), false);
                        // A null table, no rows or a first cell equal to B(1534) throws with the
                        // B(1492988) message.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dt = null;
                    }
                }

                return DBValue;
            }
        }

    }//CRUD
}//NameSpace
