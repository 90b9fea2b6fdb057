/*
 * Reads e-mail users and reads, creates, updates and deletes courier team rows by building SQL
 * text and handing it to the Utils helpers; DTO turns each returned reader into a typed list. The
 * e-mail user overloads differ only in how the query is narrowed: a stored procedure keyed by area
 * team IDs, the base EmailUser.ALL query, or that query plus a filtered ID list or a caller
 * condition that must pass IsFilterCondition. Each courier team write first runs
 * BusinessLogic.ValidateBeforePost. Update and delete then call CourierTeamForChange, which
 * re-reads the row by EntryID and rejects the change when SysRowVersion no longer matches, so
 * callers must send back the version they originally read.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    ///<Summary> 
    /// CRUD Operations
    ///</Summary>
    public partial class CRUD
    {
        /// <summary>
        /// Returns the unassigned employees for the given area team IDs, which reach the stored
        /// procedure through Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<EmailUser>> EmailUser(string AreaTeamEntryIDs)
        {
            // The text is lowercased first, so "null" in any letter case is exempt from the length
            // test; any other value longer than 150 characters, such as a 151-character ID list,
            // throws before the procedure runs.
            if (AreaTeamEntryIDs.ToLower() != "null" && AreaTeamEntryIDs.Length > 150)
            {
                throw new Exception("Please provide only one Area for the teams");
            }

            using (SqlDataReader reader = await Utils.V("exec Sp_Courier_GetUnassignedEmployees @AreaTeamEntryIDs=" + Utils.SingleQuotesExceptNull(AreaTeamEntryIDs)))
            {
                return DTO.EmailUser(reader);
            }
        }

        /// <summary>
        /// Runs the base EmailUser.ALL query built from the creator's e-mail and the company and
        /// corporate filters, with nothing appended.
        /// </summary>
        public static async Task<List<EmailUser>> EmailUser(string CreatorsEmail, int CompCreatorToFilter, int CorpCreatorToFilter)
        {
            using (SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmailUser.ALL(CreatorsEmail, CompCreatorToFilter, CorpCreatorToFilter)))
            { return DTO.EmailUser(reader); }
        }

        public static async Task<List<EmailUser>> EmailUser(string CreatorsEmail, string PeopleEntryIDs, int FilterTagsBy, int CompCreatorToFilter, int CorpCreatorToFilter)
        {
            // Removes every character that is not a digit, comma or whitespace, so "1, 2; 3x"
            // becomes "1, 2 3" before it goes inside the IN list; a null list becomes an empty
            // string.
            string safePeopleEntryIDs = System.Text.RegularExpressions.Regex.Replace(PeopleEntryIDs ?? "", @"[^0-9,\s]", "");

            // Narrows the base query to the listed people, adds passPayRegns=1, and appends the
            // tag filter as an integer formatted with the invariant culture.
            using (SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmailUser.ALL(CreatorsEmail, CompCreatorToFilter, CorpCreatorToFilter) + " and PeopleEntryID in(" + safePeopleEntryIDs + ") and passPayRegns=1 and FilterTagsBy=" + FilterTagsBy.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.EmailUser(reader);
            }
        }


        public static async Task<List<EmailUser>> EmailUser(string CreatorsEmail, int CompCreatorToFilter, int CorpCreatorToFilter, string SqlWhere)
        {
            // The caller's condition is concatenated directly onto the base query, so
            // IsFilterCondition must accept it first; otherwise the call throws and no query runs.
            if (!IsFilterCondition(SqlWhere)) throw new Exception("Invalid filter");
            using (SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmailUser.ALL(CreatorsEmail, CompCreatorToFilter, CorpCreatorToFilter) + SqlWhere))
            {
                return DTO.EmailUser(reader);
            }
        }


        //CourierTeam

        ///<Summary>
        /// Create
        ///</Summary>
        public static async Task<List<CourierTeam>> CourierTeam(CourierTeam obj)
        {
            // Validation runs before any SQL is built, so a rejected object never reaches the
            // insert.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // Four strings grow in step: column names, values, parameter declarations and a match
            // condition; each fragment starts with a separator that the Substring calls below
            // strip from the first entry.
            string sqlFlds = "";
            string sqlParms = "";
            string sqlVals = "";
            string sqlCondition = "";

            // TeamName is the only field placed in the condition passed along with the insert, and
            // its parameter is declared as NVARCHAR(60).
            string val = Utils.valNull(obj.TeamName); sqlCondition += " AND (CourierTeamTable.TeamName =" + val + ")"; sqlParms += ", @TeamName NVARCHAR(60) = " + val; sqlVals += ", " + val; sqlFlds += ", TeamName";
            // CorporateFK and CreatedBy pass true as valNull's second argument, unlike the text
            // and date fields.
            val = Utils.valNull(obj.CorporateFK.ToString(), true); sqlParms += ", @CorporateFK INT = " + val; sqlVals += ", " + val; sqlFlds += ", CorporateFK";
            val = Utils.valNull(obj.CreatedBy.ToString(), true); sqlParms += ", @CreatedBy INT = " + val; sqlVals += ", " + val; sqlFlds += ", CreatedBy";
            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); sqlParms += ", @CreatedOn DATETIME = " + val; sqlVals += ", " + val; sqlFlds += ", CreatedOn";
            // UpdatedBy, UpdatedOn and IsDeleted are written as fixed null literals on create,
            // whatever the object holds.
            val = "NULL"; sqlParms += ", @UpdatedBy INT = " + val; sqlVals += ", " + val; sqlFlds += ", UpdatedBy";
            val = "NULL"; sqlParms += ", @UpdatedOn DATETIME = " + val; sqlVals += ", " + val; sqlFlds += ", UpdatedOn";
            val = "null"; sqlParms += ", @IsDeleted BIT = " + val; sqlVals += ", " + val; sqlFlds += ", IsDeleted";

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", so the
            // condition starts at "(CourierTeamTable.TeamName ="; each newline inside it is
            // followed by a space.
            using (SqlDataReader reader = await Utils.I("CourierTeamTable", sqlFlds.Substring(2), sqlVals.Substring(2), sqlParms.Substring(2), sqlCondition.Substring(5).Replace(Environment.NewLine, Environment.NewLine + " ")))
            {
                return DTO.CourierTeam(reader);
            }
        }


        ///<Summary>
        /// Update
        ///</Summary>
        public static async Task<List<CourierTeam>> CourierTeam(CourierTeam obj, bool isString)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            // Only fields whose new value differs from the stored one get a parameter, so an
            // unchanged TeamName is left out of the update.
            string sqlUpdParm = "";
            string sqlCondition = "";

            // Fetching the current row also runs the version and e-mail checks; any exception
            // thrown there cancels the update.
            CourierTeam objOld = await CourierTeamForChange(obj);

            // The row is targeted by EntryID alone.
            string val = Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sqlCondition += " AND CourierTeamTable.EntryID =" + val;
            // Old and new values are compared after the same valNull formatting, so the test is on
            // the SQL text each value would produce.
            val = Utils.valNull(obj.TeamName); var valOld = Utils.valNull(objOld.TeamName); if (val != valOld) { sqlUpdParm += ", @TeamName NVARCHAR(60) = " + val; }
            val = Utils.valNull(obj.CorporateFK.ToString(), true); valOld = Utils.valNull(objOld.CorporateFK.ToString(), true); if (val != valOld) { sqlUpdParm += ", @CorporateFK INT = " + val; }
            // CreatedBy is never compared here, so an update cannot change who created the team.
            val = Utils.valNull(obj.UpdatedBy.ToString(), true); valOld = Utils.valNull(objOld.UpdatedBy.ToString(), true); if (val != valOld) { sqlUpdParm += ", @UpdatedBy INT = " + val; }
            val = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); valOld = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn)); if (val != valOld) { sqlUpdParm += ", @UpdatedOn DATETIME = " + val; }
            val = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); valOld = Utils.valNull(objOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (val != valOld) { sqlUpdParm += ", @IsDeleted BIT = " + val; }

            // When no field changed, the method returns null rather than an empty list and nothing
            // is written; callers must handle null.
            if (sqlUpdParm == "") return null;

            // The same prefix trimming as on create: ", " is removed from the first assignment and
            // " AND " from the condition.
            using (SqlDataReader reader = await Utils.K("CourierTeamTable", sqlUpdParm.Substring(2), sqlCondition.Substring(5).Replace(Environment.NewLine, Environment.NewLine + " ")))
            {
                return DTO.CourierTeam(reader);
            }
        }


        ///<Summary>
        /// Delete
        ///</Summary>
        public static async Task<int> CourierTeam(CourierTeam obj, int isInt)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);


            string sqlCondition = "";
            // The row is fetched for its checks; a missing row or a stale SysRowVersion throws
            // before anything is deleted.
            CourierTeam objOld = await CourierTeamForChange(obj);
            string val = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = "NULL"; sqlCondition += " AND CourierTeamTable.EntryID =" + val;


            // Returns the integer result of Utils.M for the EntryID condition.
            return await Utils.M("CourierTeamTable", sqlCondition.Substring(5).Replace(Environment.NewLine, Environment.NewLine + " "));

        }


        ///<Summary>
        /// Fetch the current record before a change and check the e-mail settings of the persons involved
        ///</Summary>
        private static async Task<CourierTeam> CourierTeamForChange(CourierTeam obj)
        {
            // Reads the stored team through the fetch overload; anything other than exactly one
            // row, including none, stops the change.
            List<CourierTeam> teamList = await CourierTeam(obj.EntryID);
            if (teamList == null || teamList.Count != 1) throw new Exception("Could not find/fetch record!");

            CourierTeam teamObj = teamList[0];

            // This check was added to make sure that record has not changed between the time this user opened for edit and he/she tried updating!
            if (teamObj.SysRowVersion != obj.SysRowVersion) throw new Exception(
                    "<h5><strong>Team record changed! </strong></h5>" +
                    "<p style=\"padding-left:2em\">It seems that the record you opened for updation has been changed by another user since you opened it for edit, <strong>refresh</strong> the page & try changing again! </p>");

            // The further checks run only when the updater and creator are both known and are
            // different people; a creator editing their own team gets the stored row straight
            // back.
            if (obj.UpdatedBy != null && teamObj.CreatedBy != null && teamObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // If the updater has a MailToAssignedTo config row that is not deleted, the stored
                // team is returned with no further lookup.
                var CompanyRegistrationEmailConfiguredForAssignedPerson = await DTO.Config("SELECT Config.EntryID AS ConfigEntryID,* FROM dbo.Config WHERE RelatedToEntryName = '" + Entity.Person + "' AND RelatedToEntryID = " + obj.UpdatedBy.Value.ToString() + " AND IsDeleted = 0 AND propertyname = '" + Properties.MailToAssignedTo + "'");

                if (CompanyRegistrationEmailConfiguredForAssignedPerson != null && CompanyRegistrationEmailConfiguredForAssignedPerson.Count > 0) return teamObj;

                // Looks for the logged-in user matching the session's user ID and authentication
                // code, who is active, not a super admin and linked to the team's creator; when no
                // such user is found, the checks end without error.
                var theUser = await DTO.UserData("SELECT u.*,PeopleTable.EntryID AS PersonEntryID,PeopleTable.CorporateFK,PeopleTable.CompanyFK FROM UsersTable u LEFT JOIN PeopleTable ON PeopleTable.EntryID = u.PeopleFK WHERE u.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND AuthenticationCode = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND u.IsActive = 1 AND u.IsDeleted = 0 AND IsSuperAdmin = 0 AND u.PeopleFK = " + teamObj.CreatedBy.Value.ToString() + " AND PeopleTable.IsActive = " + 1.ToString() + " AND PeopleTable.IsDeleted <> " + 1.ToString());
                if (theUser == null || theUser.Count == 0 || !theUser[0].IsActive || theUser[0].IsDeleted) return teamObj;

                // Builds one concatenated value of the e-mail addresses listed for both the
                // updater and the creator; quotes are doubled because the inner query is passed to
                // dbo.ConcatColumn as a string.
                var CorporateActivityAssigneeMailID = await Utils.GetDTAsync("SELECT dbo.ConcatColumn ('Select ''' + string_escape(dbo.fnGetPersonEmailAddress( MailID,1) ,'json') + ', '' AS col FROM dbo.CheckBoxListTable WHERE RelatedToEntryName = ''" + Entity.Person + "'' AND RelatedToEntryID IN (" + obj.UpdatedBy.Value.ToString() + ", " + teamObj.CreatedBy.Value.ToString() + ") AND PropertyName = ''ToEmailAddrFK'' AND IsDeleted = 0','','','') AS val", false);
                // A missing result, no rows, or the text "null" in the first cell means no address
                // was found, and the change is refused.
                if (CorporateActivityAssigneeMailID == null || CorporateActivityAssigneeMailID.Rows.Count == 0 || CorporateActivityAssigneeMailID.Rows[0][0].ToString() == "null") throw new Exception("Failed to get the email addresses of the team member assigned");
            }
            return teamObj;
        }


        ///<Summary>
        /// Fetch
        ///</Summary>
        public static async Task<List<CourierTeam>> CourierTeam(int EntryID)
        {

            // Appends the EntryID condition to the team base query; CourierTeamForChange requires
            // the returned list to hold exactly one row.
            using (SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CourierTeam.ALL() + ErpWeb.Services.Models.CourierTeam.EntryIDCondition(EntryID)))
            {
                return DTO.CourierTeam(reader);
            }
        }

    }
}
