/*
 * Loads health insurance plans through several query overloads and inserts health insurance
 * premium rows. The HealthInsurancePlan(info) overload re-reads a plan by EntryID and checks its
 * row version. When another user created the plan, it also checks permissions before returning the
 * stored copy. The read overloads build SQL text over HealthInsurancePlanV or the paged ALL query,
 * await Utils.V and map the reader with DTO.HealthInsurancePlan, with QuoteIdentifier bracketing a
 * caller-supplied field name. The premium insert builds column, value, SET and match strings in
 * step and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region UPDATE
        /// <summary>
        /// Returns the stored plan when it exists exactly once, matches the caller's SysRowVersion
        /// and passes the cross-user check; any failed check throws. The value returned is the
        /// stored record, not the argument.
        /// </summary>
        public async static Task<HealthInsurancePlan> HealthInsurancePlan(HealthInsurancePlan HealthInsurancePlanInfo)
        {
            var Details = await HealthInsurancePlan(HealthInsurancePlanInfo.EntryID);
            if (Details == null || Details.Count != 1)
                throw new Exception("The record i want to update is not found");
            HealthInsurancePlan Detail = Details[0];
            if (Detail.SysRowVersion != HealthInsurancePlanInfo.SysRowVersion)
                throw new Exception("Another user has recently updated the record, refresh and try again");
            // The checks beyond the row version apply only when UpdatedBy and the stored CreatedBy
            // both have values and differ.
            if (HealthInsurancePlanInfo.UpdatedBy.HasValue && Detail.CreatedBy.HasValue && HealthInsurancePlanInfo.UpdatedBy.Value != Detail.CreatedBy.Value)
            {
                // The config key is the updater's id placed between ServerConfigPrefix and
                // ServerConfigPostfix; any entry found ends the checks and returns the stored
                // record at once.
                var DefualtUser = await DTO.Config(ErpWeb.Services.MyCode.Utils.ServerConfigPrefix + HealthInsurancePlanInfo.UpdatedBy.Value.ToString() + ErpWeb.Services.MyCode.Utils.ServerConfigPostfix);
                if (DefualtUser != null && DefualtUser.Count > 0)
                {
                    return Detail;
                }
                else
                {
                    // The query matches the current session's user id and session id as spliced
                    // text, excludes the creator, and fixes CompanyID and BranchID at 1.
                    var users = await DTO.UserData("select * from UserDataV where UserEntryID = " +
                        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " and SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "' and UserEntryID!=" + Detail.CreatedBy.Value.ToString() + " and CompanyID=" + 1.ToString() + " and BranchID=" + 1.ToString());
                    // The permission query runs only when the first user found is active and not
                    // deleted; otherwise the stored record is returned without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // dbo.TransactionPermission is called with the updater id, the creator id
                        // and the text 'HealthInsurancePlan.svc'; its single result column is
                        // aliased val.
                        var IsAllowed = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select dbo.TransactionPermission ("
                            + HealthInsurancePlanInfo.UpdatedBy.Value.ToString()
                            + "," + Detail.CreatedBy.Value.ToString()
                             + ",'HealthInsurancePlan.svc') val");
                        // An empty result or a first cell of "0" refuses the update; any other
                        // value allows it.
                        if (IsAllowed == null || IsAllowed.Rows.Count == 0 || IsAllowed.Rows[0][0].ToString() == 0.ToString())
                        {
                            throw new Exception("Your are not allowed to update another user Health Insurance Plan");
                        }
                    }
                }

            }
            return Detail;
        }

        #endregion
        #region GetRecord


        public async static Task<List<HealthInsurancePlan>> HealthInsurancePlan(int EntryID)
        {
            // Reads from the HealthInsurancePlanV view by EntryID; the update overload above
            // treats anything other than one row as not found.
            SqlDataReader DTReader = await MyCode.Utils.V(" select * from HealthInsurancePlanV where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsurancePlan(DTReader);
        }


        /// <summary>
        /// Each argument is either the word null in any letter case, which becomes an IS NULL test,
        /// or text that int.TryParse accepts; anything else throws before the query is built. For
        /// SI "5" and MI "NULL" the condition is "GroupID=5 and CompanyID IS NULL".
        /// </summary>
        public async static Task<List<HealthInsurancePlan>> HealthInsurancePlan(string SI, string MI)
        {
            int IntI;
            if (SI.ToLower() != "null" && !int.TryParse(SI, out IntI))
                throw new Exception("Supplied argument is not in the correct format of Integer");
            if (MI.ToLower() != "null" && !int.TryParse(MI, out IntI))
                throw new Exception("Supplied argument is not in the correct format of Integer");
            SqlDataReader DTReader = await MyCode.Utils.V(" select * from HealthInsurancePlanV where GroupID" + (SI.ToLower() == "null" ? " IS NULL" : "=" + SI) + " and CompanyID" + (MI.ToLower() == "null" ? " IS NULL" : "=" + MI) + "");
            return DTO.HealthInsurancePlan(DTReader);
        }



        /// <summary>
        /// Returns the first page, using an empty keyword with the default page number and size.
        /// </summary>
        public async static Task<List<HealthInsurancePlan>> HealthInsurancePlans(int CompanyID=0)
        {
            SqlDataReader DTReader = await MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePlan.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.HealthInsurancePlan(DTReader);
        }



        public async static Task<List<HealthInsurancePlan>> HealthInsurancePlan(string KeyWord, int Skip, int Take)
        {
            SqlDataReader DTReader = await MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePlan.ALL(KeyWord, Skip, Take));
            return DTO.HealthInsurancePlan(DTReader);
        }



        /// <summary>
        /// The field name goes through QuoteIdentifier and is then appended as an equality test on
        /// the invariant-culture integer value.
        /// </summary>
        public async static Task<List<HealthInsurancePlan>> HealthInsurancePlan(string KeyWord, string FieldName, int FieldValue, int Skip, int Take)
        {
            SqlDataReader DTReader = await MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePlan.ALL(KeyWord, Skip, Take) + " and " + QuoteIdentifier(FieldName) + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsurancePlan(DTReader);
        }

        /// <summary>
        /// Splits the name on dots and wraps each part in square brackets, after trimming spaces
        /// and any leading '[' or trailing ']' characters; an inner ']' is doubled. For example,
        /// "dbo.[Plan]" gives "[dbo].[Plan]", "a]b" gives "[a]]b]" and an empty name gives "[]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }



        public async static Task<List<HealthInsurancePlan>> HealthInsurancePlan(string KeyWord, int Skip, int Take, string whereClause)
        {
            // The clause must pass IsFilterCondition and is appended to the ALL query text with no
            // separator added.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader DTReader = await MyCode.Utils.V(ErpWeb.Services.Models.HealthInsurancePlan.ALL(KeyWord, Skip, Take) + whereClause);
            return DTO.HealthInsurancePlan(DTReader);
        }

        #endregion

        #region POST
        /// <summary>
        /// Calls ValidateBeforePost with CrudAction.Create, then builds column, value and SET lists
        /// for every field, plus a match condition from HealthInsurancePlanFK and DateStarted only.
        /// IsDeleted and IsApproved are fixed at 0 and IsActive at null, whatever the object holds.
        /// </summary>
        public async static Task<List<HealthInsurancePremium>> HealthInsurancePremium(HealthInsurancePremium HealthInsurancePremiumInfo)
        {
            await BusinessLogic.ValidateBeforePost(HealthInsurancePremiumInfo, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string SQLFields = "";
            string SQLValues = "";
            string Fields = "";
            string ReturnSQLValues = "";
            string val = "";
            // Each value is rendered once and reused in every list, which keeps the column and
            // value positions aligned; the order of these blocks sets the column order.
            val = ErpWeb.Services.MyCode.Utils.valNull(HealthInsurancePremiumInfo.HealthInsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            SQLFields = SQLFields + ", HealthInsurancePlanFK=" + val;
            SQLValues = SQLValues + " and HealthInsurancePlanFK=" + val;
            Fields = Fields + ", [HealthInsurancePlanFK]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(HealthInsurancePremiumInfo.PremiumAmount.ToString(CultureInfo.InvariantCulture), true);
            SQLFields = SQLFields + ", PremiumAmount=" + val;
            Fields = Fields + ", [PremiumAmount]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(HealthInsurancePremiumInfo.PremiumAnnualFrequencyFK.ToString(), true);
            SQLFields = SQLFields + ", PremiumAnnualFrequencyFK=" + val;
            Fields = Fields + ", [PremiumAnnualFrequencyFK]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(HealthInsurancePremiumInfo.DateStarted));
            SQLFields = SQLFields + ", DateStarted=" + val;
            SQLValues = SQLValues + " and DateStarted=" + val;
            Fields = Fields + ", [DateStarted]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(HealthInsurancePremiumInfo.DateStopped));
            SQLFields = SQLFields + ", DateStopped=" + val;
            Fields = Fields + ", [DateStopped]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(HealthInsurancePremiumInfo.CreatedBy.ToString(), true);
            SQLFields = SQLFields + ", CreatedBy=" + val;
            Fields = Fields + ", [CreatedBy]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(HealthInsurancePremiumInfo.CreatedOn));
            SQLFields = SQLFields + ", CreatedOn=" + val;
            Fields = Fields + ", [CreatedOn]";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = "0";
            SQLFields = SQLFields + ", IsDeleted=" + val;
            Fields = Fields + ", [IsDeleted] ";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = "null";
            SQLFields = SQLFields + ", IsActive=" + val;
            Fields = Fields + ", [IsActive] ";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            val = "0";
            SQLFields = SQLFields + ", IsApproved=" + val;
            Fields = Fields + ", [IsApproved] ";
            ReturnSQLValues = ReturnSQLValues + ", " + val;
            // Substring(2) removes the leading ", " from each list and Substring(5) removes the
            // leading " and " from the match condition. Replacing 'null' with null turns quoted
            // null text into a SQL NULL, so "DateStarted='null'" would become "DateStarted=null".
            SqlDataReader r = await MyCode.Utils.I("HealthInsurancePremiums", Fields.Substring(2), ReturnSQLValues.Substring(2), SQLFields.Substring(2), SQLValues.Substring(5).Replace("'null'", "null"));
            return DTO.HealthInsurancePremium(r);
        }



        #endregion
    }
}
